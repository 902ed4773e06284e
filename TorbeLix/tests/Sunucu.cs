using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace TorbeLix.Tests
{
    /// <summary>
    /// Starts the server stand-in (stubs/Server) on a free port for the tests that need it, with the
    /// built program as its current release, and points the program's settings at it.
    /// </summary>
    public class Sunucu : IDisposable
    {
        private readonly Process surec;
        private Process ftp;
        public readonly int Port;

        public Sunucu()
        {
            Port = BosPort();
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Server/bin/Debug/net48/Server.exe"));
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorbeLix.exe");
            surec = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " \"" + program + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            surec.BeginErrorReadLine();
            string satir = surec.StandardOutput.ReadLine();
            if (satir == null || !satir.StartsWith("listening"))
            {
                throw new InvalidOperationException("server stand-in did not start");
            }
        }

        public string Cesa { get { return "http://127.0.0.1:" + Port + "/sqlcesa35.dll"; } }

        /// Reads Norvelia.ini as the program does, then aims the agent and SOAP service URLs at this server.
        public void AyarlariYukle()
        {
            new frmGiris().iniOku();
            frmGiris.uzakCesa = frmGiris.localCesa = frmGiris.kullanilacakCesa = Cesa;
            frmGiris.WebServisUrlIc = frmGiris.WebServisUrlDis = frmGiris.kullanilacalWS = "http://127.0.0.1:" + Port + "/ws/service1.asmx";
        }

        /// Starts Debian's pyftpdlib on a free port with the sample FTP user (FTPPARAMETRELERI) writing
        /// into the given folder; returns the port once it answers.
        public int FtpBaslat(string dizin)
        {
            int port = BosPort();
            ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -u torbelix -P torbelix -w -d \"" + dizin + "\"") { UseShellExecute = false, RedirectStandardError = true });
            ftp.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            return port;
        }

        private static int BosPort()
        {
            TcpListener dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();
            return port;
        }

        public void Dispose()
        {
            surec.Kill();
            surec.WaitForExit();
            if (ftp != null)
            {
                ftp.Kill();
                ftp.WaitForExit();
            }
        }
    }

    [CollectionDefinition("Sunucu")]
    public class SunucuKoleksiyonu : ICollectionFixture<Sunucu>
    {
    }
}
