using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MimeNex.Tests
{
    /// <summary>
    /// Answers the modal dialogs the code under test opens on this thread (a WinForms timer ticks
    /// inside their modal loops): an open-file or save-file dialog gets FileToOpen (or is cancelled
    /// when it is null), a dialog that Handle takes (returns true for) is left to it, every other
    /// dialog is closed. Each dialog is recorded as "Open", "Save" or its message text.
    /// </summary>
    internal sealed class ModalDialogs : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        public readonly List<string> Seen = new List<string>();
        public string FileToOpen;
        public Func<Form, bool> Handle = form => false;

        public ModalDialogs()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    if (Handle(form))
                    {
                        continue;
                    }
                    Control[] all = All(form).ToArray();
                    Button open = all.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                    if (open != null && FileToOpen != null)
                    {
                        all.Where(c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).First().Text = FileToOpen;
                        // Mono's save dialog refuses to save while the folder it starts in, the
                        // desktop, does not exist (as on a machine without a desktop).
                        System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                        Seen.Add(open.Text);
                        open.PerformClick();
                        continue;
                    }
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Seen.Add(open != null ? open.Text : (text?.GetValue(form) as string ?? form.Text));
                    form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>Runs the message loop for ms milliseconds, or until done.</summary>
        public static void Pump(int ms, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                {
                    yield return child;
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    internal static class Ui
    {
        /// <summary>
        /// Clicks a menu entry of the main window, found by its path of texts, e.g. "Fog Cannon",
        /// "System Report". A screen it opens is modal: answer it with ModalDialogs.Handle.
        /// </summary>
        public static void Click(Form_Main main, params string[] path)
        {
            ToolStripItemCollection items = main.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                item.ShowDropDown();
                items = item.DropDownItems;
            }
            item.PerformClick();
        }

        /// <summary>Types the text into the control, one KeyPress a character.</summary>
        public static void Type(Control control, string text)
        {
            foreach (char key in text)
            {
                Raise(control, "OnKeyPress", new KeyPressEventArgs(key));
            }
        }

        /// <summary>Raises a control's event as WinForms does, through its protected On... method.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            try
            {
                control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

    }

    /// <summary>
    /// The device stand-in's connections, from the environment tests/run sets (stubs/devices).
    /// </summary>
    internal static class Devices
    {
        public static string FogCannon => Environment.GetEnvironmentVariable("FOGCANNON_PORT");
        public static string IntelliBox => Environment.GetEnvironmentVariable("INTELLIBOX_PORT");
        public static string Lan => Environment.GetEnvironmentVariable("LAN_ENDPOINT");

        /// <summary>Chooses the connection and the device, as the main window's menus do.</summary>
        public static void Use(string port, string device)
        {
            Properties.Settings.Default.DefaultComport = port;
            Properties.Settings.Default.Selected_Device = device;
        }
    }

    internal static class PffFile
    {
        /// <summary>
        /// Writes a .pff (protocol.md §4 E3) to the path: page numbers take one byte, or two for
        /// the IP card and UniBus card. Every page is filled with its own number's low byte.
        /// </summary>
        public static string Write(string path, bool twoBytePageNumbers, string version, ushort[] pages, bool badCrc = false)
        {
            var file = new System.IO.MemoryStream();
            var w = new System.IO.BinaryWriter(file);
            w.Write(new DateTime(2024, 5, 6, 7, 8, 9).ToBinary());
            w.Write(new DateTime(2024, 5, 1, 2, 3, 4).ToBinary());
            foreach (string text in new[] { version, "EU", "test image" })
            {
                w.Write(text.Length);
                w.Write(System.Text.Encoding.ASCII.GetBytes(text));
            }
            w.Write(pages.Length);
            foreach (ushort page in pages)
            {
                if (twoBytePageNumbers)
                {
                    w.Write(page);
                }
                else
                {
                    w.Write((byte)page);
                }
                w.Write(Enumerable.Repeat((byte)page, 256).ToArray());
            }
            w.Flush();
            byte[] body = file.ToArray();
            uint crc = new Class_CRC32().crc32(body, 0, body.Length, 0);
            w.Write(badCrc ? crc ^ 1 : crc);
            System.IO.File.WriteAllBytes(path, file.ToArray());
            return path;
        }
    }
}
