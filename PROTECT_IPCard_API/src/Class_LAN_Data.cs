using System.Net;
using System.Net.Sockets;

namespace PROTECT_IPCard_API
{
    /// <summary>
    /// Preset Configurations for LAN/UDP Communication towards IP Card
    /// Configure these properties before communicating
    /// </summary>
    public class Class_LAN_Data
    {
        #region Variables

        /// <summary>
        /// IP Card Port-Number to communicate with
        /// </summary>
        public int Port_Nr;
        /// <summary>
        /// IP Host Name
        /// </summary>
        public string Host_Name;
        /// <summary>
        /// IP Card Host-IP-Address to communicate with
        /// </summary>
        public string Host_IP;
        /// <summary>
        /// Remote IP End Point
        /// </summary>
        public IPEndPoint remoteEP;
        /// <summary>
        /// TCP Client
        /// </summary>
        public TcpClient Client;
        public NetworkStream Stream;
        //
        // VARIABLES TCP/IP Communication buffers
        //
        public bool Client_Forbundet;
        public int Client_TimeoutTimer;

        public byte[] Inbuffer;
        public int InbufLength;
        public int Receive_Count;

        public byte[] Outbuffer;
        public int OutbufLength;
        public int Transmit_Count;

        public string Error_Message;

        public Class_LAN_Data()
        {
            
        }
        #endregion
    }
}
