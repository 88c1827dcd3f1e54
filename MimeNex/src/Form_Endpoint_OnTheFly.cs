/*
 * Lets the user type an IP endpoint and make it the current LAN connection without adding it to
 * the endpoint list. The Shown handler prefills the box with the currently selected endpoint. On
 * Enter the text is checked by CreateIPEndPoint, and only if that succeeds are the setup data and
 * saved settings updated and the form closed.
 */
using System;
using System.Windows.Forms;

namespace MimeNex
{
    public partial class Form_Endpoint_OnTheFly : Form
    {
        /// <summary>
        /// Static, so constructing another form replaces these handlers for all instances.
        /// </summary>
        private static Class_SetupDataHandler SetupDataHandler;
        private Class_Language Language;
        private static Class_Endpoint_Data_Handler Endpoint_Data_Handler;
        public Form_Endpoint_OnTheFly(Class_SetupDataHandler SD, Class_Endpoint_Data_Handler EDH)
        {
            SetupDataHandler = SD;
            Language = new Class_Language(SetupDataHandler);
            Endpoint_Data_Handler = EDH;
            InitializeComponent();
        }

        void Opsæt_FormText()
        {
            this.Text = Language.Translate_Text("EndpointOnTheFly", "Endpoint On The Fly");
            textBox_Endpoint.Text = SetupDataHandler.Selected_IP_Endpoint;
        }

        private void Form_Endpoint_OnTheFly_Shown(object sender, EventArgs e)
        {
            Opsæt_FormText();
        }

        /// <summary>
        /// Handles the KeyPress event of the textBox_Endpoint control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void textBox_Endpoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                try
                {
                    Endpoint_Data_Handler.CreateIPEndPoint(textBox_Endpoint.Text);
                    SetupDataHandler.Selected_IP_Endpoint = textBox_Endpoint.Text;                               // Etablerer endpoint-streng
                    // No password is asked for here; a fixed ten-character literal is stored as
                    // its ASCII bytes.
                    SetupDataHandler.Password = System.Text.Encoding.ASCII.GetBytes("1234000000");
                    Properties.Settings.Default.DefaultComport = "LAN";                                         // Sætter seneste forbindelse i global variabel
                    // Cleared so no earlier identification stays paired with the new endpoint.
                    SetupDataHandler.Selected_IP_Endpoint_Identification = "";
                    Properties.Settings.Default.Save();

                    Close();                                                                        // Lukker formen
                }
                catch (Exception ex)
                {
                    // Because validation runs first, a throw leaves the setup data untouched and
                    // the form open with the typed text for correction.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
