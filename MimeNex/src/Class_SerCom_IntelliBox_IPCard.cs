/*
 * Talks to an IntelliBox unit or an IP card over a serial port or a TCP connection, using one
 * framed request/reply scheme in both directions: SOH, a two-byte little-endian length, the
 * payload, a CRC16 low and high byte, then EOT. Each Send_..._Request method writes a telegram
 * type and its parameters into the shared TransmitBytes buffer and calls Send_Message, which picks
 * the transport from the port name. On a valid reply the method reads fields out of the shared
 * ReturnBytes buffer into public structs and fields. Status replies go through
 * Udpak_Maskin_StatusData, which fills flag structs, scaled analog values, DIP switch state and
 * battery health, and pushes remote flags into the shared Class_SerCom_FogCannon object. Calls
 * must run one at a time because every exchange reuses both buffers. The status parsers also
 * depend on SoftwareVersion_int, which only the machine-info requests set, so one of those should
 * come first.
 */
namespace MimeNex
{
    using System;
    using System.IO.Ports;
    using System.Net.Sockets;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// One instance holds both transports (a SerialPort and the TCP client in Client_Data) and
    /// every decoded result; each successful request overwrites its public fields in place, so
    /// readers only ever see the latest reply of each kind.
    /// </summary>
    public class Class_SerCom_IntelliBox_IPCard
    {
        /// <summary>
        /// SOH opens every frame and EOT closes it; both receivers discard bytes until they see
        /// SOH, which lets them resynchronise after stray bytes, and they reject any frame whose
        /// last byte is not EOT.
        /// </summary>
        private const byte SOH = 1;
        private const byte EOT = 4;
        private const byte CR = 13;
        private const byte LF = 10;
        /// <summary>
        /// OK through CONNECTION_OCCUPIED are login status codes carried in the second payload byte
        /// of a login reply, where Log_On compares them; they share numbers with the TCP_IS
        /// telegram types, but those are only ever compared against the first byte, so the two sets
        /// never meet.
        /// </summary>
        public const byte OK = 100;
        public const byte NOT_OK = 101;
        public const byte LOGIN_BLOCK = 102;
        public const byte BOOTLOADER_MODE = 103;
        public const byte APPLICATION_MODE = 104;
        public const byte CONNECTION_REFUSED = 105;
        public const byte CONNECTION_OCCUPIED = 106;
        public const byte MASTER_ADDRESS = 0;
        public const byte DEFAULT_SLAVE_ADDRESS = 254;
        /// <summary>
        /// MAX_NUMBER_OF_SLAVE_FOG_GENERATORS sizes slavestatus and fixes how many records the
        /// dynamic slave parser reads; MAX_NUMBER_OF_UNITS_ATTACHED_TOTAL sizes
        /// statiske_enheds_data, which the static slave request fills as four pages of eight.
        /// </summary>
        public const int MAX_NUMBER_OF_SLAVE_FOG_GENERATORS = 16;
        public const int MAX_NUMBER_OF_UNITS_ATTACHED_TOTAL = 32;

        /// <summary>
        /// FatalComError is set by either transport when an exception occurs or a TCP connect
        /// fails, and is cleared by OpenComPort and at the start of Log_On; Log_On stops retrying
        /// as soon as it is set. Plain timeouts and bad frames do not set it.
        /// </summary>
        public bool FatalComError;
        public bool password_text_changed;
        public bool Escape_Pressed;

        public Class_CRC16 CRC16 = new Class_CRC16();
        public SerialPort AktivComport = new SerialPort();
        /// <summary>
        /// ReturnBytes holds the payload of the latest valid reply, with its telegram type at index
        /// 0. Both receivers zero it before reading, so any byte past the end of a short payload
        /// reads as zero, and a failed exchange leaves it all zero. Every parser therefore reads
        /// zeros rather than stale data for fields the reply did not carry.
        /// </summary>
        public byte[] ReturnBytes = new byte[0x800];
        /// <summary>
        /// TransmitBytes is the one request buffer for all methods; each request writes its type at
        /// index 0 and only the parameter bytes it needs, so bytes beyond those keep whatever an
        /// earlier request left there. Its 0x800 length bounds the largest payload a caller can
        /// build.
        /// </summary>
        public byte[] TransmitBytes = new byte[0x800];
        public INTELLIBOX_DATA IntelliBox_Data;
        public bool Connected_To_IntelliBox = true;
        /// <summary>
        /// Entries follow record position in the dynamic slave reply, not network address; the
        /// address a record belongs to is stored inside the entry itself.
        /// </summary>
        public _SLAVE_STATUS[] slavestatus = new _SLAVE_STATUS[MAX_NUMBER_OF_SLAVE_FOG_GENERATORS];
        public _STATISKE_ENHEDS_DATA[] statiske_enheds_data = new _STATISKE_ENHEDS_DATA[MAX_NUMBER_OF_UNITS_ATTACHED_TOTAL];
        public bool[] Announce_ON = new bool[0x20];
        /// <summary>
        /// Raw, unscaled fields of the last total-status reply; Udpak_Maskin_StatusData derives
        /// Status_Data, Input_Data, DipNu, AnalogData and the plain value fields below from it.
        /// </summary>
        public _SYSTEM_STATUS_DATA system_status_data;
        public byte Number_Of_Devices_Connected;
        public DipNu_Struktur DipNu;
        public Status_Struktur Status_Data;
        public Input_Struktur Input_Data;
        public Analog_Struktur AnalogData;
        public Log_Struktur[] Log_Data = new Log_Struktur[300];
        public DipLog_Struktur[] Dip_Log = new DipLog_Struktur[4];
        public Remote_Desktop_Struktur Remote_Desktop_Data;
        public DateTime Tidspunkt_For_Logudtræk;
        public string FullLogString;
        public uint SerieNummer_Elektronik;
        public uint Antal_Udløsninger;
        public float Batteri_Belast_Drop;
        public string BatteriSundhedsTilstand;
        public string VersionStreng;
        public string SmokeDevice_Type;
        /// <summary>
        /// SoftwareVersion_int is set only by the two machine-info requests, from the digits of the
        /// version text, so 2.70 becomes 270. The total-status parsers and the decoder use remote
        /// status only at 270 or above, and the two time helpers stretch machine time below 180.
        /// Until a machine-info request succeeds it stays 0.
        /// </summary>
        public int SoftwareVersion_int;
        public uint Maskintid;
        public uint Varmetid;
        public short væskestand;
        public ushort inputs;

        /// <summary>
        /// These three are static but assigned in the instance constructor, so constructing a
        /// second instance replaces them for every existing instance as well.
        /// </summary>
        private static Class_SetupDataHandler SetupDataHandler;
        private static Class_Language Language;
        public Class_LAN_Data Client_Data;
        private static Class_Endpoint_Data_Handler Endpoint_Data_Handler;
        public Form_Password Frm_Password;
        public Class_SerCom_FogCannon SerCom_FogCannon;

        /// <summary>
        /// Stores the collaborators, then overwrites the setup handler's Password with a fixed
        /// ten-byte ASCII default on every construction, discarding whatever it held. Language and
        /// the password form are built from that same handler, so they share its settings.
        /// </summary>
        public Class_SerCom_IntelliBox_IPCard(Class_SetupDataHandler SD, Class_LAN_Data Data, Class_Endpoint_Data_Handler EDH, Class_SerCom_FogCannon Cl_FC)
        {
            SetupDataHandler = SD;
            SetupDataHandler.Password = Encoding.ASCII.GetBytes("1234000000");
            Client_Data = Data;
            Endpoint_Data_Handler = EDH;
            Language = new Class_Language(SetupDataHandler);
            Frm_Password = new Form_Password(SetupDataHandler);
            SerCom_FogCannon = Cl_FC;
        }

        public bool Send_Message(byte[] Payload, ushort Payload_length, string Portname, bool SuppressErrorMessage, int MaxWait)
        {
            // The literal port name "LAN" selects the TCP transport; any other string, including
            // an empty one, is treated as a serial port name and handed to the serial path.
            if (Portname == "LAN")
            {
                return this.Send_Message_LAN(Payload, Payload_length, Portname, SuppressErrorMessage, MaxWait);
            }
            return this.Send_Message_COM(Payload, Payload_length, Portname, SuppressErrorMessage, MaxWait);
        }

        public bool Send_Message_COM(byte[] Payload, ushort Payload_length, string Portname, bool SuppressErrorMessage, int MaxWait)
        {
            byte Crc_High;
            bool Port_Was_Open = false;
            // The frame is SOH, length low, length high, payload, CRC low, CRC high, EOT, so
            // Payload_length + 6 bytes are written; the buffer has four spare bytes that are never
            // sent. For a 2-byte payload: indexes 0..2 are the header, 3..4 the payload, 5..6 the
            // CRC and 7 the EOT.
            byte[] transmitBytes = new byte[Payload_length + 10];
            transmitBytes[0] = SOH;
            // Splits the length into little-endian bytes: 300 gives high 300 / 256 = 1 and low 300
            // - 256 = 44. Payload_length is a ushort, so the two bytes always hold it exactly.
            byte Payload_Length_High = (byte)(Payload_length / 0x100);
            byte Payload_Length_Low = (byte)(Payload_length - (Payload_Length_High * 0x100));
            transmitBytes[1] = Payload_Length_Low;
            transmitBytes[2] = Payload_Length_High;
            for (int i = 0; i < Payload_length; i++)
            {
                transmitBytes[i + 3] = Payload[i];
            }
            // The CRC call gets offset 1 and count Payload_length + 2, which is the span of the
            // two length bytes plus the payload; SOH and EOT stay outside it. Both receivers check
            // replies over the same span, so changing it here means changing it there too.
            ushort Crc = this.CRC16.crc16(transmitBytes, 1, Payload_length + 2);
            Crc_High = (byte)(Crc / 0x100);
            byte Crc_Low = (byte)(Crc - (Crc_High * 0x100));
            transmitBytes[Payload_length + 3] = Crc_Low;
            transmitBytes[Payload_length + 4] = Crc_High;
            transmitBytes[Payload_length + 5] = EOT;
            try
            {
                // Port_Was_Open records that the port was already open before this call. A port
                // opened here is closed again after the exchange; a port the caller opened is left open.
                if (this.AktivComport.IsOpen)
                {
                    Port_Was_Open = true;
                    // 0x70800 is 460800 baud. A port the caller opened at another rate is closed,
                    // switched to this rate and reopened, and it stays at this rate after the
                    // exchange.
                    if (this.AktivComport.BaudRate != 0x70800)
                    {
                        this.AktivComport.Close();
                        this.AktivComport.BaudRate = 0x70800;
                        this.AktivComport.Open();
                    }
                }
                else
                {
                    this.AktivComport.PortName = Portname;
                    this.AktivComport.BaudRate = 0x70800;
                    this.AktivComport.Open();
                    // After opening the port itself this method waits 100 ms before clearing the
                    // input buffer and writing; a port that was already open gets no pause.
                    System.Threading.Thread.Sleep(100);
                }
                // Drops any bytes left over from earlier traffic, so the SOH hunt in
                // Receive_Message_COM begins with this request's reply rather than an old one.
                this.AktivComport.DiscardInBuffer();
                this.AktivComport.Write(transmitBytes, 0, Payload_length + 6);
                // Receive_Message_COM returns true on failure and false on success, the opposite
                // sense to this method. A failed receive therefore returns false here, and only
                // the path where it returned false falls through to return true.
                if (this.Receive_Message_COM(MaxWait))
                {
                    if (!Port_Was_Open)
                    {
                        this.AktivComport.Close();
                    }
                    return false;
                }
                if (!Port_Was_Open)
                {
                    this.AktivComport.Close();
                }
            }
            catch
            {
                // Only exceptions land here, such as a failed Open, a port name that does not
                // exist or a Write error. Reply timeouts and bad frames return false above without
                // a message and without setting FatalComError.
                if (!SuppressErrorMessage)
                {
                    MessageBox.Show(Language.Translate_Text("SercomIntelliBox", "The selected Comport is not available or in use by another application.") + " \r\n" + Language.Translate_Text("SercomFogCannon", "Please use menue <Connection> to select another ComPort."));
                }
                if (!Port_Was_Open)
                {
                    this.AktivComport.Close();
                }
                this.FatalComError = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one reply frame from AktivComport into ReturnBytes. Returns false on success and
        /// true on every failure: timeout, short read, bad length, bad CRC or missing EOT. MaxWait
        /// counts in steps of 10 and each step sleeps 10 ms, so 500 is about half a second, and the
        /// wait is spent up to three times: for the first bytes, for SOH and for the rest of the
        /// frame.
        /// </summary>
        public bool Receive_Message_COM(int MaxWait)
        {
            byte[] receiveBuffer = new byte[0x800];
            Array.Clear(this.ReturnBytes, 0, this.ReturnBytes.Length);
            int i = 0;
            // Waits until at least three bytes are queued. With MaxWait 500 it tests at i = 0, 10,
            // ..., 500 and gives up after the sleep at i = 500, roughly 510 ms in all.
            while (i <= MaxWait)
            {
                if (this.AktivComport.BytesToRead >= 3)
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
                if (i >= MaxWait)
                {
                    return true;
                }
                i += 10;
            }
            try
            {
                i = 0;
                // Hunts for SOH: a byte is taken only when five or more are queued, and each taken
                // byte that is not SOH is simply thrown away. receiveBuffer[0] is tested on every
                // pass, whether or not a byte was read on that pass.
                while (i <= MaxWait)
                {
                    if (this.AktivComport.BytesToRead >= 5)
                    {
                        this.AktivComport.Read(receiveBuffer, 0, 1);
                    }
                    if (receiveBuffer[0] == SOH)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(10);
                    if (i >= MaxWait)
                    {
                        return true;
                    }
                    i += 10;
                }
            }
            catch
            {
                return true;
            }

            // Reads the two length bytes that follow SOH; Read may hand back fewer than two, and
            // the test below rejects that case.
            var Number_of_chracters_recived2 = this.AktivComport.Read(receiveBuffer, 1, 2);
            // Cast to short: a length field of 0x8000 or more becomes negative and is rejected by
            // the Payload_Length < 1 test below.
            short Payload_Length = (short)(receiveBuffer[1] + (receiveBuffer[2] * 0x100));
            // receiveBuffer holds 0x800 bytes, so the largest accepted payload is 2042, since 2042
            // + 6 = 2048. A length of zero, or a length field that turned negative, fails the
            // Payload_Length < 1 test.
            if ((Payload_Length < 1) || (Number_of_chracters_recived2 < 2) || (receiveBuffer.Length < (Payload_Length + 6)))
            {
                return true;
            }
            // Waits for the rest of the frame: payload, two CRC bytes and EOT, that is
            // Payload_Length + 3 bytes. If the wait runs out, the read below still runs and the
            // short-read check rejects the frame.
            for (i = 0; i < MaxWait; i += 10)
            {
                if (this.AktivComport.BytesToRead >= (Payload_Length + 3))
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
            }
            try
            {
                // One Read fetches payload, CRC and EOT into index 3 onward. If it returns fewer
                // than Payload_Length + 3 bytes, or throws, the frame is rejected and ReturnBytes
                // stays zeroed.
                int Bytes_Read = this.AktivComport.Read(receiveBuffer, 3, Payload_Length + 3);
                if (Bytes_Read < (Payload_Length + 3))
                {
                    return true;
                }
            }
            catch
            {
                return true;
            }
            // For payload length n the CRC low byte is at n + 3, the high byte at n + 4 and EOT at
            // n + 5; for n = 5 these are indexes 8, 9 and 10. The CRC is recomputed over the same
            // span the sender used.
            int Received_Crc = receiveBuffer[Payload_Length + 3] + (receiveBuffer[(Payload_Length + 1) + 3] * 0x100);
            ushort Calculated_Crc = this.CRC16.crc16(receiveBuffer, 1, Payload_Length + 2);
            if (Received_Crc != Calculated_Crc || receiveBuffer[Payload_Length + 5] != EOT)
            {
                return true;
            }
            // Only a fully checked frame is copied. Frame index 3 becomes ReturnBytes index 0, so
            // the telegram type that callers compare sits at ReturnBytes[0].
            for (i = 0; i < Payload_Length; i++)
            {
                this.ReturnBytes[i] = receiveBuffer[i + 3];
            }
            return false;
        }

        /// <summary>
        /// For "LAN" it builds the endpoint from the selected setup entry and starts the TCP
        /// client, returning true even when the connection failed; Client_Data.Client_Forbundet
        /// holds the real outcome. Otherwise it opens the serial port at 460800 baud with no
        /// parity, one stop bit, no handshake and 100 ms timeouts, and leaves it open, so
        /// Send_Message_COM reuses it and does not close it.
        /// </summary>
        public bool OpenComPort(string Portname)
        {
            this.FatalComError = false;
            if (Portname == "LAN")
            {
                this.Client_Data.remoteEP = Endpoint_Data_Handler.CreateIPEndPoint(SetupDataHandler.Selected_IP_Endpoint);
                this.Start_Client();
                return true;
            }
            try
            {
                this.AktivComport.PortName = Portname;
                this.AktivComport.BaudRate = 0x70800;
                this.AktivComport.Parity = Parity.None;
                this.AktivComport.StopBits = StopBits.One;
                this.AktivComport.Handshake = Handshake.None;
                this.AktivComport.WriteTimeout = 100;
                this.AktivComport.ReadTimeout = 100;
                this.AktivComport.Open();
                return true;
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("SercomIntelliBox",
                    "The selected Comport is not available or in use by another application.") + " \r\n" +
                                Language.Translate_Text("SercomFogCannon",
                                    "Please use menue <Connection> to select another ComPort."));
            }
            return false;
        }

        /// <summary>
        /// Picks the transport from the saved DefaultComport setting, not from the port name
        /// OpenComPort was given, so the right link is closed only while that setting names the
        /// transport actually in use.
        /// </summary>
        public bool CloseComport()
        {
            if (Properties.Settings.Default.DefaultComport == "LAN")
            {
                this.Stop_Client();
                return true;
            }
            try
            {
                this.AktivComport.Close();
                return true;
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("SercomIntelliBox",
                    "The selected Comport is not available or in use by another application.") + " \r\n" +
                                Language.Translate_Text("SercomFogCannon",
                                    "Please use menue <Connection> to select another ComPort."));
            }
            return false;
        }

