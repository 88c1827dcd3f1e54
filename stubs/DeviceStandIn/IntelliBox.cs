// Stand-in for the devices MimeNex talks to (not a device): the IntelliBox / MultiCard control
// unit (telegrams 0-56, protocol.md §3 E3/E4) with its fog generators, and the IP card's LAN
// telegrams (100-135, §3 E7) which answer for the fog generator that carries the IP card.
// Both sets use the CRC16 frame; the TCP endpoint answers both, the IntelliBox serial line only
// 0-56. Flash checksum (17 -> 18) = 32-bit sum of all bytes of the pages received since erase.
using System;
using System.Collections.Generic;
using System.Text;

namespace DeviceStandIn
{
    public sealed class FogUnit
    {
        public byte Address;
        public byte UnitType = 1;
        public string Alias;
        public FogGenerator Fog;
    }

    public sealed class IntelliBox
    {
        const byte ACK = 7, NACK = 8;
        const byte LoginOk = 100, LoginWrong = 101, AppMode = 104, BootMode = 103;

        public readonly List<FogUnit> Units = new List<FogUnit>();
        /// <summary>The fog generator whose IP card answers the LAN telegrams 100-135.</summary>
        public FogGenerator IpCardFog;

        public string Pin = "1234000000";
        public uint Serial = 40012345;
        public string UnitId = "IntelliBox V3.12";
        public string Location = "Stand-in control room";
        public byte Mode = AppMode;
        double lastBootActivityMs;
        const double BootIdleReturnMs = 30000;
        public string BootloaderText = "IntelliBox Bootloader V9.01 (stand-in)";
        public readonly SortedDictionary<int, byte[]> Pages = new SortedDictionary<int, byte[]>();
        readonly uint lifetimeAtStart = 9876543;
        public float SupplyVolt = 27.3f;
        public ushort MainState = 2; // enabled
        public ushort DebugWord = 0x1234;
        public ushort IpDebugWord = 0x0815;
        public byte[] EmptyChannelRssi = { 70, 72, 68, 74 }; // raw; dBm = raw*0.5-120
        public string RfUnitInfo = "RF Unit V2.05";

        // Remote desktop: a small menu on the 6x22 display.
        int screen;       // 0 start, 1 menu, 2 units, 3 about
        int cursor;       // menu line 0..3
        public bool Backlight = true;
        public byte LedMode = 10; // GREEN_ON
        static readonly string[] LedNames =
        {
            "OFF", "RED BLINK", "RED FAST", "RED V.FAST", "RED SLOW", "RED ON", "GREEN BLINK", "GREEN FAST",
            "GREEN V.FAST", "GREEN SLOW", "GREEN ON", "ALT FAST", "ALT SLOW", "ALT GREEN",
        };

        FogUnit Unit(byte address) => Units.Find(u => u.Address == address);

        void CheckBootTimeout()
        {
            if (Mode == BootMode && Clock.Ms - lastBootActivityMs > BootIdleReturnMs)
            {
                Mode = AppMode;
                Program.Log("IntelliBox: bootloader idle, back to application");
            }
        }

