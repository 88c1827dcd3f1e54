/*
 * Runs the fog cannon's serial class against a socat pseudo-terminal pair that this test owns, and
 * against the port named by FOGCANNON_PORT. PtyPair starts socat and waits for its two links.
 * Answer then opens the Device end and starts a background thread. That thread splits incoming
 * bytes into frames, hands each payload to the test's function and writes back the reply frame it
 * builds. The class under test opens the Program end. Dispose sets a flag the thread polls between
 * read timeouts, waits for the thread to end, and only then closes the port and tears socat down.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MimeNex.Tests
{
    /// <summary>
    /// A socat pty pair of the test's own: the program opens Program, and Answer replies on Device
    /// to each fog cannon frame (01, LEN u16 big-endian, payload, byte sum u32 big-endian, 04)
    /// with the payload the given function returns (null: no reply).
    /// </summary>
    internal sealed class PtyPair : IDisposable
    {
        /// <summary>
        /// A new GUID names each pair's directory, so pairs never share link paths; Program and
        /// Device are the two symlinks socat creates inside it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mimenex-pty-" + Guid.NewGuid().ToString("N"));
        private readonly Process socat;
        private SerialPort device;
        private Thread answering;
        /// <summary>
        /// Dispose writes this on the test thread and the answering thread reads it, so it is
        /// volatile.
        /// </summary>
        private volatile bool stop;
        public string Program => Path.Combine(dir, "program");
        public string Device => Path.Combine(dir, "device");

        public PtyPair()
        {
            Directory.CreateDirectory(dir);
            // socat joins two raw pseudo-terminals with echo off, so bytes written to one link
            // come out unchanged at the other.
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Program} pty,raw,echo=0,link={Device}") { UseShellExecute = false });
            // Waits at most 200 × 10 ms = 2 s for both links to appear; the constructor does not
            // fail if they never do.
            for (int i = 0; i < 200 && !(File.Exists(Program) && File.Exists(Device)); i++)
            {
                Thread.Sleep(10);
            }
        }

        public void Answer(Func<byte[], byte[]> reply)
        {
            // The 100 ms read timeout lets an idle thread come back to check stop roughly that
            // often.
            device = new SerialPort(Device, 115200) { ReadTimeout = 100 };
            device.Open();
            answering = new Thread(() =>
            {
                while (!stop)
                {
                    byte[] head = Read(3);
                    // A missing head, or one whose first byte is not 01, is dropped three bytes at
                    // a time before reading starts again, so replies need frames that arrive
                    // aligned.
                    if (head == null || head[0] != 1)
                    {
                        continue;
                    }
                    // Reads LEN + 5 bytes: the payload, the 4-byte sum and the end byte. For
                    // example, head 01 00 07 reads 12 bytes, 7 of them payload; the request's sum
                    // and end byte are never checked.
                    byte[] body = Read(head[1] * 256 + head[2] + 5);
                    // Only the payload, without the sum and end byte, reaches reply; a broken body
                    // or a null from reply means nothing is sent.
                    byte[] payload = body == null ? null : reply(body.Take(body.Length - 5).ToArray());
                    if (payload != null)
                    {
                        // The sum is taken over unsigned byte values. For example, a 24-byte
                        // payload that is zero except F6 and FF gives 246 + 255 = 501, which goes
                        // out as 00 00 01 F5.
                        uint sum = (uint)payload.Sum(b => b);
                        // The length is written high byte first, so 24 bytes gives the header 01
                        // 00 18.
                        byte[] frame = new byte[] { 1, (byte)(payload.Length >> 8), (byte)payload.Length }.Concat(payload)
                            .Concat(new[] { (byte)(sum >> 24), (byte)(sum >> 16), (byte)(sum >> 8), (byte)sum, (byte)4 }).ToArray();
                        device.Write(frame, 0, frame.Length);
                    }
                }
            }) { IsBackground = true };
            answering.Start();
        }

        /// <summary>
        /// Returns exactly count bytes, or null. A timeout returns null only when nothing has
        /// arrived yet or stop is set; in the middle of a frame it keeps waiting for the rest.
        /// </summary>
        private byte[] Read(int count)
        {
            var buffer = new byte[count];
            for (int got = 0; got < count;)
            {
                try
                {
                    got += device.Read(buffer, got, count - got);
                }
                catch (TimeoutException)
                {
                    if (stop || got == 0)
                    {
                        return null;
                    }
                }
            }
            return buffer;
        }

        public void Dispose()
        {
            // Order matters: stop, then join so the thread stops reading, then close its port,
            // then kill socat and delete the links. answering and device are null if Answer was
            // never called.
            stop = true;
            answering?.Join();
            device?.Close();
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// One theory runs over a PtyPair; the two facts use the port in FOGCANNON_PORT.
    /// </summary>
    public class FogCannonTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own setup data.
        /// </summary>
        private readonly Class_SetupDataHandler sd = new Class_SetupDataHandler();

        [Theory]
        [InlineData(0xF6, 0xFF, -10)]
        [InlineData(0xFF, 0xFF, -1)]
        [InlineData(0x80, 0xFF, -128)]
        [InlineData(0x19, 0x00, 25)]
        public void Board_Temperature_Is_Read_As_A_Signed_Little_Endian_Word(byte low, byte high, int celsius)
        {
            // A 24-byte analog reply that is all zero except the temperature word: low byte at 12,
            // high byte at 13.
            var reply = new byte[24];
            reply[12] = low;
            reply[13] = high;
            using (var pair = new PtyPair())
            {
                // Only the ASCII request "anareq?" gets an answer; any other request gets no
                // reply.
                pair.Answer(request => Encoding.ASCII.GetString(request) == "anareq?" ? reply : null);
                var fc = new Class_SerCom_FogCannon(sd);

                Assert.True(fc.HentAnaloge(pair.Program));
                // F6 FF forms 0xFFF6 = 65526, read as signed 16 bits that is 65526 − 65536 = −10;
                // 19 00 gives 25.
                Assert.Equal(celsius, fc.AnalogData.Board_Temperatur);
            }
        }

        [Fact]
        public void Setting_The_API_Settings_Writes_Back_The_Clients_And_Servers()
        {
            string port = Environment.GetEnvironmentVariable("FOGCANNON_PORT");
            var fc = new Class_SerCom_FogCannon(sd);
            Assert.True(fc.Send_Get_API_Settings_IP_Card(port));
            fc.API_Settings.Allowed_Clients[1] = new byte[] { 10, 0, 0, 5 };
            fc.API_Settings.Servers_To_Contact[2].IP_Address = new byte[] { 10, 0, 0, 6 };
            fc.API_Settings.Servers_To_Contact[2].Port_Nbr = 8080;
            Assert.True(fc.Send_Set_API_Settings_IP_Card(port));

            // Get, then Set what was read (as Form_IPCard_API_Setup does), then Get again.
            Assert.True(fc.Send_Get_API_Settings_IP_Card(port));
            Assert.True(fc.Send_Set_API_Settings_IP_Card(port));
            Assert.True(fc.Send_Get_API_Settings_IP_Card(port));

            // After Get, Set-what-was-read and Get again, the edited client and server must still
            // be there.
            Assert.Equal(new byte[] { 10, 0, 0, 5 }, fc.API_Settings.Allowed_Clients[1]);
            Assert.Equal(new byte[] { 10, 0, 0, 6 }, fc.API_Settings.Servers_To_Contact[2].IP_Address);
            Assert.Equal(8080, fc.API_Settings.Servers_To_Contact[2].Port_Nbr);
        }

        [Fact]
        public void IP_Card_Monitor_Shows_The_Cards_Lifetime_Without_The_Fog_Cannon_Clock_Correction()
        {
            // The saved default port is set before the monitor form is built.
            Properties.Settings.Default.DefaultComport = Environment.GetEnvironmentVariable("FOGCANNON_PORT");
            var fc = new Class_SerCom_FogCannon(sd);
            using (var form = new Form_IPCard_Monitor(fc, sd))
            {
                form.Show();
                Control lifetime = form.Controls.Find("textBox_LifeTime", true)[0];
                // Group 1 is the number of seconds on the line ending in "=>"; group 2 is the
                // whole next line.
                var seconds = new Regex(@"(\d+)\D*=>\r\n(.*)\r\n");
                // Pumps messages for up to 5000 ms until the text matches and shows a count other
                // than "0".
                ModalDialogs.Pump(5000, () => seconds.IsMatch(lifetime.Text) && seconds.Match(lifetime.Text).Groups[1].Value != "0");
                Match shown = seconds.Match(lifetime.Text);
                form.Close();

                // The stand-in's card has run for about 7654321 s: far enough for the fog cannon's
                // 1.004097 correction (firmware below 180) to change the text.
                uint s = uint.Parse(shown.Groups[1].Value);
                Assert.True(s >= 7654321);
                // 31536000 is a 365-day year. For example, 7654321 s must read "0 Y, 88 D, 14 H,
                // 12 M, 1 S".
                Assert.Equal($"{s / 31536000} Y, {s % 31536000 / 86400} D, {s % 86400 / 3600} H, {s % 3600 / 60} M, {s % 60} S", shown.Groups[2].Value);
            }
        }
    }
}
