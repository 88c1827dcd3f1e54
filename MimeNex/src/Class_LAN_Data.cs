/*
 * Plain per-connection record for a TCP client: target host and port, the client and its stream,
 * status and timeout fields, in/out buffers with lengths and counters, and an error message.
 */
using System.Net;
using System.Net.Sockets;

namespace MimeNex
{
    public class Class_LAN_Data
    {
        public int Port_Nr;
        public string Host_Name;
        public string Host_IP;
        public IPEndPoint remoteEP;
        public TcpClient Client;
        public NetworkStream Stream;

        public bool Client_Forbundet;
        public int Client_TimeoutTimer;

        public byte[] Inbuffer;
        public int InbufLength;
        public int Receive_Count;
        public byte[] Outbuffer;
        public int OutbufLength;
        public int Transmit_Count;

        public string Error_Message;
    }
}
