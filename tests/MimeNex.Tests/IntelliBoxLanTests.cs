/*
 * Checks the IP card client against a loopback TcpListener that each test instance opens on a free
 * port. One test covers connecting again after a failed connect and after Stop_Client. The other
 * covers whether a remote desktop window left with Esc disturbs the next one. The constructor
 * points both the setup data's selected endpoint and the client's remoteEP at that listener, and
 * xUnit builds a new instance for every test, so the tests do not share a port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace MimeNex.Tests
{
    public class IntelliBoxLanTests : IDisposable
    {
        private readonly Class_SetupDataHandler sd = new Class_SetupDataHandler();
        private readonly Class_SerCom_IntelliBox_IPCard ib;
        /// <summary>
        /// Port 0 lets the operating system pick a free port, which is read back from LocalEndpoint
        /// once started. The field is not readonly because a test swaps in a new listener and
        /// Dispose must stop that one.
        /// </summary>
        private TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public IntelliBoxLanTests()
        {
            // The card, endpoint handler and fog cannon all get the same setup data, so the
            // endpoint written to sd below is the one they see.
            ib = new Class_SerCom_IntelliBox_IPCard(sd, new Class_LAN_Data(), new Class_Endpoint_Data_Handler(sd), new Class_SerCom_FogCannon(sd));
            listener.Start();
            sd.Selected_IP_Endpoint = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            ib.Client_Data.remoteEP = (IPEndPoint)listener.LocalEndpoint;
        }

        public void Dispose()
        {
            listener.Stop();
        }

        [Fact]
        public void Start_Client_Connects_Again_After_A_Failed_Connect_And_After_Stop_Client()
        {
            // With nothing listening the connect is refused, so Start_Client must report false.
            listener.Stop();
            Assert.False(ib.Start_Client());
            ib.Stop_Client();

            // A new listener on the same endpoint, so the client reconnects to the address it
            // already holds.
            listener = new TcpListener(ib.Client_Data.remoteEP);
            listener.Start();
            Assert.True(ib.Start_Client());
            Assert.True(ib.Client_Data.Client_Forbundet);

            ib.Stop_Client();
            Assert.True(ib.Start_Client());
            Assert.True(ib.Client_Data.Client_Forbundet);
            ib.Stop_Client();
        }

        [Fact]
        public void A_Remote_Desktop_Opened_After_One_Left_With_Esc_Stays_Open()
        {
            Properties.Settings.Default.DefaultComport = "LAN";
            using (var dialogs = new ModalDialogs())
            {
                var first = new Form_Remote_Desktop(ib, sd);
                first.Show();
                ModalDialogs.Pump(300);
                Ui.Raise(first, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                // Pumps until the window is disposed or 3 s pass, so Esc is checked to actually
                // close it.
                ModalDialogs.Pump(3000, () => first.IsDisposed);
                Assert.True(first.IsDisposed);
                // Clears dialogs from the first window so only the second window's are counted.
                dialogs.Seen.Clear();

                using (var second = new Form_Remote_Desktop(ib, sd))
                {
                    second.Show();
                    ModalDialogs.Pump(1500);

                    Assert.Empty(dialogs.Seen);
                    Assert.False(second.IsDisposed);
                    second.Close();
                }
            }
        }
    }
}
