// Small stand-in for COREMAILV3Lib, the API client of the Coremail mail server, which no registry
// serves and whose server cannot be had here. It is a plain stand-in: Connect opens a TCP
// connection to the server and port that it is given, and UserLogin, which only that server could
// check, always refuses, so no mail session id is ever handed out.
using System;
using System.Net.Sockets;

namespace COREMAILV3Lib
{
    /// <summary>
    /// Client of the mail server's API.
    /// </summary>
    public class CoreMailClass
    {
        /// <summary>
        /// Connects to the API server; 1 when connected, 0 when not.
        /// </summary>
        public int Connect(string server, string port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult connecting = client.BeginConnect(server, Convert.ToInt32(port), null, null);
                    return connecting.AsyncWaitHandle.WaitOne(3000) && client.Connected ? 1 : 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Logs the user in and gives the mail session id; 1 on success. The stand-in refuses every
        /// login (0) and leaves the session id as it is.
        /// </summary>
        public int UserLogin(string user, string attributes, ref string sessionId)
        {
            return 0;
        }
    }
}