        /// <summary>Answers one request payload; null means no reply.</summary>
        public byte[] Handle(byte[] t, bool overTcp)
        {
            byte type = t[0];
            if (type >= 100 && type <= 135)
                return overTcp ? HandleIpCardLan(t) : new[] { NACK };

            CheckBootTimeout();
            if (type == 0) return new byte[] { 1, Mode };
            if (type == 2) return new byte[] { 3, Login(t) };

            if (Mode == BootMode)
            {
                lastBootActivityMs = Clock.Ms;
                switch (type)
                {
                    case 10: Mode = AppMode; Program.Log("IntelliBox: application mode"); return new[] { ACK };
                    case 11: return new Bytes(12).LenText(BootloaderText).ToArray();
                    case 13: Pages.Clear(); return new[] { ACK };
                    case 15:
                    case 16:
                        if (t.Length < 2 + 256) return new[] { NACK };
                        var page = new byte[256];
                        Array.Copy(t, 2, page, 0, 256);
                        Pages[t[1]] = page;
                        return new[] { ACK };
                    case 17: return Checksum();
                    default: return new[] { NACK };
                }
            }

            byte addr = t.Length > 1 ? t[1] : (byte)0;
            FogUnit u;
            switch (type)
            {
                case 4: return UnitInfo(5, Serial, UnitId, Location);
                case 9:
                    Mode = BootMode;
                    lastBootActivityMs = Clock.Ms;
                    Program.Log("IntelliBox: bootloader mode");
                    return new[] { ACK };
                case 10: return new[] { ACK };
                case 11: return new Bytes(12).LenText(BootloaderText).ToArray();
                case 17: return Checksum();
                case 19: return DynamicSlaveInfo();
                case 21: return StaticSlaveInfo(addr);
                case 25:
                    if ((u = Unit(addr)) == null) return new[] { NACK };
                    return new Bytes(26, addr, 0).Raw(TotalStatusBody(u.Fog)).ToArray(); // 39
                case 27:
                    if ((u = Unit(addr)) == null) return new[] { NACK };
                    return new Bytes(28, addr, 0).U8(Bytes.Ascii(u.Fog.ModelText).Length).U32(u.Fog.Serial)
                        .Raw(Bytes.Ascii(u.Fog.ModelText)).ToArray();
                case 29:
                    if ((u = Unit(addr)) == null) return new[] { NACK };
                    u.Fog.Announced = true; return new byte[] { 30 };
                case 31:
                    if ((u = Unit(addr)) == null) return new[] { NACK };
                    u.Fog.Announced = false; return new byte[] { 32 };
                case 33:
                    if ((u = Unit(addr)) == null) return new[] { NACK };
                    if (!u.Fog.TestShot) u.Fog.Releases++;
                    u.Fog.TestShot = true; u.Fog.AddEvent(80); return new byte[] { 50 };
                case 51:
                    if ((u = Unit(addr)) == null) return new[] { NACK };
                    u.Fog.TestShot = false; u.Fog.AddEvent(80); return new byte[] { 52 };
                case 36:
                {
                    if ((u = Unit(addr)) == null) return new[] { NACK };
                    byte page = t.Length > 2 ? t[2] : (byte)0;
                    return new Bytes(37, addr, page).Raw(u.Fog.LogPage(page)).ToArray(); // 43
                }
                case 38:
                    if ((u = Unit(addr)) == null) return new[] { NACK };
                    return new Bytes(39, addr, 0).Raw(u.Fog.DipLogBytes()).ToArray(); // 27
                case 40: return new Bytes(41, 0, 0).Raw(EmptyChannelRssi).ToArray();
                case 42:
                {
                    if ((u = Unit(addr)) == null || t.Length < 3) return new[] { NACK };
                    int n = Math.Min(t[2], Math.Min(21, t.Length - 3));
                    u.Alias = Bytes.Latin1(t, 3, n);
                    return new byte[] { 43 };
                }
                case 44: return UnitStatus();
                case 46: return new Bytes(47, 0, 0).Text(RfUnitInfo, 24).ToArray();
                case 48: return new Bytes(49).U16(DebugWord).ToArray();
                case 53: return RemoteDesktop(addr);
                case 55:
                {
                    int n = t.Length > 1 ? Math.Min(t[1], Math.Min(42, t.Length - 2)) : 0;
                    Location = Bytes.Latin1(t, 2, n);
                    return new byte[] { 56 };
                }
                default:
                    return new[] { NACK };
            }
        }

        byte Login(byte[] t)
        {
            string pin = t.Length >= 11 ? Bytes.Latin1(t, 1, 10) : "";
            return pin == Pin ? LoginOk : LoginWrong;
        }

        byte[] Checksum()
        {
            uint sum = 0;
            foreach (var page in Pages.Values) foreach (byte x in page) sum += x;
            return new Bytes(18).U32(sum).ToArray();
        }

        /// <summary>Unit info (5 and LAN 105): N, serial, ID[N], one unread byte, M, location[M].</summary>
        static byte[] UnitInfo(byte type, uint serial, string id, string location)
        {
            byte[] idb = Bytes.Ascii(id), loc = Bytes.Ascii(location);
            return new Bytes(type).U8(idb.Length).U32(serial).Raw(idb).U8(0).U8(loc.Length).Raw(loc).ToArray();
        }

