/*
 * Collects a password in a masked dialog and returns it by writing
 * Endpoint_Data_Handler.Returned_Password before closing. KeyPreview is on, so the form-level
 * KeyPress handler sees every key first. It keeps the real text in Entered_Password and marks each
 * key handled, so the text box never edits itself, and opdater_Password_Tekst redraws the box from
 * that string. Returned_Password is reset to an empty string on Shown, set to the typed text on
 * Enter and set to null on Escape.
 */
using System;
using System.Windows.Forms;

namespace MimeNex
{
    public partial class Form_Encryption_Password : Form
    {
        public Form_Encryption_Password(Class_Endpoint_Data_Handler ED, Class_SetupDataHandler SD)
        {
            InitializeComponent();
            Endpoint_Data_Handler = ED;
            SetupDataHandler = SD;
            Language = new Class_Language(SetupDataHandler);
        }

        public string Entered_Password = "";
        private Class_Endpoint_Data_Handler Endpoint_Data_Handler;
        private Class_SetupDataHandler SetupDataHandler;
        private Class_Language Language;

        private void Form_Encryption_Password_Shown(object sender, EventArgs e)
        {
            this.textBox_Password.Focus();
            this.Text = Language.Translate_Text("FormEncryptionPassword", "Enter Master Password");
            Endpoint_Data_Handler.Returned_Password = "";
        }

        void opdater_Password_Tekst()
        {
            this.textBox_Password.Text = "";
            for (int i = 0; i < Entered_Password.Length - 1; i++)
            {
                this.textBox_Password.Text += "*";
            }
            // Only the newest character stays visible; for "abc" the loop writes two stars and
            // this adds "c", giving "**c".
            if (Entered_Password.Length > 0)
                this.textBox_Password.Text += Entered_Password[Entered_Password.Length - 1].ToString();

            this.textBox_Password.SelectionStart = this.textBox_Password.Text.Length;
        }

        private void Form_Encryption_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == 8) && (Entered_Password.Length > 0))
            {
                Entered_Password = Entered_Password.Remove(Entered_Password.Length - 1);
                opdater_Password_Tekst();
            }
            else if (e.KeyChar == 13)
            {
                Endpoint_Data_Handler.Returned_Password = Entered_Password;
                Close();
            }
            else if (e.KeyChar == 27)
            {
                Entered_Password = "";
                // Null, unlike the empty string set on Shown, lets the caller tell a cancel from
                // an empty entry.
                Endpoint_Data_Handler.Returned_Password = null;
                Close();
            }
            else
            {
                // Only codes 0x21 through 0x7D are recorded; space, control keys and Backspace on
                // an empty password fall through here and are dropped.
                if ((e.KeyChar > 0x20) && (e.KeyChar < 0x7E))
                {
                    Entered_Password += e.KeyChar.ToString();
                    opdater_Password_Tekst();
                }
            }
            e.Handled = true;
        }
    }
}
