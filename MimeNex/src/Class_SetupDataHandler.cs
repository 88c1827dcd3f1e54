/*
 * Holds mutable setup values: a chosen IP endpoint string, its identification text, and password
 * bytes.
 */
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace MimeNex
{
    public class Class_SetupDataHandler
    {
        /// <summary>
        /// Starts as an empty string rather than null until an endpoint is chosen.
        /// </summary>
        public string Selected_IP_Endpoint = "";
        public string Selected_IP_Endpoint_Identification = "";
        
        /// <summary>
        /// ASCII encoding gives one byte per character, so this default array holds ten bytes.
        /// </summary>
        public byte[] Password = Encoding.ASCII.GetBytes("1234000000");


                
    }
}
