// Stand-in for the devices MimeNex talks to (not a device): the two frame formats on the wire.
//
//   Fog cannon service port:        01 | LEN hi lo (big-endian) | payload | SUM32 big-endian | 04
//                                   SUM32 = plain byte sum of the payload.
//   IntelliBox / MultiCard / IP card: 01 | LEN lo hi (little-endian) | payload | CRC16 lo hi | 04
//                                   CRC16 = MimeNex.Class_CRC16 over the two length bytes and the payload.
//
// FrameParser takes the bytes as they come off a pty or socket and hands out whole payloads.
// It skips anything until SOH (for example the 100 raw 00 bytes of Send_100_Bytes), and a frame
// that fails its length, checksum or EOT check costs only its SOH byte: the hunt restarts at the
// next byte. A partial frame that has waited more than a second is thrown away.
using System;
using System.Collections.Generic;

namespace DeviceStandIn
{
    public enum FrameKind { FogCannon, IntelliBox }

    public sealed class FrameParser
    {
        const byte SOH = 0x01, EOT = 0x04;
        static readonly MimeNex.Class_CRC16 Crc = new MimeNex.Class_CRC16();

        readonly FrameKind kind;
        readonly List<byte> buf = new List<byte>();
        DateTime lastData = DateTime.MinValue;

        public FrameParser(FrameKind kind) { this.kind = kind; }

        public List<byte[]> Feed(byte[] data, int count)
        {
            DateTime now = DateTime.UtcNow;
            if (buf.Count > 0 && (now - lastData).TotalMilliseconds > 1000)
                buf.Clear(); // stale partial frame
            lastData = now;
            for (int i = 0; i < count; i++) buf.Add(data[i]);

            var frames = new List<byte[]>();
            while (true)
            {
                int soh = buf.IndexOf(SOH);
                if (soh < 0) { buf.Clear(); break; }
                if (soh > 0) buf.RemoveRange(0, soh);
                if (buf.Count < 3) break;

                int len = kind == FrameKind.FogCannon ? buf[1] * 256 + buf[2] : buf[1] + buf[2] * 256;
                int trailer = kind == FrameKind.FogCannon ? 5 : 3;
                if (len < 1 || len > 2042) { buf.RemoveAt(0); continue; }
                if (buf.Count < 3 + len + trailer) break;

                byte[] frame = buf.GetRange(0, 3 + len + trailer).ToArray();
                if (IsValid(frame, len))
                {
                    var payload = new byte[len];
                    Array.Copy(frame, 3, payload, 0, len);
                    frames.Add(payload);
                    buf.RemoveRange(0, frame.Length);
                }
                else
                {
                    buf.RemoveAt(0);
                }
            }
            return frames;
        }

        bool IsValid(byte[] f, int len)
        {
            if (kind == FrameKind.FogCannon)
            {
                uint sum = 0;
                for (int i = 0; i < len; i++) sum += f[3 + i];
                uint got = (uint)(f[3 + len] << 24 | f[4 + len] << 16 | f[5 + len] << 8 | f[6 + len]);
                return got == sum && f[7 + len] == EOT;
            }
            ushort crc = Crc.crc16(f, 1, len + 2);
            return f[3 + len] == (byte)crc && f[4 + len] == (byte)(crc >> 8) && f[5 + len] == EOT;
        }

        public static byte[] Build(FrameKind kind, byte[] payload)
        {
            int len = payload.Length;
            if (kind == FrameKind.FogCannon)
            {
                var f = new byte[len + 8];
                f[0] = SOH; f[1] = (byte)(len >> 8); f[2] = (byte)len;
                Array.Copy(payload, 0, f, 3, len);
                uint sum = 0;
                foreach (byte b in payload) sum += b;
                f[3 + len] = (byte)(sum >> 24); f[4 + len] = (byte)(sum >> 16);
                f[5 + len] = (byte)(sum >> 8); f[6 + len] = (byte)sum;
                f[7 + len] = EOT;
                return f;
            }
            else
            {
                var f = new byte[len + 6];
                f[0] = SOH; f[1] = (byte)len; f[2] = (byte)(len >> 8);
                Array.Copy(payload, 0, f, 3, len);
                ushort crc = Crc.crc16(f, 1, len + 2);
                f[3 + len] = (byte)crc; f[4 + len] = (byte)(crc >> 8);
                f[5 + len] = EOT;
                return f;
            }
        }
    }

    /// <summary>Little helpers to build reply payloads (little-endian unless said otherwise).</summary>
    public sealed class Bytes
    {
        readonly List<byte> b = new List<byte>();
        public Bytes(params byte[] start) { b.AddRange(start); }
        public Bytes U8(int v) { b.Add((byte)v); return this; }
        public Bytes U16(int v) { b.Add((byte)v); b.Add((byte)(v >> 8)); return this; }
        public Bytes U32(uint v) { b.AddRange(BitConverter.GetBytes(v)); return this; }
        public Bytes F32(float v) { b.AddRange(BitConverter.GetBytes(v)); return this; }
        public Bytes Raw(byte[] v) { b.AddRange(v); return this; }
        public Bytes Zeros(int n) { for (int i = 0; i < n; i++) b.Add(0); return this; }
        /// <summary>ASCII text cut or NUL-padded to exactly n bytes.</summary>
        public Bytes Text(string s, int n)
        {
            byte[] t = Ascii(s);
            for (int i = 0; i < n; i++) b.Add(i < t.Length ? t[i] : (byte)0);
            return this;
        }
        /// <summary>Length byte followed by the ASCII text.</summary>
        public Bytes LenText(string s) { byte[] t = Ascii(s); b.Add((byte)t.Length); b.AddRange(t); return this; }
        public int Count => b.Count;
        public byte[] ToArray() => b.ToArray();

        public static byte[] Ascii(string s) => System.Text.Encoding.ASCII.GetBytes(s ?? "");
        public static string Latin1(byte[] p, int offset, int count) =>
            System.Text.Encoding.GetEncoding(28591).GetString(p, offset, count);
    }
}
