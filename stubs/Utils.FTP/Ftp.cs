// Stand-in for the handheld's FTP library (Utils.FTP.Ftp), used to send signature and photo
// files: a small client over FtpWebRequest with just the members the program calls.
using System;
using System.IO;
using System.Net;

namespace Utils.FTP
{
    /// <summary>
    /// Holds the login details and a connected flag: Connect proves the login with a directory
    /// listing, and each Upload sends the whole local file in a new passive request, appending to
    /// the remote file when resume is set.
    /// </summary>
    public class Ftp
    {
        private readonly string host;
        private readonly string user;
        private readonly string password;
        private readonly int port;
        private bool connected;

        public int Timeout = 60000;

        public Ftp(string host, string user, string password, int port)
        {
            this.host = host;
            this.user = user;
            this.password = password;
            this.port = port;
        }

        private FtpWebRequest Request(string path, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + host + ":" + port + "/" + path);
            request.Method = method;
            request.Credentials = new NetworkCredential(user, password);
            request.Timeout = Timeout;
            request.UsePassive = true;
            request.KeepAlive = false;
            return request;
        }

        /// Logs in by listing the server's folder; a refused login or an absent server throws.
        public void Connect()
        {
            connected = false;
            using (WebResponse response = Request("", WebRequestMethods.Ftp.ListDirectory).GetResponse())
            {
                connected = true;
            }
        }

        public bool IsConnected()
        {
            return connected;
        }

        public void Upload(string localPath, string remoteName, bool resume)
        {
            if (!connected)
                throw new InvalidOperationException("Not connected");
            FtpWebRequest request = Request(remoteName, resume ? WebRequestMethods.Ftp.AppendFile : WebRequestMethods.Ftp.UploadFile);
            byte[] data = File.ReadAllBytes(localPath);
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (WebResponse response = request.GetResponse())
            {
            }
        }

        public void Close()
        {
            connected = false;
        }
    }
}