        /// <summary>Status bytes and values of reply 26 from offset 3 (and of LAN reply 111 from offset 2).</summary>
        static byte[] TotalStatusBody(FogGenerator f)
        {
            return new Bytes().Raw(f.MachineStatusBytes())
                .U16(f.AcCentiVolt).U16(f.BatteryCentiVolt).U16((int)f.Ext12CentiVolt).U16((int)f.Ext12Current)
                .U16(f.BoardTemp).U16(f.SensorTemp).U16(f.FluidMl)
                .U32(f.MachineTime).U32(f.HeatingTime).U16(f.Releases).U16(f.LoadDropCentiVolt)
                .Raw(f.RemoteStatus).ToArray(); // 36 bytes
        }

        byte[] DynamicSlaveInfo()
        {
            var b = new Bytes(20).U8(Units.Count);
            for (int i = 0; i < 16; i++)
            {
                if (i < Units.Count)
                {
                    FogUnit u = Units[i];
                    byte[] s = u.Fog.MachineStatusBytes();
                    b.U8(u.Address).U8(5).U16(60).Raw(s).Raw(s).U8(0).U16(0)
                     .U8(120 + 4 * i).U8(118 + 4 * i); // RSSI -60 / -61 dBm ...
                }
                else b.Zeros(25);
            }
            return b.ToArray(); // 402
        }

        byte[] StaticSlaveInfo(byte page)
        {
            var b = new Bytes(22).U8(Units.Count);
            for (int r = 0; r < 8; r++)
            {
                int j = page * 8 + r;
                if (j < Units.Count)
                {
                    FogUnit u = Units[j];
                    b.U8(u.UnitType).U32(u.Fog.Serial).U8(u.Address).Text(u.Alias, 22).Zeros(4);
                }
                else b.Zeros(32);
            }
            return b.ToArray(); // 258
        }

        byte[] UnitStatus()
        {
            DateTime now = DateTime.Now;
            return new Bytes(45)
                .U8(0x20)                       // inputs: USB present
                .U8(0x20)                       // outputs: RTC time valid
                .U16(MainState).U16(0).U16(0).U16(0)
                .U8(1).U8(1).U8(1).U8(0).U8(0).U8(0).U8(Backlight ? 1 : 0).U8(2) // settings 11-18
                .Zeros(2)
                .F32(SupplyVolt)
                .U32(lifetimeAtStart + Clock.Seconds)
                .U16(now.Year).U8(now.Month).U8(now.Day).U8(now.Hour).U8(now.Minute).U8(now.Second)
                .U8(DateTime.IsLeapYear(now.Year) ? 1 : 0)
                .ToArray(); // 37
        }

        // ---------------- remote desktop (53 -> 54) ----------------

        static readonly string[] MenuItems = { "Backlight", "LED", "Units", "About" };

