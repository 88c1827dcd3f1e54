using Xunit;

namespace MimeNex.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Chosen_Port_And_Device_Are_Saved_In_The_Settings_The_Code_Reads()
        {
            using (Form_Main main = new Form_Main())
            {
                main.Select_Comport("/tmp/typed-port");
                main.Select_Device("UniBusCard");
            }
            Properties.Settings.Default.Reload();
            Assert.Equal("/tmp/typed-port", Properties.Settings.Default.DefaultComport);
            Assert.Equal("UniBusCard", Properties.Settings.Default.Selected_Device);
        }
    }
}