        /// <summary>
        /// Returns the second reply byte, or 0 when the exchange fails or the reply type is not
        /// USB_PING_REPLY; a reply whose second byte is 0 cannot be told apart from failure.
        /// Transport errors are not shown to the user.
        /// </summary>
        public byte Send_PING(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_PING_REQUEST;
            if (!(this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_PING_REPLY)))
            {
                return 0;
            }
            return this.ReturnBytes[1];
        }

        public byte Send_Login_Request(string comport)
        {
            // Any stored password that is not exactly ten bytes is replaced by the fixed default,
            // because the request always copies exactly ten bytes and a shorter array would make
            // the copy throw.
            if ((SetupDataHandler.Password.Length < 10) || (SetupDataHandler.Password.Length > 10))
            {
                SetupDataHandler.Password = Encoding.ASCII.GetBytes("1234000000");
            }
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_LOGIN_REQUEST;
            Array.ConstrainedCopy(SetupDataHandler.Password,0, TransmitBytes, 1, 10);
            // The payload is 11 bytes: the type plus ten password bytes. Unlike most requests this
            // one shows transport errors to the user. The second reply byte is the login status
            // Log_On compares against OK and the other codes; 0 means no valid reply.
            if (!(this.Send_Message(this.TransmitBytes, 11, comport, false, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_LOGIN_REPLY)))
            {
                return 0;
            }
            return this.ReturnBytes[1];
        }

        /// <summary>
        /// Tries up to five logins and stops early once FatalComError is set. The Selected_Device
        /// setting chooses the USB request for "IntelliBox" and the IP card request otherwise. OK
        /// returns true; NOT_OK opens the password dialog and retries unless it was escaped;
        /// LOGIN_BLOCK and CONNECTION_OCCUPIED show a message and return false. Any other status,
        /// including 0 for no reply, just uses up an attempt.
        /// </summary>
        public bool Log_On(string ComPort)
        {
            this.FatalComError = false;
            for (int Attempt = 0; (!this.FatalComError & (Attempt < 5)); Attempt++)
            {
                byte Login_Status;
                if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                {
                    Login_Status = this.Send_Login_Request(ComPort);
                }
                else
                {
                    Login_Status = this.Send_Login_Request_IP_Card(ComPort);
                }
                if (Login_Status == OK)
                {
                    return true;
                }
                if (Login_Status == NOT_OK)
                {
                    this.Frm_Password.ShowDialog();
                    if (this.Frm_Password.Escape_Pressed)
                    {
                        return false;
                    }
                }
                if (Login_Status == LOGIN_BLOCK)
                {
                    MessageBox.Show(Language.Translate_Text("SercomIntelliBox", "System blocked due of to many bad logon attempts!") + "\r\n" + Language.Translate_Text("SercomIntelliBox", "Wait minimum 30 seconds before atempting to Log On again."));
                    return false;
                }
                if (Login_Status == CONNECTION_OCCUPIED)
                {
                    MessageBox.Show(Language.Translate_Text("SercomIntelliBox", "Connection to target is already occupied by another session!") + "\r\n" + Language.Translate_Text("SercomIntelliBox", "Someone else is already using IntelliSuite to debug this unit."));
                    return false;
                }
            }
            return false;
        }

