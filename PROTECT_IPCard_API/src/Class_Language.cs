/*
 * Returns the given text unchanged. If that fails, the catch branch appends the section and text
 * to a debug file beside the assembly and returns an empty string.
 */
using System.IO;
using System.Reflection;

namespace PROTECT_IPCard_API
{
    public class Class_Language
    {
        public Class_Language()
        {

        }
        public string Translate_Text(string ProgramSection, string Text_To_Translate)
        {
            try
            {
                return Text_To_Translate;
            }
            catch
            {

                StreamWriter sw = new StreamWriter(Path.GetDirectoryName(Assembly.GetAssembly((typeof(Class_Language))).CodeBase) + "\\Language Debug.txt", true);
                sw.WriteLine("[" + ProgramSection + "] : " + Text_To_Translate + "***** Exception Occured *****\r\n");
                sw.Close();

                return "";
            }
        }
    }
}
