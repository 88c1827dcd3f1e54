namespace PROTECT_IPCard_API
{
    /// <summary>
    /// <para>Preset Configurations for LAN/UDP Communication</para>
    /// <para>towards PROTECT PRO system through IP Card.</para>
    /// <para>Configure these properties before communicating</para>
    /// <para>Information is updated from IP Card responses.</para>
    /// 
    /// </summary>
    public class Class_Fog_Cannon_Data
    {
        #region Variables

        public string Full_Report_String;
        /// <summary>
        ///<para>A collection of ON/OFF flags reporting</para>
        /// <para>various Software states from the PROTECT PRO system</para>
        /// </summary>
        public Flags_Structure Flags;
        /// <summary>
        /// <para>A collection of Analog values reporting</para>
        /// <para>A/D signal values measured by the PROTECT PRO system</para>
        /// </summary>
        public Analog_Structure Analog_Values;
        /// <summary>
        /// <para>A collection of 0-12VDC Input values</para>
        /// <para>detected by the PROTECT PRO system</para>
        /// </summary>
        public Input_Structure Inputs;
        /// <summary>
        /// <para>A collection of 0-12VDC Output values</para>
        /// <para>activated by the PROTECT PRO system</para>
        /// </summary>
        public Output_Structure Outputs;
        /// <summary>
        /// <para>A collection of miscellaneous counter values reporting</para>
        /// <para>various counter and battery status from the PROTECT PRO system</para>
        /// </summary>
        public Various_Values Various;
        /// <summary>
        /// <para>A collection of information collected from IP Card</para>
        /// <para>Versions, Serial number and IP Card preset location</para>
        /// </summary>
        public System_Info System_Information;
        /// <summary>
        /// <para>Keep track of which client index is used</para>
        /// <para>to determine which client data struct to use</para>
        /// </summary>
        public byte Client_Index_Used;

        /// <summary>
        /// <para>Store TCP Connect Timeout value</para>
        /// <para>used with TCP_Client_Connect()</para>
        /// </summary>
        public int TCP_Connection_Timeout;
        /// <summary>
        /// <para>Store TCP Client Communication Timeout value</para>
        /// <para>used by TCP_Client_Connect() and</para>
        /// <para>Client_Receive_Buffer()</para>
        /// </summary>
        public int TCP_Communication_Timeout;

        /// <summary>
        /// Collection of all Analog values reporting
        /// A/D signal values measured by the PROTECT PRO system
        /// </summary>
        public struct Analog_Structure
        {
            /// <summary>
            /// Initial temperature sensor value based on full temperature range AD
            /// </summary>
            public float Heater_Temperature;
            /// <summary>
            /// Initial voltage value based on Main or Battery Voltage AD
            /// </summary>
            public float Battery_Voltage;
            /// <summary>
            /// Initial temperature sensor value based on full temperature range AD
            /// </summary>
            public float PCB_Temperature;
            /// <summary>
            /// Initial voltage value based on 12VDC AUX AD
            /// </summary>
            public float Voltage12VAux;
            /// <summary>
            /// Initial voltage value based on 12VDC AUX Current AD
            /// </summary>
            public float Current12VAux;
        }

        public struct Dip_Struktur
        {
            public uint Dip_Setting;
            public string DipString;
            public bool Dip_2;
            public bool Dip_3;
            public bool Dip_4;
            public bool Dip_5;
            public bool Dip_6;
            public bool Dip_7;
            public bool Dip_8;
            public bool Dip_9;
            public bool Dip_10;
        }

        /// <summary>
        /// <para>A collection of ON/OFF flags reporting</para>
        /// <para>various Software states from the PROTECT PRO system</para>
        /// </summary>
        public struct Flags_Structure
        {
            /// <summary>
            /// <para>Becomes true at first UDP reply from the PROTECT PRO system</para>
            /// </summary>
            public bool Data_Valid;
            /// <summary>
            /// <para>True when Re-Circulating pump is active</para>
            /// </summary>
            public bool PumpActive;
            /// <summary>
            /// <para>True when the PROTECT PRO system firmware is in READY state</para>
            /// </summary>
            public bool Ready;
            /// <summary>
            /// <para>True when PCB temperature (as seen internally by A/D converter) is below -18 degrees celcius</para>
            /// </summary>
            public bool E8_PCB_TempLo;
            /// <summary>
            /// <para>True when PCB temperature (as seen internally by A/D converter) is above 80 degrees celcius</para>
            /// </summary>
            public bool E7_PCB_TempHigh;
            /// <summary>
            /// <para>True when HEATER temperature (as seen internally by A/D converter) is below -18 degrees celcius</para>
            /// <para>or when HEATER temperature Sensor is unplugged</para>
            /// </summary>
            public bool E9_HeaterTempHigh;
            /// <summary>
            /// <para>True when HEATER temperature (as seen internally by A/D converter) is above 88 degrees celcius</para>
            /// </summary>
            public bool E10_HeaterTempLo;
            /// <summary>
            /// <para>True when Re-Circulating Fluid Pump is running longer than 30 seconds</para>
            /// </summary>
            public bool E12_Pump_Timeout;
            /// <summary>
            /// <para>True when Battery Voltage (as seen internally by A/D converter) is below 10.5 VDC</para>
            /// </summary>
            public bool E4_BatteryVoltageLow;
            /// <summary>
            /// <para>True when calculated battery voltage drop under load is greater than 2.0 VDC</para>
            /// <para> OR calculated remaining battery test time after reaching load is less than 2.500 s</para>
            /// <para>using the following formula: (V-10.5V) / (0.00326V/s) = Time In Seconds </para>
            /// </summary>
            public bool E6_BatteryLoadtestFail;
            /// <summary>
            /// <para>True if Battery Load Test Failed because load can not be detected.</para>
            /// <para>See related error E6_BatteryLoadtestFail for details</para>
            /// </summary>
            public bool E14_BatteryLoadtestCircuitFail;
            /// <summary>
            /// <para>True if Battery could not be charged to 27.0 VDC within 10 minutes</para>
            /// <para>This may indicate either battery charging circuit failure</para>
            /// <para>or the battery is defect</para>
            /// </summary>
            public bool E5_BatteryChargeTimeOverun;
            /// <summary>
            /// <para>True when Fire Smoke Alarm hardwire input is held HIGH (12VDC)</para>
            /// </summary>
            public bool E3_FireAlarmActive;
            /// <summary>
            /// <para>True when Fog Fluid Low level hardwire input is held HIGH (12VDC)</para>
            /// </summary>
            public bool E2_LowFluidAlarm;
            /// <summary>
            /// <para>True when Main Power Is Lost.</para>
            /// <para>System is now relying on backup battery power.</para>
            /// </summary>
            public bool E1_Mains_Power_Lost;
            /// <summary>
            /// <para>Normal blocking timer, where fog release is denied because</para>
            /// <para>new release within blocking time is not permitted</para>
            /// </summary>
            public bool BlockingTimer1Active;
            /// <summary>
            /// <para>Extended blocking timer, where fog release is denied because</para>
            /// <para>new release within blocking time is not permitted</para>
            /// </summary>
            public bool BlockingTimer2Active;
            /// <summary>
            /// <para>True when Fog Fluid Container is detected</para>
            /// <para>to be present in the Fog Cannon</para>
            /// </summary>
            public bool FluidContainerPresent;
            /// <summary>
            /// <para>True when Firmware is charging Battery</para>
            /// </summary>
            public bool ChargingBattery;
            /// <summary>
            /// <para>True when Firmware sees Battery being detected on system power-up</para>
            /// </summary>
            public bool BatteryDetected;
            /// <summary>
            /// <para>True when Firmware detects an overload on the AUX 12V hard-wire output</para>
            /// <para>at startup It will be disabled </para>
            /// </summary>
            public bool E13_AUX12V_Overload_Shutdown;
            /// <summary>
            /// <para>True when Firmware detects an overload on the AUX 12V hardwire output</para>
            /// <para>during normal operation and will be disabled until next power cycle</para>
            /// <para>OR Firware has detected a Pump Timeout and disabled the AUX 12V</para>
            /// <para>to prevent long term pump operation and related battery draining</para>
            /// </summary>
            public bool AUX12V_Shutdown;
            /// <summary>
            /// <para>True when HEATER is being heated</para>
            /// </summary>
            public bool HeatOn;
            /// <summary>
            /// <para>True when Firmware has finished initial communication retries at startup</para>
            /// <para>and can not be reset (turned off) until next power cycle</para>
            /// </summary>
            public bool Ready_After_Startup;
            /// <summary>
            /// <para>True when Firmware is in the process of Battery Load Test</para>
            /// </summary>
            public bool BatteryTestRunning;
            /// <summary>
            /// <para>Panik Alarm</para>
            /// </summary>
            public bool Panik_Alarm_Acktive;
            /// <summary>
            /// <para>Panik Trigger</para>
            /// </summary>
            public bool Panik_Trigger_aktiv;
            /// <summary>
            /// <para>Panik Button Error</para>
            /// </summary>
            public bool E16_Panik_Button_Not_Released;
            /// <summary>
            /// <para>Remote Disable State</para>
            /// </summary>
            public bool REM_DISABLE;
            public bool REM_HEAT_DISABLE;
            public bool REM_PRIMARY;
            public bool REM_BLOCKED;
            public bool REM_FIRE_ALARM;
            public bool REM_PANNIC_RELEASE;
            public bool REM_ZONE_2;
            public bool REM_ZONE_3;
            public bool REM_TESTFIRE;
            public bool E17_No_Fluid_Container;
            public bool E18_Wrong_Fluid_Container;
            public bool E19_Fluid_Level_To_Low_To_Run;
            public bool E22_Fluid_Empty;
        }
        /// <summary>
        /// <para>A collection of 0-12VDC Input values</para>
        /// <para>detected by the PROTECT PRO system</para>
        /// </summary>
        public struct Input_Structure
        {
            /// <summary>
            /// <para>True if Hardwire ARM Input is held HIGH/12VDC</para>
            /// </summary>
            public bool Arm;
            /// <summary>
            /// <para>True if Hardwire PRIMARY Input is held HIGH/12VDC</para>
            /// </summary>
            public bool Primary;
            /// <summary>
            /// <para>True if Hardwire SECONDARY Input is held HIGH/12VDC</para>
            /// </summary>
            public bool Secondary;
            /// <summary>
            /// <para>True if Hardwire DISABLE Input is held HIGH/12VDC</para>
            /// </summary>
            public bool Disable;
            /// <summary>
            /// <para>True if Hardwire HEAT_DISABLE Input is held HIGH/12VDC</para>
            /// </summary>
            public bool HeatDisable;
            /// <summary>
            /// <para>True if Hardwire Fire Smoke Alarm Input is held HIGH/12VDC</para>
            /// </summary>
            public bool Fire;
        }
        /// <summary>
        /// <para>A collection of 0-12VDC Output values</para>
        /// <para>activated by the PROTECT PRO system</para>
        /// </summary>
        public struct Output_Structure
        {
            /// <summary>
            /// <para>True if Hardwire SMOKE_OUT Output pulls to GND/0VDC</para>
            /// </summary>
            public bool Rly_Smoke;
            /// <summary>
            /// <para>True if Hardwire FAULT_OUT Output pulls to GND/0VDC</para>
            /// </summary>
            public bool Rly_Fault;
            /// <summary>
            /// <para>True if Hardwire FLUID_LOW_OUT Output pulls to GND/0VDC</para>
            /// </summary>
            public bool Rly_Fluid;
        }
        /// <summary>
        /// <para>A collection of Counter values reporting</para>
        /// <para>various time elapsed since specific events</para>
        /// </summary>
        public struct Various_Values
        {
            /// <summary>
            /// <para>Fog fluid level</para>
            /// </summary>
            public int Fluid_Level;
            /// <summary>
            /// <para>Total System Lifetime</para>
            /// <para>in seconds</para>
            /// </summary>
            public uint Total_LifeTime;
            /// <summary>
            /// <para>Total Heater Active Time in System Lifetime</para>
            /// <para>in seconds</para>
            /// </summary>
            public uint Total_HeatTime;
            /// <summary>
            /// <para>Total number of fog release from Fog Cannon in System Lifetime</para>
            /// </summary>
            public ushort Nbr_Of_FogRelease;
            /// <summary>
            /// <para>Voltage drop detected during Battery Load test</para>
            /// </summary>
            public float Bat_Test_Voltage_Drop;
            /// <summary>
            /// <para>Plaintext string decoded from Battery Voltage Drop value</para>
            /// </summary>
            public string Bat_Health_Condition;

            public byte IPCard_API_Version;

            public Dip_Struktur Dip_Settings;
        }

        /// <summary>
        /// Preset Struct for Version and Configuration information
        /// from IP Card
        /// </summary>
        public struct System_Info
        {
            /// <summary>
            /// Serial Number of Fog Cannon
            /// </summary>
            public uint Fog_Cannon_Serial_Number;
            /// <summary>
            /// Software Version of Fog Cannon
            /// </summary>
            public string Fog_Cannon_Software_String;
            /// <summary>
            /// Serial Number of IP Card
            /// </summary>
            public uint IPCard_Serial_Number;
            /// <summary>
            /// Software Version of IP Card
            /// </summary>
            public string IPCard_Software_String;
            /// <summary>
            /// Preset Location of IP Card
            /// </summary>
            public string IPCard_Location_string;
        }
        #endregion
    }
}
