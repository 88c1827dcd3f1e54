/*
 * Reads the card's ten-character password over the default serial port into a text box and writes
 * back a new one after checking that it is exactly ten ASCII digits. In both directions the
 * password passes through the shared serial object's Password_IP_Card byte array.
 */
using System;
using System.Text;
using System.Windows.Forms;


namespace MimeNex
{
    public partial class Form_Password_IPCard : Form
    {
        Class_SerCom_FogCannon Sercom;
        Class_SetupDataHandler SetupDataHandler;
        Class_Language Language;

        public Form_Password_IPCard(Class_SerCom_FogCannon sf, Class_SetupDataHandler sd)
        {
            InitializeComponent();
            Sercom = sf;
            SetupDataHandler = sd;
            Language = new Class_Language(SetupDataHandler);
        }

        private void Form_Password_IPCard_Shown(object sender, EventArgs e)
        {
            Opsæt_Formtekst();
        }

        private void Opsæt_Formtekst()
        {
            //  Opsæt formtekst i det valgte sprog
            this.Text = Language.Translate_Text("Password_IPCard", "Enter Password");

            //  Opsæt knappernes tekst i det valgte sprog
            this.button_Get.Text = Language.Translate_Text("Form_Location_ID", "Get");
            this.button_Set.Text = Language.Translate_Text("Form_Location_ID", "Set");
        }

        private void Form_Password_IPCard_Load(object sender, EventArgs e)
        {
            // If the first read fails, the dialog shows a message and closes itself during Load
            // instead of staying open empty.
            if (Sercom.Send_Get_Password_IP_Card(Properties.Settings.Default.DefaultComport))
            {
                // Only the first ten bytes of the array are decoded, one character per byte, so
                // the array must hold at least ten.
                this.textBox_Password.Text = Encoding.ASCII.GetString(Sercom.Password_IP_Card, 0, 10);
            }
            else
            {
                MessageBox.Show(Language.Translate_Text("Password_IPCard", "No Contact to IPCard"));
                this.Close();
            }
        }

        private void button_Get_Click(object sender, EventArgs e)
        {
            // A failed read here leaves the text box unchanged and shows no message.
            if (Sercom.Send_Get_Password_IP_Card(Properties.Settings.Default.DefaultComport))
            {
                this.textBox_Password.Text = Encoding.ASCII.GetString(Sercom.Password_IP_Card, 0, 10);
                this.textBox_Password.Focus();
            }
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            byte[] Temp_Password = new byte[10];

            // Exactly ten characters are accepted; "123456789" (nine) or "12345678901" (eleven)
            // are refused before any encoding.
            if (textBox_Password.Text.Length > 10 || textBox_Password.Text.Length < 10)
            {
                MessageBox.Show(Language.Translate_Text("FormPassword", "Bad password format!"));
                textBox_Password.Focus();
            }
            else
            {
                try
                {
                    // Encoding.ASCII turns any non-ASCII character into '?' (byte 63) rather than
                    // throwing, so such input goes on to the digit check below and fails there.
                    // Ten characters always give ten bytes, so indexes 0 to 9 are in range.
                    Temp_Password = Encoding.ASCII.GetBytes(textBox_Password.Text);
                }
                catch 
                {
                    MessageBox.Show(Language.Translate_Text("FormPassword", "Bad password format!"));
                    textBox_Password.Focus();
                    return;
                }

                bool Tal_Filter = true;
                // Every byte must fall in '0' to '9' (48 to 57), and one bad byte clears
                // Tal_Filter. Example: "12345a7890" has 'a' = 97 > 57, so nothing is sent.
                for (int i = 0; i < 10; i++)
                {
                    if (Temp_Password[i] < '0' || Temp_Password[i] > '9')
                    {
                        Tal_Filter = false;
                    }
                }

                if (Tal_Filter)
                {
                    // Send_Set_Password_IP_Card takes only the port, so the new bytes are placed
                    // on the shared object first; a rejected entry never reaches it.
                    Sercom.Password_IP_Card = Temp_Password;
                    Sercom.Send_Set_Password_IP_Card(Properties.Settings.Default.DefaultComport);
                }
                else
                {
                    MessageBox.Show(Language.Translate_Text("FormPassword", "Bad password format!"));
                    textBox_Password.Focus();
                }
            }
        }
    }
}
