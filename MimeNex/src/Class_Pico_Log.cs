/*
 * Wraps a USB thermocouple logger behind one stored handle. TC_08_Init closes any unit held by
 * that handle, opens a new one, sets 50 Hz mains rejection, and marks each channel flagged in
 * Channel_Enabled as K-type while blanking the rest. Scan_Active_Channels then reads every channel
 * in one call into Channel_Data in degrees Celsius, and Close_TC_08 releases the unit.
 * Channel_Enabled must be filled before TC_08_Init, and TC_08_Init must run before scanning, since
 * every call uses the handle it stores.
 */
using System;
using System.Windows.Forms;


namespace MimeNex
{
    public class Class_Pico_Log
    {
        /* select temperature sensor type */
        /* Sensor types available are B,E,J,K,N,R,S,T    */
        
        /* Handle of the currently open device */
        public short handle = 0;
        /* Maximum number of channels on a TC-08 unit */
        public const System.Int32 USBTC08_MAX_CHANNELS = 8;
        /* The channel data array */
        public float[] Channel_Data = new float[USBTC08_MAX_CHANNELS + 1];


        /// <summary>
        /// Passed for enabled channels; disabled channels get a space character instead, which
        /// switches them off.
        /// </summary>
        public const char TC_TYPE_K = 'K';
        /// <summary>
        /// Expected result of the mains and channel settings; any other value makes TC_08_Init
        /// close the unit and fail.
        /// </summary>
        public const int PICO_OK = 1;
        /// <summary>
        /// Indexed 0 to USBTC08_MAX_CHANNELS like Channel_Data, hence the extra slot; TC_08_Init
        /// reads it only while assigning channel types.
        /// </summary>
        public bool[] Channel_Enabled = new bool[USBTC08_MAX_CHANNELS + 1];

        /***************************************************************************
        *
        *   Initialisation function that does the following:
        *   1) Opens a TC-08 unit, 
        *   2) sets the mains rejection to 50Hz
        *   3) sets the channels for each enabled channels as a K-Type thermocouple,
        *      while de-activating all others
        *   4) If any of these stages fail, close the handle and report an error. 
        *   
        *   Return Value: TRUE if of of initialisation is successful, FALSE if failed
        *********************************************************************/
        public bool TC_08_Init()
        {

            /* if unit was previously open it has to be closed first, otherwise it
             * will be possible to open multiple units */
            try
            {
                // Exceptions are swallowed so that a close with nothing open, such as on the first
                // call while handle is still 0, cannot stop the open that follows.
                USBTC08Imports.Imports.TC08CloseUnit(handle);
            }
            catch { }
            
            /* Open a PicoLog TC-08 unit and store the handle in 'handle' */
            try
            {
                handle = USBTC08Imports.Imports.TC08OpenUnit();
                // A returned handle of 0 is treated as no unit opened, so the method fails before
                // touching the mains or channels.
                if (handle == 0)
                    return false;

            }
            catch {
                return false;            
            }
            /* Set the unit to reject mains-frequency noise */
            if (USBTC08Imports.Imports.TC08SetMains(handle, USBTC08Imports.Imports.MainsFrequency.USBTC08_MAINS_FIFTY_HERTZ) != PICO_OK)
            {
              
                USBTC08Imports.Imports.TC08GetLastError(handle);
                
                 // Closing before returning false keeps the unit from staying open when the mains
                 // setting is rejected.
                 USBTC08Imports.Imports.TC08CloseUnit(handle);
                 return false;
            }

            /* loop that assigns the thermocouple type to active channels, which
             * deactivates all other channels */
            for (System.Int16 i = 0; i <= USBTC08_MAX_CHANNELS; i++)
            {
                // The loop runs over all nine indices, including 0. For example, with only
                // Channel_Enabled[1] true, index 1 gets 'K' and indices 0 and 2 to 8 get ' '.
                short Svar;
                if (Channel_Enabled[i] == true)
                
                    Svar = USBTC08Imports.Imports.TC08SetChannel(handle, i, TC_TYPE_K);            
                else
                    Svar = USBTC08Imports.Imports.TC08SetChannel(handle, i, ' ');    
                if (Svar != PICO_OK)
                {
                    USBTC08Imports.Imports.TC08CloseUnit(handle);
                    return false;
                }
            }
          
          return true;

        }

        /***************************************************************************
         *
         *   Close TC-08 function that does the following
         *   1) Close a TC-08. The unit is identified by the handle.
         *      Which unit to close is indentified by means of the handle
         *   Output: none
         *   Return Value: none
         **************************************************************************/
       public void Close_TC_08()
        {
          
            USBTC08Imports.Imports.TC08CloseUnit(handle);

            return;

        }
        /***************************************************************************
         *
         *   Scans all channels, noting the reading for each channel that 
         *        has been enabled
         *   Output: Channel_Data - Array containing the value in degress C for
         *   all active channels
         *   Return Value: TRUE if successful
         **************************************************************************/
        unsafe public System.Int16 Scan_Active_Channels()
        {
            // Taken by address in the read call, which is why the method is marked unsafe.
            System.Int16 Over_Range;
            System.Int16 Success_Flag;        

            /* Read the temeratures on the channels that have been enabled */
            Success_Flag = USBTC08Imports.Imports.TC08GetSingle(handle, Channel_Data, &Over_Range, USBTC08Imports.Imports.TempUnit.USBTC08_UNITS_CENTIGRADE);
                                      

            // Channel_Data now holds the values from this one call, and the flag is returned
            // unchanged for the caller to judge.
            return Success_Flag;
          

        }
    }
}
