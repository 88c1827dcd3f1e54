/*
 * Keeps the real digits in Entered_Password and shows them in the text box as asterisks, except
 * the digit at Edit_Index, which is shown in clear. KeyPress edits the string and redraws it
 * through opdater_Password_Tekst, while PreviewKeyDown only moves Edit_Index before redrawing.
 * Enter runs Get_Password, which accepts only a ten-character display and then stores the digits
 * as ASCII bytes in SetupDataHandler.Password. Shown resets the per-display state and translates
 * the title.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace MimeNex
{
    public partial class Form_Password : Form
    {
        /// <summary>
        /// Static, so every instance shares it and each new constructor call replaces it.
        /// </summary>
        private static Class_SetupDataHandler SetupDataHandler;
        private Class_Language Language;

        private String Entered_Password = "";
        /// <summary>
        /// Is -1 when nothing is entered; otherwise it stays between 0 and Entered_Password.Length
        /// - 1.
        /// </summary>
        private int Edit_Index = -1;
        /// <summary>
        /// Lets the caller tell after closing whether the dialog was cancelled or a password was
        /// accepted.
        /// </summary>
        public bool Escape_Pressed;

        public Form_Password(Class_SetupDataHandler SD)
        {
            SetupDataHandler = SD;
            Language = new Class_Language(SetupDataHandler);
            InitializeComponent();
        }

        private void textBox_EntryCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8 && Entered_Password.Length > 0) //Backspace
            {
                // Removes the digit shown in clear, not the one before the caret. For example,
                // "123" with index 1 becomes "13", and the index then moves left to 0.
                Entered_Password = Entered_Password.Remove(Edit_Index, 1);
                // Deleting the last digit clamps the index to the new end, which gives -1 once the
                // string is empty.
                if (Edit_Index > Entered_Password.Length - 1)
                {
                    Edit_Index = Entered_Password.Length - 1;
                }
                else if (Edit_Index > 0)
                {
                    Edit_Index--;
                }
                opdater_Password_Tekst();
            }
            else if (e.KeyChar == (char)13) //ENTER
            {
                // Get_Password checks the displayed text, which always holds one character per
                // entered digit after a redraw.
                if (Get_Password())
                {
                    Entered_Password = "";
                    Close();
                }
                else
                {
                    Entered_Password = "";
                    Edit_Index = -1;
                }
            }
            else if (e.KeyChar == (char)27) //Escape
            {
                Entered_Password = "";
                Escape_Pressed = true;
                Close();
            }
            else if (Char.IsDigit(e.KeyChar) && Entered_Password.Length < 10)
            {
                if (Entered_Password.Length > 0 && Edit_Index < Entered_Password.Length - 1)
                {
                    // Inserts after the clear digit. For example, "1234" with index 1 plus a 9
                    // gives "12934", and index 2 now shows the 9.
                    Entered_Password = Entered_Password.Insert(Edit_Index + 1, e.KeyChar.ToString());
                    Edit_Index++;
                }
                else
                {
                    // Covers an empty string, where the index goes from -1 to 0, and editing at
                    // the last digit.
                    Entered_Password += e.KeyChar.ToString();
                    Edit_Index++;
                }
                opdater_Password_Tekst();
            }
            // Marking every key handled stops the box from typing it, so only the redraw changes
            // the text.
            e.Handled = true;
        }

        private Boolean Get_Password()
        {
            // Requires exactly ten characters.
            if (textBox_EntryCode.Text.Length > 10 || textBox_EntryCode.Text.Length < 10)
            {
                MessageBox.Show(Language.Translate_Text("FormPassword", "Bad password format!"));
                textBox_EntryCode.Text = "";
                return false;
            }
            try
            {
                SetupDataHandler.Password = Encoding.ASCII.GetBytes(Entered_Password);
                textBox_EntryCode.Text = "";
                // Replaces the display with one asterisk per stored byte, so no digit stays
                // visible.
                for (int a = 0; a < SetupDataHandler.Password.Length; a++)
                {
                    textBox_EntryCode.Text += "*";
                }
            }
            catch { MessageBox.Show(Language.Translate_Text("FormPassword", "Bad password format!")); textBox_EntryCode.Text = ""; return false; }
            return true;
        }

        private void opdater_Password_Tekst()
        {
            textBox_EntryCode.Text = "";
            for (int a = 0; a < Entered_Password.Length; a++)
            {
                if (a == Edit_Index)
                {
                    textBox_EntryCode.Text += Entered_Password.Substring(Edit_Index, 1);
                }
                else
                {
                    textBox_EntryCode.Text += "*";
                }
            }
            // Keeps the caret after the last character.
            textBox_EntryCode.SelectionStart = textBox_EntryCode.Text.Length;
        }

        private void Form_Password_Shown(object sender, EventArgs e)
        {
            textBox_EntryCode.Text = "";
            Escape_Pressed = false;
            Entered_Password = "";
            Edit_Index = -1;
            this.Text = Language.Translate_Text("FormPassword", "Enter Password");
        }

        private void textBox_EntryCode_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 37: //LEFT
                    if (Edit_Index > 0)
                    {
                        Edit_Index--;
                    }
                    opdater_Password_Tekst();
                    break;
                case 39: //RIGHT
                    // The right arrow stops at the last entered digit and never passes index 9.
                    if (Edit_Index < 9 && Edit_Index < Entered_Password.Length - 1)
                    {
                        Edit_Index++;
                    }
                    opdater_Password_Tekst();
                    break;
                case 38: //UP
                    break;
                case 36: //Home
                    Edit_Index = Math.Min(0, Entered_Password.Length - 1);
                    opdater_Password_Tekst();
                    break;
                case 35: //End
                    Edit_Index = Entered_Password.Length - 1;
                    opdater_Password_Tekst();
                    break;
            }
        }
    }
}
