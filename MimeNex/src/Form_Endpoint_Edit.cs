/*
 * Edits one entry of Endpoint_Data_Handler.Endpoint_Data.Endpoint_List, chosen by Endpoint_Index,
 * which must be set before the form is shown because the Shown handler reads that entry to fill
 * the identification and endpoint boxes. The Update button writes the boxes and the typed password
 * back into the entry, re-sorts the list and rewrites the encrypted endpoint file. Pressing Enter
 * in the endpoint box instead makes the typed endpoint the current LAN connection in the setup
 * data and saved settings, without changing the list. The password box keeps its real digits in
 * Entered_Password and shows them masked.
 */
using System;
using System.Windows.Forms;

namespace MimeNex
{
    public partial class Form_Endpoint_Edit : Form
    {
        /// <summary>
        /// Static, so constructing another form replaces the handlers seen by every instance.
        /// </summary>
        private static Class_SetupDataHandler SetupDataHandler;
        private Class_Language Language;
        private static Class_Endpoint_Data_Handler Endpoint_Data_Handler;
        /// <summary>
        /// Index into Endpoint_List used by Opsæt_FormText and button_Update_Click; an out-of-range
        /// value makes those list lookups fail.
        /// </summary>
        public int Endpoint_Index;
        public Form_Endpoint_Edit(Class_SetupDataHandler SD, Class_Endpoint_Data_Handler EDH)
        {
            SetupDataHandler = SD;
            Endpoint_Data_Handler = EDH;
            Language = new Class_Language(SetupDataHandler);
            InitializeComponent();
        }

        void Opsæt_FormText()
        {
            this.Text = Language.Translate_Text("EndpointEdit", "Edit Endpoint");
            label_Identification.Text = Language.Translate_Text("EndpointEdit", "Identification:");
            label_Endpoint.Text = Language.Translate_Text("EndpointEdit", "Endpoint (IP.IP.IP.IP:Port):");
            label_Password.Text = Language.Translate_Text("EndpointEdit", "Password:");
            button_Update.Text = Language.Translate_Text("EndpointEdit", "Update");

            textBox_Identification.Text = Endpoint_Data_Handler.Endpoint_Data.Endpoint_List[Endpoint_Index].Identification_String;
            textBox_Endpoint.Text = Endpoint_Data_Handler.Endpoint_Data.Endpoint_List[Endpoint_Index].Endpoint;
        }

        private void Form_Endpoint_Edit_Shown(object sender, EventArgs e)
        {
            Opsæt_FormText();
        }

        private void textBox_Endpoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                try
                {
                    // CreateIPEndPoint runs first as the check; if it throws, its message is
                    // shown, none of the settings below change and the form stays open.
                    Endpoint_Data_Handler.CreateIPEndPoint(textBox_Endpoint.Text);
                    SetupDataHandler.Selected_IP_Endpoint = textBox_Endpoint.Text;                               // Etablerer endpoint-streng
                    Properties.Settings.Default.DefaultComport = "LAN";                                         // Sætter seneste forbindelse i global variabel
                    SetupDataHandler.Selected_IP_Endpoint_Identification = "";
                    Properties.Settings.Default.Save();

                    Close();                                                                        // Lukker formen
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        string Entered_Password = "";

        private void button_Update_Click(object sender, EventArgs e)
        {
            try
            {
                Endpoint_Data_Handler.CreateIPEndPoint(textBox_Endpoint.Text);                                      // Etablerer endpoint-streng
                Endpoint_Data_Handler.Endpoint_Data.Endpoint_List[Endpoint_Index].Identification_String = textBox_Identification.Text;
                Endpoint_Data_Handler.Endpoint_Data.Endpoint_List[Endpoint_Index].Endpoint = textBox_Endpoint.Text;
                // The stored password is whatever was typed since the form opened or the box was
                // last clicked, so an entry updated without typing gets an empty string.
                Endpoint_Data_Handler.Endpoint_Data.Endpoint_List[Endpoint_Index].Password = Entered_Password;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Sorting and the encrypted save run even after a caught error; in that case the entry
            // is unchanged, because the validation call throws before any field is written.
            Endpoint_Data_Handler.Sort_Endpoint_Array();
            Endpoint_Data_Handler.AES_Encrypt_Endpoint_File();

            Close();                                                                        // Lukker formen
        }

        private void textBox_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is marked handled below, so the text box never edits itself and this
            // handler rebuilds the shown text.
            if ((e.KeyChar == 8) && (Entered_Password.Length > 0))
            {
                Entered_Password = Entered_Password.Remove(Entered_Password.Length - 1);
                opdater_Password_Tekst();
            }
            else if (e.KeyChar == 13)
            {
                // Enter only records the password; the form stays open until Update or Escape.
                Endpoint_Data_Handler.Returned_Password = Entered_Password;
            }
            else if (e.KeyChar == 27)                          //Escape
            {
                Entered_Password = "";
                // Escape returns an empty string rather than null and closes without saving the
                // entry.
                Endpoint_Data_Handler.Returned_Password = "";
                Close();
            }
            else
            {
                // char.IsDigit accepts any Unicode decimal digit, and input stops growing at 10
                // characters.
                if (((char.IsDigit(e.KeyChar))) && (Entered_Password.Length < 10))
                {
                    Entered_Password += e.KeyChar.ToString();
                    opdater_Password_Tekst();
                }
            }

            e.Handled = true;
        }

        void opdater_Password_Tekst()
        {
            this.textBox_Password.Text = "";
            for (int i = 0; i < Entered_Password.Length - 1; i++)
            {
                this.textBox_Password.Text += "*";
            }
            // Only the last digit stays readable; for "1234" the loop writes three stars and this
            // adds "4", giving "***4".
            if (Entered_Password.Length > 0)
                this.textBox_Password.Text += Entered_Password[Entered_Password.Length - 1].ToString();

            this.textBox_Password.SelectionStart = this.textBox_Password.Text.Length;
        }

        private void textBox_Password_Click(object sender, EventArgs e)
        {
            // Clicking the box discards the whole password, so re-entry starts from empty.
            Entered_Password = "";
            textBox_Password.Text = "";
        }
    }
}
