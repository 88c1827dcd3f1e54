/*
 * Talks to a device over a serial port with framed request/reply telegrams and decodes the replies
 * into public fields, structs and report strings. Send_Message frames a command as SOH, two length
 * bytes, payload, a four-byte byte-sum checksum and EOT. Receive_Message checks the reply the same
 * way and leaves its payload in ReturnBytes and its length in Antal_Chr_Received. Most other
 * methods go through that pair and read ReturnBytes at fixed offsets, so each call overwrites the
 * last reply. Card telegrams travel inside "RelMsg" or "I2C_RelMsg" commands. SoftwareVersion_int
 * and Maskintid steer later decoding, so HentSoftwareVersion and HentTider should run first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MimeNex
{
    /// <summary>
    /// Holds one serial port, one reply buffer and the decoded results of every query as public
    /// state, and callers read the fields after a method returns true. A method that returns false
    /// may leave its fields holding values from an earlier call, except where it builds fresh
    /// arrays before sending.
    /// </summary>
    public class Class_SerCom_FogCannon
    {
        /// <summary>
        /// Hent_Status sets this to true after decoding the remote-control bytes of a reply from
        /// software above 230. Nothing in this class sets it back to false.
        /// </summary>
        public bool New_Remote_Data_Ready;

		/// <summary>
		/// SOH opens and EOT closes every frame that Send_Message builds and Receive_Message
		/// accepts. A reply whose first byte is not SOH, or whose byte after the checksum is not
		/// EOT, is rejected.
		/// </summary>
		private const byte SOH = 1;
        private const byte EOT = 4;
        private const byte CR = 13;
        private const byte LF = 10;
        public const byte OK = 100;
        public const byte NOT_OK = 101;
        public const byte LOGIN_BLOCK = 102;
        public const byte BOOTLOADER_MODE = 103;
        public const byte APPLICATION_MODE = 104;

        public bool ComFejl;
        /// <summary>
        /// Decoded snapshots of the last dip, status, input and analog queries. Each Hent method
        /// writes its struct in place only after the reply passes that method's length check, where
        /// it has one.
        /// </summary>
        public Class_SerCom_FogCannon.DipNu_Struktur DipNu;
        public Class_SerCom_FogCannon.Status_Struktur Status_Data;
        public Class_SerCom_FogCannon.Input_Struktur Input_Data;
        public Class_SerCom_FogCannon.Analog_Struktur AnalogData;
        /// <summary>
        /// 300 entries, matching the 1500-byte log reply that HentLogdata parses at five bytes per
        /// entry.
        /// </summary>
        public Class_SerCom_FogCannon.Log_Struktur[] Log_Data = new Class_SerCom_FogCannon.Log_Struktur[300];
        /// <summary>
        /// Four entries, matching the 24-byte reply that HentDiplog parses at six bytes per entry.
        /// </summary>
        public Class_SerCom_FogCannon.DipLog_Struktur[] Dip_Log = new Class_SerCom_FogCannon.DipLog_Struktur[4];
        /// <summary>
        /// PC clock reading taken when HentLogdata starts. BeregnEventTidspunkt counts back from it
        /// to turn device timestamps into dates.
        /// </summary>
        public DateTime Tidspunkt_For_Logudtræk;
        /// <summary>
        /// Tab-separated log report, newest entry first, rebuilt from its header row by each
        /// HentLogdata call that gets a valid reply.
        /// </summary>
        public string FullLogString;
        public uint SerieNummer_Elektronik;
        public uint Antal_Udløsninger;
        public float Batteri_Belast_Drop;
        /// <summary>
        /// Text band that HentProduktionsData chooses from Batteri_Belast_Drop, using the
        /// thresholds set out there.
        /// </summary>
        public string BatteriSundhedsTilstand;
        /// <summary>
        /// Raw value from the first two bytes of the "sofver?" reply, high byte first. At 140 or
        /// more the reply also carries a text that holds the numeric software level.
        /// </summary>
        public ushort version;
        /// <summary>
        /// Display text built by HentSoftwareVersion. After a successful call it holds either one
        /// of the recognised device texts or the generic "Unknown Device" text with the raw value.
        /// </summary>
        public string VersionStreng;
        public string SmokeDevice_Type;
        /// <summary>
        /// Parsed software level, e.g. 231 from "2.31". It selects reply lengths in Hent_Status and
        /// HentAnaloge and the clock correction in BeregnEventTidspunkt and ToYDHMS_String. It
        /// stays 0 until a text reply has been parsed.
        /// </summary>
        public int SoftwareVersion_int;
        /// <summary>
        /// Device counter read by HentTider, in the same units as the log timestamps;
        /// BeregnEventTidspunkt treats differences as seconds. HentLogdata uses whatever value is
        /// present when it runs, so HentTider has to come first for current dates.
        /// </summary>
        public uint Maskintid;
        public uint Varmetid;
        /// <summary>
        /// Signed 16-bit reading from "fluid?", sign extended by hand in HentFluid.
        /// </summary>
        public short væskestand;
        public ushort inputs;
        /// <summary>
        /// The address arrays stay null until Send_Get_Network_Settings_IP_Card allocates them.
        /// Send_Set_Network_Settings_IP_Card indexes them, so a successful Get has to come before a
        /// Set.
        /// </summary>
        public Net_Setting_IP_Card Network_Settings_IP_Card;
        public Net_Permissions_IP_Card Network_Permissions_IP_Card;
        /// <summary>
        /// Ten bytes exchanged unchanged with Send_Get_Password_IP_Card and
        /// Send_Set_Password_IP_Card.
        /// </summary>
        public byte[] Password_IP_Card = new byte[10];
        public _IPCard_Status IPCard_Status;
        /// <summary>
        /// Replaced with fresh, correctly sized arrays at the start of every
        /// Send_Get_API_Settings_IP_Card call, even when the read then fails.
        /// </summary>
        public _API_SETTINGS API_Settings;

        /// <summary>
        /// The single port used for every exchange. Send_Message and Send_100_Bytes open it when
        /// they find it closed and close it again before returning. A port opened with OpenComPort
        /// stays open across calls until CloseComport.
        /// </summary>
        public SerialPort AktivComport = new SerialPort();
        /// <summary>
        /// Payload of the last accepted reply. Receive_Message zeroes all 2048 bytes first, so
        /// offsets beyond the reply length read as 0, and after a failed receive the whole buffer
        /// is zero.
        /// </summary>
        public byte[] ReturnBytes = new byte[2048];
        public _UniBusCard_Status UniBusCard_Status;
        public _UniBusCard_Info UniBusCard_Info;
        /// <summary>
        /// Running minimum and maximum of the AC reading from HentAnaloge. Max starts at 0 and
        /// takes the first reading. Min starts at 100, so it only moves once a reading below 100
        /// arrives.
        /// </summary>
        public float Debug_Spænding_Max;
        public float Debug_Spænding_Min = 100f;

        /// <summary>
        /// CRC for I2C relay telegrams, computed over the first 38 bytes both when sending and when
        /// checking the reply.
        /// </summary>
        public Class_CRC16 CRC16 = new Class_CRC16();
        /// <summary>
        /// Filled by Send_Unit_Info_Request_IP_Card. LocationIdentification_IP_Card is also what
        /// Send_Set_LocationID_IP_Card writes back to the card, so edits go through this field.
        /// </summary>
        public uint SerialNumber_IP_Card;
        public string SoftwareVersion_IP_Card;
        public string LocationIdentification_IP_Card;
        /// <summary>
        /// Payload length from the last reply header, or 0 when no header was read. Hent methods
        /// compare it with the length they expect before decoding ReturnBytes.
        /// </summary>
        public short Antal_Chr_Received;
        /// <summary>
        /// Send_Message and Send_100_Bytes set this when the port access throws; only OpenComPort
        /// clears it.
        /// </summary>
        public bool FatalComError;
        public Class_SetupDataHandler SetupDataHandler;
        public Class_Language Language;

		/// <summary>
		/// Builds the Language translator from the setup handler. Every message box in this class
		/// and most report labels go through Language.Translate_Text with a section key.
		/// </summary>
		public Class_SerCom_FogCannon(Class_SetupDataHandler SD)
        {
            SetupDataHandler = SD;
            Language = new Class_Language(SetupDataHandler);
        }

		/// <summary>
		/// Sends one framed command and waits for a valid reply. Returns true only when the reply
		/// passed every check in Receive_Message, and false on timeout, bad frame or port
		/// exception. SuppressErrorMessage controls only the message box for port exceptions.
		/// MaxWait is the wait for the reply header in milliseconds.
		/// </summary>
		public bool Send_Message(string Message, byte[] ByteData, string Portname, bool SuppressErrorMessage, int MaxWait)
        {
            bool PortWasOpen = false;
            var TxBytes = new byte[512];
            int i;
            int Len;
            int Checksum;
            byte Byte_1;
            byte Byte_2;
            byte Byte_3;
            byte Byte_4;
            byte Byte_5;
            byte Byte_6;
            // The length field counts command characters plus data bytes. The frame is built in a
            // 512-byte buffer before the try block, so the total must stay within 504 bytes, or
            // the indexing throws straight to the caller.
            Len = Message.Length;
            if (ByteData != null) if (ByteData.Length > 0) Len = (short)(Len + ByteData.Length);
            Checksum = 0;
            // Each char is cast to a byte, so only characters up to 255 pass through unchanged.
            // The checksum sums exactly the bytes that are sent.
            for (i = 0; i < Message.Length; i++)
            {
                TxBytes[i + 3] = (byte)Message[i];
                Checksum = Checksum + (byte)Message[i];
            }

            // Data bytes follow the command text directly with no separator, so the receiver has
            // to know how long the command is.
            if (ByteData != null) if (ByteData.Length > 0)
                {
                    for (i = 0; i < ByteData.Length; i++)
                    {
                        TxBytes[i + 3 + Message.Length] = ByteData[i];
                        Checksum = Checksum + ByteData[i];
                    }
                }

            // The length goes out high byte first. Example "dip?": Len 4 gives Byte_1 = 0 and
            // Byte_2 = 4.
            Byte_1 = (byte)(Len / 256);
            Byte_2 = (byte)(Len - Byte_1 * 256);
            // The byte sum is split into four bytes, high byte first. For "dip?" the sum is
            // 100+105+112+63 = 380, which gives 0, 0, 1, 124.
            Byte_3 = (byte)(Checksum / 16777216);
            Byte_4 = (byte)((Checksum - Byte_3 * 256 * 256 * 256) / 65536);
            Byte_5 = (byte)((Checksum - Byte_3 * 256 * 256 * 256 - Byte_4 * 256 * 256) / 256);
            Byte_6 = (byte)(Checksum - Byte_3 * 256 * 256 * 256 - Byte_4 * 256 * 256 - Byte_5 * 256);
            // The resulting frame for "dip?" is SOH, 0, 4, the four characters, 0, 0, 1, 124, EOT.
            // That is twelve bytes, which is Len + 8, the count written below.
            TxBytes[0] = SOH;
            TxBytes[1] = Byte_1;
            TxBytes[2] = Byte_2;
            TxBytes[Len + 3] = Byte_3;
            TxBytes[Len + 4] = Byte_4;
            TxBytes[Len + 5] = Byte_5;
            TxBytes[Len + 6] = Byte_6;
            TxBytes[Len + 7] = EOT;

			try
            {
                // The port is opened here only when no caller already holds it open. PortWasOpen
                // records this so the same call closes it again on each exit path below.
                if (!AktivComport.IsOpen)
                {
                    AktivComport.PortName = Portname;
                    AktivComport.Open();
                }
                else
                {
                    PortWasOpen = true;
                }

                // The baud rate is forced to 115200 on each send, so a port opened elsewhere at
                // another rate is switched before writing.
                AktivComport.BaudRate = 115200;
                // Drops bytes left over from an earlier, late or partial reply, so the header read
                // starts with this command's reply.
                AktivComport.DiscardInBuffer();
                AktivComport.Write(TxBytes, 0, Len + 8);
                // Receive_Message returns true on any failure, not only a timeout. This branch is
                // therefore the bad-reply path, and Send_Message turns it into false.
                if (Receive_Message(MaxWait)) // When timeout is detected
                {
                    if (!PortWasOpen)
                    {
                        AktivComport.Close(); // close only if the port was not already open
                    }

                    return false;
                }

                // Success path: the reply is already copied into ReturnBytes, so closing the port
                // here loses nothing.
                if (!PortWasOpen)
                {
                    AktivComport.Close(); // close only if the port was not already open
                }
            }
            catch
            {
                // Any exception from opening, writing or receiving lands here. With
                // SuppressErrorMessage false, the user gets a translated hint to pick another
                // port.
                if (SuppressErrorMessage == false)
                {
                    MessageBox.Show(Language.Translate_Text("SercomFogCannon", "The selected Comport is not available or in use by another application.") + " " + "\r\n" + Language.Translate_Text("SercomFogCannon", "Please use menue <Connection> to select another ComPort."));
                }

                if (!PortWasOpen)
                {
                    AktivComport.Close(); // a port opened by this call is closed on failure as well
                }

                // Callers can check FatalComError afterwards to tell a port failure from a device
                // that did not answer, since both cases return false.
                FatalComError = true;
                return false;
            }

            return true;
        }

		/// <summary>
		/// Writes 100 bytes to the port without framing and without reading a reply. It opens and
		/// closes the port the same way Send_Message does, but its error box is always shown.
		/// </summary>
		public void Send_100_Bytes(string Portname)
        {
            bool PortWasOpen = false;
            var DummyBytes = new byte[100];
            try
            {
                if (!AktivComport.IsOpen)
                {
                    AktivComport.PortName = Portname;
                    AktivComport.Open();
                }
                else
                {
                    PortWasOpen = true;
                }

                AktivComport.BaudRate = 115200;
                AktivComport.DiscardInBuffer();
                // The buffer is freshly allocated, so all 100 bytes are zero.
                AktivComport.Write(DummyBytes, 0, 100);
                if (!PortWasOpen)
                {
                    AktivComport.Close(); // close only if the port was not already open
                }
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("SercomFogCannon", "The selected Comport is not available or in use by another application.") + " " + "\r\n" + Language.Translate_Text("SercomFogCannon", "Please use menue [Connection] to select another ComPort."));
                if (!PortWasOpen)
                {
                    AktivComport.Close();
                }
                FatalComError = true;
            }
        }

		/// <summary>
		/// Reads and checks one reply frame: SOH, two length bytes, payload, four checksum bytes
		/// high byte first, EOT. Returns false on success and true on any failure, the reverse of
		/// Send_Message. On success the payload is in ReturnBytes and its length in
		/// Antal_Chr_Received.
		/// </summary>
		public bool Receive_Message(int MaxWait)
        {
            int ChecksumRead;
            int ChecksumCalculated;
            int i;
            int NumBytRead;
            var ReceiveBuffer = new byte[2048];

            // Clearing first means decoders that read past the reply see zeros, and a rejected
            // reply cannot leave part of an older one behind.
            for (i = 0; i <= ReturnBytes.Length - 1; i++)
            {
                ReturnBytes[i] = 0;
            }

            Antal_Chr_Received = 0;
            i = 0;
            // i counts milliseconds in steps of 10. With MaxWait 500 the header is polled at 0,
            // 10, …, 500, and the method gives up after the sleep at 500, about 510 ms in all.
            // MaxWait 0 gives a single poll and one 10 ms sleep.
            while (i <= MaxWait)
            {
                if (AktivComport.BytesToRead >= 3)
                {
                    break;
                }

                System.Threading.Thread.Sleep(10);
                if (i >= MaxWait)
                {
                    NumBytRead = 0;
                    return true;
                }
                i = i + 10;
            }

            try
            {
                // Only the three header bytes are read first, so the length they carry decides how
                // much to wait for next.
                NumBytRead = AktivComport.Read(ReceiveBuffer, 0, 3);
            }
            catch
            {
                NumBytRead = 0;
                return true;
            }

            // A first byte other than SOH means the stream is out of step. Nothing is
            // resynchronised; the reply is simply rejected.
            if (ReceiveBuffer[0] != SOH)
            {
                return true;
            }

            // The length is high byte first: header bytes 0x01, 0x2C give 300 payload bytes.
            Antal_Chr_Received = (short)(ReceiveBuffer[1] * 256 + ReceiveBuffer[2]);
            // A zero length or a header read of fewer than three bytes is rejected before waiting
            // for a payload.
            if (Antal_Chr_Received < 1 | (NumBytRead < 3))
            {
                NumBytRead = 0;
                return true;
            }

            i = 0;
            // Waits up to 150 × 10 ms, about 1.5 s, for the payload plus four checksum bytes and
            // EOT, regardless of MaxWait. If the time runs out, the read below is tried anyway and
            // its count check decides.
            while (i < 150)
            {
                if (AktivComport.BytesToRead >= Antal_Chr_Received + 5)
                {
                    break;
                }

                System.Threading.Thread.Sleep(10);
                i = i + 1;
            }

            try
            {
                // The payload is read into the start of ReceiveBuffer, overwriting the header. A
                // length above 2043 would exceed the 2048-byte buffer and make Read throw, which
                // is caught and reported as failure.
                NumBytRead = AktivComport.Read(ReceiveBuffer, 0, Antal_Chr_Received + 5);
            }
            catch
            {
                NumBytRead = 0;
                return true;
            }

            // SerialPort.Read can return fewer bytes than asked for. A short read counts as
            // failure and is not retried.
            if (NumBytRead < Antal_Chr_Received + 5) return true;
            // The four bytes after the payload are rebuilt high byte first. ChecksumCalculated
            // ends up holding the checksum sent by the device; ChecksumRead is then reset and
            // reused for the local byte sum.
            ChecksumRead = ReceiveBuffer[Antal_Chr_Received];
            ChecksumRead = ChecksumRead * 256 * 256 * 256;
            ChecksumCalculated = ChecksumRead;
            ChecksumRead = ReceiveBuffer[Antal_Chr_Received + 1];
            ChecksumRead = ChecksumRead * 256 * 256;
            ChecksumCalculated = ChecksumCalculated + ChecksumRead;
            ChecksumRead = ReceiveBuffer[Antal_Chr_Received + 2];
            ChecksumRead = ChecksumRead * 256;
            ChecksumCalculated = ChecksumCalculated + ChecksumRead;
            ChecksumRead = ReceiveBuffer[Antal_Chr_Received + 3];
            ChecksumCalculated = ChecksumCalculated + ChecksumRead;
            ChecksumRead = 0;
            // The local sum covers payload bytes only. Header, checksum and EOT are left out,
            // matching what Send_Message sums on the way out.
            for (i = 0; i < Antal_Chr_Received; i++)
            {
                ChecksumRead = ChecksumRead + ReceiveBuffer[i];
            }

            if (ChecksumRead != ChecksumCalculated)
            {
                return true;
            }

            // EOT must sit directly after the checksum. A frame with the right sum but a different
            // final byte is still rejected.
            if (ReceiveBuffer[Antal_Chr_Received + 4] != EOT)
            {
                return true;
            }

            // Only the payload is copied out, so ReturnBytes[0] is the first data byte, not the
            // SOH or length.
            for (i = 0; i < Antal_Chr_Received; i++)
            {
                ReturnBytes[i] = ReceiveBuffer[i];
            }

            return false;
        }

		/// <summary>
		/// Fetches the 300-entry event log and builds FullLogString, newest entry first. Every date
		/// is counted back from the device time at extraction, so Maskintid from HentTider and
		/// SoftwareVersion_int must be current. Returns false on no reply, a reply that is not
		/// exactly 1500 bytes, or any exception while decoding.
		/// </summary>
		public bool HentLogdata(string Portname)
        {
            uint NyesteTidstempel;
            int NyesteEventNr = 0;
            int z;
            bool TidslinjeBrudt = false;
            bool KrydsRestart = false;
            string EventTime = "";
            // Taken before the request, so the PC time and Maskintid read earlier describe roughly
            // the same moment.
            Tidspunkt_For_Logudtræk = DateTime.Now;
            if (!Send_Message("logreq?", null, Portname, false, 1000)) // used to be 500
            {
                return false;
            }
            else if (Antal_Chr_Received != 1500)
            {
                // Five bytes times 300 entries; a log of any other size is rejected rather than
                // partly parsed.
                return false;
            }
            else
            {
                try
                {
                    // Five bytes per entry: a four-byte timestamp, low byte first, then the event
                    // number. Bytes 0x10, 0x00, 0x00, 0x00, 0x02 give timestamp 16 and event 2.
                    for (int i = 0; i < 300; i++)
                    {
                        Log_Data[i].Tidspunkt =
                            (uint)(ReturnBytes[i * 5 + 3] * 256 * 256 * 256 + ReturnBytes[i * 5 + 2] * 256 * 256 +
                                   ReturnBytes[i * 5 + 1] * 256 + ReturnBytes[i * 5]);

                        Log_Data[i].Event_Nummer = ReturnBytes[i * 5 + 4];
                        Log_Data[i].EventTekst = FindEventText(Log_Data[i].Event_Nummer);
                    }

                    // The log is a ring buffer, so the newest entry is the one with the largest
                    // timestamp. uint.MaxValue marks an unwritten slot and is skipped. With >= an
                    // equal timestamp later in the array wins, and if every slot is empty
                    // NyesteEventNr stays 0.
                    NyesteTidstempel = 0;
                    for (z = 0; z <= 299; z++)
                    {
                        if (Log_Data[z].Tidspunkt >= NyesteTidstempel)
                        {
                            if (Log_Data[z].Tidspunkt != uint.MaxValue)
                            {
                                NyesteTidstempel = Log_Data[z].Tidspunkt;
                                NyesteEventNr = z;
                            }
                        }
                    }

                    // Header row. The columns are slot index, raw timestamp, computed date, event
                    // number and text, separated by tabs.
                    FullLogString = Language.Translate_Text("FogCannonEventLog", "Pos") + "\t" + Language.Translate_Text("FogCannonEventLog", "Time") + "\t\t" + Language.Translate_Text("FogCannonEventLog", "EventRealTime") + "\t\t" + Language.Translate_Text("FogCannonEventLog", "Type") + "\t" + Language.Translate_Text("FogCannonEventLog", "EventText") + "\r\n\r\n";
                    // The first pass walks from the newest entry down to slot 0, and the second
                    // pass continues from slot 299 down to just above the newest, so the whole
                    // ring prints newest first. With the newest at 5 the order is 5, 4, …, 0, 299,
                    // 298, …, 6.
                    for (z = NyesteEventNr; z >= 0; z--)
                    {
                        // Timestamps 0 and uint.MaxValue are treated as empty slots and print only
                        // their index.
                        if (Log_Data[z].Tidspunkt != uint.MaxValue && Log_Data[z].Tidspunkt != 0)
                        {
                            // Dates are shown plainly until a restart is passed. After a plain
                            // restart, older dates get a "?-" prefix. After a restart preceded by
                            // a complete power fail, older dates are replaced by "???". Both flags
                            // only switch on and stay on for the rest of the report.
                            if (!TidslinjeBrudt)
                            {
                                if (KrydsRestart)
                                {
                                    EventTime = "?-" + BeregnEventTidspunkt(Tidspunkt_For_Logudtræk, Maskintid, Log_Data[z].Tidspunkt).ToString("dd-MM-yyyy HH:mm:ss");
                                }
                                else
                                {
                                    EventTime = BeregnEventTidspunkt(Tidspunkt_For_Logudtræk, Maskintid, Log_Data[z].Tidspunkt).ToString("dd-MM-yyyy HH:mm:ss");
                                }
                            }
                            else
                            {
                                EventTime = "???\t\t";
                            }

                            FullLogString = FullLogString + z + "\t" + Log_Data[z].Tidspunkt.ToString("0000000000") + "\t" + EventTime + "\t" + Log_Data[z].Event_Nummer + "\t" + Log_Data[z].EventTekst + "\r\n";
                            // Events are recognised by their translated text. The key passed to
                            // Translate_Text here must therefore match the one FindEventText uses
                            // for the same event number.
                            if (Log_Data[z].EventTekst == Language.Translate_Text("FogCannonEventLog", "Device Restart"))
                            {
                                FullLogString = FullLogString + "\r\n- - - - -  " + Language.Translate_Text("FogCannonEventLog", "Timeline Broken") + " - - - - -\r\n\r\n";
                                // In ring order the entry just before a restart is one slot lower,
                                // and for slot 0 it is slot 299. If that entry is a complete power
                                // fail, the dates across the gap are not shown at all.
                                if (z > 0 && Log_Data[z - 1].EventTekst == Language.Translate_Text("FogCannonEventLog", "Complete Power Fail") || z == 0 && Log_Data[299].EventTekst == Language.Translate_Text("FogCannonEventLog", "Complete Power Fail")) // Restart after complete power fail. Cannot be sure of time
                                {
                                    TidslinjeBrudt = true;
                                }
                                else
                                {
                                    KrydsRestart = true; // Cross resart, but the time is still well know, since there was no complete power fail
                                }
                            }
                        }
                        else
                        {
                            FullLogString = FullLogString + z + "\r\n";
                        }
                    }

                    // Same formatting and flag handling as the first pass, applied to the older
                    // part of the ring from slot 299 downwards.
                    for (z = 299; z > NyesteEventNr; z--)
                    {
                        if (Log_Data[z].Tidspunkt != uint.MaxValue && Log_Data[z].Tidspunkt != 0)
                        {
                            if (!TidslinjeBrudt)
                            {
                                if (KrydsRestart)
                                {
                                    EventTime = "?-" + BeregnEventTidspunkt(Tidspunkt_For_Logudtræk, Maskintid, Log_Data[z].Tidspunkt).ToString("dd-MM-yyyy HH:mm:ss");
                                }
                                else
                                {
                                    EventTime = BeregnEventTidspunkt(Tidspunkt_For_Logudtræk, Maskintid, Log_Data[z].Tidspunkt).ToString("dd-MM-yyyy HH:mm:ss");
                                }
                            }
                            else
                            {
                                EventTime = "???\t\t";
                            }

                            FullLogString = FullLogString + z + "\t" + Log_Data[z].Tidspunkt.ToString("0000000000") + "\t" + EventTime + "\t" + Log_Data[z].Event_Nummer + "\t" + Log_Data[z].EventTekst + "\r\n";
                            if (Log_Data[z].EventTekst == Language.Translate_Text("FogCannonEventLog", "Device Restart"))
                            {
                                FullLogString = FullLogString + "\r\n- - - - -  " + Language.Translate_Text("FogCannonEventLog", "Timeline Broken") + " - - - - -\r\n\r\n";
                                // The restart test mirrors the first pass and looks at the entry
                                // one slot lower.
                                if (z > NyesteEventNr && Log_Data[z - 1].EventTekst == Language.Translate_Text("FogCannonEventLog", "Complete Power Fail") || z == 0 && Log_Data[299].EventTekst == Language.Translate_Text("FogCannonEventLog", "Complete Power Fail")) // Restart after complete power off!
                                {
                                    TidslinjeBrudt = true;
                                }
                                else
                                {
                                    KrydsRestart = true; // Cross resart, but the time is still well know, since there was no complete power fail
                                }
                            }
                        }
                        else
                        {
                            FullLogString = FullLogString + z + "\r\n";
                        }
                    }
                }
                catch
                {
                    // Any exception while decoding or formatting makes the whole call return
                    // false, and FullLogString may then be only partly built.
                    return false;
                }

                return true;
            }
        }

		/// <summary>
		/// Maps a log event number to translated text. 0 gives an empty string and the listed codes
		/// give fixed texts. Codes from 192 decode input states from bits. Anything else, including
		/// 58 to 60 and 96 to 191, gives "Unknown Event".
		/// </summary>
		public string FindEventText(byte EventNummer)
        {
            bool Bit1 = false;
            bool Bit2 = false;
            bool Bit3 = false;
            bool Bit4 = false;
            string EventTekst = "";
            switch (EventNummer)
            {
                // Event 0 yields an empty text rather than "Unknown Event".
                case 0:
                    {
                        EventTekst = "";
                        break;
                    }
                case 1:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Factory Calibration");
                        break;
                    }
                case 2:
                    {
                        // "Device Restart" and "Complete Power Fail" (event 4) are the two texts
                        // HentLogdata compares against to mark timeline breaks, so changing their
                        // keys changes that logic.
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Device Restart");
                        break;
                    }
                case 3:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Device Reset by Reset Switch");
                        break;
                    }
                case 4:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Complete Power Fail");
                        break;
                    }
                case 5:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E1 - Mains Power Fail");
                        break;
                    }
                case 6:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E1 - Return of Mains Power");
                        break;
                    }
                case 7:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E2 - Low Fluid Detected");
                        break;
                    }
                case 8:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E2 - Low Fluid Restored");
                        break;
                    }
                case 9:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E3 - Fire Alarm Input Activated");
                        break;
                    }
                case 10:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E3 - Fire Alarm Input De-Activated");
                        break;
                    }
                case 11:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E4 - Low Battery Voltage Detected");
                        break;
                    }
                case 12:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E4 - Battery Voltage restored");
                        break;
                    }
                case 13:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E5 - Unsuccesfully Charged battery for 24 Hours");
                        break;
                    }
                case 14:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E6 - Battery Load Test Failed");
                        break;
                    }
                case 15:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E7 - Circuit Board Temperature Level To High");
                        break;
                    }
                case 16:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E8 - Circuit Board Temperature Level To Low");
                        break;
                    }
                case 17:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E9 - Temperature to High on Heating Element Sensor");
                        break;
                    }
                case 18:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E10 - Temperature to Low on Temperature Sensor");
                        break;
                    }
                case 19:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E12 - Pump Timeout");
                        break;
                    }
                case 20:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E13 - External 12V supply Overload & ShutDown");
                        break;
                    }
                case 21:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E14 - Battery Load Test Circuit Failed");
                        break;
                    }
                case 22:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Device Reset Via Service Interface");
                        break;
                    }
                case 23:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Marker Inserted Via Service Interface");
                        break;
                    }
                case 24:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Flashload Attempted");
                        break;
                    }
                case 25:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Temp Log Overrun");
                        break;
                    }
                case 26:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Kalibration Data Repaired");
                        break;
                    }
                case 27:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Mains Power Return");
                        break;
                    }
                case 28:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Battery Relay Activated");
                        break;
                    }
                case 29:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Battery Relay De-Activated");
                        break;
                    }
                case 30:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Disable Input Transition A->NA");
                        break;
                    }
                case 31:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Disable Input Transition NA->A");
                        break;
                    }
                case 32:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Heat Disable Transition A->NA");
                        break;
                    }
                case 33:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Heat Disable Transition NA->A");
                        break;
                    }
                case 34:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Normal Operating Temperature Achived ( Ready )");
                        break;
                    }
                case 35:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Device Now To Cold To Produce Fog Due To Loss of Mains Power");
                        break;
                    }
                case 36:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "ARM Trigger Input Transition NA->A");
                        break;
                    }
                case 37:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "ARM Trigger Input Transition A->NA");
                        break;
                    }
                case 38:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Primary Trigger Input Transition NA->A");
                        break;
                    }
                case 39:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Primary Trigger Input Transition A->NA");
                        break;
                    }
                case 40:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Secondary Trigger Input Transition NA->A");
                        break;
                    }
                case 41:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Secondary Trigger Input Transition A->NA");
                        break;
                    }
                case 42:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Fog Start");
                        break;
                    }
                case 43:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Fog Stop");
                        break;
                    }
                case 44:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Entering Power Saving Mode");
                        break;
                    }
                case 45:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Leaving Power Saving Mode");
                        break;
                    }
                case 46:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "The Presence of a Battery has Been Detected. Charging started.");
                        break;
                    }
                case 47:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Battery Load Test");
                        break;
                    }
                case 48:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Charging of Batteries Started");
                        break;
                    }
                case 49:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Charging of Batteries Ended");
                        break;
                    }
                case 50:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Trigger Blocking after Fog Production or device restart Ended");
                        break;
                    }
                case 51:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Trigger Blocking after 12V Power Up Ended");
                        break;
                    }
                case 52:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Change In Dipswitch Settings Detected");
                        break;
                    }
                case 53:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Tech Event 53 - FIH Activated");
                        break;
                    }
                case 54:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Tech Event 54 - FIH Release");
                        break;
                    }
                case 55:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Tech Event 55 - Debug");
                        break;
                    }
                case 56:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "AUX Switch Input NA->A");
                        break;
                    }
                case 57:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "AUX Switch Input A->NA");
                        break;
                    }
                case 61:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Tamper Loop Opened");
                        break;
                    }
                case 62:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Tamper Loop Closed");
                        break;
                    }
                case 63:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Control signal lost (timeout)");
                        break;
                    }
                case 64:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Control Initiated");
                        break;
                    }
                case 65:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Panic Release");
                        break;
                    }
                case 66:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E16 - Panic Button Not Released");
                        break;
                    }
                case 67:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Disable NA-A");
                        break;
                    }
                case 68:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Disable A-NA");
                        break;
                    }
                case 69:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Heat_Disable NA-A");
                        break;
                    }
                case 70:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Heat_Disable A-NA");
                        break;
                    }
                case 71:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Primary NA-A");
                        break;
                    }
                case 72:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Primary A-NA");
                        break;
                    }
                case 73:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Blocked NA-A");
                        break;
                    }
                case 74:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Blocked A-NA");
                        break;
                    }
                case 75:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Fire_Alarm NA-A");
                        break;
                    }
                case 76:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Fire_Alarm A-NA");
                        break;
                    }
                case 77:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Panic_Release NA-A");
                        break;
                    }
                case 78:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Panic_Release A-NA");
                        break;
                    }
                case 79:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Initial HeatExchanger Temperature Drop Detected");
                        break;
                    }
                case 80:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Test Shot activated");
                        break;
                    }
                case 81:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Smoke Time Override NA-A");
                        break;
                    }
                case 82:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Smoke Time Override A-NA");
                        break;
                    }
                case 83:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Relay Test Request by IPCard");
                        break;
                    }
                case 84:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Relay Test Request by Service interface");
                        break;
                    }
                case 85:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Machine reset request by IPCard");
                        break;
                    }
                case 86:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E17 - No Fluid Container Detected");
                        break;
                    }
                case 87:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E17 - Restored (Fluid container detected)");
                        break;
                    }
                case 88:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E18 - Wrong Fluid Container Detected");
                        break;
                    }
                case 89:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E18 - Wrong Fluid Container Restored");
                        break;
                    }
                case 90:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E19 - Fluid Level To Low To Run Detected");
                        break;
                    }
                case 91:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E19 - Fluid Level To Low To Run Restored");
                        break;
                    }
                case 92:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E22 - Fluid Empty Detected");
                        break;
                    }
                case 93:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "E22 - Restored (fluid container detected)");
                        break;
                    }
                case 94:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Fluid Starvation detected");
                        break;
                    }
                case 95:
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Fluid Starvation Restored");
                        break;
                    }

                default:
                    {
                        // Codes from 192 up report input states. Bit values 1, 4, 8 and 16 map to
                        // FA, SEC, PRIM and ARM, upper case when set and lower case when clear;
                        // bit value 2 is not read. Example: 201 = 192 + 8 + 1 gives "FA, sec,
                        // PRIM, arm ".
                        if (EventNummer >= 192)
                        {
                            if ((EventNummer & 1) > 0) Bit1 = true;
                            if ((EventNummer & 4) > 0) Bit2 = true;
                            if ((EventNummer & 8) > 0) Bit3 = true;
                            if ((EventNummer & 16) > 0) Bit4 = true;
                            EventTekst = Language.Translate_Text("FogCannonEventLog", "Input Status at Enable or startup:") + " ";
                            if (Bit1)
                            {
                                EventTekst = EventTekst + "FA, ";
                            }
                            else
                            {
                                EventTekst = EventTekst + "fa, ";
                            }

                            if (Bit2)
                            {
                                EventTekst = EventTekst + "SEC, ";
                            }
                            else
                            {
                                EventTekst = EventTekst + "sec, ";
                            }

                            if (Bit3)
                            {
                                EventTekst = EventTekst + "PRIM, ";
                            }
                            else
                            {
                                EventTekst = EventTekst + "prim, ";
                            }

                            if (Bit4)
                            {
                                EventTekst = EventTekst + "ARM ";
                            }
                            else
                            {
                                EventTekst = EventTekst + "arm ";
                            }
                        }
                        else
                        {
                            EventTekst = Language.Translate_Text("FogCannonEventLog", "Unknown Event");
                        }

                        break;
                    }
            }

            return EventTekst;
        }

		/// <summary>
		/// Converts a device timestamp into a PC date by counting back from the extraction time.
		/// The gap is the device time at extraction minus the device time at the event, taken as
		/// seconds.
		/// </summary>
		public DateTime BeregnEventTidspunkt(DateTime TidspunktForLogudtræk, uint MaskintidVedLogudtræk, uint MaskintidVedEvent)
        {
            uint Forskel = 0;

            // Denne udregnning er baseret på at antage klokkefrekvensen, som udlæst af Maskintiden.
            // Dvs. der bruges ikke float.
            Forskel = MaskintidVedLogudtræk - MaskintidVedEvent;
            // For software below 180 the gap is stretched by 1.004097 and truncated. Example:
            // extraction at 10000 and an event at 4000 give 6000, corrected to 6024, so the event
            // is dated 6024 seconds before TidspunktForLogudtræk.
            double sekunder = Forskel;
            if (SoftwareVersion_int < 180)
            {
                sekunder = sekunder * 1.004097d;
                Forskel = (uint)sekunder;
            }

            // Negating a uint gives a long in C#, so the value handed to AddSeconds stays correct
            // even for gaps above int.MaxValue.
            return TidspunktForLogudtræk.AddSeconds(-Forskel);
        }

		/// <summary>
		/// Sends "logupd?" and reports only whether a valid reply arrived. The reply itself is left
		/// in ReturnBytes for the caller.
		/// </summary>
		public bool HentLogUpdate(string Portname)
        {
            if (!Send_Message("logupd?", null, Portname, false, 1000))
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Fetches the four-entry dip switch history. The reply must be exactly 24 bytes; any other
		/// length, or an exception while decoding, returns false.
		/// </summary>
		public bool HentDiplog(string Portname)
        {
            int i;
            // The 500 ms covers only the header wait; the payload then gets its own wait of about
            // 1.5 s inside Receive_Message.
            if (!Send_Message("diplog?", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }
            else if (Antal_Chr_Received != 24)
            {
                return false;
            }
            else
            {
                try
                {
                    // Six bytes per entry: a two-byte setting, low byte first, then a four-byte
                    // timestamp, low byte first. Bytes 0x05, 0x01, then 0x10, 0, 0, 0 give setting
                    // 261 and timestamp 16.
                    for (i = 0; i <= 3; i++)
                    {
                        Dip_Log[i].Dips.Dip_Setting = (ushort)(ReturnBytes[i * 6 + 1] * 256 + ReturnBytes[i * 6]);
                        Dip_Log[i].Tidspunkt =
                            (uint)(ReturnBytes[i * 6 + 5] * 256 * 256 * 256 + ReturnBytes[i * 6 + 4] * 256 * 256 +
                                   ReturnBytes[i * 6 + 3] * 256 + ReturnBytes[i * 6 + 2]);

                        // The text starts with "??? - ", and bits 0 to 8 then fill Dip_2 to Dip_10
                        // in order, each adding ON or OFF.
                        Dip_Log[i].Dips.DipString = "??? - ";
                        if ((Dip_Log[i].Dips.Dip_Setting & 1U) > 0)
                        {
                            Dip_Log[i].Dips.Dip_2 = true;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
                        }
                        else
                        {
                            Dip_Log[i].Dips.Dip_2 = false;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
                        }

                        if ((Dip_Log[i].Dips.Dip_Setting & 2U) > 0)
                        {
                            Dip_Log[i].Dips.Dip_3 = true;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
                        }
                        else
                        {
                            Dip_Log[i].Dips.Dip_3 = false;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
                        }

                        if ((Dip_Log[i].Dips.Dip_Setting & 4U) > 0)
                        {
                            Dip_Log[i].Dips.Dip_4 = true;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
                        }
                        else
                        {
                            Dip_Log[i].Dips.Dip_4 = false;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
                        }

                        if ((Dip_Log[i].Dips.Dip_Setting & 8U) > 0)
                        {
                            Dip_Log[i].Dips.Dip_5 = true;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
                        }
                        else
                        {
                            Dip_Log[i].Dips.Dip_5 = false;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
                        }

                        if ((Dip_Log[i].Dips.Dip_Setting & 16U) > 0)
                        {
                            Dip_Log[i].Dips.Dip_6 = true;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
                        }
                        else
                        {
                            Dip_Log[i].Dips.Dip_6 = false;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
                        }

                        if ((Dip_Log[i].Dips.Dip_Setting & 32U) > 0)
                        {
                            Dip_Log[i].Dips.Dip_7 = true;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
                        }
                        else
                        {
                            Dip_Log[i].Dips.Dip_7 = false;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
                        }

                        if ((Dip_Log[i].Dips.Dip_Setting & 64U) > 0)
                        {
                            Dip_Log[i].Dips.Dip_8 = true;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
                        }
                        else
                        {
                            Dip_Log[i].Dips.Dip_8 = false;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
                        }

                        if ((Dip_Log[i].Dips.Dip_Setting & 128U) > 0)
                        {
                            Dip_Log[i].Dips.Dip_9 = true;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
                        }
                        else
                        {
                            Dip_Log[i].Dips.Dip_9 = false;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
                        }

                        // Bit 8 is the last switch, so no trailing " - " is added after it.
                        if ((Dip_Log[i].Dips.Dip_Setting & 256U) > 0)
                        {
                            Dip_Log[i].Dips.Dip_10 = true;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "ON");
                        }
                        else
                        {
                            Dip_Log[i].Dips.Dip_10 = false;
                            Dip_Log[i].Dips.DipString = Dip_Log[i].Dips.DipString + " " + Language.Translate_Text("ReportFogCannonDirect", "OFF");
                        }
                    }
                }
                catch
                {
                    return false;
                }

                return true;
            }
        }

		/// <summary>
		/// Reads the current dip switches from a two-byte reply, low byte first, into DipNu, using
		/// the same bit order as HentDiplog. A reply of any other length returns false without
		/// touching DipNu.
		/// </summary>
		public bool HentDipNu(string Portname)
        {
            if (!Send_Message("dip?", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }
            else if (Antal_Chr_Received != 2)
            {
                return false;
            }
            else
            {
                try
                {
                    // Example: bytes 0x05, 0x01 give Dip_Setting 261, with Dip_2, Dip_4 and Dip_10
                    // on and the rest off.
                    DipNu.Dip_Setting = (ushort)(ReturnBytes[0] + ReturnBytes[1] * 256);
                    // The separators differ from HentDiplog: each switch here adds " - ON " or " -
                    // OFF ", so the two strings do not share a layout.
                    DipNu.DipString = "??? ";
                    if ((ReturnBytes[0] & 1) > 0)
                    {
                        DipNu.Dip_2 = true;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " ";
                    }
                    else
                    {
                        DipNu.Dip_2 = false;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " ";
                    }

                    if ((ReturnBytes[0] & 2) > 0)
                    {
                        DipNu.Dip_3 = true;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " ";
                    }
                    else
                    {
                        DipNu.Dip_3 = false;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " ";
                    }

                    if ((ReturnBytes[0] & 4) > 0)
                    {
                        DipNu.Dip_4 = true;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " ";
                    }
                    else
                    {
                        DipNu.Dip_4 = false;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " ";
                    }

                    if ((ReturnBytes[0] & 8) > 0)
                    {
                        DipNu.Dip_5 = true;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " ";
                    }
                    else
                    {
                        DipNu.Dip_5 = false;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " ";
                    }

                    if ((ReturnBytes[0] & 16) > 0)
                    {
                        DipNu.Dip_6 = true;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " ";
                    }
                    else
                    {
                        DipNu.Dip_6 = false;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " ";
                    }

                    if ((ReturnBytes[0] & 32) > 0)
                    {
                        DipNu.Dip_7 = true;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " ";
                    }
                    else
                    {
                        DipNu.Dip_7 = false;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " ";
                    }

                    if ((ReturnBytes[0] & 64) > 0)
                    {
                        DipNu.Dip_8 = true;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " ";
                    }
                    else
                    {
                        DipNu.Dip_8 = false;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " ";
                    }

                    if ((ReturnBytes[0] & 128) > 0)
                    {
                        DipNu.Dip_9 = true;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " ";
                    }
                    else
                    {
                        DipNu.Dip_9 = false;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " ";
                    }

                    // Dip_10 comes from bit 0 of the second byte; the other bits of that byte are
                    // ignored.
                    if ((ReturnBytes[1] & 1) > 0)
                    {
                        DipNu.Dip_10 = true;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "ON") + "  ";
                    }
                    else
                    {
                        DipNu.Dip_10 = false;
                        DipNu.DipString = DipNu.DipString + " - " + Language.Translate_Text("ReportFogCannonDirect", "OFF") + " ";
                    }
                }
                catch
                {
                    return false;
                }

                return true;
            }
        }

		/// <summary>
		/// Reads the status flags. Software 230 must send exactly 6 bytes and above 230 exactly 8.
		/// Below 230 no length is checked, so missing bytes decode as cleared flags because
		/// ReturnBytes is zeroed before each receive. Bytes 0 to 4 are always decoded, bytes 5 and
		/// 6 only above 230.
		/// </summary>
		public bool Hent_Status(string Portname)
        {
            // The reply wait here is 1000 ms, longer than most queries in this class.
            if (Send_Message("status?", null, Portname, false, 1000)) // Used to be 500, but sometimes timeout?? 
            {
                if (SoftwareVersion_int == 230)
                {
                    if (Antal_Chr_Received != 6)
                    {
                        return false;
                    }
                }
                else if (SoftwareVersion_int > 230)
                {
                    if (Antal_Chr_Received != 8)
                    {
                        return false;
                    }
                }

                try
                {
                    // Byte 0, bits 0 to 7 in order: fire delay, pump, ready, board temperature low
                    // and high, sensor temperature high and low, pump timeout. Each flag is
                    // written on every decoded reply, true or false, so no stale value survives.
                    if ((ReturnBytes[0] & 1) > 0)
                    {
                        Status_Data.FireDelayActive = true;
                    }
                    else
                    {
                        Status_Data.FireDelayActive = false;
                    }

                    if ((ReturnBytes[0] & 2) > 0)
                    {
                        Status_Data.PumpActive = true;
                    }
                    else
                    {
                        Status_Data.PumpActive = false;
                    }

                    if ((ReturnBytes[0] & 4) > 0)
                    {
                        Status_Data.Ready = true;
                    }
                    else
                    {
                        Status_Data.Ready = false;
                    }

                    if ((ReturnBytes[0] & 8) > 0)
                    {
                        Status_Data.BoardTempLo = true;
                    }
                    else
                    {
                        Status_Data.BoardTempLo = false;
                    }

                    if ((ReturnBytes[0] & 16) > 0)
                    {
                        Status_Data.BoardTempHigh = true;
                    }
                    else
                    {
                        Status_Data.BoardTempHigh = false;
                    }

                    if ((ReturnBytes[0] & 32) > 0)
                    {
                        Status_Data.TermosensorTempHigh = true;
                    }
                    else
                    {
                        Status_Data.TermosensorTempHigh = false;
                    }

                    if ((ReturnBytes[0] & 64) > 0)
                    {
                        Status_Data.TermosensorTempLo = true;
                    }
                    else
                    {
                        Status_Data.TermosensorTempLo = false;
                    }

                    if ((ReturnBytes[0] & 128) > 0)
                    {
                        Status_Data.PumpeTimeout = true;
                    }
                    else
                    {
                        Status_Data.PumpeTimeout = false;
                    }

                    // Byte 1, bits 0 to 7: system stop, battery low, load test fail, load test
                    // circuit fail, charge time overrun, fire alarm, low fluid alarm, AC present.
                    if ((ReturnBytes[1] & 1) > 0)
                    {
                        Status_Data.SystemStop = true;
                    }
                    else
                    {
                        Status_Data.SystemStop = false;
                    }

                    if ((ReturnBytes[1] & 2) > 0)
                    {
                        Status_Data.BatteryVoltageLow = true;
                    }
                    else
                    {
                        Status_Data.BatteryVoltageLow = false;
                    }

                    if ((ReturnBytes[1] & 4) > 0)
                    {
                        Status_Data.BatteryLoadtestFail = true;
                    }
                    else
                    {
                        Status_Data.BatteryLoadtestFail = false;
                    }

                    if ((ReturnBytes[1] & 8) > 0)
                    {
                        Status_Data.BatteryLoadtestCircuitFail = true;
                    }
                    else
                    {
                        Status_Data.BatteryLoadtestCircuitFail = false;
                    }

                    if ((ReturnBytes[1] & 16) > 0)
                    {
                        Status_Data.BatteryChargeTimeOverun = true;
                    }
                    else
                    {
                        Status_Data.BatteryChargeTimeOverun = false;
                    }

                    if ((ReturnBytes[1] & 32) > 0)
                    {
                        Status_Data.FireAlarmActive = true;
                    }
                    else
                    {
                        Status_Data.FireAlarmActive = false;
                    }

                    if ((ReturnBytes[1] & 64) > 0)
                    {
                        Status_Data.LowFluidAlarm = true;
                    }
                    else
                    {
                        Status_Data.LowFluidAlarm = false;
                    }

                    if ((ReturnBytes[1] & 128) > 0)
                    {
                        Status_Data.AcPrescent = true;
                    }
                    else
                    {
                        Status_Data.AcPrescent = false;
                    }

                    // Byte 2, bits 0 to 7: two blocking timers, fluid container present, charging,
                    // battery detected, 12 V overload shutdown, 12 V shutdown, disable input.
                    if ((ReturnBytes[2] & 1) > 0)
                    {
                        Status_Data.BlockingTimer1Active = true;
                    }
                    else
                    {
                        Status_Data.BlockingTimer1Active = false;
                    }

                    if ((ReturnBytes[2] & 2) > 0)
                    {
                        Status_Data.BlockingTimer2Active = true;
                    }
                    else
                    {
                        Status_Data.BlockingTimer2Active = false;
                    }

                    if ((ReturnBytes[2] & 4) > 0)
                    {
                        Status_Data.FluidContainerPrescent = true;
                    }
                    else
                    {
                        Status_Data.FluidContainerPrescent = false;
                    }

                    if ((ReturnBytes[2] & 8) > 0)
                    {
                        Status_Data.ChargingBattery = true;
                    }
                    else
                    {
                        Status_Data.ChargingBattery = false;
                    }

                    if ((ReturnBytes[2] & 16) > 0)
                    {
                        Status_Data.BatteryDetected = true;
                    }
                    else
                    {
                        Status_Data.BatteryDetected = false;
                    }

                    if ((ReturnBytes[2] & 32) > 0)
                    {
                        Status_Data.X12V_Overload_Shutdown = true;
                    }
                    else
                    {
                        Status_Data.X12V_Overload_Shutdown = false;
                    }

                    if ((ReturnBytes[2] & 64) > 0)
                    {
                        Status_Data.x12V_Shutdown = true;
                    }
                    else
                    {
                        Status_Data.x12V_Shutdown = false;
                    }

                    if ((ReturnBytes[2] & 128) > 0)
                    {
                        Status_Data.Input_Disable = true;
                    }
                    else
                    {
                        Status_Data.Input_Disable = false;
                    }

                    // Byte 3, bits 0 to 7: heat disable input, heat on, ready at startup, fan,
                    // then the four relay outputs.
                    if ((ReturnBytes[3] & 1) > 0)
                    {
                        Status_Data.Input_HeatDisable = true;
                    }
                    else
                    {
                        Status_Data.Input_HeatDisable = false;
                    }

                    if ((ReturnBytes[3] & 2) > 0)
                    {
                        Status_Data.HeatOn = true;
                    }
                    else
                    {
                        Status_Data.HeatOn = false;
                    }

                    if ((ReturnBytes[3] & 4) > 0)
                    {
                        Status_Data.Ready_Opstart = true;
                    }
                    else
                    {
                        Status_Data.Ready_Opstart = false;
                    }

                    if ((ReturnBytes[3] & 8) > 0)
                    {
                        Status_Data.Ventilator_Active = true;
                    }
                    else
                    {
                        Status_Data.Ventilator_Active = false;
                    }

                    if ((ReturnBytes[3] & 16) > 0)
                    {
                        Status_Data.Rly_Smoke = true;
                    }
                    else
                    {
                        Status_Data.Rly_Smoke = false;
                    }

                    if ((ReturnBytes[3] & 32) > 0)
                    {
                        Status_Data.Rly_Fault = true;
                    }
                    else
                    {
                        Status_Data.Rly_Fault = false;
                    }

                    if ((ReturnBytes[3] & 64) > 0)
                    {
                        Status_Data.Rly_Fluid = true;
                    }
                    else
                    {
                        Status_Data.Rly_Fluid = false;
                    }

                    if ((ReturnBytes[3] & 128) > 0)
                    {
                        Status_Data.Rly_Aux = true;
                    }
                    else
                    {
                        Status_Data.Rly_Aux = false;
                    }

                    // Byte 4, bits 0 to 7: low-fluid switch, fluid in heat exchanger, initial
                    // temperature drop, battery test running, battery loaded by test circuit,
                    // external tamper, panic release active, panic button not released.
                    if ((ReturnBytes[4] & 1) > 0)
                    {
                        Status_Data.LowFluid_Switch = true;
                    }
                    else
                    {
                        Status_Data.LowFluid_Switch = false;
                    }

                    if ((ReturnBytes[4] & 2) > 0)
                    {
                        Status_Data.FluidInHeatExchanger = true;
                    }
                    else
                    {
                        Status_Data.FluidInHeatExchanger = false;
                    }

                    if ((ReturnBytes[4] & 4) > 0)
                    {
                        Status_Data.Initial_Temperature_Drop_Detected = true;
                    }
                    else
                    {
                        Status_Data.Initial_Temperature_Drop_Detected = false;
                    }

                    if ((ReturnBytes[4] & 8) > 0)
                    {
                        Status_Data.BatteryTestRunning = true;
                    }
                    else
                    {
                        Status_Data.BatteryTestRunning = false;
                    }

                    if ((ReturnBytes[4] & 16) > 0)
                    {
                        Status_Data.BatteryLoadedByTestCircuit = true;
                    }
                    else
                    {
                        Status_Data.BatteryLoadedByTestCircuit = false;
                    }

                    if ((ReturnBytes[4] & 32) > 0)
                    {
                        Status_Data.ExternalTamper = true;
                    }
                    else
                    {
                        Status_Data.ExternalTamper = false;
                    }

                    if ((ReturnBytes[4] & 64) > 0)
                    {
                        Status_Data.Panik_Udløsning_Aktiv = true;
                    }
                    else
                    {
                        Status_Data.Panik_Udløsning_Aktiv = false;
                    }

                    if ((ReturnBytes[4] & 128) > 0)
                    {
                        Status_Data.Panik_Knap_ikke_sluppet_Alarm = true;
                    }
                    else
                    {
                        Status_Data.Panik_Knap_ikke_sluppet_Alarm = false;
                    }

                    // The remote-control bytes are only decoded above 230. Below that, the REM_
                    // and E-code flags keep whatever an earlier call left in them.
                    if (SoftwareVersion_int > 230)
                    {
                        if ((ReturnBytes[5] & 1) > 0)
                        {
                            Status_Data.REM_DISABLE = true;
                        }
                        else
                        {
                            Status_Data.REM_DISABLE = false;
                        }

                        if ((ReturnBytes[5] & 2) > 0)
                        {
                            Status_Data.REM_HEAT_DISABLE = true;
                        }
                        else
                        {
                            Status_Data.REM_HEAT_DISABLE = false;
                        }

                        if ((ReturnBytes[5] & 4) > 0)
                        {
                            Status_Data.REM_PRIMARY = true;
                        }
                        else
                        {
                            Status_Data.REM_PRIMARY = false;
                        }

                        if ((ReturnBytes[5] & 8) > 0)
                        {
                            Status_Data.REM_BLOCKED = true;
                        }
                        else
                        {
                            Status_Data.REM_BLOCKED = false;
                        }

                        if ((ReturnBytes[5] & 16) > 0)
                        {
                            Status_Data.REM_FIRE_ALARM = true;
                        }
                        else
                        {
                            Status_Data.REM_FIRE_ALARM = false;
                        }

                        if ((ReturnBytes[5] & 32) > 0)
                        {
                            Status_Data.REM_PANNIC_RELEASE = true;
                        }
                        else
                        {
                            Status_Data.REM_PANNIC_RELEASE = false;
                        }

                        if ((ReturnBytes[5] & 64) > 0)
                        {
                            Status_Data.REM_ZONE_2 = true;
                        }
                        else
                        {
                            Status_Data.REM_ZONE_2 = false;
                        }

                        if ((ReturnBytes[5] & 128) > 0)
                        {
                            Status_Data.REM_ZONE_3 = true;
                        }
                        else
                        {
                            Status_Data.REM_ZONE_3 = false;
                        }

                        // Byte 6 uses masks 1, 2, 8, 16, 32 and 64; masks 4 and 128 are not read.
                        if ((ReturnBytes[6] & 1) > 0)
                        {
                            Status_Data.REM_TESTFIRE = true;
                        }
                        else
                        {
                            Status_Data.REM_TESTFIRE = false;
                        }

                        if ((ReturnBytes[6] & 2) > 0)
                        {
                            Status_Data.Remotely_Controlled = true;
                        }
                        else
                        {
                            Status_Data.Remotely_Controlled = false;
                        }

                        if ((ReturnBytes[6] & 8) > 0)
                        {
                            Status_Data.E17_No_Fluid_Container = true;
                        }
                        else
                        {
                            Status_Data.E17_No_Fluid_Container = false;
                        }

                        if ((ReturnBytes[6] & 16) > 0)
                        {
                            Status_Data.E18_Wrong_Fluid_Container = true;
                        }
                        else
                        {
                            Status_Data.E18_Wrong_Fluid_Container = false;
                        }

                        if ((ReturnBytes[6] & 32) > 0)
                        {
                            Status_Data.E19_Fluid_Level_To_Low_To_Run = true;
                        }
                        else
                        {
                            Status_Data.E19_Fluid_Level_To_Low_To_Run = false;
                        }

                        if ((ReturnBytes[6] & 64) > 0)
                        {
                            Status_Data.E22_Fluid_Empty = true;
                        }
                        else
                        {
                            Status_Data.E22_Fluid_Empty = false;
                        }

                        // Raised only after the remote bytes were decoded, so a reader of
                        // New_Remote_Data_Ready sees REM_ fields taken from this reply.
                        New_Remote_Data_Ready = true;
                    }
                }
                catch
                {
                    return false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Reads one byte of input states; bits 0 to 5 become Arm, Primary, Secondary, Disable,
		/// HeatDisable and Fire. Any length other than 1 returns false.
		/// </summary>
		public bool HentInputs(string Portname)
        {
            if (!Send_Message("inputs?", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }
            else if (Antal_Chr_Received != 1)
            {
                return false;
            }
            else
            {
                try
                {
                    // The raw byte is also kept in inputs, including bits 6 and 7 that no flag
                    // covers. Example: 0x21 sets Arm and Fire only.
                    inputs = ReturnBytes[0];
                    if ((ReturnBytes[0] & 1) > 0)
                    {
                        Input_Data.Arm = true;
                    }
                    else
                    {
                        Input_Data.Arm = false;
                    }

                    if ((ReturnBytes[0] & 2) > 0)
                    {
                        Input_Data.Primary = true;
                    }
                    else
                    {
                        Input_Data.Primary = false;
                    }

                    if ((ReturnBytes[0] & 4) > 0)
                    {
                        Input_Data.Secondary = true;
                    }
                    else
                    {
                        Input_Data.Secondary = false;
                    }

                    if ((ReturnBytes[0] & 8) > 0)
                    {
                        Input_Data.Disable = true;
                    }
                    else
                    {
                        Input_Data.Disable = false;
                    }

                    if ((ReturnBytes[0] & 16) > 0)
                    {
                        Input_Data.HeatDisable = true;
                    }
                    else
                    {
                        Input_Data.HeatDisable = false;
                    }

                    if ((ReturnBytes[0] & 32) > 0)
                    {
                        Input_Data.Fire = true;
                    }
                    else
                    {
                        Input_Data.Fire = false;
                    }
                }
                catch
                {
                    return false;
                }

                return true;
            }
        }

		/// <summary>
		/// Reads analog measurements. Software up to 230 must send exactly 24 bytes and later
		/// software at least 26. Extra trailing fields are read only for the levels that carry
		/// them, and bytes past the reply read as 0.
		/// </summary>
		public bool HentAnaloge(string Portname)
        {
            if (Send_Message("anareq?", null, Portname, false, 500)) // Used to be 200, but sometimes timeout?? 
            {
                if (SoftwareVersion_int <= 230)
                {
                    if (Antal_Chr_Received != 24)
                    {
                        return false;
                    }
                }
                else if (Antal_Chr_Received < 26)
                {
                    return false;
                }

                try
                {
                    // Two bytes, low byte first, in hundredths: 0x5C, 0x5A is 23132, which gives
                    // 231.32.
                    AnalogData.AC_Spænding = (ReturnBytes[0] + 256 * ReturnBytes[1]) / 100f;
                    if (AnalogData.AC_Spænding < Debug_Spænding_Min)
                    {
                        Debug_Spænding_Min = AnalogData.AC_Spænding;
                    }

                    if (AnalogData.AC_Spænding > Debug_Spænding_Max)
                    {
                        Debug_Spænding_Max = AnalogData.AC_Spænding;
                    }

                    // Each call keeps fourteen fifteenths of the old value and adds 1.165 times
                    // the new reading. With a steady reading v it settles where v × 1.165 = avg /
                    // 15, that is at 17.475 × v, starting from 0.
                    AnalogData.AC_Spænding_AVG = AnalogData.AC_Spænding_AVG - AnalogData.AC_Spænding_AVG / 15f + AnalogData.AC_Spænding * 1.165f;
                    // Battery voltage uses the same two-byte, hundredths layout as the AC reading,
                    // at bytes 2 and 3.
                    AnalogData.Batterispænding = (ReturnBytes[2] + 256 * ReturnBytes[3]) / 100f;
                    // Four bytes, low byte first, in hundredths. The current on the next line uses
                    // the same layout without scaling.
                    AnalogData.U_12V_Extern = (ReturnBytes[4] + 256 * ReturnBytes[5] + 65536 * ReturnBytes[6] + 16777216 * ReturnBytes[7]) / 100f;
                    AnalogData.I_12V_Extern = ReturnBytes[8] + 256 * ReturnBytes[9] + 65536 * ReturnBytes[10] + 16777216 * ReturnBytes[11];
                    // BitConverter reads in the machine's byte order, which is little-endian on
                    // the usual Windows platforms, matching the low-first layout of the other
                    // fields.
                    AnalogData.Board_Temperatur = BitConverter.ToInt16(ReturnBytes, 12);

                    AnalogData.TC_Spids_temperatur = BitConverter.ToInt16(ReturnBytes, 14);
                    // Byte 23 is stored unscaled; bytes 16 to 22 of the reply are not read.
                    AnalogData.HeatOnPct = ReturnBytes[23];
                    // Above 230, bytes 24 and 25 hold the heating power in tenths: 0x4B, 0x00 is
                    // 75, which gives 7.5.
                    if (SoftwareVersion_int > 230)
                    {
                        AnalogData.Avarage_Heating_Power = BitConverter.ToUInt16(ReturnBytes, 24) / 10f;
                    }
                    else
                    {
                        AnalogData.Avarage_Heating_Power = 0f;
                    }

                    // From 310 on, pump speed is byte 26 and FogTime is bytes 27 and 28. The
                    // length check only demands 26 bytes, so a 26-byte reply gives 0 for both
                    // because the buffer was zeroed.
                    if (SoftwareVersion_int >= 310)
                    {
                        AnalogData.Current_Pump_Speed = ReturnBytes[26];
                        AnalogData.FogTime = BitConverter.ToInt16(ReturnBytes, 27);
                    }
                    else
                    {
                        AnalogData.Current_Pump_Speed = 0;
                        AnalogData.FogTime = 0;
                    }
                }
                catch
                {
                    return false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Reads the fluid level from exactly two bytes, low byte first, as a signed value.
		/// </summary>
		public bool HentFluid(string Portname)
        {
            if (Send_Message("fluid?", null, Portname, false, 500)) // Used to be 200
            {
                if (Antal_Chr_Received != 2)
                {
                    return false;
                }

                try
                {
                    // A high byte of 128 or more means the value is negative: 0xFE, 0xFF is 65534,
                    // minus 65536 gives −2.
                    if (ReturnBytes[1] >= 128)
                    {
                        væskestand = (short)(ReturnBytes[0] + ReturnBytes[1] * 256 - 65536);
                    }
                    else
                    {
                        væskestand = (short)(ReturnBytes[0] + ReturnBytes[1] * 256);
                    }
                }
                catch
                {
                    return false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Reads two counters from an eight-byte reply: Varmetid from bytes 0 to 3 and Maskintid
		/// from bytes 4 to 7. HentLogdata depends on Maskintid from this call.
		/// </summary>
		public bool HentTider(string Portname)
        {
            if (!Send_Message("time?", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }
            else if (Antal_Chr_Received != 8)
            {
                return false;
            }
            else
            {
                try
                {
                    // Both counters are four bytes, low byte first: 0x10, 0x0E, 0, 0 is 3600.
                    Varmetid = (uint)(ReturnBytes[0] + ReturnBytes[1] * 256 + ReturnBytes[2] * 256 * 256 + ReturnBytes[3] * 256 * 256 * 256);
                    Maskintid = (uint)(ReturnBytes[4] + ReturnBytes[5] * 256 + ReturnBytes[6] * 256 * 256 + ReturnBytes[7] * 256 * 256 * 256);
                }
                catch
                {
                    return false;
                }

                return true;
            }
        }

		/// <summary>
		/// Reads production data from a 26-byte reply and rates the battery. Only bytes 10 to 13,
		/// 18 to 19 and 24 to 25 are used.
		/// </summary>
		public bool HentProduktionsData(string Portname)
        {
            if (!Send_Message("verdata?", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }
            else if (Antal_Chr_Received != 26)
            {
                return false;
            }
            else
            {
                try
                {
                    // The serial number is bytes 10 to 13, low byte first. The release count is
                    // bytes 18 and 19, stored in the uint field after a ushort cast.
                    SerieNummer_Elektronik = (uint)(ReturnBytes[10] + ReturnBytes[11] * 256 + ReturnBytes[12] * 256 * 256 + ReturnBytes[13] * 256 * 256 * 256);
                    Antal_Udløsninger = (ushort)(ReturnBytes[18] + ReturnBytes[19] * 256);
                    // The load drop is in hundredths, low byte first. Bands: below 0.75, up to 1,
                    // up to 1.85, up to 1.9, up to 2, and 2 or more, each lower bound inclusive.
                    // Example: 150 gives 1.50, which falls in the band from 1 to below 1.85.
                    Batteri_Belast_Drop = (ReturnBytes[24] + ReturnBytes[25] * 256) / 100f;
                    if (Batteri_Belast_Drop < 0.75d)
                    {
                        BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Super");
                    }
                    else if ((Batteri_Belast_Drop < 1f) & (Batteri_Belast_Drop >= 0.75d))
                    {
                        BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Very Good");
                    }
                    else if ((Batteri_Belast_Drop < 1.85d) & (Batteri_Belast_Drop >= 1d))
                    {
                        BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Good");
                    }
                    else if ((Batteri_Belast_Drop < 1.9d) & (Batteri_Belast_Drop >= 1.85d))
                    {
                        BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Not Good");
                    }
                    else if ((Batteri_Belast_Drop < 2f) & (Batteri_Belast_Drop >= 1.9d))
                    {
                        BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Bad");
                    }

                    // Every value of 2 or more falls into this last band, so the six bands between
                    // them cover every reading the two bytes can give.
                    if (Batteri_Belast_Drop >= 2f)
                    {
                        BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Dead");
                    }
                }
                catch
                {
                    return false;
                }

                return true;
            }
        }

		/// <summary>
		/// Reads the software level and device description. At 140 or more the reply carries a text
		/// that is parsed for SoftwareVersion_int. Below that, a second command, "sofdest?",
		/// supplies a device-type byte and SoftwareVersion_int is left as it was. There is no
		/// length check; parse exceptions return false.
		/// </summary>
		public bool HentSoftwareVersion(string Portname, bool SuppressErrorMessage)
        {
            bool titelFundetSiden = false; // Denne er her kun for at kompensere for fejlen i 1.40 og 1.41

            if (!Send_Message("sofver?", null, Portname, SuppressErrorMessage, 1000)) // Used to be 200, but sometimes timeout?? 
            {
                return false;
            }
            else
            {
                try
                {
                    // Two bytes, high byte first: 0x00, 0xE7 gives 231.
                    version = (ushort)(ReturnBytes[0] * 256 + ReturnBytes[1]);
                    VersionStreng = "";
                    SmokeDevice_Type = "";
                    if (version >= 140)
                    {
                        // ReturnBytes[2] holds the text length, and the text runs from byte 3 to
                        // byte 2 + length.
                        for (int i = 2 + 1; i <= ReturnBytes[2] + 2; i++) // Til længden af svaret beregnet ud fra længdeinfo i svaret.
                        {
                            // The first '#' is not copied but turns into the "Software Version: "
                            // label. A second '#' stops the loop before any trailing text.
                            if (Convert.ToChar(ReturnBytes[i]) == '#' & titelFundetSiden == false)
                            {
                                VersionStreng = VersionStreng + "Software Version: ";
                                titelFundetSiden = true;
                            }
                            else if (Convert.ToChar(ReturnBytes[i]) == '#' & titelFundetSiden)
                            {
                                break;
                            }
                            else
                            {
                                // '-' and the 0x1F control byte are dropped from the text.
                                if ((Convert.ToChar(ReturnBytes[i]) != '-') && ReturnBytes[i] != 0x1F)
                                {
                                    VersionStreng = VersionStreng + Convert.ToChar(ReturnBytes[i]);
                                }
                            }

                            // SmokeDevice_Type follows the text up to the first '#', so it keeps
                            // the part before the version number.
                            if ((titelFundetSiden == false))
                            {
                                SmokeDevice_Type = VersionStreng;
                            }
                        }

                        // Example text "Abc#2.31#": VersionStreng becomes "AbcSoftware Version:
                        // 2.31" and SmokeDevice_Type "Abc". Splitting at ':' gives " 2.31" as the
                        // second part.
                        VersionStreng = VersionStreng.TrimStart(' ');
                        string[] AdskiltVersionsStreng = VersionStreng.Split(':');
                        // Non-digits are removed in place, and i steps back because the next
                        // character has moved into slot i; " 2.31" becomes "231". A text without
                        // ':' throws on index 1 and an empty digit string throws in Convert, both
                        // caught and returned as false.
                        for (int i = 0; i < AdskiltVersionsStreng[1].Length; i++)
                        {
                            if (!char.IsDigit(AdskiltVersionsStreng[1], i))
                            {
                                AdskiltVersionsStreng[1] = AdskiltVersionsStreng[1].Remove(i, 1);
                                i -= 1;
                            }
                        }

                        // Convert.ToInt16 limits the level to 32767; a longer digit string throws
                        // and the call returns false.
                        SoftwareVersion_int = Convert.ToInt16(AdskiltVersionsStreng[1]);
                    }
                    else
                    {
                        // For at kompensere i 1.40og 1.41!!!!
                        if (Send_Message("sofdest?", null, Portname, SuppressErrorMessage, 500)) // Hvs min destination ikke blev modtaget forsøges der med DEST!!!!
                        {
                            // The device-type byte is matched against fixed codes, some of them
                            // further split by the raw version. An unmatched code, an unmet
                            // version condition or a failed "sofdest?" leaves VersionStreng empty.
                            switch (ReturnBytes[0])
                            {
                                // DEST_TYPE_PROTECT_550_EU
                                case (byte)'D':
                                    {
                                        if (version <= 130)
                                        {
                                            SmokeDevice_Type = "Protect 550 EU";
                                            VersionStreng = "Protect 550 EU Software Version: " + version;
                                        }

                                        break;
                                    }
                                // DEST_TYPE_PROTECT_1500_EU
                                case (byte)'U':
                                    {
                                        if (version >= 160)
                                        {
                                            SmokeDevice_Type = "Protect 2200 EU";
                                            VersionStreng = "Protect 2200 EU Software Version: " + version.ToString();
                                        }
                                        else
                                        {
                                            SmokeDevice_Type = "Protect 1500 EU";
                                            VersionStreng = "Protect 1500 EU Software Version: " + version.ToString();
                                        }

                                        break;
                                    }
                                // DEST_TYPE_PROTECT_375XP_EU
                                case (byte)'f':
                                    {
                                        if (version <= 140)
                                        {
                                            SmokeDevice_Type = "Protect 375-XP EU";
                                            VersionStreng = "Protect 375-XP EU Software Version: " + version;
                                        }

                                        break;
                                    }
                                // DEST_TYPE_PROTECT_375XP_US
                                case (byte)'3':
                                    {
                                        SmokeDevice_Type = "Protect 375-XP US";
                                        VersionStreng = "Protect 375-XP US Software Version: " + version;
                                        break;
                                    }
                                // DEST_TYPE_PROTECT_550_US
                                case (byte)'\u0011':
                                    {
                                        SmokeDevice_Type = "Protect 550 US";
                                        VersionStreng = "Protect 550 US Software Version: " + version;
                                        break;
                                    }
                                // DEST_TYPE_PROTECT_1500_US
                                case 0x22:
                                    {
                                        SmokeDevice_Type = "Protect 1500 US";
                                        VersionStreng = "Protect 1500 US Software Version: " + version;
                                        break;
                                    }
                            }
                        }
                    }

                    // Every text set in the switch contains the same family word. When it is
                    // missing, from a text reply or an empty result, the generic "Unknown Device"
                    // text with the raw value is used. SmokeDevice_Type is not changed by this.
                    if (VersionStreng.ToLower().Contains("protect") == false)
                    {
                        VersionStreng = "Unknown Device - Software Version: " + version;
                    }
                }
                catch
                {
                    return false;
                }

                return true;
            }
        }

		/// <summary>
		/// Sends "logmark"; true means a valid framed reply came back, whatever its content.
		/// </summary>
		public bool IndsætLogMarker(string Portname)
        {
            if (!Send_Message("logmark", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Sends "dorstcpu"; only the arrival of a valid reply is checked.
		/// </summary>
		public bool ResetCPU(string Portname)
        {
            if (!Send_Message("dorstcpu", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Sends "testshoton"; StopTestShot below sends the matching "testshotoff". Neither checks
		/// the reply content.
		/// </summary>
		public bool StartTestShot(string Portname)
        {
            if (!Send_Message("testshoton", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }

            return true;
        }

		public bool StopTestShot(string Portname)
        {
            if (!Send_Message("testshotoff", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Pings the extension card through the "RelMsg" relay. Returns true only if the first
		/// reply byte is the ping reply type, 118.
		/// </summary>
		public bool PingExtensionCard(string Portname)
        {
            var DataBytes = new byte[2];
            // This request puts a single length byte before the type, while
            // Send_Message_To_IP_Card writes a two-byte length, so the two paths frame the relayed
            // telegram differently.
            DataBytes[0] = 1; // Length
            DataBytes[1] = (byte)_MULTICARD_TELEGRAM_TYPES.MULTICARD_PC_PING_REQUEST; // Type
            if (!Send_Message("RelMsg", DataBytes, Portname, false, 500))
            {
                return false;
            }

            if (ReturnBytes[0] == (byte)_MULTICARD_TELEGRAM_TYPES.MULTICARD_PC_PING_REPLY)
            {
                return true; // Modtaget PONG på venstre bus
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Asks the extension card for debug data through Send_Message_To_IP_Card with a 2000 ms
		/// wait. On failure a message box appears first, then "No reply" is returned; a reply of
		/// another type gives "Bad reply".
		/// </summary>
		public string DebugExtensionCard(string Portname)
        {
            var DataBytes = new byte[1];
            DataBytes[0] = (byte)_MULTICARD_TELEGRAM_TYPES.MULTICARD_PC_DEBUG_REQUEST; // Debug Request
            if (!Send_Message_To_IP_Card(DataBytes, 1, Portname, 2000, false))
            {
                return "No reply";
            }

            if (ReturnBytes[0] == (byte)_MULTICARD_TELEGRAM_TYPES.MULTICARD_PC_DEBUG_REPLY) // Debug Reply
            {
                // Reply bytes 1 to 4 are joined with dots, then bytes 5 to 11 follow one per line,
                // all as decimal numbers.
                return ReturnBytes[1] + "." + ReturnBytes[2] + "." + ReturnBytes[3] + "." + ReturnBytes[4] + "\r\n" + ReturnBytes[5] + "\r\n" + ReturnBytes[6] + "\r\n" + ReturnBytes[7] + "\r\n" + ReturnBytes[8] + "\r\n" + ReturnBytes[9] + "\r\n" + ReturnBytes[10] + "\r\n" + ReturnBytes[11];
            }
            else
            {
                return "Bad reply";
            }
        }

		/// <summary>
		/// Sends "TestRly" followed by one caller-chosen byte; only the arrival of a reply is
		/// checked.
		/// </summary>
		public bool Test_Kip_Relay(string Portname, byte Relays_to_Test)
        {
            var DataBytes = new byte[1];
            DataBytes[0] = Relays_to_Test; // Hvilket relæ der testes
            if (!Send_Message("TestRly", DataBytes, Portname, false, 500)) // Used to be 200
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Sends "doclrdata"; only the arrival of a reply is checked.
		/// </summary>
		public bool SletLogdata(string Portname)
        {
            if (!Send_Message("doclrdata", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Starts a flash load on the device. From device type 155 up, the number is appended as
		/// decimal text, so 160 sends "flashload160"; lower values send plain "flashload".
		/// </summary>
		public bool FlashLoad(string Portname, byte Type_Of_Device)
        {
            string FlashLoadCommand = "flashload";
            if (Type_Of_Device >= 155)
            {
                FlashLoadCommand = FlashLoadCommand + Type_Of_Device;
            }

            if (!Send_Message(FlashLoadCommand, null, Portname, false, 1000)) // Used to be 500
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Sends "doclrapp" with a 2000 ms wait; only the arrival of a reply is checked.
		/// </summary>
		public bool ClearFlash(string Portname)
        {
            if (!Send_Message("doclrapp", null, Portname, false, 2000)) // Used to be 300
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Sends "doannounce", and UnAnnounce below sends "unannounce". Both wait 2000 ms and check
		/// only that a reply arrived.
		/// </summary>
		public bool Announce(string Portname)
        {
            if (!Send_Message("doannounce", null, Portname, false, 2000)) // Used to be 300
            {
                return false;
            }

            return true;
        }

		public bool UnAnnounce(string Portname)
        {
            if (!Send_Message("unannounce", null, Portname, false, 2000)) // Used to be 300
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Sends three pump values as fixed-width text joined by '!'. Each must be exactly three
		/// characters: "045", "060", "080" gives "PData1!045!060!080". Wrong widths return false
		/// without sending anything.
		/// </summary>
		public bool SetPumpData1(string Portname, string strtempStart, string strTemp15Hz, string strTempStop)
        {
            if (strtempStart.Length == 3 && strTemp15Hz.Length == 3 && strTempStop.Length == 3)
            {
                if (!Send_Message("PData1!" + strtempStart + "!" + strTemp15Hz + "!" + strTempStop, null, Portname, false, 2000))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Same pattern with exactly two characters per value: "10", "20", "05" gives
		/// "PData2!10!20!05".
		/// </summary>
		public bool SetPumpData2(string Portname, string strInit, string strHigh, string strLow)
        {
            if (strInit.Length == 2 && strHigh.Length == 2 && strLow.Length == 2)
            {
                if (!Send_Message("PData2!" + strInit + "!" + strHigh + "!" + strLow, null, Portname, false, 2000))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Writes row Page_Nr of F_Data as one 256-byte page. Returns true as soon as a reply
		/// starts with the bytes 111 and 107, trying at most four times. Returns false after four
		/// failed or different replies.
		/// </summary>
		public bool Write_FlashPage(string Portname, byte[,] F_Data, int Page_Nr)
        {
            int Attempt;
            int j;
            var DataBytes = new byte[257];
            // The page number goes out as a single byte, so Page_Nr above 255 wraps. F_Data needs
            // at least Page_Nr + 1 rows and 256 columns.
            DataBytes[0] = (byte)Page_Nr;
            for (j = 0; j <= 255; j++)
            {
                DataBytes[j + 1] = F_Data[Page_Nr, j];
            }

            for (Attempt = 0; Attempt <= 3; Attempt++) // Try Four times. This seems to make it more robust
            {
                if (Send_Message("dopgmblok", DataBytes, Portname, false, 500)) // Used to be 200
                {
                    if (ReturnBytes[0] == 111 && ReturnBytes[1] == 107)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

		/// <summary>
		/// Reads a four-byte checksum, high byte first, as an int; -1 means no valid reply. The
		/// reply length is not checked, so a shorter reply reads as zero-padded.
		/// </summary>
		public int GetFinalChecksum(string Portname)
        {
            if (!Send_Message("chksumreq", null, Portname, false, 500)) // Used to be 200
            {
                return -1;
            }
            else
            {
                return ReturnBytes[0] * 256 * 256 * 256 + ReturnBytes[1] * 256 * 256 + ReturnBytes[2] * 256 + ReturnBytes[3];
            }
        }

		/// <summary>
		/// Sends "done"; only the arrival of a reply is checked.
		/// </summary>
		public bool SendDone(string Portname)
        {
            if (!Send_Message("done", null, Portname, false, 500)) // Used to be 200
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Returns the single byte of a one-byte "debug?" reply. It returns 0 on failure or any
		/// other length, so a 0 result alone does not show which case happened.
		/// </summary>
		public byte FogCannon_Debug(string Portname)
        {
            byte FogCannon_Debug_Out;
            if (!Send_Message("debug?", null, Portname, false, 500)) // Used to be 200
            {
                FogCannon_Debug_Out = 0;
                return FogCannon_Debug_Out;
            }
            else if (Antal_Chr_Received != 1)
            {
                FogCannon_Debug_Out = 0;
                return FogCannon_Debug_Out;
            }
            else
            {
                FogCannon_Debug_Out = ReturnBytes[0];
            }

            return FogCannon_Debug_Out;
        }

		/// <summary>
		/// Lists reply bytes 0 to 3 as "index - value" lines and returns an empty string on
		/// failure. The length is not checked, so missing bytes show as 0.
		/// </summary>
		public string FogCannon_Debug_To_string(string Portname)
        {
            int i;
            string Debug_Info;
            if (!Send_Message("debug?", null, Portname, false, 500)) // Used to be 200
            {
                return "";
            }

            Debug_Info = "";
            for (i = 0; i <= 3; i++)
            {
                Debug_Info = Debug_Info + i + " - " + ReturnBytes[i] + "\r\n";
            }

            return Debug_Info;
        }

		/// <summary>
		/// Splits a second count into 365-day years, days, hours, minutes and seconds. Below
		/// software 180 the count is first stretched by 1.004097, as in BeregnEventTidspunkt.
		/// Example: 100000 gives "0 Y, 1 D, 3 H, 46 M, 40 S"; with the correction it becomes 100409
		/// and "0 Y, 1 D, 3 H, 53 M, 29 S".
		/// </summary>
		public string ToYDHMS_String(uint TimeInSeconds)
        {
            uint Year;
            uint Day;
            uint Hour;
            uint Minute;
            uint Second;
            double ValueToCorrect;
            ValueToCorrect = TimeInSeconds;
            if (SoftwareVersion_int < 180) // Korriger frekvens på klokken i software 1.79 og ældre
            {
                ValueToCorrect = ValueToCorrect * 1.004097d;
                TimeInSeconds = (uint)ValueToCorrect;
            }

            // The integer division happens before Math.Round, so the rounding changes nothing and
            // each unit is truncated.
            Year = (uint)Math.Round((double)((long)TimeInSeconds / 31536000L));
            TimeInSeconds = (uint)(TimeInSeconds - Year * 31536000L);
            Day = (uint)Math.Round((double)((long)TimeInSeconds / 86400L));
            TimeInSeconds = (uint)(TimeInSeconds - Day * 86400L);
            Hour = (uint)Math.Round((double)((long)TimeInSeconds / 3600L));
            TimeInSeconds = (uint)(TimeInSeconds - Hour * 3600L);
            Minute = (uint)Math.Round((double)((long)TimeInSeconds / 60L));
            TimeInSeconds = (uint)(TimeInSeconds - Minute * 60L);
            Second = (uint)Math.Round((double)((long)TimeInSeconds / 1L));
            TimeInSeconds = (uint)(TimeInSeconds - Second * 1L);
            return Year + " Y, " + Day + " D, " + Hour + " H, " + Minute + " M, " + Second + " S";
        }

		/// <summary>
		/// Same split without the clock correction; I2C_Dunk_Get_FluidLog_Info uses it for the
		/// fluid log counters.
		/// </summary>
		public string ToYDHMS_NoCor_String(uint TimeInSeconds)
        {
            uint Year;
            uint Day;
            uint Hour;
            uint Minute;
            uint Second;
            Year = (uint)Math.Round((double)((long)TimeInSeconds / 31536000L));
            TimeInSeconds = (uint)(TimeInSeconds - Year * 31536000L);
            Day = (uint)Math.Round((double)((long)TimeInSeconds / 86400L));
            TimeInSeconds = (uint)(TimeInSeconds - Day * 86400L);
            Hour = (uint)Math.Round((double)((long)TimeInSeconds / 3600L));
            TimeInSeconds = (uint)(TimeInSeconds - Hour * 3600L);
            Minute = (uint)Math.Round((double)((long)TimeInSeconds / 60L));
            TimeInSeconds = (uint)(TimeInSeconds - Minute * 60L);
            Second = (uint)Math.Round((double)((long)TimeInSeconds / 1L));
            TimeInSeconds = (uint)(TimeInSeconds - Second * 1L);
            return Year + " Y, " + Day + " D, " + Hour + " H, " + Minute + " M, " + Second + " S";
        }

		/// <summary>
		/// Opens the port with no parity, one stop bit, no handshake and 100 ms read and write
		/// timeouts. Later Send_Message calls then find it open and leave it open. Returns false
		/// with a message box if opening throws, for example when the port is already open and
		/// PortName cannot be changed.
		/// </summary>
		public bool OpenComPort(string Portname)
        {
            // Clears the flag that Send_Message and Send_100_Bytes set, so a new connection starts
            // with it false.
            FatalComError = false;
            try
            {
                AktivComport.PortName = Portname;
                AktivComport.BaudRate = 115200;
                AktivComport.Parity = Parity.None;
                AktivComport.StopBits = StopBits.One;
                AktivComport.Handshake = Handshake.None;
                // The timeouts stay on the SerialPort object after it is closed, so later opens by
                // Send_Message reuse them. Until OpenComPort has run, the SerialPort defaults
                // apply.
                AktivComport.WriteTimeout = 100;
                AktivComport.ReadTimeout = 100;
                AktivComport.Open(); // This code is added to have the device open to serial port at once. Some devices may take long time to open, 
                                    // while it is true, that the port number exist, thus the program may freeze
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("SercomFogCannon", "The selected Comport is not available or in use by another application.") + " " + "\r\n" + Language.Translate_Text("SercomFogCannon", "Please use menue [Connection] to select another ComPort."));
                return false;
            }

            return true;
        }

		/// <summary>
		/// Close is called whether or not the port is open; SerialPort.Close on a closed port does
		/// nothing.
		/// </summary>
		public bool CloseComport() // Added because the port somehow remains open when used for internal DLL2 calls....
        {
            try
            {
                AktivComport.Close();
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("SercomFogCannon", "The selected Comport is not available or in use by another application.") + " " + "\r\n" + Language.Translate_Text("SercomFogCannon", "Please use menue [Connection] to select another ComPort."));
                return false;
            }

            return true;
        }

		/// <summary>
		/// Relays a 40-byte I2C telegram through the device. RX_TX_Data supplies bytes 0 to 37 of
		/// the request and receives the 40-byte reply, so it must hold at least 40 bytes. Returns
		/// false on no reply, a wrong length or a CRC mismatch.
		/// </summary>
		public bool I2C_Dunk_Msg_Relay(string Portname, ref byte[] RX_TX_Data, byte I2C_Timeout, byte Reply_Byte_Value) // Relaysystem til I2C
        {
            var Data_To_Send = new byte[42];
            // Request layout: bytes 0 to 37 from the caller, 38 and 39 the CRC16 of those, 40 the
            // I2C timeout and 41 the reply byte value, 42 bytes in all.
            Array.ConstrainedCopy(RX_TX_Data, 0, Data_To_Send, 0, 41 - 3);
            // Only the first two bytes from BitConverter.GetBytes are used, low byte first on a
            // little-endian machine, matching the ToUInt16 read of the reply CRC.
            Array.ConstrainedCopy(BitConverter.GetBytes(CRC16.crc16(Data_To_Send, 0, 41 - 3)), 0, Data_To_Send, 41 - 3, 2);
            Data_To_Send[41 - 1] = I2C_Timeout;
            Data_To_Send[41] = Reply_Byte_Value;

            if (Send_Message("I2C_RelMsg", Data_To_Send, Portname, false, 500)) // Used to be 200) 
            {
                // The reply must be exactly 40 bytes, with the CRC of bytes 0 to 37 in bytes 38
                // and 39.
                if (Antal_Chr_Received == 40)
                {
                    // On a CRC mismatch, RX_TX_Data is returned untouched and still holds the
                    // request. The other failures below clear it.
                    if (BitConverter.ToUInt16(ReturnBytes, 40 - 2) != CRC16.crc16(ReturnBytes, 0, 40 - 2))
                    {
                        return false;
                    }

                    Array.ConstrainedCopy(ReturnBytes, 0, RX_TX_Data, 0, 40);
                }
                else
                {
                    Array.Clear(RX_TX_Data, 0, RX_TX_Data.Length);
                    return false;
                }
            }
            else
            {
                Array.Clear(RX_TX_Data, 0, RX_TX_Data.Length);
                return false;
            }

            return true;
        }

		/// <summary>
		/// Requests debug data over I2C with a 100 ms I2C timeout and lists the reply; anything
		/// other than a debug reply gives "No Reply!".
		/// </summary>
		public string I2C_Dunk_Get_Debug_Data(string Portname)
        {
            var RxTx_Data = new byte[40];

            RxTx_Data[0] = (byte)I2C_Command_Dunk.DEBUG_DATA_REQUEST;
            if (!I2C_Dunk_Msg_Relay(Portname, ref RxTx_Data, 100, (byte)I2C_Command_Dunk.DEBUG_DATA_REPLY))
            {
                return "No Reply!";
            }

            if (RxTx_Data[0] == (byte)I2C_Command_Dunk.DEBUG_DATA_REPLY)
            {
                string Debug = "";
                // Only bytes 0 to 37 are listed; bytes 38 and 39 hold the CRC.
                for (int i = 0; i <= 37; i++)
                {
                    Debug = Debug + i + " - " + RxTx_Data[i] + "\r\n";
                }

                return Debug;
            }
            else
            {
                return "No Reply!";
            }
        }

		/// <summary>
		/// Requests the fluid log header, trying up to three times, and formats it. Returns "No
		/// Reply!" if no attempt yields the matching reply.
		/// </summary>
		public string I2C_Dunk_Get_FluidLog_Info(string Portname)
        {
            var RxTx_Data = new byte[41];
            int i;
            string String_Out;
            for (i = 0; i <= 2; i++)
            {
                // The request byte is rewritten on every try, because a failed relay may clear the
                // array and a successful one replaces it with the reply.
                RxTx_Data[0] = (byte)I2C_Command_Dunk.GET_FLUID_LOG_INFO_REQUEST;
                if (I2C_Dunk_Msg_Relay(Portname, ref RxTx_Data, 50, (byte)I2C_Command_Dunk.GET_FLUID_LOG_INFO_REPLY))
                {
                    if (RxTx_Data[0] == (byte)I2C_Command_Dunk.GET_FLUID_LOG_INFO_REPLY)
                    {
                        String_Out = "";
                        // Reply layout, all low byte first: serial at 1, total lifetime at 5,
                        // lifetime since reboot at 9 and reboot count at 13, four bytes each; fog
                        // releases, two bytes at 17; software text, 19 bytes from 19 with trailing
                        // NULs removed.
                        String_Out = String_Out + "Fluid Log Serial Number: " + BitConverter.ToUInt32(RxTx_Data, 1) + "\r\n";
                        String_Out = String_Out + "Fluid Log Software Version: " + Encoding.ASCII.GetString(RxTx_Data, 19, 19).TrimEnd('\0') + "\r\n";
                        String_Out = String_Out + "Lifetime Total: " + BitConverter.ToUInt32(RxTx_Data, 5) + " = " + ToYDHMS_NoCor_String(BitConverter.ToUInt32(RxTx_Data, 5)) + "\r\n";
                        String_Out = String_Out + "Lifetime Since Reboot: " + BitConverter.ToUInt32(RxTx_Data, 9) + " = " + ToYDHMS_NoCor_String(BitConverter.ToUInt32(RxTx_Data, 9)) + "\r\n";
                        String_Out = String_Out + "Nbr. of Reboots: " + BitConverter.ToUInt32(RxTx_Data, 13) + "\r\n";
                        String_Out = String_Out + "Nbr. of Fog Releases: " + BitConverter.ToUInt16(RxTx_Data, 17) + "\r\n";
                        return String_Out;
                    }
                }
            }

            return "No Reply!";
        }

		/// <summary>
		/// Reads usage log slots 0 to 10 and appends one block for each slot that answered. Slots
		/// that never answer with their own index are left out without notice.
		/// </summary>
		public string I2C_Dunk_Get_UsageLog(string Portname)
        {
            var RxTx_Data = new byte[41];
            byte j;
            int i;
            string String_Out;
            String_Out = "";
            // The outer loop walks the slot indices. The inner loop tries each slot up to three
            // times and stops at the first reply that matches the slot.
            for (j = 0; j <= 10; j++)
            {
                for (i = 0; i <= 2; i++)
                {
                    RxTx_Data[0] = (byte)I2C_Command_Dunk.GET_USAGE_LOG_REQUEST;
                    RxTx_Data[1] = j;
                    if (I2C_Dunk_Msg_Relay(Portname, ref RxTx_Data, 100, (byte)I2C_Command_Dunk.GET_USAGE_LOG_REPLY))
                    {
                        if (RxTx_Data[0] == (byte)I2C_Command_Dunk.GET_USAGE_LOG_REPLY)
                        {
                            // A reply carrying another index is not accepted, and the slot is
                            // tried again.
                            if (RxTx_Data[1] == j)
                            {
                                // A serial of uint.MaxValue marks an unwritten slot, which is
                                // printed as "Empty".
                                if (BitConverter.ToUInt32(RxTx_Data, 2) != uint.MaxValue)
                                {
                                    String_Out = String_Out + "Index: " + RxTx_Data[1] + "\r\n";
                                    String_Out = String_Out + "FogCannon Serial Number: " + BitConverter.ToUInt32(RxTx_Data, 2) + "\r\n";
                                    // Serial at bytes 2 to 5 and lifetime at 6 to 9, both low byte
                                    // first, releases at 10 and 11. The lifetime goes through the
                                    // corrected ToYDHMS_String, unlike the fluid log counters.
                                    String_Out = String_Out + "Lifetime: " + BitConverter.ToUInt32(RxTx_Data, 6) + " = " + ToYDHMS_String(BitConverter.ToUInt32(RxTx_Data, 6)) + "\r\n";
                                    String_Out = String_Out + "Nbr. of Fog Releases: " + BitConverter.ToUInt16(RxTx_Data, 10) + "\r\n";
                                    String_Out = String_Out + " - - - - - - - - - - - - - - - - \r\n";
                                }
                                else
                                {
                                    String_Out = String_Out + "Index: " + RxTx_Data[1] + "\r\n";
                                    String_Out = String_Out + "Empty\r\n";
                                    String_Out = String_Out + " - - - - - - - - - - - - - - - - \r\n";
                                }

                                break;
                            }
                        }
                    }
                }
            }

            return String_Out;
        }

		/// <summary>
		/// Reads four blocks of 18 packed words, 72 positions in all, and lists each as position,
		/// upper nibble and 12-bit volume. Blocks that never answer are left out.
		/// </summary>
		public string I2C_Dunk_Get_Fluid_Usage_Pattern(string Portname)
        {
            var RxTx_Data = new byte[41];
            byte j;
            int i;
            int k;
            int Index;
            ushort VolumeUsed;
            int DipSetting;
            string String_Out;
            String_Out = "";
            String_Out = String_Out + "Pos:" + "\t" + "FC_Index:" + "\t" + "Fluid Used:" + "\r\n";
            // Same retry pattern as the usage log: up to three tries per block, ending at the
            // first reply for the requested block.
            for (j = 0; j <= 3; j++)
            {
                for (i = 0; i <= 2; i++)
                {
                    RxTx_Data[0] = (byte)I2C_Command_Dunk.GET_FLUID_USAGE_PATTERN_REQUEST;
                    RxTx_Data[1] = j;
                    if (I2C_Dunk_Msg_Relay(Portname, ref RxTx_Data, 100, (byte)I2C_Command_Dunk.GET_FLUID_USAGE_PATTERN_REPLY))
                    {
                        if (RxTx_Data[0] == (byte)I2C_Command_Dunk.GET_FLUID_USAGE_PATTERN_REPLY)
                        {
                            if (RxTx_Data[1] == j)
                            {
                                for (k = 0; k <= 17; k++)
                                {
                                    // Each word is two bytes, low byte first: 0x2C, 0x31 is
                                    // 0x312C, giving volume 0x12C = 300 and upper nibble 3. The
                                    // position is block × 18 + k, so block 2, k 5 is 41.
                                    VolumeUsed = (ushort)(BitConverter.ToUInt16(RxTx_Data, 2 + k * 2) & 4095);
                                    Index = RxTx_Data[1] * 18 + k;
                                    DipSetting = (RxTx_Data[3 + k * 2] & 0xF0) >> 4;
                                    // 0xFFFF marks an unused position, which is printed as dashes.
                                    if (BitConverter.ToUInt16(RxTx_Data, 2 + k * 2) != 65535)
                                    {
                                        String_Out = String_Out + Index + "\t" + DipSetting + "\t\t" + VolumeUsed + "\r\n";
                                    }
                                    else
                                    {
                                        String_Out = String_Out + Index + "\t" + " - " + "\t\t" + " - " + "\r\n";
                                    }
                                }

                                break;
                            }
                        }
                    }
                }
            }

            return String_Out;
        }

		/// <summary>
		/// Pings the IP card with a 50 ms wait. Returns reply byte 1 when the reply type is the
		/// ping reply, 201, and 0 otherwise.
		/// </summary>
		public byte Send_PING_IP_Card(string comport) // sender simpel ping til IP kortet og modtager responstid og return 201
        {
            var DataBytes = new byte[1]; // Felt til dataene der skal sendes samt tjek og EOT
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_PING_REQUEST; // PING af IP kortet


            // Errors are not suppressed here, so a missing card shows a message box before 0 is
            // returned.
            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 50, false) && ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_PING_REPLY)
            {
                return ReturnBytes[1];
            }

            return 0;
        }

		/// <summary>
		/// Returns the bootloader text, or an empty string when no matching reply arrives. Byte 1
		/// holds the text length, so the text is at most 255 characters.
		/// </summary>
		public string Send_Bootloader_Info_Request_IP_Card(string comport) // Returner strengen af bootloader versionen (SW version)
        {
            var DataBytes = new byte[1]; // Felt til dataene der skal sendes samt tjek og EOT
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_BOOTLOADER_INFO_REQUEST; // bootloader info

            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 200, false) && ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_BOOTLOADER_INFO_REPLY) // used to be 100
            {
                return Encoding.ASCII.GetString(ReturnBytes, 2, ReturnBytes[1]);
            }
            else
            {
                return "";
            }
        }

		/// <summary>
		/// Switches the IP card to flash load mode and returns true whatever the outcome. The 0 ms
		/// wait means a single poll for a reply, and suppression avoids a message box.
		/// </summary>
		public bool Send_Flashloder_Mode_Request_IP_Card(string comport) // Aktivere Flashload funktioner på kortet
        {
            var DataBytes = new byte[1]; // Felt til dataene der skal sendes samt tjek og EOT
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_INITIATE_FLASHLOAD_MODE; // Ramme til flashload mode command
            Send_Message_To_IP_Card(DataBytes, 1, comport, 0, true);
            return true;
        }

		/// <summary>
		/// Erases the IP card flash. Returns true only when the card answers within 500 ms with the
		/// ACK type, 202.
		/// </summary>
		public bool Send_Erase_Flash_Request_IP_Card(string comport) // Bruges ved opstyring af softwarepakke til at slette flash
        {
            var DataBytes = new byte[1]; // Felt til dataene der skal sendes samt tjek og EOT
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_UNIT_CLEAR_MEMORY_REQUEST; // Ramme til clear memory request


            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 500, false)) // 200 is no nok til Erase flash, da nyeste IP kort software bruge 400 ms til dette!
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_COMMAND_ACK_REPLY)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Sends one 256-byte page and returns the card's reply type byte, for example 202 for ACK
		/// or 203 for NACK. Returns 0 without a valid reply.
		/// </summary>
		public byte Send_Program_Flash_Page_Request_IP_Card(ushort Page_Number, byte[] Page_Bytes, string comport) // Uploader en softwareside
        {
            // Payload: request type, page number low byte then high byte, then 256 data bytes, 259
            // in all. Page 300 goes out as 44 and 1.
            var DataBytes = new byte[259]; // Dette er antal bytes der indgår i anmodningen her !!
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_UNIT_PROGRAM_PAGE_REQUEST;
            DataBytes[1] = (byte)(Page_Number % 256);
            DataBytes[2] = (byte)(Page_Number / 256);
            // ConstrainedCopy throws if Page_Bytes is shorter than 256, and that exception is not
            // caught here.
            Array.ConstrainedCopy(Page_Bytes, 0, DataBytes, 3, 256);


            if (Send_Message_To_IP_Card(DataBytes, 259, comport, 400, false))
            {
                return ReturnBytes[0];
            }

            return 0; // Hvis der ikke reageres ret på denne her, så returneres 0 som værende ukendt kommando og kommunikationsfejl.
        }

		/// <summary>
		/// Tells the card to return to normal operation. The result is ignored and no message box
		/// appears.
		/// </summary>
		public void Send_Application_Mode_Request_IP_Card(string comport) // Svarer næsten direkte. 205 kommandoen. Bruges til restart af appikationen når en opdatering er hentet
        {
            var DataBytes = new byte[1];
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_INITIATE_NORMAL_OPERATION_MODE; // Ramme til Application initialize
            Send_Message_To_IP_Card(DataBytes, 1, comport, 200, true);
        }

		/// <summary>
		/// Returns the card's checksum, or 0 for no valid reply or a different reply type.
		/// </summary>
		public uint Send_Application_Checksum_Request_IP_Card(string comport) // Beder om checksum fra IPkortets FLASH HEX filer.
        {
            var DataBytes = new byte[1];
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_UNIT_CHECKSUM_REQUEST;


            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 200, false)) // Til slut anmodes om checksum for det på kortet værende HEX-fil
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_UNIT_CHECKSUM_REPLY)
                {
                    // Bytes 1 to 4 are read by BitConverter in machine order, low byte first on
                    // little-endian systems.
                    return BitConverter.ToUInt32(ReturnBytes, 1);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

		/// <summary>
		/// Reads the network configuration into freshly allocated arrays, so the struct never
		/// shares arrays with an earlier read.
		/// </summary>
		public bool Send_Get_Network_Settings_IP_Card(string comport)
        {
            var DataBytes = new byte[1];
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_NETWORK_CONFIG_REQUEST;


            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 200, false))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_NETWORK_CONFIG_REPLY)
                {
                    Network_Settings_IP_Card.IP_Adress = new byte[4];
                    Network_Settings_IP_Card.SubnetMask = new byte[4];
                    Network_Settings_IP_Card.Gateway = new byte[4];
                    Network_Settings_IP_Card.DNS_1 = new byte[4];
                    Network_Settings_IP_Card.DNS_2 = new byte[4];
                    Network_Settings_IP_Card.MAC_Adresse = new byte[6];
                    // Layout after the type byte: mode at 1, address 2–5, mask 6–9, gateway 10–13,
                    // the two DNS servers 14–17 and 18–21, MAC 22–27.
                    Network_Settings_IP_Card.mode = ReturnBytes[1];
                    Network_Settings_IP_Card.IP_Adress[0] = ReturnBytes[2];
                    Network_Settings_IP_Card.IP_Adress[1] = ReturnBytes[3];
                    Network_Settings_IP_Card.IP_Adress[2] = ReturnBytes[4];
                    Network_Settings_IP_Card.IP_Adress[3] = ReturnBytes[5];
                    Network_Settings_IP_Card.SubnetMask[0] = ReturnBytes[6];
                    Network_Settings_IP_Card.SubnetMask[1] = ReturnBytes[7];
                    Network_Settings_IP_Card.SubnetMask[2] = ReturnBytes[8];
                    Network_Settings_IP_Card.SubnetMask[3] = ReturnBytes[9];
                    Network_Settings_IP_Card.Gateway[0] = ReturnBytes[10];
                    Network_Settings_IP_Card.Gateway[1] = ReturnBytes[11];
                    Network_Settings_IP_Card.Gateway[2] = ReturnBytes[12];
                    Network_Settings_IP_Card.Gateway[3] = ReturnBytes[13];
                    Network_Settings_IP_Card.DNS_1[0] = ReturnBytes[14];
                    Network_Settings_IP_Card.DNS_1[1] = ReturnBytes[15];
                    Network_Settings_IP_Card.DNS_1[2] = ReturnBytes[16];
                    Network_Settings_IP_Card.DNS_1[3] = ReturnBytes[17];
                    Network_Settings_IP_Card.DNS_2[0] = ReturnBytes[18];
                    Network_Settings_IP_Card.DNS_2[1] = ReturnBytes[19];
                    Network_Settings_IP_Card.DNS_2[2] = ReturnBytes[20];
                    Network_Settings_IP_Card.DNS_2[3] = ReturnBytes[21];
                    Network_Settings_IP_Card.MAC_Adresse[0] = ReturnBytes[22];
                    Network_Settings_IP_Card.MAC_Adresse[1] = ReturnBytes[23];
                    Network_Settings_IP_Card.MAC_Adresse[2] = ReturnBytes[24];
                    Network_Settings_IP_Card.MAC_Adresse[3] = ReturnBytes[25];
                    Network_Settings_IP_Card.MAC_Adresse[4] = ReturnBytes[26];
                    Network_Settings_IP_Card.MAC_Adresse[5] = ReturnBytes[27];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Writes mode, address, mask, gateway and DNS from Network_Settings_IP_Card. The arrays
		/// must first have been filled by a successful Send_Get_Network_Settings_IP_Card.
		/// </summary>
		public bool Send_Set_Network_Settings_IP_Card(string comport)
        {
            var DataBytes = new byte[28];
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_NETWORK_CONFIG_REQUEST;
            DataBytes[1] = Network_Settings_IP_Card.mode;
            DataBytes[2] = Network_Settings_IP_Card.IP_Adress[0];
            DataBytes[3] = Network_Settings_IP_Card.IP_Adress[1];
            DataBytes[4] = Network_Settings_IP_Card.IP_Adress[2];
            DataBytes[5] = Network_Settings_IP_Card.IP_Adress[3];
            DataBytes[6] = Network_Settings_IP_Card.SubnetMask[0];
            DataBytes[7] = Network_Settings_IP_Card.SubnetMask[1];
            DataBytes[8] = Network_Settings_IP_Card.SubnetMask[2];
            DataBytes[9] = Network_Settings_IP_Card.SubnetMask[3];
            DataBytes[10] = Network_Settings_IP_Card.Gateway[0];
            DataBytes[11] = Network_Settings_IP_Card.Gateway[1];
            DataBytes[12] = Network_Settings_IP_Card.Gateway[2];
            DataBytes[13] = Network_Settings_IP_Card.Gateway[3];
            DataBytes[14] = Network_Settings_IP_Card.DNS_1[0];
            DataBytes[15] = Network_Settings_IP_Card.DNS_1[1];
            DataBytes[16] = Network_Settings_IP_Card.DNS_1[2];
            DataBytes[17] = Network_Settings_IP_Card.DNS_1[3];
            DataBytes[18] = Network_Settings_IP_Card.DNS_2[0];
            DataBytes[19] = Network_Settings_IP_Card.DNS_2[1];
            DataBytes[20] = Network_Settings_IP_Card.DNS_2[2];
            DataBytes[21] = Network_Settings_IP_Card.DNS_2[3];
            // Only the first 22 bytes are sent, so the MAC address is not written even though the
            // buffer has room for it.
            if (Send_Message_To_IP_Card(DataBytes, 22, comport, 200, false))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_NETWORK_CONFIG_REPLY)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Reads the IP card's serial number, software text and location text. Errors are
		/// suppressed, so a failed exchange is caught only by the reply-type check.
		/// </summary>
		public bool Send_Unit_Info_Request_IP_Card(string comport) // Returnerer enhedsspecifik information
        {
            var DataBytes = new byte[1];
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_UNIT_INFO_REQUEST;
            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 200, true))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_UNIT_INFO_REPLY)
                {
                    // Serial at bytes 1–4, low byte first; then a length byte at 5 and that many
                    // ASCII characters; then a second length byte and the location text. With
                    // lengths 4 and 3, the location length sits at byte 10 and its text at 11–13.
                    SerialNumber_IP_Card = BitConverter.ToUInt32(ReturnBytes, 1);
                    int SW = ReturnBytes[5];
                    SoftwareVersion_IP_Card = Encoding.ASCII.GetString(ReturnBytes, 6, SW);
                    int ID = ReturnBytes[6 + SW];
                    LocationIdentification_IP_Card = Encoding.ASCII.GetString(ReturnBytes, 6 + SW + 1, ID);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Copies ten password bytes from reply bytes 1 to 10 into Password_IP_Card.
		/// </summary>
		public bool Send_Get_Password_IP_Card(string comport) // Henter adgangskoden 10 chr fra IP Kortet !!!!
        {
            var DataBytes = new byte[1]; // Felt til dataene der skal sendes samt tjek og EOT
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_PASSWORD_REQUEST; // Ramme til Get_Password_request

            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 200, false)) // Send request om at læse password på aktuelle IP kort
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_PASSWORD_REPLY) // kontrol at svar konformt med forventning
                {
                    Password_IP_Card[0] = ReturnBytes[1]; // læser Password ind i IPkortets object
                    Password_IP_Card[1] = ReturnBytes[2];
                    Password_IP_Card[2] = ReturnBytes[3];
                    Password_IP_Card[3] = ReturnBytes[4];
                    Password_IP_Card[4] = ReturnBytes[5];
                    Password_IP_Card[5] = ReturnBytes[6];
                    Password_IP_Card[6] = ReturnBytes[7];
                    Password_IP_Card[7] = ReturnBytes[8];
                    Password_IP_Card[8] = ReturnBytes[9];
                    Password_IP_Card[9] = ReturnBytes[10];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Sends the ten bytes of Password_IP_Card after the request type, eleven bytes in all.
		/// </summary>
		public bool Send_Set_Password_IP_Card(string comport) // Skriver 10 bytes password til IP kortet.
        {
            var DataBytes = new byte[11]; // Felt til dataene der skal sendes samt tjek og EOT
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_PASSWORD_REQUEST; // Ramme til Set_Password_request
            DataBytes[1] = Password_IP_Card[0];
            DataBytes[2] = Password_IP_Card[1];
            DataBytes[3] = Password_IP_Card[2];
            DataBytes[4] = Password_IP_Card[3];
            DataBytes[5] = Password_IP_Card[4];
            DataBytes[6] = Password_IP_Card[5];
            DataBytes[7] = Password_IP_Card[6];
            DataBytes[8] = Password_IP_Card[7];
            DataBytes[9] = Password_IP_Card[8];
            DataBytes[10] = Password_IP_Card[9];
            if (Send_Message_To_IP_Card(DataBytes, 11, comport, 200, false))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_PASSWORD_REPLY)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Sends LocationIdentification_IP_Card as a NUL-terminated ASCII string, cut to 99
		/// characters, and waits 1200 ms for the card's reply.
		/// </summary>
		public bool Send_Set_LocationID_IP_Card(string comport) // sender LocationID string til kortet
        {
            // The length is counted in characters. Encoding.ASCII gives one byte per character, so
            // copying strl bytes stays inside the encoded array.
            int strl = LocationIdentification_IP_Card.Length; // Længden af Location ID strengen
            if (strl > 99)
                strl = 99;
            // The payload is type byte, text and terminator, so "Hall B" gives 8 bytes.
            // Encoding.ASCII writes '?' for characters outside ASCII.
            var str = new byte[2 + strl]; // beregner så plads til 99 tegn hvis nødvendigt (string dannes med OHA af dataprotokol)
            str[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_LOCATION_ID_STRING_REQUEST; // Ramme til at Write LoactionIDstring til kortet
            Array.Copy(Encoding.ASCII.GetBytes(LocationIdentification_IP_Card), 0, str, 1, strl);

            str[strl + 1] = 0; // For lige at etablere 0 termineringen
            if (Send_Message_To_IP_Card(str, 2 + strl, comport, 1200, false)) // used to be 1200. IP card had a problem... managed to fix that, but leaving the wait time...
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_LOCATION_ID_STRING_REPLY)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Sends one caller-chosen mode byte. Returns true only on the matching reply type within
		/// 500 ms.
		/// </summary>
		public bool Send_Set_BlokingMode_IP_Card(string comport, byte mode) // Sætter blokeringsmode
        {
            var DataBytes = new byte[2]; // Felt til dataene der skal sendes samt tjek og EOT
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_BLOCKINGMODE_REQUEST; // Ramme til Set blockingmode request
            DataBytes[1] = mode; // liggende = 1, Hængende = 0

            if (Send_Message_To_IP_Card(DataBytes, 2, comport, 500, false))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_BLOCKINGMODE_REPLY) // Svar omkring blockingmode til hardware
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Reads the 16 permission bits, low byte first from reply bytes 1 and 2, and spreads them
		/// into the flags, bit n to Perm_n.
		/// </summary>
		public bool Send_Get_Network_Permissions_IP_Card(string comport)
        {
            var DataBytes = new byte[1];
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_NETWORK_PERMISSIONS_REQUEST;
            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 200, false))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_NETWORK_PERMISSIONS_REPLY)
                {
                    // Example: bytes 0x11, 0x00 give 0x0011, so Perm_0_Net_Settings and
                    // Perm_4_Flashload are true and all other flags false.
                    Network_Permissions_IP_Card.Permissions_Int = BitConverter.ToUInt16(ReturnBytes, 1);
                    Network_Permissions_IP_Card.Perm_0_Net_Settings = (Network_Permissions_IP_Card.Permissions_Int & 0x0001) == 0x0001;
                    Network_Permissions_IP_Card.Perm_1_Test_Shot = (Network_Permissions_IP_Card.Permissions_Int & 0x0002) == 0x0002;
                    Network_Permissions_IP_Card.Perm_2_Announce = (Network_Permissions_IP_Card.Permissions_Int & 0x0004) == 0x0004;
                    Network_Permissions_IP_Card.Perm_3_Blocking = (Network_Permissions_IP_Card.Permissions_Int & 0x0008) == 0x0008;
                    Network_Permissions_IP_Card.Perm_4_Flashload = (Network_Permissions_IP_Card.Permissions_Int & 0x0010) == 0x0010;
                    Network_Permissions_IP_Card.Perm_5_Password = (Network_Permissions_IP_Card.Permissions_Int & 0x0020) == 0x0020;
                    Network_Permissions_IP_Card.Perm_6_Net_Permissions = (Network_Permissions_IP_Card.Permissions_Int & 0x0040) == 0x0040;
                    Network_Permissions_IP_Card.Perm_7 = (Network_Permissions_IP_Card.Permissions_Int & 0x0080) == 0x0080;
                    Network_Permissions_IP_Card.Perm_8 = (Network_Permissions_IP_Card.Permissions_Int & 0x0100) == 0x0100;
                    Network_Permissions_IP_Card.Perm_9 = (Network_Permissions_IP_Card.Permissions_Int & 0x0200) == 0x0200;
                    Network_Permissions_IP_Card.Perm_10 = (Network_Permissions_IP_Card.Permissions_Int & 0x0400) == 0x0400;
                    Network_Permissions_IP_Card.Perm_11 = (Network_Permissions_IP_Card.Permissions_Int & 0x0800) == 0x0800;
                    Network_Permissions_IP_Card.Perm_12 = (Network_Permissions_IP_Card.Permissions_Int & 0x1000) == 0x1000;
                    Network_Permissions_IP_Card.Perm_13 = (Network_Permissions_IP_Card.Permissions_Int & 0x2000) == 0x2000;
                    Network_Permissions_IP_Card.Perm_14 = (Network_Permissions_IP_Card.Permissions_Int & 0x4000) == 0x4000;
                    Network_Permissions_IP_Card.Perm_15 = (Network_Permissions_IP_Card.Permissions_Int & 0x8000) == 0x8000;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Rebuilds Permissions_Int from the sixteen flags, overwriting the stored value, and sends
		/// it low byte first.
		/// </summary>
		public bool Send_Set_Network_Permissions_IP_Card(string comport)
        {
            var DataBytes = new byte[3];
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_NETWORK_PERMISSIONS_REQUEST;
            Network_Permissions_IP_Card.Permissions_Int = 0;
            if (Network_Permissions_IP_Card.Perm_0_Net_Settings == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0001);
            if (Network_Permissions_IP_Card.Perm_1_Test_Shot == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0002);
            if (Network_Permissions_IP_Card.Perm_2_Announce == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0004);
            if (Network_Permissions_IP_Card.Perm_3_Blocking == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0008);
            if (Network_Permissions_IP_Card.Perm_4_Flashload == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0010);
            if (Network_Permissions_IP_Card.Perm_5_Password == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0020);
            if (Network_Permissions_IP_Card.Perm_6_Net_Permissions == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0040);
            if (Network_Permissions_IP_Card.Perm_7 == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0080);
            if (Network_Permissions_IP_Card.Perm_8 == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0100);
            if (Network_Permissions_IP_Card.Perm_9 == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0200);
            if (Network_Permissions_IP_Card.Perm_10 == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0400);
            if (Network_Permissions_IP_Card.Perm_11 == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x0800);
            if (Network_Permissions_IP_Card.Perm_12 == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x1000);
            if (Network_Permissions_IP_Card.Perm_13 == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x2000);
            if (Network_Permissions_IP_Card.Perm_14 == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x4000);
            if (Network_Permissions_IP_Card.Perm_15 == true)
                Network_Permissions_IP_Card.Permissions_Int = (ushort)(Network_Permissions_IP_Card.Permissions_Int | 0x8000);
            // Example: with Perm_0 and Perm_4 set the word is 0x0011, sent as 0x11 then 0x00.
            DataBytes[1] = (byte)(Network_Permissions_IP_Card.Permissions_Int & 0x00FF);
            DataBytes[2] = (byte)((Network_Permissions_IP_Card.Permissions_Int >> 8) & 0x00FF);
            if (Send_Message_To_IP_Card(DataBytes, 3, comport, 200, false))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_NETWORK_PERMISSIONS_REPLY)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Reads the API setup: a 16-byte key, permission bits, four allowed client addresses and
		/// four server endpoints. After a failed read the struct holds the zeroed defaults built
		/// below, not the old values.
		/// </summary>
		public bool Send_Get_API_Settings_IP_Card(string comport)
        {
            var DataBytes = new byte[1];
            API_Settings = new _API_SETTINGS();
            API_Settings.Basic_Crypto_Key = new byte[16];
            API_Settings.Allowed_Clients = new byte[4][];
            API_Settings.Allowed_Clients[0] = new byte[4];
            API_Settings.Allowed_Clients[1] = new byte[4];
            API_Settings.Allowed_Clients[2] = new byte[4];
            API_Settings.Allowed_Clients[3] = new byte[4];
            API_Settings.Servers_To_Contact = new IP_ENDPOINT[4];
            API_Settings.Servers_To_Contact[0].IP_Address = new byte[4];
            API_Settings.Servers_To_Contact[0].Port_Nbr = 0;
            API_Settings.Servers_To_Contact[1].IP_Address = new byte[4];
            API_Settings.Servers_To_Contact[1].Port_Nbr = 0;
            API_Settings.Servers_To_Contact[2].IP_Address = new byte[4];
            API_Settings.Servers_To_Contact[2].Port_Nbr = 0;
            API_Settings.Servers_To_Contact[3].IP_Address = new byte[4];
            API_Settings.Servers_To_Contact[3].Port_Nbr = 0;
            API_Settings.API_Permissions.API_Permissions_UInt32 = 0;
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_API_SETUP_REQUEST;
            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 200, false))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_API_SETUP_REPLY)
                {
                    // Layout after the type byte: key 1–16, permissions 17–20 low byte first,
                    // clients 21–36 at four bytes each, servers 37–60 at six bytes each (address,
                    // then port low byte first).
                    Array.ConstrainedCopy(ReturnBytes, 1, API_Settings.Basic_Crypto_Key, 0, 16);
                    API_Settings.API_Permissions.API_Permissions_UInt32 = BitConverter.ToUInt32(ReturnBytes, 17);
                    // The masks are not listed in bit order. Each flag sits at 1 << n, where n is
                    // its API_PERM_IP_CARD ordinal; for example Allow_Get_Status is 0x40 and
                    // API_PERM_ALLOW_GET_STATUS is 6. Allow_Reboot uses bit 5, the machine-reset
                    // position.
                    API_Settings.API_Permissions.Allow_Get_Status = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x40) != 0;
                    API_Settings.API_Permissions.Allow_Panik_Release = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x01) != 0;
                    API_Settings.API_Permissions.Allow_Fog_Stop = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x80) != 0;
                    API_Settings.API_Permissions.Allow_Get_System_Information = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x100) != 0;
                    API_Settings.API_Permissions.Allow_Set_Blocking_Mode = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x08) != 0;
                    API_Settings.API_Permissions.Allow_Test_shot = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x02) != 0;
                    API_Settings.API_Permissions.Allow_Announce = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x04) != 0;
                    API_Settings.API_Permissions.Allow_Relay_test = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x10) != 0;
                    API_Settings.API_Permissions.Allow_Reboot = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x20) != 0;
                    API_Settings.API_Permissions.Allow_Get_Log_Info = (API_Settings.API_Permissions.API_Permissions_UInt32 & 0x200) != 0;
                    API_Settings.Allowed_Clients[0][0] = ReturnBytes[21];
                    API_Settings.Allowed_Clients[0][1] = ReturnBytes[22];
                    API_Settings.Allowed_Clients[0][2] = ReturnBytes[23];
                    API_Settings.Allowed_Clients[0][3] = ReturnBytes[24];
                    API_Settings.Allowed_Clients[1][0] = ReturnBytes[25];
                    API_Settings.Allowed_Clients[1][1] = ReturnBytes[26];
                    API_Settings.Allowed_Clients[1][2] = ReturnBytes[27];
                    API_Settings.Allowed_Clients[1][3] = ReturnBytes[28];
                    API_Settings.Allowed_Clients[2][0] = ReturnBytes[29];
                    API_Settings.Allowed_Clients[2][1] = ReturnBytes[30];
                    API_Settings.Allowed_Clients[2][2] = ReturnBytes[31];
                    API_Settings.Allowed_Clients[2][3] = ReturnBytes[32];
                    API_Settings.Allowed_Clients[3][0] = ReturnBytes[33];
                    API_Settings.Allowed_Clients[3][1] = ReturnBytes[34];
                    API_Settings.Allowed_Clients[3][2] = ReturnBytes[35];
                    API_Settings.Allowed_Clients[3][3] = ReturnBytes[36];
                    API_Settings.Servers_To_Contact[0].IP_Address[0] = ReturnBytes[37];
                    API_Settings.Servers_To_Contact[0].IP_Address[1] = ReturnBytes[38];
                    API_Settings.Servers_To_Contact[0].IP_Address[2] = ReturnBytes[39];
                    API_Settings.Servers_To_Contact[0].IP_Address[3] = ReturnBytes[40];
                    API_Settings.Servers_To_Contact[0].Port_Nbr = BitConverter.ToUInt16(ReturnBytes, 41);
                    API_Settings.Servers_To_Contact[1].IP_Address[0] = ReturnBytes[43];
                    API_Settings.Servers_To_Contact[1].IP_Address[1] = ReturnBytes[44];
                    API_Settings.Servers_To_Contact[1].IP_Address[2] = ReturnBytes[45];
                    API_Settings.Servers_To_Contact[1].IP_Address[3] = ReturnBytes[46];
                    API_Settings.Servers_To_Contact[1].Port_Nbr = BitConverter.ToUInt16(ReturnBytes, 47);
                    API_Settings.Servers_To_Contact[2].IP_Address[0] = ReturnBytes[49];
                    API_Settings.Servers_To_Contact[2].IP_Address[1] = ReturnBytes[50];
                    API_Settings.Servers_To_Contact[2].IP_Address[2] = ReturnBytes[51];
                    API_Settings.Servers_To_Contact[2].IP_Address[3] = ReturnBytes[52];
                    API_Settings.Servers_To_Contact[2].Port_Nbr = BitConverter.ToUInt16(ReturnBytes, 53);
                    API_Settings.Servers_To_Contact[3].IP_Address[0] = ReturnBytes[55];
                    API_Settings.Servers_To_Contact[3].IP_Address[1] = ReturnBytes[56];
                    API_Settings.Servers_To_Contact[3].IP_Address[2] = ReturnBytes[57];
                    API_Settings.Servers_To_Contact[3].IP_Address[3] = ReturnBytes[58];
                    API_Settings.Servers_To_Contact[3].Port_Nbr = BitConverter.ToUInt16(ReturnBytes, 59);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Basic_Crypto_Key must hold 16 bytes and the client and server arrays four entries each.
		/// Reading the settings first sets them up that way.
		/// </summary>
		public bool Send_Set_API_Settings_IP_Card(string comport)
        {
            // 61 bytes: request type, 16 key bytes, 4 permission bytes, 16 client bytes and 24
            // server bytes, in the same layout that Get reads.
            var DataBytes = new byte[61];
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_API_SETUP_REQUEST;
            DataBytes[1] = API_Settings.Basic_Crypto_Key[0];
            DataBytes[2] = API_Settings.Basic_Crypto_Key[1];
            DataBytes[3] = API_Settings.Basic_Crypto_Key[2];
            DataBytes[4] = API_Settings.Basic_Crypto_Key[3];
            DataBytes[5] = API_Settings.Basic_Crypto_Key[4];
            DataBytes[6] = API_Settings.Basic_Crypto_Key[5];
            DataBytes[7] = API_Settings.Basic_Crypto_Key[6];
            DataBytes[8] = API_Settings.Basic_Crypto_Key[7];
            DataBytes[9] = API_Settings.Basic_Crypto_Key[8];
            DataBytes[10] = API_Settings.Basic_Crypto_Key[9];
            DataBytes[11] = API_Settings.Basic_Crypto_Key[10];
            DataBytes[12] = API_Settings.Basic_Crypto_Key[11];
            DataBytes[13] = API_Settings.Basic_Crypto_Key[12];
            DataBytes[14] = API_Settings.Basic_Crypto_Key[13];
            DataBytes[15] = API_Settings.Basic_Crypto_Key[14];
            DataBytes[16] = API_Settings.Basic_Crypto_Key[15];
            // The permission word is rebuilt from the flags, so any bit without a named flag is
            // sent as 0.
            API_Settings.API_Permissions.API_Permissions_UInt32 = 0;
            if (API_Settings.API_Permissions.Allow_Get_Status == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x40;
            if (API_Settings.API_Permissions.Allow_Panik_Release == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x01;
            if (API_Settings.API_Permissions.Allow_Fog_Stop == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x80;
            if (API_Settings.API_Permissions.Allow_Get_System_Information == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x100;
            if (API_Settings.API_Permissions.Allow_Set_Blocking_Mode == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x08;
            if (API_Settings.API_Permissions.Allow_Test_shot == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x02;
            if (API_Settings.API_Permissions.Allow_Announce == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x04;
            if (API_Settings.API_Permissions.Allow_Relay_test == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x10;
            if (API_Settings.API_Permissions.Allow_Reboot == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x20;
            if (API_Settings.API_Permissions.Allow_Get_Log_Info == true)
                API_Settings.API_Permissions.API_Permissions_UInt32 = API_Settings.API_Permissions.API_Permissions_UInt32 | 0x200;
            Array.ConstrainedCopy(BitConverter.GetBytes(API_Settings.API_Permissions.API_Permissions_UInt32), 0, DataBytes, 17, 4);
            // Clients at 21 to 36 and servers (address, then little-endian port) from 37, as Get
            // reads them.
            for (int i = 0; i < 4; i++)
            {
                Array.ConstrainedCopy(API_Settings.Allowed_Clients[i], 0, DataBytes, 21 + i * 4, 4);
                Array.ConstrainedCopy(API_Settings.Servers_To_Contact[i].IP_Address, 0, DataBytes, 37 + i * 6, 4);
                Array.ConstrainedCopy(BitConverter.GetBytes(API_Settings.Servers_To_Contact[i].Port_Nbr), 0, DataBytes, 41 + i * 6, 2);
            }
            // Errors are not suppressed, so a missing card shows the standard message box before
            // false is returned.
            if (Send_Message_To_IP_Card(DataBytes, 61, comport, 200, false))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_API_SETUP_REPLY)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Reads the IP card status into fresh IO and remote-data arrays and decodes the first two
		/// IO bytes into named flags. IO bytes 2 and 3 are kept only as raw IO_Bits.
		/// </summary>
		public bool Send_Get_Status_IP_Card(string comport)
        {
            var DataBytes = new byte[1];
            IPCard_Status.IO_Bits = new byte[4];
            IPCard_Status.Remote_system_control_data = new byte[2];
            DataBytes[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_STATUS_REQUEST;
            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 200, true))
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_GET_STATUS_REPLY)
                {
                    // Layout: lifetime counter at 1–4, supply voltage as a four-byte float at 5–8,
                    // IO bytes at 9–12, remote control at 13–14, smoke time override at 15.
                    IPCard_Status.Lifetime_counter = BitConverter.ToUInt32(ReturnBytes, 1);
                    IPCard_Status.Supply_voltage = BitConverter.ToSingle(ReturnBytes, 5);
                    IPCard_Status.IO_Bits[0] = ReturnBytes[9];
                    IPCard_Status.IO_Bits[1] = ReturnBytes[10];
                    IPCard_Status.IO_Bits[2] = ReturnBytes[11];
                    IPCard_Status.IO_Bits[3] = ReturnBytes[12];
                    IPCard_Status.Remote_system_control_data[0] = ReturnBytes[13];
                    IPCard_Status.Remote_system_control_data[1] = ReturnBytes[14];
                    IPCard_Status.Remote_Smoke_Time_Override = ReturnBytes[15];
                    // IO byte 0 carries the two outputs and dips 1 to 6, starting at bit 0. IO
                    // byte 1 carries dips 7 to 10, the service and test switches and the two
                    // inputs.
                    IPCard_Status.Output_1 = (IPCard_Status.IO_Bits[0] & 0x01) == 0x01;
                    IPCard_Status.Output_2 = (IPCard_Status.IO_Bits[0] & 0x02) == 0x02;
                    IPCard_Status.Dip_1 = (IPCard_Status.IO_Bits[0] & 0x04) == 0x04;
                    IPCard_Status.Dip_2 = (IPCard_Status.IO_Bits[0] & 0x08) == 0x08;
                    IPCard_Status.Dip_3 = (IPCard_Status.IO_Bits[0] & 0x10) == 0x10;
                    IPCard_Status.Dip_4 = (IPCard_Status.IO_Bits[0] & 0x20) == 0x20;
                    IPCard_Status.Dip_5 = (IPCard_Status.IO_Bits[0] & 0x40) == 0x40;
                    IPCard_Status.Dip_6 = (IPCard_Status.IO_Bits[0] & 0x80) == 0x80;
                    IPCard_Status.Dip_7 = (IPCard_Status.IO_Bits[1] & 0x01) == 0x01;
                    IPCard_Status.Dip_8 = (IPCard_Status.IO_Bits[1] & 0x02) == 0x02;
                    IPCard_Status.Dip_9 = (IPCard_Status.IO_Bits[1] & 0x04) == 0x04;
                    IPCard_Status.Dip_10 = (IPCard_Status.IO_Bits[1] & 0x08) == 0x08;
                    IPCard_Status.SW_Service = (IPCard_Status.IO_Bits[1] & 0x10) == 0x10;
                    IPCard_Status.SW_Test = (IPCard_Status.IO_Bits[1] & 0x20) == 0x20;
                    IPCard_Status.Input_1 = (IPCard_Status.IO_Bits[1] & 0x40) == 0x40;
                    IPCard_Status.Input_2 = (IPCard_Status.IO_Bits[1] & 0x80) == 0x80;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Wraps a payload in a two-byte length, low byte first, and relays it as the data of a
		/// "RelMsg" command; the reply lands in ReturnBytes like any other. Payload_length bytes
		/// are copied from Payload, which must be at least that long.
		/// </summary>
		public bool Send_Message_To_IP_Card(byte[] Payload, int Payload_length, string comport, int Maxwait, bool Suppress_Err_Msg)
        {

            // Denne rutine åbner forbindelsen og sender datatelegrammer til en IP Card vha. Relay teknikken
            byte[] DataBytes = new byte[Payload_length + 2];
            // Example: the payload [213] becomes 1, 0, 213, and the outer frame length is 6 + 3 =
            // 9.
            DataBytes[0] = (byte)(Payload_length % 256);
            DataBytes[1] = (byte)(Payload_length / 256);
            Array.ConstrainedCopy(Payload, 0, DataBytes, 2, Payload_length);
            // Send_Message's own port error box is always suppressed here, so at most one message,
            // the one from this method, is shown per failure.
            if (Send_Message("RelMsg", DataBytes, comport, true, Maxwait))
            {
                return true;
            }
            else
            {
                // With Suppress_Err_Msg set, a failed exchange still returns true. Callers that
                // pass true tell failure apart by checking ReturnBytes[0] against the reply type
                // they expect.
                if (Suppress_Err_Msg == true)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show(Language.Translate_Text("Main", "No Contact to IPCard")); // "Ingen kontakt til IP Kortet."
                    return false;
                }
            }
        }

		/// <summary>
		/// Same request and layout as Send_Unit_Info_Request_IP_Card, but with the UniBus info
		/// types 124 and 125, and it fills UniBusCard_Info.
		/// </summary>
		public bool Send_Unit_Info_Request_UniBusCard(string comport) // Returnerer enhedsspecifik information
        {
            var DataBytes = new byte[1];
            DataBytes[0] = (byte)_MULTICARD_TELEGRAM_TYPES.MULTICARD_UNIBUS_BUSCARD_INFO_REQUEST;
            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 200, true))
            {
                if (ReturnBytes[0] == (byte)_MULTICARD_TELEGRAM_TYPES.MULTICARD_UNIBUS_BUSCARD_INFO_REPLY)
                {
                    UniBusCard_Info.Serial_Number = BitConverter.ToUInt32(ReturnBytes, 1);
                    int SW = ReturnBytes[5];
                    UniBusCard_Info.SoftwareVersionString = Encoding.ASCII.GetString(ReturnBytes, 6, SW);
                    int ID = ReturnBytes[6 + SW];
                    UniBusCard_Info.LocationIdString = Encoding.ASCII.GetString(ReturnBytes, 6 + SW + 1, ID);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Reads the UniBus card status. The layout matches the IP card status through byte 15,
		/// with state flags at 16–17. When the reply is longer than 18 bytes it also carries
		/// program dips at 18–19 and address dips at 20.
		/// </summary>
		public bool Send_Get_Status_UniBusCard(string comport)
        {
            var DataBytes = new byte[1];
            UniBusCard_Status.IO_Bits = new byte[4];
            UniBusCard_Status.Remote_system_control_data = new byte[2];
            UniBusCard_Status.State_Flags = new byte[2];
            // Cleared before sending, so DipStatusValid is true only when this reply carried the
            // dip bytes.
            UniBusCard_Status.DipStatusValid = false;
            DataBytes[0] = (byte)_MULTICARD_TELEGRAM_TYPES.MULTICARD_UNIBUS_BUSCARD_TOTAL_STATUS_REQUEST;
            if (Send_Message_To_IP_Card(DataBytes, 1, comport, 400, true))
            {
                if (ReturnBytes[0] == (byte)_MULTICARD_TELEGRAM_TYPES.MULTICARD_UNIBUS_BUSCARD_TOTAL_STATUS_REPLY)
                {
                    UniBusCard_Status.lifetime_counter = BitConverter.ToUInt32(ReturnBytes, 1);
                    UniBusCard_Status.supply_voltage = BitConverter.ToSingle(ReturnBytes, 5);
                    UniBusCard_Status.IO_Bits[0] = ReturnBytes[9];
                    UniBusCard_Status.IO_Bits[1] = ReturnBytes[10];
                    UniBusCard_Status.IO_Bits[2] = ReturnBytes[11];
                    UniBusCard_Status.IO_Bits[3] = ReturnBytes[12];
                    UniBusCard_Status.Remote_system_control_data[0] = ReturnBytes[13];
                    UniBusCard_Status.Remote_system_control_data[1] = ReturnBytes[14];
                    UniBusCard_Status.Remote_Smoke_Time_Override = ReturnBytes[15];
                    UniBusCard_Status.State_Flags[0] = ReturnBytes[16];
                    UniBusCard_Status.State_Flags[1] = ReturnBytes[17];
                    // More than 18 bytes counts as carrying the dip fields; any byte beyond the
                    // actual reply reads as 0.
                    if (Antal_Chr_Received > 18)
                    {
                        UniBusCard_Status.Program_Dips = BitConverter.ToUInt16(ReturnBytes, 18);
                        UniBusCard_Status.Address_Dips = ReturnBytes[20];
                        UniBusCard_Status.DipStatusValid = true;
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Writes UniBusCard_Info.LocationIdString the same way as the IP card method, using the
		/// same IP card request and reply types, 219 and 220.
		/// </summary>
		public bool Send_Set_LocationID_UniBusCard(string comport) // sender LocationID string til kortet
        {
            int strl = UniBusCard_Info.LocationIdString.Length; // Længden af Location ID strengen
            if (strl > 99)
                strl = 99;
            var str = new byte[2 + strl]; // beregner så plads til 99 tegn hvis nødvendigt (string dannes med OHA af dataprotokol)
            str[0] = (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_LOCATION_ID_STRING_REQUEST; // Ramme til at Write LoactionIDstring til kortet
            Array.Copy(Encoding.ASCII.GetBytes(UniBusCard_Info.LocationIdString), 0, str, 1, strl);

            str[strl + 1] = 0; // For lige at etablere 0 termineringen
            if (Send_Message_To_IP_Card(str, 2 + strl, comport, 1200, false)) // used to be 1200. IP card had a problem... managed to fix that, but leaving the wait time...
            {
                if (ReturnBytes[0] == (byte)_IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_SET_LOCATION_ID_STRING_REPLY)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Network configuration as exchanged with the IP card. The Get method allocates the
        /// arrays, four bytes each and six for the MAC.
        /// </summary>
        public struct Net_Setting_IP_Card
        {
            public byte mode;
            public byte[] IP_Adress;
            public byte[] SubnetMask;
            public byte[] Gateway;
            public byte[] DNS_1;
            public byte[] DNS_2;
            public byte[] MAC_Adresse;
        }

        /// <summary>
        /// Sixteen permission flags plus their packed form; bit n of Permissions_Int corresponds to
        /// Perm_n.
        /// </summary>
        public struct Net_Permissions_IP_Card
        {
            public ushort Permissions_Int;

            public bool Perm_0_Net_Settings;

            public bool Perm_1_Test_Shot;

            public bool Perm_2_Announce;

            public bool Perm_3_Blocking;

            public bool Perm_4_Flashload;

            public bool Perm_5_Password;

            public bool Perm_6_Net_Permissions;

            public bool Perm_7;

            public bool Perm_8;

            public bool Perm_9;

            public bool Perm_10;

            public bool Perm_11;

            public bool Perm_12;

            public bool Perm_13;

            public bool Perm_14;

            public bool Perm_15;
        }

        /// <summary>
        /// IP card status. Send_Get_Status_IP_Card allocates IO_Bits and Remote_system_control_data
        /// on each call.
        /// </summary>
        public struct _IPCard_Status
        {
            public uint Lifetime_counter;

            public float Supply_voltage;

            public byte[] IO_Bits;

            public byte[] Remote_system_control_data;

            public byte Remote_Smoke_Time_Override;

            public bool Output_1;

            public bool Output_2;

            public bool Dip_1;

            public bool Dip_2;

            public bool Dip_3;

            public bool Dip_4;

            public bool Dip_5;

            public bool Dip_6;

            public bool Dip_7;

            public bool Dip_8;

            public bool Dip_9;

            public bool Dip_10;

            public bool SW_Service;

            public bool SW_Test;

            public bool Input_1;

            public bool Input_2;
        }

        /// <summary>
        /// Named API permission flags and their packed 32-bit form; only bits 0 to 9 have flags.
        /// </summary>
        public struct _API_Permissions
        {
            public uint API_Permissions_UInt32;

            public bool Allow_Get_Status;

            public bool Allow_Panik_Release;

            public bool Allow_Fog_Stop;

            public bool Allow_Get_System_Information;

            public bool Allow_Set_Blocking_Mode;

            public bool Allow_Test_shot;

            public bool Allow_Announce;

            public bool Allow_Relay_test;

            public bool Allow_Reboot;

            public bool Allow_Get_Log_Info;
        }

        /// <summary>
        /// API setup. Send_Get_API_Settings_IP_Card sizes the key to 16 bytes and both arrays to
        /// four entries, which is the shape Send_Set_API_Settings_IP_Card indexes.
        /// </summary>
        public struct _API_SETTINGS
        {
            public byte[] Basic_Crypto_Key;

            public _API_Permissions API_Permissions;

            public byte[][] Allowed_Clients;

            public IP_ENDPOINT[] Servers_To_Contact;
        }

        /// <summary>
        /// Bit positions of the API permission word: each ordinal n matches the mask 1 &lt;&lt; n
        /// used in the Get and Set API methods, and API_PERM_TOP is 31.
        /// </summary>
        public enum API_PERM_IP_CARD
        {

            API_PERM_ALLOW_PANIC_RELEASE = 0,

            API_PERM_ALLOW_TEST_SHOT,

            API_PERM_ALLOW_ANNOUNCE,

            API_PERM_ALLOW_BLOCKING,

            API_PERM_ALLOW_RELAY_TEST,

            API_PERM_ALLOW_MACHINE_RESET,

            API_PERM_ALLOW_GET_STATUS,

            API_PERM_ALLOW_FOG_STOP,

            API_PERM_ALLOW_GET_SYSTEM_INFORMATION,

            API_PERM_ALLOW_GET_LOG_INFO,

            API_PERM_10,

            API_PERM_11,

            API_PERM_12,

            API_PERM_13,

            API_PERM_14,

            API_PERM_15,

            API_PERM_16,

            API_PERM_17,

            API_PERM_18,

            API_PERM_19,

            API_PERM_20,

            API_PERM_21,

            API_PERM_22,

            API_PERM_23,

            API_PERM_24,

            API_PERM_25,

            API_PERM_26,

            API_PERM_27,

            API_PERM_28,

            API_PERM_29,

            API_PERM_30,

            API_PERM_TOP
        }

        /// <summary>
        /// IP card telegram types, numbered from 200. Most replies are their request value plus
        /// one, e.g. ping 200 and 201. The explicit 204 equals what the implicit count would give
        /// anyway.
        /// </summary>
        public enum _IP_CARD_BOOTLOADER_TELEGRAM_TYPES
        {

            IP_CARD_PING_REQUEST = 200,

            IP_CARD_PING_REPLY,

            IP_CARD_COMMAND_ACK_REPLY,

            IP_CARD_COMMAND_NACK_REPLY,

            IP_CARD_INITIATE_FLASHLOAD_MODE = 204,

            IP_CARD_INITIATE_NORMAL_OPERATION_MODE,

            IP_CARD_BOOTLOADER_INFO_REQUEST,

            IP_CARD_BOOTLOADER_INFO_REPLY,

            IP_CARD_UNIT_CLEAR_MEMORY_REQUEST,

            IP_CARD_UNIT_PROGRAM_PAGE_REQUEST,

            IP_CARD_UNIT_ERASE_PROGRAM_PAGE_REQUEST,

            IP_CARD_UNIT_CHECKSUM_REQUEST,

            IP_CARD_UNIT_CHECKSUM_REPLY,

            IP_CARD_UNIT_INFO_REQUEST,

            IP_CARD_UNIT_INFO_REPLY,

            IP_CARD_GET_NETWORK_CONFIG_REQUEST,

            IP_CARD_GET_NETWORK_CONFIG_REPLY,

            IP_CARD_SET_NETWORK_CONFIG_REQUEST,

            IP_CARD_SET_NETWORK_CONFIG_REPLY,

            IP_CARD_SET_LOCATION_ID_STRING_REQUEST,

            IP_CARD_SET_LOCATION_ID_STRING_REPLY,

            IP_CARD_SET_PASSWORD_REQUEST,

            IP_CARD_SET_PASSWORD_REPLY,

            IP_CARD_GET_PASSWORD_REQUEST,

            IP_CARD_GET_PASSWORD_REPLY,

            IP_CARD_SET_NETWORK_PERMISSIONS_REQUEST,

            IP_CARD_SET_NETWORK_PERMISSIONS_REPLY,

            IP_CARD_GET_NETWORK_PERMISSIONS_REQUEST,

            IP_CARD_GET_NETWORK_PERMISSIONS_REPLY,

            IP_CARD_GET_STATUS_REQUEST,

            IP_CARD_GET_STATUS_REPLY,

            IP_CARD_TEST_OUTPUT_RELAY_REQUEST,

            IP_CARD_TEST_OUTPUT_RELAY_REPLY,

            IP_CARD_SET_BLOCKINGMODE_REQUEST,

            IP_CARD_SET_BLOCKINGMODE_REPLY,

            IP_CARD_GET_API_SETUP_REQUEST,

            IP_CARD_GET_API_SETUP_REPLY,

            IP_CARD_SET_API_SETUP_REQUEST,

            IP_CARD_SET_API_SETUP_REPLY
        }

        /// <summary>
        /// Relay card telegram types, numbered from 100. PC ping is 117 with reply 118, debug 119
        /// and 120, UniBus info 124 and 125, total status 126 and 127.
        /// </summary>
        public enum _MULTICARD_TELEGRAM_TYPES
        {

            MULTICARD_DATA_EXCHANGE_REQUEST = 100,

            MULTICARD_DATA_EXCHANGE_REPLY,

            MULTICARD_UNIT_INFO_REQUEST,

            MULTICARD_UNIT_INFO_REPLY,

            MULTICARD_ANNOUNCE_REQUEST,

            MULTICARD_ANNOUNCE_REPLY,

            MULTICARD_UN_ANNOUNCE_REQUEST,

            MULTICARD_UN_ANNOUNCE_REPLY,

            MULTICARD_SEND_LOG_REQUEST,

            MULTICARD_SEND_LOG_REPLY,

            MULTICARD_DIP_LOG_REGQUEST,

            MULTICARD_DIP_LOG_REPLY,

            MULTICARD_TESTFIRE_START_REQUEST,

            MULTICARD_TESTFIRE_START_REPLY,

            MULTICARD_TESTFIRE_STOP_REQUEST,

            MULTICARD_TESTFIRE_STOP_REPLY,

            MULTICARD_RELAY_RS485_SERVICE,

            MULTICARD_PC_PING_REQUEST,

            MULTICARD_PC_PING_REPLY,

            MULTICARD_PC_DEBUG_REQUEST,

            MULTICARD_PC_DEBUG_REPLY,

            MULTICARD_TEST_OUTPUT_RELAY_REQUEST,

            MULTICARD_TEST_OUTPUT_RELAY_REPLY,

            MULTICARD_RESET_MACHINE_REQUEST,

            MULTICARD_UNIBUS_BUSCARD_INFO_REQUEST,

            MULTICARD_UNIBUS_BUSCARD_INFO_REPLY,

            MULTICARD_UNIBUS_BUSCARD_TOTAL_STATUS_REQUEST,

            MULTICARD_UNIBUS_BUSCARD_TOTAL_STATUS_REPLY
        }

        /// <summary>
        /// UniBus card status. Program_Dips and Address_Dips are meaningful only when
        /// DipStatusValid is true.
        /// </summary>
        public struct _UniBusCard_Status
        {
            public uint lifetime_counter;

            public float supply_voltage;

            public byte[] IO_Bits;

            public byte[] Remote_system_control_data;

            public byte Remote_Smoke_Time_Override;

            public byte[] State_Flags;

            public ushort Program_Dips;

            public byte Address_Dips;

            public bool DipStatusValid;
        }

        /// <summary>
        /// UniBus identity. LocationIdString is also the source for Send_Set_LocationID_UniBusCard,
        /// which reads its Length and so needs it to be non-null.
        /// </summary>
        public struct _UniBusCard_Info
        {
            public uint Serial_Number;

            public string SoftwareVersionString;

            public string LocationIdString;
        }

        /// <summary>
        /// Six input flags from HentInputs, taken from bits 0 to 5 of the single reply byte.
        /// </summary>
        public struct Input_Struktur
        {
            public bool Arm;

            public bool Primary;

            public bool Secondary;

            public bool Disable;

            public bool HeatDisable;

            public bool Fire;
        }

        /// <summary>
        /// Dip switch state: Dip_Setting keeps the raw bits, DipString a readable form, and Dip_2
        /// to Dip_10 follow bits 0 to 8.
        /// </summary>
        public struct DipNu_Struktur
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
        /// Flags decoded by Hent_Status in reply byte and bit order. The last fourteen come only
        /// from software above 230.
        /// </summary>
        public struct Status_Struktur
        {
            public bool FireDelayActive;

            public bool PumpActive;

            public bool Ready;

            public bool BoardTempLo;

            public bool BoardTempHigh;

            public bool TermosensorTempHigh;

            public bool TermosensorTempLo;

            public bool PumpeTimeout;

            public bool SystemStop;

            public bool BatteryVoltageLow;

            public bool BatteryLoadtestFail;

            public bool BatteryLoadtestCircuitFail;

            public bool BatteryChargeTimeOverun;

            public bool FireAlarmActive;

            public bool LowFluidAlarm;

            public bool AcPrescent;

            public bool BlockingTimer1Active;

            public bool BlockingTimer2Active;

            public bool FluidContainerPrescent;

            public bool ChargingBattery;

            public bool BatteryDetected;

            public bool X12V_Overload_Shutdown;

            public bool x12V_Shutdown;

            public bool Input_Disable;

            public bool Input_HeatDisable;

            public bool HeatOn;

            public bool Ready_Opstart;

            public bool Ventilator_Active;

            public bool Rly_Smoke;

            public bool Rly_Fault;

            public bool Rly_Fluid;

            public bool Rly_Aux;

            public bool LowFluid_Switch;

            public bool FluidInHeatExchanger;

            public bool Initial_Temperature_Drop_Detected;

            public bool BatteryTestRunning;

            public bool BatteryLoadedByTestCircuit;

            public bool ExternalTamper;

            public bool Panik_Udløsning_Aktiv;

            public bool Panik_Knap_ikke_sluppet_Alarm;

            public bool REM_DISABLE;

            public bool REM_HEAT_DISABLE;

            public bool REM_PRIMARY;

            public bool REM_BLOCKED;

            public bool REM_FIRE_ALARM;

            public bool REM_PANNIC_RELEASE;

            public bool REM_ZONE_2;

            public bool REM_ZONE_3;

            public bool REM_TESTFIRE;

            public bool Remotely_Controlled;

            public bool E17_No_Fluid_Container;

            public bool E18_Wrong_Fluid_Container;

            public bool E19_Fluid_Level_To_Low_To_Run;

            public bool E22_Fluid_Empty;
        }

        /// <summary>
        /// Analog values from HentAnaloge, already scaled. AC_Spænding_AVG is the running filter
        /// value, not a plain mean.
        /// </summary>
        public struct Analog_Struktur
        {
            public float TC_Spids_temperatur;

            public float Batterispænding;

            public float AC_Spænding;

            public float AC_Spænding_AVG;

            public float Board_Temperatur;

            public float U_12V_Extern;

            public float I_12V_Extern;

            public byte HeatOnPct;

            public float Avarage_Heating_Power;

            public byte Current_Pump_Speed;

            public short FogTime;
        }

        /// <summary>
        /// One event log slot: device timestamp, event code and the translated text from
        /// FindEventText.
        /// </summary>
        public struct Log_Struktur
        {
            /// <summary>
            /// Device time of the event, in the same units as Maskintid. HentLogdata treats 0 and
            /// uint.MaxValue as empty slots.
            /// </summary>
            public uint Tidspunkt;

            public byte Event_Nummer;

            public string EventTekst;
        }

        /// <summary>
        /// One dip history entry: device timestamp and the decoded switches.
        /// </summary>
        public struct DipLog_Struktur
        {
            public uint Tidspunkt;

            public DipNu_Struktur Dips;
        }

        /// <summary>
        /// One server endpoint: four address bytes and a port number.
        /// </summary>
        public struct IP_ENDPOINT
        {
            public byte[] IP_Address;

            public ushort Port_Nbr;
        }

        /// <summary>
        /// I2C command codes from 1, request and reply alternating, so every reply code is its
        /// request plus one; fluid log info, for example, is 13 and 14.
        /// </summary>
        public enum I2C_Command_Dunk
        {

            DEBUG_DATA_REQUEST = 1,

            DEBUG_DATA_REPLY,

            GET_FLUID_LEVEL_REQUEST,

            GET_FLUID_LEVEL_REPLY,

            SET_FLUID_LEVEL_REQUEST,

            SET_FLUID_LEVEL_REPLY,

            PROCESS_RIDDLE_DATA_REQUEST,

            PROCESS_RIDDLE_DATA_REPLY,

            ALLOW_PRODUCTION_SETTING_CHANGE_REQUEST,

            ALLOW_PRODUCTION_SETTING_CHANGE_REPLY,

            STORE_FLUID_LOG_SERIAL_REQUEST,

            STORE_FLUID_LOG_SERIAL_REPLY,

            GET_FLUID_LOG_INFO_REQUEST,

            GET_FLUID_LOG_INFO_REPLY,

            GET_USAGE_LOG_REQUEST,

            GET_USAGE_LOG_REPLY,

            GET_FLUID_USAGE_PATTERN_REQUEST,

            GET_FLUID_USAGE_PATTERN_REPLY
        }
    }
}
