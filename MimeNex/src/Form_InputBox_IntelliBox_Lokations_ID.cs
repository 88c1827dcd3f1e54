using System;
using System.Windows.Forms;

namespace MimeNex
{
    public partial class Form_InputBox_IntelliBox_Lokations_ID : Form
    {
        public Class_SetupDataHandler SetupDataHandler;
        Class_Language Language;

        /// <summary>
        /// The caller sets InputString before showing the form and reads it back after close. It is
        /// cleared when the text is too long.
        /// </summary>
        public string InputString;
        public bool Escape_Pressed;
        public bool Enter_Pressed;

        public Form_InputBox_IntelliBox_Lokations_ID(Class_SetupDataHandler SD)
        {
            InitializeComponent();
            SetupDataHandler = SD;
            Language = new Class_Language(SetupDataHandler);
        }

        private void Form_IntelliBox_Lokations_ID_Shown(object sender, EventArgs e)
        {
            textBox_Location_ID.Text = InputString;
            this.Text = Language.Translate_Text("LocationInputBox", "Set IntelliBox Location");
        }

        /// <summary>
        /// Activated fires again every time the form regains focus, so the text is loaded once, at
        /// Shown, and the user's edits stay; this only clears both flags.
        /// </summary>
        private void Form_IntelliBox_Lokations_ID_Activated(object sender, EventArgs e)
        {
            Escape_Pressed = false;
            Enter_Pressed = false;
        }

        /// <summary>
        /// KeyPreview is set, so this handler receives keys before the text box does.
        /// </summary>
        private void Form_IntelliBox_Lokations_ID_KeyDown(object sender, KeyEventArgs e)
        {
            int KeyCode = e.KeyValue;

            if (KeyCode == (int)Keys.Escape)
            {
                Escape_Pressed = true;
                this.Close();
            }

            if (KeyCode == (int)Keys.Enter)
            {
                // 42 is the longest location label allowed. A longer entry keeps the form open,
                // with the text in the box to be shortened, and clears InputString.
                if (textBox_Location_ID.Text.Length > 42)
                {
                    MessageBox.Show(Language.Translate_Text("LocationInputBox", "IntelliBox Location cannot be longer than 42 characters"));
                    InputString = "";
                    return;
                }

                Enter_Pressed = true;
                InputString = textBox_Location_ID.Text;
                this.Close();
            }
        }
    }
}