        byte[] RemoteDesktop(byte key)
        {
            switch (key)
            {
                case 1: if (screen == 1) cursor = (cursor + 3) % 4; break;             // up
                case 2: if (screen == 1) cursor = (cursor + 1) % 4; break;             // down
                case 3: if (screen == 1 && cursor == 1) LedMode = (byte)((LedMode + 13) % 14); break; // left
                case 4: if (screen == 1 && cursor == 1) LedMode = (byte)((LedMode + 1) % 14); break;  // right
                case 5:                                                                  // enter
                    if (screen == 0) { screen = 1; cursor = 0; }
                    else if (screen == 1)
                    {
                        if (cursor == 0) Backlight = !Backlight;
                        else if (cursor == 1) LedMode = (byte)((LedMode + 1) % 14);
                        else screen = cursor; // 2 units, 3 about
                    }
                    break;
                case 6: screen = screen >= 2 ? 1 : 0; break;                            // esc
            }

            var lines = new string[6];
            byte underline;
            switch (screen)
            {
                case 0:
                    lines[0] = "PROTECT INTELLIBOX";
                    lines[1] = Location;
                    lines[2] = "State: " + (MainState == 2 ? "ENABLED" : "STATE " + MainState);
                    lines[3] = "Fog units: " + Units.Count;
                    lines[4] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    lines[5] = "ENTER = menu";
                    underline = 0x01;
                    break;
                case 1:
                    lines[0] = "MENU";
                    for (int i = 0; i < 4; i++)
                    {
                        string value = i == 0 ? (Backlight ? "ON" : "OFF") : i == 1 ? LedNames[LedMode] : "";
                        lines[1 + i] = (cursor == i ? ">" : " ") + MenuItems[i] + (value.Length > 0 ? ": " + value : "");
                    }
                    lines[5] = "ESC = back";
                    underline = 0x01 | 0x04;
                    break;
                case 2:
                    lines[0] = "UNITS";
                    for (int i = 0; i < 4; i++)
                        lines[1 + i] = i < Units.Count ? Units[i].Address + " " + (Units[i].Alias ?? "") + " " + Units[i].Fog.Serial : "";
                    lines[5] = "ESC = back";
                    underline = 0x01 | 0x04;
                    break;
                default:
                    lines[0] = "ABOUT";
                    lines[1] = UnitId;
                    lines[2] = "Serial " + Serial;
                    lines[3] = "Supply " + SupplyVolt.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + " V";
                    lines[4] = "";
                    lines[5] = "ESC = back";
                    underline = 0x01 | 0x02;
                    break;
            }
            if (Backlight) underline |= 0x08;
            var b = new Bytes(54).U8(LedMode).U8(underline);
            foreach (string line in lines) b.Text(line ?? "", 22);
            return b.ToArray(); // 135
        }

        // ---------------- IP card over LAN (100-135) ----------------

        byte[] HandleIpCardLan(byte[] t)
        {
            FogGenerator f = IpCardFog;
            RelayCards card = f.Cards;
            switch (t[0])
            {
                case 100: return new byte[] { 101, card.Mode };
                case 102:
                {
                    string pin = t.Length >= 11 ? Bytes.Latin1(t, 1, 10) : "";
                    return new byte[] { 103, pin == Encoding.ASCII.GetString(card.Password) ? LoginOk : LoginWrong };
                }
                case 104: return UnitInfo(105, card.IpSerial, card.IpSoftware, card.IpLocation);
                case 110: return new Bytes(111, 1).Raw(TotalStatusBody(f)).ToArray(); // 38
                case 112:
                    return new Bytes(113, 0).U8(Bytes.Ascii(f.ModelText).Length).U32(f.Serial).U8(0)
                        .Raw(Bytes.Ascii(f.ModelText)).ToArray();
                case 114: f.Announced = true; return new byte[] { 115 };
                case 116: f.Announced = false; return new byte[] { 117 };
                case 118:
                    if (!f.TestShot) f.Releases++;
                    f.TestShot = true; f.AddEvent(80); return new byte[] { 119 };
                case 120: f.TestShot = false; f.AddEvent(80); return new byte[] { 121 };
                case 122:
                {
                    byte page = t.Length > 1 ? t[1] : (byte)0;
                    return new Bytes(123, page).Raw(f.LogPage(page)).ToArray(); // 42
                }
                case 124: return new Bytes(125, 0).Raw(f.DipLogBytes()).ToArray(); // 26
                case 126:
                {
                    int n = Array.IndexOf(t, (byte)0, 1);
                    card.IpLocation = Bytes.Latin1(t, 1, (n < 0 ? t.Length : n) - 1);
                    return new byte[] { 127 };
                }
                case 128: return new Bytes(129).U16(IpDebugWord).ToArray();
                case 130:
                    f.StartRelayTest(t.Length > 1 ? t[1] : (byte)0);
                    f.AddEvent(83);
                    return new byte[] { 131 };
                case 132:
                    f.TestShot = false;
                    f.CpuResets++;
                    f.AddEvent(85);
                    return new byte[] { 133 };
                case 134:
                    f.RemoteBlocked = t.Length > 1 && t[1] != 0;
                    return new byte[] { 135 };
                default:
                    return new byte[] { 108 }; // NACK
            }
        }
    }
}
