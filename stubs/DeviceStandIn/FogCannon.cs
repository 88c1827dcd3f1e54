// Stand-in for the devices MimeNex talks to (not a device): one fog generator's kept state and
// the commands of its serial service port (MimeNex Class_SerCom_FogCannon, protocol.md §1).
//
// Everything answered comes from the fields below; commands that change something change the
// fields, so the next read shows it. Machine time and heating time run with the real clock.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace DeviceStandIn
{
    public static class Clock
    {
        static readonly Stopwatch Watch = Stopwatch.StartNew();
        /// <summary>Whole seconds since the stand-in started.</summary>
        public static uint Seconds => (uint)(Watch.ElapsedMilliseconds / 1000);
        public static double Ms => Watch.Elapsed.TotalMilliseconds;
    }

    public sealed class FogGenerator
    {
        public const int LogSlots = 300;
        public const uint Empty = 0xFFFFFFFF;

        // Identity. ModelText is what sofver? and machine info carry; MimeNex turns
        // "Protect Culu2 EU # 311 #" into "Protect Culu2 EU Software Version:  311 ", a key that
        // Class_SmokeSettings knows.
        public string Name;
        public uint Serial;
        public ushort Version;
        public string ModelText;

        // Clocks, in seconds; they run on from these start values.
        readonly uint machineTimeAtStart, heatingTimeAtStart;
        public uint MachineTime => machineTimeAtStart + Clock.Seconds;
        public uint HeatingTime => heatingTimeAtStart + Clock.Seconds;

        // Event log: a ring of 300 slots, stamp = machine time; Empty marks an unused slot.
        public readonly uint[] LogTime = new uint[LogSlots];
        public readonly byte[] LogEvent = new byte[LogSlots];
        int logNext;

        // Dip switches (bit 0 = switch 2 ... bit 8 = switch 10) and the last four dip changes.
        public ushort Dips;
        public readonly ushort[] DipLogDips = new ushort[4];
        public readonly uint[] DipLogTime = new uint[4];

        // Inputs: bit0 Arm, bit1 Primary, bit2 Secondary, bit3 Disable, bit4 HeatDisable, bit5 Fire.
        public byte Inputs = 0x01;
        public short FluidMl = 2350;
        public ushort AcCentiVolt = 23012;
        public ushort BatteryCentiVolt = 2712;
        public uint Ext12CentiVolt = 1205;
        public uint Ext12Current = 150;
        public short BoardTemp = 24;      // °C, plain positive value
        public short SensorTemp = 236;    // heat exchanger, °C
        public byte HeatOnPct = 35;
        public ushort AvgHeatPowerDeci = 4520;
        public ushort Releases = 57;
        public ushort LoadDropCentiVolt = 95;
        public byte DebugByte = 0x5A;

        // Things commands switch.
        public bool TestShot;
        public bool Announced;
        public bool RemoteBlocked;          // IP card 233 / LAN 134; status? byte 5 bit 3
        public byte RelayTestMask;          // relays held on for a few seconds after a relay test
        double relayTestUntilMs;
        public string PumpData1 = "080!120!150";
        public string PumpData2 = "10!20!30";
        public int CpuResets;

        // Fog cannon firmware load ("flashload" ... "done"): pages kept, checksum = byte sum.
        public readonly SortedDictionary<int, byte[]> FlashPages = new SortedDictionary<int, byte[]>();
        public bool InFlashLoad;

        // The cards behind this fog cannon's relay (IP card, UniBus card, extension card,
        // fluid-log chip).
        public readonly RelayCards Cards;

        public FogGenerator(string name, uint serial, ushort version, string modelText, uint machineTime, ushort dips)
        {
            Name = name;
            Serial = serial;
            Version = version;
            ModelText = modelText;
            machineTimeAtStart = machineTime;
            heatingTimeAtStart = machineTime / 3;
            Dips = dips;

            for (int i = 0; i < LogSlots; i++) LogTime[i] = Empty;
            uint m = machineTime;
            SeedEvent(m - 900000, 1);   // factory calibration
            SeedEvent(m - 899990, 2);   // device restart
            SeedEvent(m - 899000, 34);  // ready
            SeedEvent(m - 700000, 52);  // dip-switch change
            SeedEvent(m - 500000, 52);
            SeedEvent(m - 400000, 42);  // fog start
            SeedEvent(m - 399970, 43);  // fog stop
            SeedEvent(m - 200000, 5);   // mains fail
            SeedEvent(m - 199000, 6);   // mains return
            SeedEvent(m - 100000, 80);  // test shot
            SeedEvent(m - 3600, 0xC0 | 0x10); // input snapshot: ARM

            ushort[] older = { dips, (ushort)(dips ^ 0x02), (ushort)(dips ^ 0x03), 0 };
            uint[] when = { m - 500000, m - 700000, m - 899000, m - 900000 };
            for (int i = 0; i < 4; i++) { DipLogDips[i] = older[i]; DipLogTime[i] = when[i]; }

            Cards = new RelayCards(this);
        }

        void SeedEvent(uint stamp, byte ev)
        {
            LogTime[logNext] = stamp;
            LogEvent[logNext] = ev;
            logNext = (logNext + 1) % LogSlots;
        }

        public void AddEvent(byte ev) => SeedEvent(MachineTime, ev);

        public void ClearLog()
        {
            for (int i = 0; i < LogSlots; i++) { LogTime[i] = Empty; LogEvent[i] = 0; }
            logNext = 0;
        }

        public void StartRelayTest(byte mask)
        {
            RelayTestMask = mask;
            relayTestUntilMs = Clock.Ms + 3000;
        }

        byte ActiveRelays => Clock.Ms < relayTestUntilMs ? RelayTestMask : (byte)0;

        /// <summary>Fog time in seconds that the dip setting (switches 2-4) selects.</summary>
        public short FogTimeSeconds => (short)(new short[] { 0, 8, 15, 22, 30, 40, 50, 60 }[Dips & 7]);

        /// <summary>Remote-status bytes (REM_* flags), as the IP card reports them.</summary>
        public byte[] RemoteStatus => new byte[]
        {
            (byte)(RemoteBlocked ? 0x08 : 0),
            (byte)(TestShot ? 0x01 : 0),
        };

        /// <summary>The 8 bytes of the service port's status? reply (protocol.md §1 bit table).</summary>
        public byte[] ServiceStatusBytes()
        {
            var s = new byte[8];
            byte rel = ActiveRelays;
            s[0] = (byte)((TestShot ? 0x02 : 0) | 0x04);                 // pump, Ready
            s[1] = 0x80;                                                  // AcPrescent (set = present here)
            s[2] = 0x04 | 0x10;                                           // fluid container, battery detected
            s[3] = (byte)(0x02 | 0x04 | ((TestShot || (rel & 4) != 0) ? 0x10 : 0)
                          | ((rel & 2) != 0 ? 0x20 : 0) | ((rel & 1) != 0 ? 0x40 : 0)); // heat on, ready at start, relays
            s[4] = 0x02;                                                  // fluid in heat exchanger
            s[5] = (byte)(RemoteBlocked ? 0x08 : 0);                      // REM_BLOCKED
            s[6] = (byte)((TestShot ? 0x01 : 0) | 0x02);                  // REM_TESTFIRE, Remotely_Controlled (IP card fitted)
            s[7] = 0;
            return s;
        }

        /// <summary>The 8 machine status bytes of IntelliBox reply 26 and IP-card reply 111
        /// (protocol.md §3 E5): a different layout from status?.</summary>
        public byte[] MachineStatusBytes()
        {
            var s = new byte[8];
            byte rel = ActiveRelays;
            s[0] = (byte)((TestShot ? 0x02 : 0) | 0x04);
            s[1] = 0;                                                     // bit 7 set would mean AC absent
            s[2] = (byte)(0x04 | 0x10 | ((Inputs & 0x08) != 0 ? 0x80 : 0));
            s[3] = (byte)(((Inputs & 0x10) != 0 ? 0x01 : 0) | 0x02 | 0x04 | ((TestShot || (rel & 4) != 0) ? 0x10 : 0)
                          | ((rel & 2) != 0 ? 0x20 : 0) | ((rel & 1) != 0 ? 0x40 : 0));
            s[4] = (byte)(0x02 | (Inputs & 0x07) << 5);                   // ARM, PRIMARY, SECONDARY
            s[5] = (byte)((Inputs >> 3 & 0x07) | (Dips & 0x1F) << 3);     // DISABLE, HEAT-DISABLE, FIRE, dips 2-6
            s[6] = (byte)(Dips >> 5 & 0x0F);                              // dips 7-10
            s[7] = 0;
            return s;
        }

        public byte[] AnalogBytes()
        {
            return new Bytes()
                .U16(AcCentiVolt).U16(BatteryCentiVolt).U32(Ext12CentiVolt).U32(Ext12Current)
                .U16(BoardTemp).U16(SensorTemp)
                .Zeros(7)                                   // 16-22 not read
                .U8(HeatOnPct).U16(AvgHeatPowerDeci)        // 23, 24-25
                .U8(TestShot ? 60 : 0).U16(FogTimeSeconds)  // 26 pump speed, 27-28 fog time
                .ToArray();                                 // 29 bytes
        }

        /// <summary>One page (8 entries of u32 stamp + u8 event) of the log, for IntelliBox 36 / LAN 122.</summary>
        public byte[] LogPage(int page)
        {
            var b = new Bytes();
            for (int n = 0; n < 8; n++)
            {
                int slot = page * 8 + n;
                if (slot < LogSlots) b.U32(LogTime[slot]).U8(LogEvent[slot]);
                else b.U32(Empty).U8(0);
            }
            return b.ToArray();
        }

        public byte[] DipLogBytes()
        {
            var b = new Bytes();
            for (int i = 0; i < 4; i++) b.U16(DipLogDips[i]).U32(DipLogTime[i]);
            return b.ToArray();
        }

        static readonly byte[] Ok = { (byte)'o', (byte)'k' };

        /// <summary>
        /// Answers one service-port request payload (ASCII command + data). Returns the reply
        /// payload, or null to stay silent (unknown command, or 'RelMsg' 204 which the card does
        /// not answer).
        /// </summary>
        public byte[] HandleServiceCommand(byte[] p)
        {
            string s = Bytes.Latin1(p, 0, p.Length);

            if (s.StartsWith("I2C_RelMsg")) return Cards.HandleI2C(p, 10);
            if (s.StartsWith("RelMsg")) return Cards.HandleRelay(p, 6);
            if (s.StartsWith("dopgmblok"))
            {
                if (p.Length < 9 + 1 + 256) return null;
                var page = new byte[256];
                Array.Copy(p, 10, page, 0, 256);
                FlashPages[p[9]] = page;
                return Ok;
            }
            if (s.StartsWith("TestRly"))
            {
                StartRelayTest(p.Length > 7 ? p[7] : (byte)0);
                AddEvent(84);
                return Ok;
            }
            if (s.StartsWith("PData1!")) { PumpData1 = s.Substring(7); return Ok; }
            if (s.StartsWith("PData2!")) { PumpData2 = s.Substring(7); return Ok; }
            if (s.StartsWith("flashload")) { InFlashLoad = true; AddEvent(24); return Ok; }

            switch (s)
            {
                case "sofver?":
                    return new Bytes((byte)(Version >> 8), (byte)Version).LenText(ModelText).ToArray();
                case "sofdest?":
                    return new[] { (byte)'U' };
                case "time?":
                    return new Bytes().U32(HeatingTime).U32(MachineTime).ToArray();
                case "logreq?":
                {
                    var b = new Bytes();
                    for (int i = 0; i < LogSlots; i++) b.U32(LogTime[i]).U8(LogEvent[i]);
                    return b.ToArray(); // 1500 bytes
                }
                case "logupd?":
                    return new[] { (byte)(logNext % 256) };
                case "diplog?":
                    return DipLogBytes(); // 24 bytes
                case "dip?":
                    return new Bytes().U16(Dips).ToArray();
                case "status?":
                    return ServiceStatusBytes();
                case "inputs?":
                    return new[] { Inputs };
                case "anareq?":
                    return AnalogBytes();
                case "fluid?":
                    return new Bytes().U16(FluidMl).ToArray();
                case "verdata?":
                    return new Bytes()
                        .U16(2019).U8(6).U8(14).Text("PCB-R3", 6) // 0-9: production date, board revision
                        .U32(Serial)                              // 10-13
                        .U32(Version)                             // 14-17
                        .U16(Releases)                            // 18-19
                        .U32(HeatingTime)                         // 20-23
                        .U16(LoadDropCentiVolt)                   // 24-25
                        .ToArray();                               // 26 bytes
                case "debug?":
                    return new[] { DebugByte };
                case "logmark":
                    AddEvent(23); return Ok;
                case "dorstcpu":
                    CpuResets++; TestShot = false; AddEvent(22); return Ok;
                case "testshoton":
                    if (!TestShot) Releases++;
                    TestShot = true; AddEvent(80); return Ok;
                case "testshotoff":
                    TestShot = false; AddEvent(80); return Ok;
                case "doclrdata":
                    ClearLog(); return Ok;
                case "doannounce":
                    Announced = true; return Ok;
                case "unannounce":
                    Announced = false; return Ok;
                case "doclrapp":
                    FlashPages.Clear(); return Ok;
                case "chksumreq":
                {
                    uint sum = 0;
                    foreach (var page in FlashPages.Values) foreach (byte x in page) sum += x;
                    return new[] { (byte)(sum >> 24), (byte)(sum >> 16), (byte)(sum >> 8), (byte)sum }; // big-endian
                }
                case "done":
                    InFlashLoad = false; return Ok;
            }
            return null;
        }
    }
}
