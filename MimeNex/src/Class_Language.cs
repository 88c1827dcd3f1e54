/*
 * Translates UI text by scanning a UTF-32 file named after the selected language in the
 * application's Language folder, returning the input unchanged when the selection is empty or
 * "English". The file holds "[Section]" lines, each followed by "key=value" lines, and any line
 * containing "//" is skipped. When no entry matches and the language debug setting is on, the
 * request is appended to "Language Debug.txt"; any exception during the lookup is always logged
 * there and the input is returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MimeNex
{
    public class Class_Language
    {
        public Class_SetupDataHandler SetupDataHandler;

        public Class_Language(Class_SetupDataHandler SD)
        {
            SetupDataHandler = SD;
        }

        /// <summary>
        /// Reopens and scans the file on every call, and the first matching key in the matching
        /// section wins.
        /// </summary>
        public string Translate_Text(string ProgramSection, string Text_To_Translate)
        {
            String textline;

            String[] Text;

            String Current_Program_Section="";

            bool Line_Location_Found = false;

            String Translated_Text;

            if ((Properties.Settings.Default.Selected_Language == "") || ( Properties.Settings.Default.Selected_Language == "English"))
            {
                return (Text_To_Translate);
            }

            try
            {
                using (StreamReader sr = new StreamReader(Application.StartupPath + "\\Language\\" + Properties.Settings.Default.Selected_Language + ".txt", Encoding.UTF32))
                {
                    Translated_Text = Text_To_Translate;

                    while ((textline = sr.ReadLine()) != null)
                    {
                        //Inhibit Commented Lines
                        if (!textline.Contains("//"))
                        {
                            //Check if Section Defining Line
                            if (textline.Contains("["))
                            {
                                // Section name is the text between the first '[' and the first
                                // ']'; a '[' with no ']' gives Substring a negative length, so it
                                // throws and the catch returns the untranslated text.
                                Current_Program_Section = textline.Substring(textline.IndexOf('[') + 1, textline.IndexOf(']') - textline.IndexOf('[') - 1);
                            }
                            else
                            {
                                //Search for Section, ignoring case
                                if (ProgramSection.ToLower() == Current_Program_Section.ToLower())
                                {
                                    // Only the text between the first and second '=' is kept, so
                                    // "A=B=C" yields "B"; a matching line with no '=' makes
                                    // Text[1] throw, which falls to the catch.
                                    Text = textline.Split('=');
                                    if (Text[0] == Text_To_Translate)
                                    {
                                        Translated_Text = Text[1];
                                        Line_Location_Found = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Written whatever the debug setting, then the untranslated text is returned.
                using (StreamWriter sr1 = new StreamWriter(Application.StartupPath + "\\Language Debug.txt", true))
                {
                    sr1.WriteLine(Properties.Settings.Default.Selected_Language + " : [" + ProgramSection + "] : " + Text_To_Translate + "***** Exception Occured *****\r\n");
                }
                return (Text_To_Translate);
            }

            if (Properties.Settings.Default.Language_Debug_Active && (!Line_Location_Found))
            {
                using (StreamWriter sr1 = new StreamWriter(Application.StartupPath + "\\Language Debug.txt", true))
                {
                    sr1.WriteLine(Properties.Settings.Default.Selected_Language + " : [" + ProgramSection + "] : " + Text_To_Translate + "\r\n");
                }
            }

            return (Translated_Text);
        }
    }
}