        public string Send_Bootloader_Info_Request(string comport)
        {
            string Bootloader_Info;
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_BOOTLOADER_INFO_REQUEST;
            if ((this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_BOOTLOADER_INFO_REPLY)))
            {
                // Reply byte 1 is the text length and the ASCII text starts at byte 2; a length of
                // 0 gives an empty string, which is also what a failed exchange returns, so
                // callers cannot tell the two apart.
                Bootloader_Info = Encoding.ASCII.GetString(this.ReturnBytes, 2, this.ReturnBytes[1]);
                return Bootloader_Info;
            }
            Bootloader_Info = "";
            return Bootloader_Info;
        }

        public bool Send_Flashloder_Mode_Request(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_INITIATE_FLASHLOAD_MODE;
            // True only when a reply arrives and its type is the generic command ACK; the erase
            // request below follows the same rule.
            return (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_COMMAND_ACK_REPLY));
        }

        public bool Send_Erase_Flash_Request(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_UNIT_CLEAR_MEMORY_REQUEST;
            return (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_COMMAND_ACK_REPLY));
        }

        /// <summary>
        /// The payload is the type, the page number and the page bytes, so Page_Bytes.Length + 2
        /// bytes; the page must fit in TransmitBytes after those two header bytes, which allows at
        /// most 2046 bytes. Returns the reply's first byte without checking it, or 0 when no valid
        /// reply came.
        /// </summary>
        public byte Send_Program_Flash_Page_Request(byte Page_Number, byte[] Page_Bytes, string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_UNIT_PROGRAM_PAGE_REQUEST;
            this.TransmitBytes[1] = Page_Number;
            for (int i = 0; i < Page_Bytes.Length; i++)
            {
                this.TransmitBytes[i + 2] = Page_Bytes[i];
            }
            if (!this.Send_Message(this.TransmitBytes, (ushort)(Page_Bytes.Length + 2), comport, true, 500))
            {
                return 0;
            }
            return this.ReturnBytes[0];
        }

        /// <summary>
        /// Same frame layout and same return rule as Send_Program_Flash_Page_Request, sent under
        /// the erase-and-program telegram type.
        /// </summary>
        public byte Send_Erase_And_Program_Flash_Page_Request(byte Page_Number, byte[] Page_Bytes, string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_UNIT_ERASE_PROGRAM_PAGE_REQUEST;
            this.TransmitBytes[1] = Page_Number;
            for (int i = 0; i < Page_Bytes.Length; i++)
            {
                this.TransmitBytes[i + 2] = Page_Bytes[i];
            }
            if (!this.Send_Message(this.TransmitBytes, (ushort)(Page_Bytes.Length + 2), comport, true, 500))
            {
                return 0;
            }
            return this.ReturnBytes[0];
        }

        public void Send_Application_Mode_Request(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_INITIATE_NORMAL_OPERATION_MODE;
            // The exchange result is discarded, so a lost reply or failed switch is not reported
            // back to the caller.
            Send_Message(this.TransmitBytes, 1, comport, true, 500);
        }

        public uint Send_Application_Checksum_Request(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_UNIT_CHECKSUM_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_UNIT_CHECKSUM_REPLY))
            {
                // The checksum is the four bytes after the reply type, read by BitConverter in the
                // machine's byte order. 0 is returned on failure, so a real checksum of 0 looks
                // the same as a failed request.
                return BitConverter.ToUInt32(this.ReturnBytes, 1);
            }
            return 0;
        }

        public bool Send_Machine_Total_Status_Request(byte unit_number, string comport)
        {
            // The status arrays are replaced before sending, so on failure they stay all zero and
            // the previous values are gone. The wait here is 0x1388, that is 5000, about five
            // seconds per wait phase against the 500 used by most requests.
            this.system_status_data.system_status_bytes = new byte[8];
            this.system_status_data.Remote_Status = new byte[2];
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_MACHINE_TOTAL_STATUS_REQUEST;
            this.TransmitBytes[1] = unit_number;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 0x1388) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_MACHINE_TOTAL_STATUS_REPLY))
            {
                // Reply layout: byte 1 unit address, byte 2 skipped, bytes 3..10 the eight status
                // bytes, then little-endian fields at 11 (AC), 13 (battery), 15 and 17 (external
                // 12 V voltage and current), 19 (board temperature), 21 (sensor temperature), 23
                // (fluid level), 25 and 29 (two 32-bit times), 33 (16-bit counter) and 35 (battery
                // load drop).
                this.system_status_data.slave_adresse = this.ReturnBytes[1];
                this.system_status_data.system_status_bytes[0] = this.ReturnBytes[3];
                this.system_status_data.system_status_bytes[1] = this.ReturnBytes[4];
                this.system_status_data.system_status_bytes[2] = this.ReturnBytes[5];
                this.system_status_data.system_status_bytes[3] = this.ReturnBytes[6];
                this.system_status_data.system_status_bytes[4] = this.ReturnBytes[7];
                this.system_status_data.system_status_bytes[5] = this.ReturnBytes[8];
                this.system_status_data.system_status_bytes[6] = this.ReturnBytes[9];
                this.system_status_data.system_status_bytes[7] = this.ReturnBytes[10];
                this.system_status_data.AC_Spending = BitConverter.ToInt16(this.ReturnBytes, 11);
                this.system_status_data.Batteri_Spending = BitConverter.ToInt16(this.ReturnBytes, 13);
                this.system_status_data.U_12V_Extern = BitConverter.ToInt16(this.ReturnBytes, 15);
                this.system_status_data.I_12V_Extern = BitConverter.ToInt16(this.ReturnBytes, 17);
                this.system_status_data.Board_Temperatur = BitConverter.ToInt16(this.ReturnBytes, 0x13);
                this.system_status_data.TC_Spids_Temp = BitConverter.ToInt16(this.ReturnBytes, 0x15);
                this.system_status_data.Vaeskestand = BitConverter.ToInt16(this.ReturnBytes, 0x17);
                this.system_status_data.Maskin_Tid = BitConverter.ToUInt32(this.ReturnBytes, 0x19);
                this.system_status_data.Varme_Tid = BitConverter.ToUInt32(this.ReturnBytes, 0x1d);
                this.system_status_data.Antal_Udloesninger = BitConverter.ToUInt16(this.ReturnBytes, 0x21);
                this.system_status_data.Bat_Belast_Drop = BitConverter.ToInt16(this.ReturnBytes, 0x23);
                // ReturnBytes as created here is 0x800 bytes long, so the length test passes and
                // the version alone decides. A reply too short to reach bytes 37 and 38 leaves
                // them zero because the buffer was cleared. The version comes from the last
                // machine-info request.
                if ((this.SoftwareVersion_int >= 270) && (this.ReturnBytes.Length >= 38))
                {
                    this.system_status_data.Remote_Status[0] = this.ReturnBytes[0x25];
                    this.system_status_data.Remote_Status[1] = this.ReturnBytes[0x26];
                }
                // Decoding runs before New_Remote_Data_Ready is set, so by the time that flag is
                // raised the decoded fields and remote flags already hold this reply. A failed
                // request sets ComFejl but leaves the ready flag as it was.
                this.Udpak_Maskin_StatusData();
                this.SerCom_FogCannon.New_Remote_Data_Ready = true;
                this.SerCom_FogCannon.ComFejl = false;
                return true;
            }
            this.SerCom_FogCannon.ComFejl = true;
            return false;
        }

        /// <summary>
        /// Turns the raw system_status_data into the Status_Data, Input_Data and DipNu flags,
        /// scaled AnalogData values, the plain value fields, battery health text and, from version
        /// 270, the remote flags of SerCom_FogCannon. It reads nothing but system_status_data, so
        /// its output always reflects the last total-status reply, USB or IP card.
        /// </summary>
        public void Udpak_Maskin_StatusData()
        {
            // Each flag is a single bit: byte 0 bit 0 is FireDelayActive, bit 1 PumpActive and so
            // on up to bit 7, and byte 1 continues in the same way from bit 0.
            this.Status_Data.FireDelayActive = (this.system_status_data.system_status_bytes[0] & 1) == 1;
            this.Status_Data.PumpActive = (this.system_status_data.system_status_bytes[0] & 2) == 2;
            this.Status_Data.Ready = (this.system_status_data.system_status_bytes[0] & 4) == 4;
            this.Status_Data.BoardTempLo = (this.system_status_data.system_status_bytes[0] & 8) == 8;
            this.Status_Data.BoardTempHigh = (this.system_status_data.system_status_bytes[0] & 0x10) == 0x10;
            this.Status_Data.TermosensorTempHigh = (this.system_status_data.system_status_bytes[0] & 0x20) == 0x20;
            this.Status_Data.TermosensorTempLo = (this.system_status_data.system_status_bytes[0] & 0x40) == 0x40;
            this.Status_Data.PumpeTimeout = (this.system_status_data.system_status_bytes[0] & 0x80) == 0x80;
            this.Status_Data.SystemStop = (this.system_status_data.system_status_bytes[1] & 1) == 1;
            this.Status_Data.BatteryVoltageLow = (this.system_status_data.system_status_bytes[1] & 2) == 2;
            this.Status_Data.BatteryLoadtestFail = (this.system_status_data.system_status_bytes[1] & 4) == 4;
            this.Status_Data.BatteryLoadtestCircuitFail = (this.system_status_data.system_status_bytes[1] & 8) == 8;
            this.Status_Data.BatteryChargeTimeOverun = (this.system_status_data.system_status_bytes[1] & 0x10) == 0x10;
            this.Status_Data.FireAlarmActive = (this.system_status_data.system_status_bytes[1] & 0x20) == 0x20;
            this.Status_Data.LowFluidAlarm = (this.system_status_data.system_status_bytes[1] & 0x40) == 0x40;
            // AcPrescent is the one inverted flag here: it is true when bit 7 of byte 1 is clear
            // and false when it is set.
            this.Status_Data.AcPrescent = (this.system_status_data.system_status_bytes[1] & 0x80) != 0x80;
            this.Status_Data.BlockingTimer1Active = (this.system_status_data.system_status_bytes[2] & 1) == 1;
            this.Status_Data.BlockingTimer2Active = (this.system_status_data.system_status_bytes[2] & 2) == 2;
            this.Status_Data.FluidContainerPrescent = (this.system_status_data.system_status_bytes[2] & 4) == 4;
            this.Status_Data.ChargingBattery = (this.system_status_data.system_status_bytes[2] & 8) == 8;
            this.Status_Data.BatteryDetected = (this.system_status_data.system_status_bytes[2] & 0x10) == 0x10;
            this.Status_Data.X12V_Overload_Shutdown = (this.system_status_data.system_status_bytes[2] & 0x20) == 0x20;
            this.Status_Data.x12V_Shutdown = (this.system_status_data.system_status_bytes[2] & 0x40) == 0x40;
            this.Status_Data.Input_Disable = (this.system_status_data.system_status_bytes[2] & 0x80) == 0x80;
            this.Status_Data.Input_HeatDisable = (this.system_status_data.system_status_bytes[3] & 1) == 1;
            this.Status_Data.HeatOn = (this.system_status_data.system_status_bytes[3] & 2) == 2;
            this.Status_Data.Ready_Opstart = (this.system_status_data.system_status_bytes[3] & 4) == 4;
            this.Status_Data.Ventilator_Active = (this.system_status_data.system_status_bytes[3] & 8) == 8;
            this.Status_Data.Rly_Smoke = (this.system_status_data.system_status_bytes[3] & 0x10) == 0x10;
            this.Status_Data.Rly_Fault = (this.system_status_data.system_status_bytes[3] & 0x20) == 0x20;
            this.Status_Data.Rly_Fluid = (this.system_status_data.system_status_bytes[3] & 0x40) == 0x40;
            this.Status_Data.Rly_Aux = (this.system_status_data.system_status_bytes[3] & 0x80) == 0x80;
            // Byte 4 bit 2 is not read at all; bits 5..7 start the Input_Data flags, which run on
            // into byte 5 bits 0..2.
            this.Status_Data.LowFluid_Switch = (this.system_status_data.system_status_bytes[4] & 1) == 1;
            this.Status_Data.FluidInHeatExchanger = (this.system_status_data.system_status_bytes[4] & 2) == 2;
            this.Status_Data.BatteryTestRunning = (this.system_status_data.system_status_bytes[4] & 8) == 8;
            this.Status_Data.BatteryLoadedByTestCircuit = (this.system_status_data.system_status_bytes[4] & 0x10) == 0x10;
            this.Input_Data.Arm = (this.system_status_data.system_status_bytes[4] & 0x20) == 0x20;
            this.Input_Data.Primary = (this.system_status_data.system_status_bytes[4] & 0x40) == 0x40;
            this.Input_Data.Secondary = (this.system_status_data.system_status_bytes[4] & 0x80) == 0x80;
            this.Input_Data.Disable = (this.system_status_data.system_status_bytes[5] & 1) == 1;
            this.Input_Data.HeatDisable = (this.system_status_data.system_status_bytes[5] & 2) == 2;
            this.Input_Data.Fire = (this.system_status_data.system_status_bytes[5] & 4) == 4;
            // Byte 5 bits 3..7 and byte 6 bits 0..3 carry Dip_2 to Dip_10 in order; there is no
            // Dip_1 field, so the first switch bit is Dip_2.
            this.DipNu.Dip_2 = (this.system_status_data.system_status_bytes[5] & 8) == 8;
            this.DipNu.Dip_3 = (this.system_status_data.system_status_bytes[5] & 0x10) == 0x10;
            this.DipNu.Dip_4 = (this.system_status_data.system_status_bytes[5] & 0x20) == 0x20;
            this.DipNu.Dip_5 = (this.system_status_data.system_status_bytes[5] & 0x40) == 0x40;
            this.DipNu.Dip_6 = (this.system_status_data.system_status_bytes[5] & 0x80) == 0x80;
            this.DipNu.Dip_7 = (this.system_status_data.system_status_bytes[6] & 1) == 1;
            this.DipNu.Dip_8 = (this.system_status_data.system_status_bytes[6] & 2) == 2;
            this.DipNu.Dip_9 = (this.system_status_data.system_status_bytes[6] & 4) == 4;
            this.DipNu.Dip_10 = (this.system_status_data.system_status_bytes[6] & 8) == 8;
            Status_Data.Ext_Tamper_Alarm = (system_status_data.system_status_bytes[6] & 0x10) == 0x10;
            Status_Data.Panik_Trigger_aktiv = (system_status_data.system_status_bytes[6] & 0x20) == 0x20;
            Status_Data.Panik_Knap_ikke_sluppet_Alarm = (system_status_data.system_status_bytes[6] & 0x40) == 0x40;
            // Byte 6 bit 7 and byte 7 bit 0 are not read; byte 7 bits 1..4 hold the E17, E18, E19
            // and E22 fluid flags.
            Status_Data.E17_No_Fluid_Container = (system_status_data.system_status_bytes[7] & 2) == 2;
            Status_Data.E18_Wrong_Fluid_Container = (system_status_data.system_status_bytes[7] & 4) == 4;
            Status_Data.E19_Fluid_Level_To_Low_To_Run = (system_status_data.system_status_bytes[7] & 8) == 8;
            Status_Data.E22_Fluid_Empty = (system_status_data.system_status_bytes[7] & 0x10) == 0x10;
            // Voltages and currents arrive in hundredths, so a raw 2300 becomes 23.00.
            // Temperatures and the fluid level are copied without scaling.
            this.AnalogData.AC_Spænding = this.system_status_data.AC_Spending / 100f;
            // AC_Spænding_AVG is a running filter: each call removes a fifteenth of the old value
            // and adds 1.165 times the new reading. Under a steady reading x it settles where avg
            // / 15 = 1.165x, that is 17.475x, so a steady 230 settles near 4019.25. It starts from
            // 0 and needs many calls to get close.
            this.AnalogData.AC_Spænding_AVG = (this.AnalogData.AC_Spænding_AVG - (this.AnalogData.AC_Spænding_AVG / 15f)) + (this.AnalogData.AC_Spænding * 1.165f);
            this.AnalogData.Batterispænding = this.system_status_data.Batteri_Spending / 100f;
            this.AnalogData.Board_Temperatur = this.system_status_data.Board_Temperatur;
            this.AnalogData.I_12V_Extern = this.system_status_data.I_12V_Extern / 100f;
            this.AnalogData.U_12V_Extern = this.system_status_data.U_12V_Extern / 100f;
            this.AnalogData.TC_Spids_temperatur = this.system_status_data.TC_Spids_Temp;
            this.Antal_Udløsninger = this.system_status_data.Antal_Udloesninger;
            this.Maskintid = this.system_status_data.Maskin_Tid;
            this.Varmetid = this.system_status_data.Varme_Tid;
            // The raw battery load drop is also in hundredths: 180 becomes 1.80, which the
            // thresholds below rate as Good.
            this.Batteri_Belast_Drop = this.system_status_data.Bat_Belast_Drop / 100f;
            væskestand = (short)this.system_status_data.Vaeskestand;
            // The battery load drop (in volts, after /100) sets a health text. Below 0.75 is
            // Super; below 1.0 is Very Good; below 1.85 is Good; below 1.9 is Not Good; below 2.0
            // is Bad; 2.0 and above is Dead.
            if (this.Batteri_Belast_Drop < 0.75)
            {
                this.BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Super");
            }
            else if (this.Batteri_Belast_Drop < 1.0)
            {
                this.BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Very Good");
            }
            else if (this.Batteri_Belast_Drop < 1.85)
            {
                this.BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Good");
            }
            else if (this.Batteri_Belast_Drop < 1.9)
            {
                this.BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Not Good");
            }
            else if (this.Batteri_Belast_Drop < 2.0)
            {
                this.BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Bad");
            }
            // This test stands apart from the chain above but only catches values the chain left
            // unassigned, so exactly one health text is set on every call.
            if (this.Batteri_Belast_Drop >= 2.0)
            {
                this.BatteriSundhedsTilstand = Language.Translate_Text("SercomFogCannon", "Dead");
            }
            // Packs Dip_2 to Dip_10 into bits 0 to 8: with Dip_2 and Dip_5 on, Dip_Setting is 1 |
            // 8 = 9. The dip-log parsers unpack stored settings with the same bit order.
            this.DipNu.Dip_Setting = 0;
            if (this.DipNu.Dip_2)
            {
                this.DipNu.Dip_Setting |= 1;
            }
            if (this.DipNu.Dip_3)
            {
                this.DipNu.Dip_Setting |= 2;
            }
            if (this.DipNu.Dip_4)
            {
                this.DipNu.Dip_Setting |= 4;
            }
            if (this.DipNu.Dip_5)
            {
                this.DipNu.Dip_Setting |= 8;
            }
            if (this.DipNu.Dip_6)
            {
                this.DipNu.Dip_Setting |= 0x10;
            }
            if (this.DipNu.Dip_7)
            {
                this.DipNu.Dip_Setting |= 0x20;
            }
            if (this.DipNu.Dip_8)
            {
                this.DipNu.Dip_Setting |= 0x40;
            }
            if (this.DipNu.Dip_9)
            {
                this.DipNu.Dip_Setting |= 0x80;
            }
            if (this.DipNu.Dip_10)
            {
                this.DipNu.Dip_Setting |= 0x100;
            }
            // DipString starts with a fixed "??? " marker and then gets one " - ON " or " - OFF "
            // part per switch, Dip_2 to Dip_10, nine parts in that order, each word translated
            // through Language.
            this.DipNu.DipString = "??? ";
            if (this.DipNu.Dip_2)
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " ");
            }
            else
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " ");
            }
            if (this.DipNu.Dip_3)
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " ");
            }
            else
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " ");
            }
            if (this.DipNu.Dip_4)
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " ");
            }
            else
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " ");
            }
            if (this.DipNu.Dip_5)
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " ");
            }
            else
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " ");
            }
            if (this.DipNu.Dip_6)
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " ");
            }
            else
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " ");
            }
            if (this.DipNu.Dip_7)
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " ");
            }
            else
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " ");
            }
            if (this.DipNu.Dip_8)
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " ");
            }
            else
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " ");
            }
            if (this.DipNu.Dip_9)
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " ");
            }
            else
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " ");
            }
            if (this.DipNu.Dip_10)
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " ");
            }
            else
            {
                this.DipNu.DipString += (" - " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " ");
            }
            // Below version 270 the remote flags in SerCom_FogCannon are left untouched and keep
            // whatever they held before, and Remotely_Controlled is not set.
            if (this.SoftwareVersion_int >= 270)
            {
                this.SerCom_FogCannon.Status_Data.REM_DISABLE = (this.system_status_data.Remote_Status[0] & 1) == 1;
                this.SerCom_FogCannon.Status_Data.REM_HEAT_DISABLE = (this.system_status_data.Remote_Status[0] & 2) == 2;
                this.SerCom_FogCannon.Status_Data.REM_PRIMARY = (this.system_status_data.Remote_Status[0] & 4) == 4;
                this.SerCom_FogCannon.Status_Data.REM_BLOCKED = (this.system_status_data.Remote_Status[0] & 8) == 8;
                this.SerCom_FogCannon.Status_Data.REM_FIRE_ALARM = (this.system_status_data.Remote_Status[0] & 0x10) == 0x10;
                this.SerCom_FogCannon.Status_Data.REM_PANNIC_RELEASE = (this.system_status_data.Remote_Status[0] & 0x20) == 0x20;
                this.SerCom_FogCannon.Status_Data.REM_ZONE_2 = (this.system_status_data.Remote_Status[0] & 0x40) == 0x40;
                this.SerCom_FogCannon.Status_Data.REM_ZONE_3 = (this.system_status_data.Remote_Status[0] & 0x80) == 0x80;
                this.SerCom_FogCannon.Status_Data.REM_TESTFIRE = (this.system_status_data.Remote_Status[1] & 1) == 1;
                this.SerCom_FogCannon.Status_Data.Remotely_Controlled = true;
            }
        }

        /// <summary>
        /// Besides reading slave records, this call replaces system_status_data.system_status_bytes
        /// with a zeroed array, so the master's raw status bytes are cleared until the next
        /// total-status reply. The wait is 0xbb8, that is 3000.
        /// </summary>
        public bool Send_Dynamic_Slave_Status_Request(string comport)
        {
            this.system_status_data.system_status_bytes = new byte[8];
            int index = 0;
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_DYNAMIC_SLAVE_INFO_REQUEST;
            index = 1;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 0xbb8) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_DYNAMIC_SLAVE_INFO_REPLY))
            {
                // Reply byte 1 is the device count; after it exactly
                // MAX_NUMBER_OF_SLAVE_FOG_GENERATORS records are read whatever the count says, 25
                // bytes each: address, refresh timer, 16-bit timeout, eight current and eight
                // previous status bytes, tamper flags, 16-bit error flags and two RSSI bytes.
                // Record i starts at 2 + 25·i, so the last one ends at byte 401.
                this.Number_Of_Devices_Connected = this.ReturnBytes[index++];
                for (int i = 0; i < MAX_NUMBER_OF_SLAVE_FOG_GENERATORS; i++)
                {
                    // Fresh arrays are made for every record on every call, so no entry shares
                    // storage with an earlier reply.
                    this.slavestatus[i].system_status_bytes = new byte[8];
                    this.slavestatus[i].system_status_bytes_old = new byte[8];
                    this.slavestatus[i].network_adress = this.ReturnBytes[index++];
                    this.slavestatus[i].status_refresh_timer = this.ReturnBytes[index++];
                    this.slavestatus[i].status_timeout = BitConverter.ToUInt16(this.ReturnBytes, index);
                    index += 2;
                    this.slavestatus[i].system_status_bytes[0] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes[1] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes[2] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes[3] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes[4] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes[5] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes[6] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes[7] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes_old[0] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes_old[1] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes_old[2] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes_old[3] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes_old[4] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes_old[5] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes_old[6] = this.ReturnBytes[index++];
                    this.slavestatus[i].system_status_bytes_old[7] = this.ReturnBytes[index++];
                    this.slavestatus[i].tamper_flags = this.ReturnBytes[index++];
                    this.slavestatus[i].error_flags = BitConverter.ToUInt16(this.ReturnBytes, index);
                    index += 2;
                    this.slavestatus[i].slave_RSSI_at_master_net = this.ReturnBytes[index++];
                    this.slavestatus[i].master_RSSI_at_slave_net = this.ReturnBytes[index++];
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Fetches 32 unit records as four pages: request byte 1 carries the page 0..3, and page i
        /// fills entries i·8 to i·8 + 7. It stops at the first failed page and returns false,
        /// leaving earlier pages updated and later ones as they were. Like the dynamic request, it
        /// also zeroes system_status_data.system_status_bytes.
        /// </summary>
        public bool Send_Static_Slave_Status_Request(string comport)
        {
            this.system_status_data.system_status_bytes = new byte[8];
            int index = 0;
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_STATIC_SLAVE_INFO_REQUEST;
            for (byte i = 0; i < 4; i = (byte)(i + 1))
            {
                this.TransmitBytes[1] = i;
                index = 1;
                if (!(this.Send_Message(this.TransmitBytes, 2, comport, true, 0xbb8) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_STATIC_SLAVE_INFO_REPLY)))
                {
                    return false;
                }
                // Every page reply repeats the device count at byte 1, and each overwrites the
                // last, so after success the value from page 3 is kept.
                this.Number_Of_Devices_Connected = this.ReturnBytes[index++];
                for (int j = i * 8; j < ((i * 8) + 8); j++)
                {
                    // Each record is 32 bytes: type, 32-bit serial, address, a 22-byte alias field
                    // and four skipped bytes, so record k of a page starts at 2 + 32·k and eight
                    // records end at byte 257.
                    this.statiske_enheds_data[j].enheds_type = this.ReturnBytes[index++];
                    this.statiske_enheds_data[j].serie_nummer = BitConverter.ToUInt32(this.ReturnBytes, index);
                    index += 4;
                    this.statiske_enheds_data[j].network_adress = this.ReturnBytes[index++];
                    this.statiske_enheds_data[j].alias_text = Encoding.ASCII.GetString(this.ReturnBytes, index, 0x16);
                    // Splitting on a single NUL char keeps the alias up to its first zero byte, so
                    // "Zone A" followed by zero padding becomes "Zone A"; an alias with no zero
                    // keeps all 22 characters.
                    this.statiske_enheds_data[j].alias_text = this.statiske_enheds_data[j].alias_text.Split(new char[1])[0];
                    index += 0x16;
                    index += 4;
                }
            }
            return true;
        }

        /// <summary>
        /// With ID length n in reply byte 1: serial at 2..5, ID text at 6..5 + n, a skipped byte at
        /// 6 + n, the location length at 7 + n and the location text from 8 + n. For n = 4 the
        /// location length sits at 11 and its text starts at 12.
        /// </summary>
        public bool Send_Unit_Info_Request(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_UNIT_INFO_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_UNIT_INFO_REPLY))
            {
                this.IntelliBox_Data.SerialNumber = BitConverter.ToUInt32(this.ReturnBytes, 2);
                this.IntelliBox_Data.Unit_ID_String = Encoding.ASCII.GetString(this.ReturnBytes, 6, this.ReturnBytes[1]);
                int Location_Length = this.ReturnBytes[6 + this.ReturnBytes[1] + 1];
                int index = 6 + this.ReturnBytes[1] + 2;
                // A zero location length keeps the previous Unit_Location_string instead of
                // clearing it; the IP card version below sets an empty string in that case.
                if (Location_Length > 0)
                {
                    this.IntelliBox_Data.Unit_Location_string = Encoding.ASCII.GetString(this.ReturnBytes, index, Location_Length);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads only the serial number and the ID text, at the same offsets as
        /// Send_Unit_Info_Request, and leaves the location untouched.
        /// </summary>
        public bool Send_Unit_Info_Request_MultiCard(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_UNIT_INFO_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_UNIT_INFO_REPLY))
            {
                this.IntelliBox_Data.SerialNumber = BitConverter.ToUInt32(this.ReturnBytes, 2);
                this.IntelliBox_Data.Unit_ID_String = Encoding.ASCII.GetString(this.ReturnBytes, 6, this.ReturnBytes[1]);
                return true;
            }
            return false;
        }

        public bool Send_Rf_Unit_Channel_Data_Request(string comport)
        {
            // A new four-byte array is made on every call; reply bytes 3..6 fill it and bytes 1..2
            // are skipped. On failure it is zeroed and RF_Unit_Present cleared, so a missing RF
            // unit and a failed exchange end in the same state.
            this.IntelliBox_Data.Empty_Channel_RSSI = new byte[4];
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_RF_UNIT_SIGNAL_DATA_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_RF_UNIT_SIGNAL_DATA_REPLY))
            {
                this.IntelliBox_Data.Empty_Channel_RSSI[0] = this.ReturnBytes[3];
                this.IntelliBox_Data.Empty_Channel_RSSI[1] = this.ReturnBytes[4];
                this.IntelliBox_Data.Empty_Channel_RSSI[2] = this.ReturnBytes[5];
                this.IntelliBox_Data.Empty_Channel_RSSI[3] = this.ReturnBytes[6];
                this.IntelliBox_Data.RF_Unit_Present = true;
                return true;
            }
            this.IntelliBox_Data.Empty_Channel_RSSI[0] = 0;
            this.IntelliBox_Data.Empty_Channel_RSSI[1] = 0;
            this.IntelliBox_Data.Empty_Channel_RSSI[2] = 0;
            this.IntelliBox_Data.Empty_Channel_RSSI[3] = 0;
            this.IntelliBox_Data.RF_Unit_Present = false;
            return false;
        }

        public bool Send_Rf_Unit_Info_Request(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_RF_UNIT_INFO_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_RF_UNIT_INFO_REPLY))
            {
                // The text runs from reply byte 3 to the end of ReturnBytes rather than to a
                // length taken from the reply; on failure the field becomes null rather than
                // empty.
                this.IntelliBox_Data.RF_Unit_Info_String = Encoding.ASCII.GetString(this.ReturnBytes, 3, this.ReturnBytes.Length - 3);
                return true;
            }
            this.IntelliBox_Data.RF_Unit_Info_String = null;
            return false;
        }

        /// <summary>
        /// Reads the text length from reply byte 3, the electronics serial from bytes 4..7 and the
        /// text from byte 8. The text before the first '#' becomes SmokeDevice_Type; that '#' is
        /// replaced by "Software Version: ", a second '#' ends the text, and '-' and 0x1f bytes are
        /// dropped everywhere.
        /// </summary>
        public bool Send_Machine_Info_Request(byte unit_number, string comport)
        {
            string[] Version_Parts;
            bool FoundValue = false;

            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_MACHINE_INFO_REQUEST;
            this.TransmitBytes[1] = unit_number;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 0x1388) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_MACHINE_INFO_REPLY))
            {
                this.SerieNummer_Elektronik = BitConverter.ToUInt32(this.ReturnBytes, 4);
                this.VersionStreng = "";
                // The inclusive bound visits length + 1 bytes, from index 8 up to 8 + length.
                for (var i = 8; i <= (this.ReturnBytes[3] + 8); i++)
                {
                    if ((Convert.ToChar(this.ReturnBytes[i]) == '#') && (FoundValue == false))
                    {
                        this.VersionStreng += "Software Version: ";
                        FoundValue = true;
                    }
                    else if ((Convert.ToChar(this.ReturnBytes[i]) == '#') && (FoundValue == true))
                    {
                        break;
                    }
                    else if (((Convert.ToChar(this.ReturnBytes[i]) != '-') && (this.ReturnBytes[i] != 0x1f)))
                    {
                        this.VersionStreng = this.VersionStreng + Convert.ToChar(this.ReturnBytes[i]);
                    }
                    // SmokeDevice_Type is refreshed after every byte until the first '#'; on that
                    // byte FoundValue is already true, so the inserted prefix never reaches it.
                    // For a text starting "X-1#" it ends as "X1".
                    if (!FoundValue)
                    {
                        this.SmokeDevice_Type = this.VersionStreng;
                    }
                }
                this.VersionStreng = this.VersionStreng.TrimStart(new char[] { ' ' });
                // Keeps only the digits after the colon. "Protect X#2.70#" becomes "Protect
                // XSoftware Version: 2.70", then " 2.70", then "270". If there is no '#' in the
                // text there is no colon, Version_Parts[1] does not exist and an exception is thrown.
                Version_Parts = this.VersionStreng.Split(new char[] { ':' });
                // Walks the text after the colon and removes every non-digit; the j-- before j++
                // keeps j on the same position after a removal, so runs of non-digits are all
                // caught. Convert.ToInt16 then throws if no digits remain or the number is above
                // 32767.
                int j = 0;
                while (j < Version_Parts[1].Length)
                {
                    if (!char.IsDigit(Version_Parts[1], j))
                    {
                        Version_Parts[1] = Version_Parts[1].Remove(j, 1);
                        j--;
                    }
                    j++;
                }
                this.SoftwareVersion_int = Convert.ToInt16(Version_Parts[1]);
                // Any text without "Protect" is replaced, dropping the device name but keeping the
                // parsed version; SmokeDevice_Type is not affected.
                if (!this.VersionStreng.Contains("Protect"))
                {
                    this.VersionStreng = "Unknown Device - Software Version: " + this.SoftwareVersion_int.ToString();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a log event number to translated text: 0 gives an empty string, each listed number
        /// its fixed text, and numbers from 0xC0 up are read as input-state bits. Every other
        /// value, such as 58 or 100, gives "Unknown Event".
        /// </summary>
        public string FindEventText(byte EventNummer)
        {
            bool FA = false,
                SEC = false,
                PRIM = false,
                ARM = false;

            string EventTekst = "";
            switch (EventNummer)
            {
                case 0: // Tom - Blank
                    EventTekst = "";
                    break;

                case 1: // Nulpunktskallibrering
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Factory Calibration");
                    break;

                case 2: // Restart, mulig brud på 12V
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Device Restart");
                    break;

                case 3: // Reset med "restartknap"
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Device Reset by Reset Switch");
                    break;

                case 4: // Totalt stømnedfald
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Complete Power Fail");
                    break;

                case 5: // Brud på 230V
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E1 - Mains Power Fail");
                    break;

                case 6: // 230V tilbage
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E1 - Return of Mains Power");
                    break;

                case 7: // Vaeskestand lav
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E2 - Low Fluid Detected");
                    break;

                case 8: // Vaeskestand normal igen
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E2 - Low Fluid Restored");
                    break;

                case 9: // Brandindgang aktiv
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E3 - Fire Alarm Input Activated");
                    break;

                case 10: // Brandindgang over
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E3 - Fire Alarm Input De-Activated");
                    break;

                case 11: // Batterispaending low
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E4 - Low Battery Voltage Detected");
                    break;

                case 12: // Batterispaending normal igen
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E4 - Battery Voltage restored");
                    break;

                case 13: // Ladefejl efter x_antal_timer
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E5 - Unsuccesfully Charged battery for 24 Hours");
                    break;

                case 14: // Batterispaendingsbelastning low
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E6 - Battery Load Test Failed");
                    break;

                case 15: // For hoj temperatur i prints
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E7 - Circuit Board Temperature Level To High");
                    break;

                case 16: // For lav temperatur i prints
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E8 - Circuit Board Temperature Level To Low");
                    break;

                case 17: // For Hoj temperatur i heatexchanger
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E9 - Temperature to High on Heating Element Sensor");
                    break;

                case 18: // For lav temperatur i heatexchanger
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E10 - Temperature to Low on Temperature Sensor");
                    break;

                case 19: // Pump timeout
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E12 - Pump Timeout");
                    break;

                case 20: // In/Out 12V Overload Shutdown
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E13 - External 12V supply Overload & ShutDown");
                    break;

                case 21: // Fejl pa batteri belstnings kreds fundet i loadtest.
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E14 - Battery Load Test Circuit Failed");
                    break;

                case 22:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Device Reset Via Service Interface");
                    break;

                case 23:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Marker Inserted Via Service Interface");
                    break;

                case 24:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Flashload Attempted");
                    break;

                case 25:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Temp Log Overrun");
                    break;

                case 26:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Kalibration Data Repaired");
                    break;

                case 27:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Mains Power Return");
                    break;

                case 28:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Battery Relay Activated");
                    break;

                case 29:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Battery Relay De-Activated");
                    break;

                case 30:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Disable Input Transition A->NA");
                    break;

                case 31:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Disable Input Transition NA->A");
                    break;

                case 32:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Heat Disable Transition A->NA");
                    break;

                case 33:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Heat Disable Transition NA->A");
                    break;

                case 34:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Normal Operating Temperature Achived ( Ready )");
                    break;

                case 35:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Device Now To Cold To Produce Fog Due To Loss of Mains Power");
                    break;

                case 36:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "ARM Trigger Input Transition NA->A");
                    break;

                case 37:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "ARM Trigger Input Transition A->NA");
                    break;

                case 38:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Primary Trigger Input Transition NA->A");
                    break;

                case 39:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Primary Trigger Input Transition A->NA");
                    break;

                case 40:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Secondary Trigger Input Transition NA->A");
                    break;

                case 41:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Secondary Trigger Input Transition A->NA");
                    break;

                case 42:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Fog Start");
                    break;

                case 43:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Fog Stop");
                    break;

                case 44:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Entering Power Saving Mode");
                    break;

                case 45:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Leaving Power Saving Mode");
                    break;

                case 46:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "The Presence of a Battery has Been Detected. Charging started.");
                    break;

                case 47:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Battery Load Test");
                    break;

                case 48:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Charging of Batteries Started");
                    break;

                case 49:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Charging of Batteries Ended");
                    break;

                case 50:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Trigger Blocking after Fog Production or device restart Ended");
                    break;

                case 51:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Trigger Blocking after 12V Power Up Ended");
                    break;

                case 52:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Change In Dipswitch Settings Detected");
                    break;

                case 53:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Tech Event 53 - FIH Activated");
                    break;

                case 54:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Tech Event 54 - FIH Release");
                    break;

                case 55:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Tech Event 55 - Debug");
                    break;

                case 56:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "AUX Switch Input NA->A");
                    break;

                case 57:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "AUX Switch Input A->NA");
                    break;

                case 61:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Tamper Loop Opened");
                    break;

                case 62:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Tamper Loop Closed");
                    break;

                case 63:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Control signal lost (timeout)");
                    break;

                case 64:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Control Initiated");
                    break;

                case 65:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Panic Release");
                    break;

                case 67:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Disable NA-A");
                    break;

                case 68:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Disable A-NA");
                    break;

                case 69:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Heat_Disable NA-A");
                    break;

                case 70:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Heat_Disable A-NA");
                    break;

                case 71:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Primary NA-A");
                    break;

                case 72:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Primary A-NA");
                    break;

                case 73:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Blocked NA-A");
                    break;

                case 74:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Blocked A-NA");
                    break;

                case 75:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Fire_Alarm NA-A");
                    break;

                case 76:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Fire_Alarm A-NA");
                    break;

                case 77:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Panic_Release NA-A");
                    break;

                case 78:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Panic_Release A-NA");
                    break;

                case 79:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Initial HeatExchanger Temperature Drop Detected");
                    break;

                case 80:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Test Shot activated");
                    break;
                case 81:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Smoke Time Override NA-A");
                    break;

                case 82:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Remote Smoke Time Override A-NA");
                    break;

                case 83:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Relay Test Request by IPCard");
                    break;

                case 84:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Relay Test Request by Service interface");
                    break;

                case 85:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Machine reset request by IPCard");
                    break;

                case 86:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E17 - No Fluid Container Detected");
                    break;
                case 87:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E17 - Restored (Fluid container detected)");
                    break;
                case 88:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E18 - Wrong Fluid Container Detected");
                    break;

                case 89:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E18 - Wrong Fluid Container Restored");
                    break;
                case 90:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E19 - Fluid Level To Low To Run Detected");
                    break;
                case 91:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E19 - Fluid Level To Low To Run Restored");
                    break;

                case 92:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E22 - Fluid Empty Detected");
                    break;
                case 93:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "E22 - Restored (fluid container detected)");
                    break;
                case 94:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Fluid Starvation detected");
                    break;
                case 95:
                    EventTekst = Language.Translate_Text("FogCannonEventLog", "Fluid Starvation Restored");
                    break;

                default:
                    // From 0xC0 the low bits encode inputs: bit 0 FA, bit 2 SEC, bit 3 PRIM and
                    // bit 4 ARM, written in upper case when set and lower case when clear; bit 1
                    // is not read. For 0xC9, with bits 0 and 3 set, the text ends "FA, sec, PRIM,
                    // arm ".
                    if (EventNummer >= 0xc0)
                    {
                        if ((EventNummer & 1) > 0) FA = true; else FA = false;
                        if ((EventNummer & 4) > 0) SEC = true; else SEC = false;
                        if ((EventNummer & 8) > 0) PRIM = true; else PRIM = false;
                        if ((EventNummer & 0x10) > 0) ARM = true; else ARM = false;
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Input Status at Enable or startup:") + " ";
                        if (FA)
                        {
                            EventTekst += "FA, ";
                        }
                        else
                        {
                            EventTekst += "fa, ";
                        }
                        if (SEC)
                        {
                            EventTekst += "SEC, ";
                        }
                        else
                        {
                            EventTekst += "sec, ";
                        }
                        if (PRIM)
                        {
                            EventTekst += "PRIM, ";
                        }
                        else
                        {
                            EventTekst += "prim, ";
                        }
                        if (ARM)
                        {
                            EventTekst += "ARM ";
                        }
                        else
                        {
                            EventTekst += "arm ";
                        }
                    }
                    else
                    {
                        EventTekst = Language.Translate_Text("FogCannonEventLog", "Unknown Event");
                    }
                    break;
            }
            return EventTekst;
        }

        /// <summary>
        /// Turns a machine-time stamp into wall-clock time: the event lies MaskintidVedLogudtræk
        /// minus MaskintidVedEvent seconds before the extract time. Below version 180 that gap is
        /// stretched by 1.004097 and truncated, so 10000 s becomes 10040 s. The subtraction is
        /// unsigned, so an event stamp larger than the extract stamp wraps round to a gap near 2^32
        /// seconds.
        /// </summary>
        public DateTime BeregnEventTidspunkt(DateTime TidspunktForLogudtræk, uint MaskintidVedLogudtræk,
            uint MaskintidVedEvent)
        {
            uint EventTimeOffset = 0;
            EventTimeOffset = MaskintidVedLogudtræk - MaskintidVedEvent;

            double OffsetTemp = EventTimeOffset;
            if (SoftwareVersion_int < 180)
            {
                OffsetTemp = OffsetTemp * 1.004097;
                EventTimeOffset = (UInt32)OffsetTemp;
            }
            // Negating a uint gives a long, so even a gap above 2^31 seconds moves the result
            // backwards rather than forwards.
            return TidspunktForLogudtræk.AddSeconds(-EventTimeOffset);
        }

        public bool Send_Set_AliasText_Request(byte unit_number, string aliastext, string comport)
        {
            // 0x15 is 21 characters. The text is ASCII encoded, one byte per character, so the
            // length byte, the copied bytes and the payload length 3 + length all agree, at most
            // 24 bytes; characters outside ASCII are sent as '?' and still count as one byte.
            if (aliastext.Length > 0x15)
            {
                return false;
            }
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_SET_ALIAS_TEXT_REQUEST;
            this.TransmitBytes[1] = unit_number;
            this.TransmitBytes[2] = (byte)aliastext.Length;
            byte[] bytes = Encoding.ASCII.GetBytes(aliastext);
            Array.ConstrainedCopy(bytes, 0, this.TransmitBytes, 3, bytes.Length);
            if (this.Send_Message(this.TransmitBytes, (ushort)(3 + aliastext.Length), comport, true, 0x1388) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_SET_ALIAS_TEXT_REPLY))
            {
                return true;
            }
            return false;
        }

        public bool Send_Set_IntelliBox_Location_ID(string Lokation_ID_Tekst, string comport)
        {
            // Up to 0x2a, that is 42, ASCII characters; the payload is the type, a length byte and
            // the text, at most 44 bytes.
            if (Lokation_ID_Tekst.Length > 0x2a)
            {
                return false;
            }
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_SET_IBOX_LOCATION_STRING_REQUEST;
            this.TransmitBytes[1] = (byte)Lokation_ID_Tekst.Length;
            byte[] bytes = Encoding.ASCII.GetBytes(Lokation_ID_Tekst);
            Array.ConstrainedCopy(bytes, 0, TransmitBytes, 2, bytes.Length);
            if (this.Send_Message(this.TransmitBytes, (ushort)(2 + Lokation_ID_Tekst.Length), comport, true, 0x1388) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_SET_IBOX_LOCATION_STRING_REPLY))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Announce, un-announce and test-fire start and stop all send the type plus a unit number,
        /// wait up to 5000, and succeed only when the reply carries the matching reply type;
        /// nothing else from the reply is read.
        /// </summary>
        public bool Send_Machine_Announce_Request(byte unit_number, string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_MACHINE_ANNOUNCE_REQUEST;
            this.TransmitBytes[1] = unit_number;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 0x1388) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_MACHINE_ANNOUNCE_REPLY))
            {
                return true;
            }
            return false;
        }

        public bool Send_Machine_Un_Announce_Request(byte unit_number, string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_MACHINE_UN_ANNOUNCE_REQUEST;
            this.TransmitBytes[1] = unit_number;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 0x1388) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_MACHINE_UN_ANNOUNCE_REPLY))
            {
                return true;
            }
            return false;
        }

        public bool Send_Machine_Start_Testfire_Request(byte unit_number, string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_MACHINE_TESTFIRE_START_REQUEST;
            this.TransmitBytes[1] = unit_number;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 0x1388) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_MACHINE_TESTFIRE_START_REPLY))
            {
                return true;
            }
            return false;
        }

        public bool Send_Machine_Stop_Testfire_Request(byte unit_number, string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_MACHINE_TESTFIRE_STOP_REQUEST;
            this.TransmitBytes[1] = unit_number;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 0x1388) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_MACHINE_TESTFIRE_STOP_REPLY))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The reply holds four records from byte 3, each a 16-bit DIP setting and a 32-bit time,
        /// so record k starts at 3 + 6·k and the last ends at byte 26. Each setting is then
        /// unpacked with bit 0 as Dip_2 through bit 8 as Dip_10, the same order
        /// Udpak_Maskin_StatusData uses when packing.
        /// </summary>
        public bool Send_Machine_Diplog_Request(byte unit_number, string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_MACHINE_DIP_LOG_REGQUEST;
            this.TransmitBytes[1] = unit_number;
            int index = 3;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 0x1388) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_MACHINE_DIP_LOG_REPLY))
            {
                this.Dip_Log[0].Dips.Dip_Setting = BitConverter.ToUInt16(this.ReturnBytes, index);
                index += 2;
                this.Dip_Log[0].Tidspunkt = BitConverter.ToUInt32(this.ReturnBytes, index);
                index += 4;
                this.Dip_Log[1].Dips.Dip_Setting = BitConverter.ToUInt16(this.ReturnBytes, index);
                index += 2;
                this.Dip_Log[1].Tidspunkt = BitConverter.ToUInt32(this.ReturnBytes, index);
                index += 4;
                this.Dip_Log[2].Dips.Dip_Setting = BitConverter.ToUInt16(this.ReturnBytes, index);
                index += 2;
                this.Dip_Log[2].Tidspunkt = BitConverter.ToUInt32(this.ReturnBytes, index);
                index += 4;
                this.Dip_Log[3].Dips.Dip_Setting = BitConverter.ToUInt16(this.ReturnBytes, index);
                index += 2;
                this.Dip_Log[3].Tidspunkt = BitConverter.ToUInt32(this.ReturnBytes, index);
                index += 4;
                for (int i = 0; i < 4; i++)
                {
                    // This DipString is shaped differently from the one in
                    // Udpak_Maskin_StatusData: it starts "??? - " and puts " - " after every part
                    // except the one for Dip_10. A setting of 0x101 marks Dip_2 and Dip_10 ON and
                    // the seven switches between them OFF.
                    this.Dip_Log[i].Dips.DipString = "??? - ";
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 1) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_2 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_2 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 2) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_3 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_3 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 4) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_4 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_4 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 8) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_5 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_5 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x10) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_6 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_6 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x20) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_7 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_7 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x40) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_8 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_8 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x80) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_9 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_9 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x100) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_10 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON"));
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_10 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF"));
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Byte 1 holds eight input bits; byte 2 holds five output bits plus the RTC-valid flag in
        /// bit 5. Bytes 3..10 hold four 16-bit states in the order main, tamper, error, warning,
        /// which differs from the field order of States. Bytes 11..18 are settings and 19..20 are
        /// skipped, then come a float supply voltage at 21, a 32-bit counter at 25 and the device
        /// clock from 29: a 16-bit year, then month, day, hour, minute, second and a leap-year byte
        /// at 36.
        /// </summary>
        public bool Send_Unit_Status_Request(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_UNIT_STATUS_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_UNIT_STATUS_REPLY))
            {
                this.IntelliBox_Data.Inputs.disable = (this.ReturnBytes[1] & 1) == 1;
                this.IntelliBox_Data.Inputs.primary = (this.ReturnBytes[1] & 2) == 2;
                this.IntelliBox_Data.Inputs.AUX_1 = (this.ReturnBytes[1] & 4) == 4;
                this.IntelliBox_Data.Inputs.Fire_AUX2 = (this.ReturnBytes[1] & 8) == 8;
                this.IntelliBox_Data.Inputs.Tamper = (this.ReturnBytes[1] & 0x10) == 0x10;
                this.IntelliBox_Data.Inputs.USB_present = (this.ReturnBytes[1] & 0x20) == 0x20;
                this.IntelliBox_Data.Inputs.Expantion = (this.ReturnBytes[1] & 0x40) == 0x40;
                this.IntelliBox_Data.Inputs.Factory_Reset = (this.ReturnBytes[1] & 0x80) == 0x80;
                this.IntelliBox_Data.Outputs.Fault = (this.ReturnBytes[2] & 1) == 1;
                this.IntelliBox_Data.Outputs.Fluid = (this.ReturnBytes[2] & 2) == 2;
                this.IntelliBox_Data.Outputs.Smoke = (this.ReturnBytes[2] & 4) == 4;
                this.IntelliBox_Data.Outputs.Tamper = (this.ReturnBytes[2] & 8) == 8;
                this.IntelliBox_Data.Outputs.AUX = (this.ReturnBytes[2] & 0x10) == 0x10;
                this.IntelliBox_Data.Flags.RTC_tid_valid = (this.ReturnBytes[2] & 0x20) == 0x20;
                this.IntelliBox_Data.States.Main_State = BitConverter.ToUInt16(this.ReturnBytes, 3);
                this.IntelliBox_Data.States.Tamper_State = BitConverter.ToUInt16(this.ReturnBytes, 5);
                this.IntelliBox_Data.States.Error_State = BitConverter.ToUInt16(this.ReturnBytes, 7);
                this.IntelliBox_Data.States.Warning_State = BitConverter.ToUInt16(this.ReturnBytes, 9);
                this.IntelliBox_Data.Settings.input_aux_function = this.ReturnBytes[11];
                this.IntelliBox_Data.Settings.output_aux_function = this.ReturnBytes[12];
                this.IntelliBox_Data.Settings.input_fire_function = this.ReturnBytes[13];
                this.IntelliBox_Data.Settings.prim_in_pol = this.ReturnBytes[14];
                this.IntelliBox_Data.Settings.aux_in_pol = this.ReturnBytes[15];
                this.IntelliBox_Data.Settings.fire_in_pol = this.ReturnBytes[0x10];
                this.IntelliBox_Data.Settings.backlight_allowed = this.ReturnBytes[0x11];
                this.IntelliBox_Data.Settings.sound_acktive_level = this.ReturnBytes[0x12];
                this.IntelliBox_Data.supply_voltage = BitConverter.ToSingle(this.ReturnBytes, 0x15);
                this.IntelliBox_Data.lifetime_counter = BitConverter.ToUInt32(this.ReturnBytes, 0x19);
                this.IntelliBox_Data.now.year = BitConverter.ToUInt16(this.ReturnBytes, 0x1d);
                this.IntelliBox_Data.now.month = this.ReturnBytes[0x1f];
                this.IntelliBox_Data.now.day = this.ReturnBytes[0x20];
                this.IntelliBox_Data.now.hour = this.ReturnBytes[0x21];
                this.IntelliBox_Data.now.minute = this.ReturnBytes[0x22];
                this.IntelliBox_Data.now.second = this.ReturnBytes[0x23];
                this.IntelliBox_Data.now.this_is_leap_year = this.ReturnBytes[0x24];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the pending key code in byte 1 and clears it before the exchange, so each key
        /// press goes out once even if this exchange fails; 0 is sent when no key is pending.
        /// </summary>
        public bool Send_Unit_Remote_Desktop_Exchange_Request(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_REMOTE_DESKTOP_EXCHANGE_REQUEST;
            this.TransmitBytes[1] = this.Remote_Desktop_Data.Key_Pressed;
            this.Remote_Desktop_Data.Key_Pressed = 0;
            if (!(this.Send_Message(this.TransmitBytes, 2, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_REMOTE_DESKTOP_EXCHANGE_REPLY)))
            {
                return false;
            }
            this.Remote_Desktop_Data.led_mode = this.ReturnBytes[1];
            this.Remote_Desktop_Data.Display_Lines = this.ReturnBytes[2];
            // Bit 3 of the line byte, 0x08, drives Display_Light_On; the whole byte is kept in
            // Display_Lines as well.
            if ((this.Remote_Desktop_Data.Display_Lines & 8) == 8)
            {
                this.Remote_Desktop_Data.Display_Light_On = true;
            }
            else
            {
                this.Remote_Desktop_Data.Display_Light_On = false;
            }
            this.Remote_Desktop_Data.Display_Buffer = new string[6];
            byte[] bytes = new byte[0x16];
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 0x16; j++)
                {
                    bytes[j] = this.ReturnBytes[(i * 0x16) + j + 3];
                }
                this.Remote_Desktop_Data.Display_Buffer[i] = Encoding.ASCII.GetString(bytes);
                string[] Line_Parts = this.Remote_Desktop_Data.Display_Buffer[i].Split(new char[1]);
                this.Remote_Desktop_Data.Display_Buffer[i] = Line_Parts[0];
            }
            return true;
        }

        /// <summary>
        /// Returns the 16-bit value after the reply type, or 0 on failure, so a real value of 0
        /// cannot be told apart from a failed request.
        /// </summary>
        public ushort Send_IntelliBox_Debug_Request(string comport)
        {
            this.TransmitBytes[0] = (byte)TELEGRAM_TYPES.USB_DEBUG_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TELEGRAM_TYPES.USB_DEBUG_REPLY))
            {
                return BitConverter.ToUInt16(this.ReturnBytes, 1);
            }
            return 0;
        }

        public ushort Send__Debug_Tekst(string comport, string tekst)
        {
            return 0;
        }

        /// <summary>
        /// Splits a second count into 365-day years, days, hours, minutes and seconds, after the
        /// same below-180 stretch used for event times. At version 180 or above, 90061 s gives "0
        /// Y, 1 D, 1 H, 1 M, 1 S": 86400 for the day, 3600 for the hour, 60 for the minute and 1
        /// left over.
        /// </summary>
        public string ToYDHMS_String(uint TimeInSeconds)
        {
            double TimeInSecondsTemp = TimeInSeconds;
            if (SoftwareVersion_int < 180)
            {
                TimeInSecondsTemp = TimeInSecondsTemp * 1.004097;
                TimeInSeconds = (UInt32)TimeInSecondsTemp;
            }
            const uint tY = 31536000; // 365 days
            const uint tD = 86400; // 24 hours
            const uint tHO = 3600; // 60 minutes
            const uint tMI = 60; // 60 seconds
            uint Y = 0;
            uint D = 0;
            uint HO = 0;
            uint MI = 0;
            uint SE = 0;

            Y = (TimeInSeconds / tY);
            TimeInSeconds -= (Y * tY);
            D = TimeInSeconds / tD;
            TimeInSeconds -= (D * tD);
            HO = TimeInSeconds / tHO;
            TimeInSeconds -= (HO * tHO);
            MI = TimeInSeconds / tMI;
            TimeInSeconds -= (MI * tMI);
            SE = TimeInSeconds;
            return Y.ToString() + " Y, " + D.ToString() + " D, " + HO.ToString() + " H, " + MI.ToString() + " M, " + SE.ToString() + " S";
        }

        /// <summary>
        /// Makes sure a connected TcpClient and its stream exist. A client that is not connected is
        /// closed and replaced by a new one, since a closed TcpClient cannot connect again, and
        /// Connect blocks until it connects or throws. An already connected client keeps its
        /// existing stream. Any exception stores its message in Error_Message and clears
        /// Client_Forbundet, and the return value always matches Client_Forbundet.
        /// </summary>
        public bool Start_Client()
        {
            try
            {
                if (Client_Data.Client == null)
                {
                    this.Client_Data.Client = new TcpClient();
                }
            }
            catch (System.Exception e)
            {
                this.Client_Data.Error_Message = e.Message;
                this.Client_Data.Client_Forbundet = false;
                return false;
            }
            try
            {
                if (!Client_Data.Client.Connected)
                {
                    this.Client_Data.Client.Close();
                    this.Client_Data.Client = new TcpClient();
                    this.Client_Data.Client.Connect(this.Client_Data.remoteEP);
                    while (!Client_Data.Client.Connected)
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                    // The stream is fetched only after a fresh connection; Send_Message_LAN and
                    // Receive_Message_LAN do all their reading and writing through it.
                    this.Client_Data.Stream = this.Client_Data.Client.GetStream();
                    this.Client_Data.Client_Forbundet = true;
                }
                else
                {
                    this.Client_Data.Client_Forbundet = true;
                }
            }
            catch (System.Exception e)
            {
                this.Client_Data.Error_Message = e.Message;
                this.Client_Data.Client_Forbundet = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Throws and is caught as a failure if there is no client: never created, or already
        /// stopped. The closed client is dropped, so the next Start_Client makes a new one.
        /// </summary>
        public bool Stop_Client()
        {
            try
            {
                Client_Data.Client.Close();
                Client_Data.Client = null;
                this.Client_Data.Client_Forbundet = false;
            }
            catch (System.Exception e)
            {
                this.Client_Data.Error_Message = e.Message;
                this.Client_Data.Client_Forbundet = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// TCP counterpart of Send_Message_COM with the same frame and the usual sense: it returns
        /// true only when a valid reply sits in ReturnBytes. It calls Start_Client before every
        /// exchange, which reconnects if the link dropped; an unreachable endpoint sets
        /// FatalComError and, unless suppressed, shows a message.
        /// </summary>
        public bool Send_Message_LAN(byte[] Payload, ushort Payload_length, string Portname, bool SuppressErrorMessage, System.Int32 MaxWait)
        {
            this.Start_Client();
            if (!this.Client_Data.Client_Forbundet)
            {
                if (!SuppressErrorMessage)
                {
                    MessageBox.Show(Language.Translate_Text("LanComIntelliBox", "The selected Network Endpoint, is not available."));
                }
                FatalComError = true;
                return false;
            }

            byte Crc_High;

            // The frame is built exactly as in Send_Message_COM, so any change to the layout or
            // the CRC span has to be made in both places for the device to accept frames from
            // either transport.
            byte[] transmitBytes = new byte[Payload_length + 10];
            transmitBytes[0] = SOH;
            byte Payload_Length_High = (byte)(Payload_length / 0x100);
            byte Payload_Length_Low = (byte)(Payload_length - (Payload_Length_High * 0x100));
            transmitBytes[1] = Payload_Length_Low;
            transmitBytes[2] = Payload_Length_High;
            int i;
            for (i = 0; i < Payload_length; i++)
            {
                transmitBytes[i + 3] = Payload[i];
            }
            ushort Crc = this.CRC16.crc16(transmitBytes, 1, Payload_length + 2);
            Crc_High = (byte)(Crc / 0x100);
            byte Crc_Low = (byte)(Crc - (Crc_High * 0x100));
            transmitBytes[Payload_length + 3] = Crc_Low;
            transmitBytes[Payload_length + 4] = Crc_High;
            transmitBytes[Payload_length + 5] = EOT;

            try
            {
                // Reads and drops every byte already waiting on the stream, the TCP equivalent of
                // DiscardInBuffer, so the reply cannot be mixed with leftovers from an earlier
                // exchange.
                while (Client_Data.Stream.DataAvailable)
                {
                    this.Client_Data.Stream.ReadByte();
                }

                this.Client_Data.Stream.Write(transmitBytes, 0, Payload_length + 6);
                // A timeout or a bad frame returns false here without a message or FatalComError;
                // only exceptions reach the catch below.
                if (!this.Receive_Message_LAN(MaxWait))
                {
                    return false;
                }
            }
            catch
            {
                if (!SuppressErrorMessage)
                {
                    MessageBox.Show(Language.Translate_Text("LanComIntelliBox", "The selected Network Endpoint, did not respond."));
                }
                FatalComError = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one frame from the TCP stream into ReturnBytes, returning true on success, the
        /// opposite sense to Receive_Message_COM. Each wait polls DataAvailable every 10 ms for up
        /// to MaxWait steps of 10.
        /// </summary>
        public bool Receive_Message_LAN(int MaxWait)
        {
            ushort Calculated_Crc;
            short Payload_Length;
            int i;
            byte[] bytes = new byte[2048];
            Array.Clear(ReturnBytes, 0, ReturnBytes.Length);
            for (i = 0; i <= MaxWait; i += 10)
            {
                if (this.Client_Data.Stream.DataAvailable)
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
                if (i >= MaxWait)
                {
                    return false;
                }
            }
            try
            {

                // Every byte of the SOH hunt gets its own full wait, so the MaxWait budget
                // restarts for each discarded byte rather than covering the whole hunt.
                do
                {
                    for (i = 0; i <= MaxWait; i += 10)
                    {
                        if (this.Client_Data.Stream.DataAvailable)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(10);
                        if (i >= MaxWait)
                        {
                            return false;
                        }
                    }
                    bytes[0] = (byte)Client_Data.Stream.ReadByte();
                } while (bytes[0] != SOH);

                if (bytes[0] != SOH)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            // Stream.Read may return a single byte when two were asked for; that also rejects the
            // frame.
            int Length_Bytes_Read = this.Client_Data.Stream.Read(bytes, 1, 2);
            if (Length_Bytes_Read < 2)
            {
                return false;
            }
            Payload_Length = (short)(bytes[1] + (bytes[2] * 0x100));
            // Same limits as the serial side: lengths from 1 to 2042 are accepted, the upper bound
            // set by the 2048-byte buffer.
            if ((Payload_Length < 1) || (bytes.Length < (Payload_Length + 6)))
            {
                return false;
            }
            for (i = 0; i <= MaxWait; i += 10)
            {
                if (this.Client_Data.Stream.DataAvailable)
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
                if (i >= MaxWait)
                {
                    return false;
                }
            }
            // Gives the rest of the frame time to arrive before a single Read: for length 40 the
            // pause is (40 + 3) / 10 + 10 = 14 ms with integer division. A Read that still returns
            // fewer than length + 3 bytes rejects the frame.
            System.Threading.Thread.Sleep((Payload_Length + 3) / 10 + 10);
            int Bytes_Read = this.Client_Data.Stream.Read(bytes, 3, Payload_Length + 3);
            if (Bytes_Read < (Payload_Length + 3))
            {
                return false;
            }
            int Received_Crc = bytes[Payload_Length + 3] + (bytes[(Payload_Length + 1) + 3] * 0x100);
            Calculated_Crc = this.CRC16.crc16(bytes, 1, Payload_Length + 2);
            // CRC and EOT are checked one after the other, at the same positions and over the same
            // span as on the serial side.
            if (Received_Crc != Calculated_Crc)
            {
                return false;
            }
            if (bytes[Payload_Length + 5] != EOT)
            {
                return false;
            }
            for (i = 0; i < Payload_Length; i++)
            {
                this.ReturnBytes[i] = bytes[i + 3];
            }
            return true;
        }

        /// <summary>
        /// IP card requests use the TCP_IS telegram numbers but go through the same Send_Message,
        /// so the port name, not the method, still chooses the transport.
        /// </summary>
        public byte Send_PING_IP_Card(string comport)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_PING_REQUEST;
            if (!(this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_PING_REPLY)))
            {
                return 0;
            }
            return this.ReturnBytes[1];
        }

        public byte Send_Login_Request_IP_Card(string comport)
        {
            // Same ten-byte password rule and 11-byte payload as the USB login; its status byte
            // drives Log_On whenever the selected device is not "IntelliBox".
            if ((SetupDataHandler.Password.Length < 10) || (SetupDataHandler.Password.Length > 10))
            {
                SetupDataHandler.Password = Encoding.ASCII.GetBytes("1234000000");
            }
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_LOGIN_REQUEST;
            Array.ConstrainedCopy(SetupDataHandler.Password, 0, this.TransmitBytes, 1, 10);
            if (!(this.Send_Message(this.TransmitBytes, 11, comport, false, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_LOGIN_REPLY)))
            {
                return 0;
            }
            return this.ReturnBytes[1];
        }

        public ushort Send_Debug_Request_IP_Card(string comport)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_DEBUG_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_DEBUG_REPLY))
            {
                return BitConverter.ToUInt16(this.ReturnBytes, 1);
            }
            return 0;
        }

        /// <summary>
        /// Same offsets as Send_Unit_Info_Request, but the location is always read, so a zero
        /// location length sets it to an empty string.
        /// </summary>
        public bool Send_Unit_Info_Request_IP_Card(string comport)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_UNIT_INFO_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_UNIT_INFO_REPLY))
            {
                this.IntelliBox_Data.SerialNumber = BitConverter.ToUInt32(this.ReturnBytes, 2);
                this.IntelliBox_Data.Unit_ID_String = Encoding.ASCII.GetString(this.ReturnBytes, 6, this.ReturnBytes[1]);
                int Location_Length = this.ReturnBytes[6 + this.ReturnBytes[1] + 1];
                int index = 6 + this.ReturnBytes[1] + 2;
                this.IntelliBox_Data.Unit_Location_string = Encoding.ASCII.GetString(this.ReturnBytes, index, Location_Length);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The request carries no unit number. Reply byte 1 equal to 1 sets Data_Valid, but
        /// decoding goes ahead either way. The layout runs one byte earlier than the USB reply:
        /// status bytes at 2..9, 16-bit fields at 10 through 22, the two times at 24 and 28, the
        /// counter at 32, the load drop at 34 and remote bytes at 36 and 37; slave_adresse is not
        /// updated.
        /// </summary>
        public bool Send_Machine_Total_Status_Request_IP_Card(string comport)
        {
            this.system_status_data.system_status_bytes = new byte[8];
            this.system_status_data.Remote_Status = new byte[2];
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_TOTAL_STATUS_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_TOTAL_STATUS_REPLY))
            {
                if (this.ReturnBytes[1] == 1)
                {
                    this.system_status_data.Data_Valid = true;
                }
                else
                {
                    this.system_status_data.Data_Valid = false;
                }

                this.system_status_data.system_status_bytes[0] = this.ReturnBytes[2];
                this.system_status_data.system_status_bytes[1] = this.ReturnBytes[3];
                this.system_status_data.system_status_bytes[2] = this.ReturnBytes[4];
                this.system_status_data.system_status_bytes[3] = this.ReturnBytes[5];
                this.system_status_data.system_status_bytes[4] = this.ReturnBytes[6];
                this.system_status_data.system_status_bytes[5] = this.ReturnBytes[7];
                this.system_status_data.system_status_bytes[6] = this.ReturnBytes[8];
                this.system_status_data.system_status_bytes[7] = this.ReturnBytes[9];
                this.system_status_data.AC_Spending = BitConverter.ToInt16(this.ReturnBytes, 10);
                this.system_status_data.Batteri_Spending = BitConverter.ToInt16(this.ReturnBytes, 12);
                this.system_status_data.U_12V_Extern = BitConverter.ToInt16(this.ReturnBytes, 14);
                this.system_status_data.I_12V_Extern = BitConverter.ToInt16(this.ReturnBytes, 16);
                this.system_status_data.Board_Temperatur = BitConverter.ToInt16(this.ReturnBytes, 18);
                this.system_status_data.TC_Spids_Temp = BitConverter.ToInt16(this.ReturnBytes, 20);
                this.system_status_data.Vaeskestand = BitConverter.ToInt16(this.ReturnBytes, 0x16);
                this.system_status_data.Maskin_Tid = BitConverter.ToUInt32(this.ReturnBytes, 0x18);
                this.system_status_data.Varme_Tid = BitConverter.ToUInt32(this.ReturnBytes, 0x1c);
                this.system_status_data.Antal_Udloesninger = BitConverter.ToUInt16(this.ReturnBytes, 0x20);
                this.system_status_data.Bat_Belast_Drop = BitConverter.ToInt16(this.ReturnBytes, 0x22);
                // As in the USB parser, ReturnBytes as created is 0x800 long, so the version
                // decides, and remote bytes the reply did not carry read as zero.
                if ((this.SoftwareVersion_int >= 270) && (this.ReturnBytes.Length >= 37))
                {
                    this.system_status_data.Remote_Status[0] = this.ReturnBytes[0x24];
                    this.system_status_data.Remote_Status[1] = this.ReturnBytes[0x25];
                }
                this.Udpak_Maskin_StatusData();
                this.SerCom_FogCannon.New_Remote_Data_Ready = true;
                this.SerCom_FogCannon.ComFejl = false;
                return true;
            }
            this.SerCom_FogCannon.ComFejl = true;
            return false;
        }

        /// <summary>
        /// Same text parsing as Send_Machine_Info_Request, but the text length comes from reply
        /// byte 2 and the serial from bytes 3..6; the text still starts at byte 8.
        /// </summary>
        public bool Send_Machine_Info_Request_IP_Card(string comport)
        {
            string[] Version_Parts;
            bool FoundValue = false;

            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_INFO_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_INFO_REPLY))
            {
                this.SerieNummer_Elektronik = BitConverter.ToUInt32(this.ReturnBytes, 3);
                this.VersionStreng = "";
                for (int i = 8; i <= (this.ReturnBytes[2] + 8); i++)
                {
                    if ((Convert.ToChar(this.ReturnBytes[i]) == '#') && (FoundValue == false))
                    {
                        this.VersionStreng += "Software Version: ";
                        FoundValue = true;
                    }
                    else if ((Convert.ToChar(this.ReturnBytes[i]) == '#') && (FoundValue == true))
                    {
                        break;
                    }
                    else if ((Convert.ToChar(this.ReturnBytes[i]) != '-') && (this.ReturnBytes[i] != 0x1f))
                    {
                        this.VersionStreng += Convert.ToChar(this.ReturnBytes[i]).ToString();
                    }
                    if (!FoundValue)
                    {
                        this.SmokeDevice_Type = this.VersionStreng;
                    }
                }
                this.VersionStreng = this.VersionStreng.TrimStart(new char[] { ' ' });
                Version_Parts = this.VersionStreng.Split(new char[] { ':' });
                // Here the removal loop is a for loop whose j-- cancels the increment, giving the
                // same result as the while loop in the USB version.
                for (int j = 0; j < Version_Parts[1].Length; j++)
                {
                    if (!char.IsDigit(Version_Parts[1], j))
                    {
                        Version_Parts[1] = Version_Parts[1].Remove(j, 1);
                        j--;
                    }
                }
                this.SoftwareVersion_int = Convert.ToInt16(Version_Parts[1]);
                if (!this.VersionStreng.Contains("Protect"))
                {
                    this.VersionStreng = "Unknown Device - Software Version: " + this.SoftwareVersion_int.ToString();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same four six-byte records and the same unpacking as the USB dip log, but the records
        /// start at reply byte 2 instead of 3.
        /// </summary>
        public bool Send_Machine_Diplog_Request_IP_Card(string comport)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_DIP_LOG_REGQUEST;
            int index = 2;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_DIP_LOG_REPLY))
            {
                this.Dip_Log[0].Dips.Dip_Setting = BitConverter.ToUInt16(this.ReturnBytes, index);
                index += 2;
                this.Dip_Log[0].Tidspunkt = BitConverter.ToUInt32(this.ReturnBytes, index);
                index += 4;
                this.Dip_Log[1].Dips.Dip_Setting = BitConverter.ToUInt16(this.ReturnBytes, index);
                index += 2;
                this.Dip_Log[1].Tidspunkt = BitConverter.ToUInt32(this.ReturnBytes, index);
                index += 4;
                this.Dip_Log[2].Dips.Dip_Setting = BitConverter.ToUInt16(this.ReturnBytes, index);
                index += 2;
                this.Dip_Log[2].Tidspunkt = BitConverter.ToUInt32(this.ReturnBytes, index);
                index += 4;
                this.Dip_Log[3].Dips.Dip_Setting = BitConverter.ToUInt16(this.ReturnBytes, index);
                index += 2;
                this.Dip_Log[3].Tidspunkt = BitConverter.ToUInt32(this.ReturnBytes, index);
                index += 4;
                for (int i = 0; i < 4; i++)
                {
                    this.Dip_Log[i].Dips.DipString = "??? - ";
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 1) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_2 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_2 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 2) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_3 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_3 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 4) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_4 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_4 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 8) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_5 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_5 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x10) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_6 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_6 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x20) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_7 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_7 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x40) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_8 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_8 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x80) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_9 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON") + " - ");
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_9 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF") + " - ");
                    }
                    if ((this.Dip_Log[i].Dips.Dip_Setting & 0x100) > 0)
                    {
                        this.Dip_Log[i].Dips.Dip_10 = true;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "ON"));
                    }
                    else
                    {
                        this.Dip_Log[i].Dips.Dip_10 = false;
                        this.Dip_Log[i].Dips.DipString += (" " + Language.Translate_Text("ReportFogCannonIntelliBox", "OFF"));
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// These IP card commands send only the type byte, with no unit number, wait up to 500, and
        /// succeed only when the reply carries the matching reply type.
        /// </summary>
        public bool Send_Machine_Announce_Request_IP_Card(string comport)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_ANNOUNCE_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_ANNOUNCE_REPLY))
            {
                return true;
            }
            return false;
        }

        public bool Send_Machine_Un_Announce_Request_IP_Card(string comport)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_UN_ANNOUNCE_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_UN_ANNOUNCE_REPLY))
            {
                return true;
            }
            return false;
        }

        public bool Send_Machine_TestFire_Start_Request_IP_Card(string comport)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_TESTFIRE_START_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_TESTFIRE_START_REPLY))
            {
                return true;
            }
            return false;
        }

        public bool Send_Machine_Testfire_Stop_Request_IP_Card(string comport)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_TESTFIRE_STOP_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_TESTFIRE_STOP_REPLY))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The relays byte is sent unchanged as payload byte 1; this method does not check its
        /// value, and the blocking-mode request below passes its mode the same way.
        /// </summary>
        public bool Send_Machine_Relay_Test_Request_IP_Card(string comport, byte relays)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_TEST_OUTPUT_RELAY_REQUEST;
            this.TransmitBytes[1] = relays;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_TEST_OUTPUT_RELAY_REPLY))
            {
                return true;
            }
            return false;
        }

        public bool Send_Machine_Reset_Request_IP_Card(string comport)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_RESET_REQUEST;
            if (this.Send_Message(this.TransmitBytes, 1, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_RESET_REPLY))
            {
                return true;
            }
            return false;
        }

        public bool Send_Set_Blocking_Mode_Request_IP_Card(string comport, byte mode)
        {
            this.TransmitBytes[0] = (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_SET_BLOCKINGMODE_REQUEST;
            this.TransmitBytes[1] = mode;
            if (this.Send_Message(this.TransmitBytes, 2, comport, true, 500) && (this.ReturnBytes[0] == (byte)TCP_IS_TELEGRAM_TYPES.TCP_IS_SET_BLOCKINGMODE_REPLY))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Values after Udpak_Maskin_StatusData: voltages and currents are the raw values divided
        /// by 100, temperatures are as received, and AC_Spænding_AVG is the running filter value
        /// rather than a plain average.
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
        }

        /// <summary>
        /// Tidspunkt is the raw 32-bit time from the dip-log reply, stored without conversion.
        /// </summary>
        public struct DipLog_Struktur
        {
            public uint Tidspunkt;
            public DipNu_Struktur Dips;
        }

        /// <summary>
        /// Dip_Setting packs Dip_2 to Dip_10 into bits 0 to 8; the bools and DipString are derived
        /// from the same bits by whichever method filled the struct.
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

        public struct Flags
        {
            public bool RTC_tid_valid;
        }

        /// <summary>
        /// Filled piecemeal by several requests: unit info sets the ID, serial and location, the
        /// two RF requests set the RSSI array, presence flag and info text, and the unit-status
        /// request sets the rest.
        /// </summary>
        public struct INTELLIBOX_DATA
        {
            public string Unit_ID_String;
            public uint SerialNumber;
            public string Unit_Location_string;
            public byte[] Empty_Channel_RSSI;
            public bool RF_Unit_Present;
            public string RF_Unit_Info_String;
            public float supply_voltage;
            public uint lifetime_counter;
            public TIME now;
            public Inputs Inputs;
            public Outputs Outputs;
            public Flags Flags;
            public States States;
            public Settings Settings;
        }

        public struct Input_Struktur
        {
            public bool Arm;
            public bool Primary;
            public bool Secondary;
            public bool Disable;
            public bool HeatDisable;
            public bool Fire;
        }

        public struct Inputs
        {
            public bool disable;
            public bool primary;
            public bool AUX_1;
            public bool Fire_AUX2;
            public bool Tamper;
            public bool USB_present;
            public bool Expantion;
            public bool Factory_Reset;
        }

        public struct Log_Struktur
        {
            public uint Tidspunkt;
            public byte Event_Nummer;
            public string EventTekst;
        }

        public enum MainStates
        {
            STARTUP,
            DISABLED,
            ENABLED,
            ALARM,
            FIRE_ALARM,
            PANIC_RELEASE,
            TEKNIKKER_MODE,
            BLOCKED_FOR_TEST,
            POWER_DOWN
        }

        public struct Outputs
        {
            public bool Fault;
            public bool Fluid;
            public bool Smoke;
            public bool Tamper;
            public bool AUX;
        }

        public struct Remote_Desktop_Struktur
        {
            public byte Key_Pressed;
            public byte Display_Lines;
            public bool Display_Light_On;
            public byte led_mode;
            public string[] Display_Buffer;
        }

        public struct Settings
        {
            public byte input_aux_function;
            public byte output_aux_function;
            public byte input_fire_function;
            public byte prim_in_pol;
            public byte aux_in_pol;
            public byte fire_in_pol;
            public byte backlight_allowed;
            public byte sound_acktive_level;
        }

        /// <summary>
        /// The field order here differs from the reply order, which is main, tamper, error,
        /// warning.
        /// </summary>
        public struct States
        {
            public ushort Main_State;
            public ushort Error_State;
            public ushort Tamper_State;
            public ushort Warning_State;
        }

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
            public bool BatteryTestRunning;
            public bool BatteryLoadedByTestCircuit;
            public bool Ext_Tamper_Alarm;
            public bool Panik_Alarm_Acktive;
            public bool Panik_Trigger_aktiv;
            public bool Panik_Knap_ikke_sluppet_Alarm;
            public bool E17_No_Fluid_Container;
            public bool E18_Wrong_Fluid_Container;
            public bool E19_Fluid_Level_To_Low_To_Run;
            public bool E22_Fluid_Empty;
        }

        /// <summary>
        /// Each value travels as the first payload byte of an IP card frame, and replies are
        /// matched by comparing against these numbers, so changing one breaks the method that uses
        /// it. Most requests are even with their reply one above.
        /// </summary>
        public enum TCP_IS_TELEGRAM_TYPES
        {
            TCP_IS_PING_REQUEST = 100,
            TCP_IS_PING_REPLY = 101,
            TCP_IS_LOGIN_REQUEST = 102,
            TCP_IS_LOGIN_REPLY = 103,
            TCP_IS_UNIT_INFO_REQUEST = 104,
            TCP_IS_UNIT_INFO_REPLY = 105,
            TCP_IS_UNIT_RESET_REQUEST = 106,
            TCP_IS_COMMAND_ACK_REPLY = 107,
            TCP_IS_COMMAND_NACK_REPLY = 108,
            TCP_IS_INITIATE_FLASHLOAD_MODE = 109,
            TCP_IS_MACHINE_TOTAL_STATUS_REQUEST = 110,
            TCP_IS_MACHINE_TOTAL_STATUS_REPLY = 111,
            TCP_IS_MACHINE_INFO_REQUEST = 112,
            TCP_IS_MACHINE_INFO_REPLY = 113,
            TCP_IS_MACHINE_ANNOUNCE_REQUEST = 114,
            TCP_IS_MACHINE_ANNOUNCE_REPLY = 115,
            TCP_IS_MACHINE_UN_ANNOUNCE_REQUEST = 116,
            TCP_IS_MACHINE_UN_ANNOUNCE_REPLY = 117,
            TCP_IS_MACHINE_TESTFIRE_START_REQUEST = 118,
            TCP_IS_MACHINE_TESTFIRE_START_REPLY = 119,
            TCP_IS_MACHINE_TESTFIRE_STOP_REQUEST = 120,
            TCP_IS_MACHINE_TESTFIRE_STOP_REPLY = 121,
            TCP_IS_MACHINE_SEND_LOG_REQUEST = 122,
            TCP_IS_MACHINE_SEND_LOG_REPLY = 123,
            TCP_IS_MACHINE_DIP_LOG_REGQUEST = 124,
            TCP_IS_MACHINE_DIP_LOG_REPLY = 125,
            TCP_IS_SET_LOCATION_TEXT_REQUEST = 126,
            TCP_IS_SET_LOCATION_TEXT_REPLY = 127,
            TCP_IS_DEBUG_REQUEST = 128,
            TCP_IS_DEBUG_REPLY = 129,
            TCP_IS_TEST_OUTPUT_RELAY_REQUEST = 130,
            TCP_IS_TEST_OUTPUT_RELAY_REPLY = 131,
            TCP_IS_MACHINE_RESET_REQUEST = 132,
            TCP_IS_MACHINE_RESET_REPLY = 133,
            TCP_IS_SET_BLOCKINGMODE_REQUEST = 134,
            TCP_IS_SET_BLOCKINGMODE_REPLY = 135
        }

        /// <summary>
        /// The first payload byte of USB frames. Request and reply numbers are not always adjacent:
        /// the test-fire start request is 33, but its reply is 50.
        /// </summary>
        public enum TELEGRAM_TYPES
        {
            USB_PING_REQUEST = 0,
            USB_PING_REPLY = 1,
            USB_LOGIN_REQUEST = 2,
            USB_LOGIN_REPLY = 3,
            USB_UNIT_INFO_REQUEST = 4,
            USB_UNIT_INFO_REPLY = 5,
            USB_UNIT_RESET_REQUEST = 6,
            USB_COMMAND_ACK_REPLY = 7,
            USB_COMMAND_NACK_REPLY = 8,
            USB_INITIATE_FLASHLOAD_MODE = 9,
            USB_INITIATE_NORMAL_OPERATION_MODE = 10,
            USB_BOOTLOADER_INFO_REQUEST = 11,
            USB_BOOTLOADER_INFO_REPLY = 12,
            USB_UNIT_CLEAR_MEMORY_REQUEST = 13,
            USB_UNIT_CLEAR_PAGE_REQUEST = 14,
            USB_UNIT_PROGRAM_PAGE_REQUEST = 15,
            USB_UNIT_ERASE_PROGRAM_PAGE_REQUEST = 16,
            USB_UNIT_CHECKSUM_REQUEST = 17,
            USB_UNIT_CHECKSUM_REPLY = 18,
            USB_DYNAMIC_SLAVE_INFO_REQUEST = 19,
            USB_DYNAMIC_SLAVE_INFO_REPLY = 20,
            USB_STATIC_SLAVE_INFO_REQUEST = 21,
            USB_STATIC_SLAVE_INFO_REPLY = 22,
            USB_MACHINE_VITAL_STATUS_REQUEST = 23,
            USB_USB_MACHINE_VITAL_STATUS_REPLY = 24,
            USB_MACHINE_TOTAL_STATUS_REQUEST = 25,
            USB_MACHINE_TOTAL_STATUS_REPLY = 26,
            USB_MACHINE_INFO_REQUEST = 27,
            USB_MACHINE_INFO_REPLY = 28,
            USB_MACHINE_ANNOUNCE_REQUEST = 29,
            USB_MACHINE_ANNOUNCE_REPLY = 30,
            USB_MACHINE_UN_ANNOUNCE_REQUEST = 31,
            USB_MACHINE_UN_ANNOUNCE_REPLY = 32,
            USB_MACHINE_TESTFIRE_START_REQUEST = 33,
            USB_MACHINE_PING_REQUEST = 34,
            USB_MACHINE_PING_REPLY = 35,
            USB_MACHINE_SEND_LOG_REQUEST = 36,
            USB_MACHINE_SEND_LOG_REPLY = 37,
            USB_MACHINE_DIP_LOG_REGQUEST = 38,
            USB_MACHINE_DIP_LOG_REPLY = 39,
            USB_RF_UNIT_SIGNAL_DATA_REQUEST = 40,
            USB_RF_UNIT_SIGNAL_DATA_REPLY = 41,
            USB_SET_ALIAS_TEXT_REQUEST = 42,
            USB_SET_ALIAS_TEXT_REPLY = 43,
            USB_UNIT_STATUS_REQUEST = 44,
            USB_UNIT_STATUS_REPLY = 45,
            USB_RF_UNIT_INFO_REQUEST = 46,
            USB_RF_UNIT_INFO_REPLY = 47,
            USB_DEBUG_REQUEST = 48,
            USB_DEBUG_REPLY = 49,
            USB_MACHINE_TESTFIRE_START_REPLY = 50,
            USB_MACHINE_TESTFIRE_STOP_REQUEST = 51,
            USB_MACHINE_TESTFIRE_STOP_REPLY = 52,
            USB_REMOTE_DESKTOP_EXCHANGE_REQUEST = 53,
            USB_REMOTE_DESKTOP_EXCHANGE_REPLY = 54,
            USB_SET_IBOX_LOCATION_STRING_REQUEST = 55,
            USB_SET_IBOX_LOCATION_STRING_REPLY = 56
        }

        /// <summary>
        /// Device clock as sent in the unit-status reply; the fields are stored without any range
        /// check.
        /// </summary>
        public struct TIME
        {
            public ushort year;
            public byte month;
            public byte day;
            public byte hour;
            public byte minute;
            public byte second;
            public byte this_is_leap_year;
        }

        /// <summary>
        /// One 25-byte record of the dynamic slave reply, kept in wire order; its two 16-bit fields
        /// are read with BitConverter.
        /// </summary>
        public struct _SLAVE_STATUS
        {
            public byte network_adress;
            public byte status_refresh_timer;
            public ushort status_timeout;
            public byte[] system_status_bytes;
            public byte[] system_status_bytes_old;
            public byte tamper_flags;
            public ushort error_flags;
            public byte slave_RSSI_at_master_net;
            public byte master_RSSI_at_slave_net;
        }

        /// <summary>
        /// alias_text holds the alias only up to its first NUL; reserveret is not filled by the
        /// static request, which skips four bytes after the alias field.
        /// </summary>
        public struct _STATISKE_ENHEDS_DATA
        {
            public byte enheds_type;
            public uint serie_nummer;
            public byte network_adress;
            public string alias_text;
            public byte reserveret;
        }

        /// <summary>
        /// Raw total-status fields before scaling, with voltages and currents in hundredths;
        /// slave_adresse is set only by the USB request and Data_Valid only by the IP card request.
        /// </summary>
        public struct _SYSTEM_STATUS_DATA
        {
            public byte slave_adresse;
            public byte[] system_status_bytes;
            public int AC_Spending;
            public int Batteri_Spending;
            public int U_12V_Extern;
            public int I_12V_Extern;
            public int Board_Temperatur;
            public int TC_Spids_Temp;
            public int Vaeskestand;
            public uint Maskin_Tid;
            public uint Varme_Tid;
            public ushort Antal_Udloesninger;
            public int Bat_Belast_Drop;
            public bool Data_Valid;
            public byte[] Remote_Status;
        }
    }
}
