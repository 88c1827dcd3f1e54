/*
 * Stand-in for the TC-08 thermocouple logger's driver imports (a device that is not here). It
 * acts as one connected logger: it opens as handle 1, accepts the mains setting and the channel
 * types, and gives a reading for each enabled channel.
 */
namespace USBTC08Imports
{
    public static class Imports
    {
        public enum MainsFrequency : short
        {
            USBTC08_MAINS_FIFTY_HERTZ = 0,
            USBTC08_MAINS_SIXTY_HERTZ = 1
        }

        public enum TempUnit : short
        {
            USBTC08_UNITS_CENTIGRADE,
            USBTC08_UNITS_FAHRENHEIT,
            USBTC08_UNITS_KELVIN,
            USBTC08_UNITS_RANKINE
        }

        private const short Unit_Handle = 1;
        private static readonly char[] Channel_Type = new char[9];

        public static short TC08OpenUnit()
        {
            return Unit_Handle;
        }

        public static short TC08CloseUnit(short handle)
        {
            return (short)(handle == Unit_Handle ? 1 : 0);
        }

        public static short TC08SetMains(short handle, MainsFrequency frequency)
        {
            return (short)(handle == Unit_Handle ? 1 : 0);
        }

        public static short TC08GetLastError(short handle)
        {
            return 0;
        }

        public static short TC08SetChannel(short handle, short channel, char tc_type)
        {
            if (handle != Unit_Handle || channel < 0 || channel > 8)
                return 0;
            Channel_Type[channel] = tc_type;
            return 1;
        }

        /// <summary>
        /// Gives 20 °C at the cold junction and 20 °C plus the channel number on each enabled
        /// thermocouple; disabled channels read 0.
        /// </summary>
        public static unsafe short TC08GetSingle(short handle, float[] temp, short* overflow_flags, TempUnit units)
        {
            if (handle != Unit_Handle)
                return 0;
            for (int channel = 0; channel <= 8 && channel < temp.Length; channel++)
                temp[channel] = Channel_Type[channel] == ' ' || Channel_Type[channel] == '\0' ? 0f : 20f + channel;
            *overflow_flags = 0;
            return 1;
        }
    }
}
