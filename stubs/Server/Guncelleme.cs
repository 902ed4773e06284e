// Stand-in for the company web server's update download (frmGuncelle reads frmGiris.url, e.g.
// http://127.0.0.1:8741/guncelleme/TorbeLix.exe): GET /guncelleme/NAME answers the file NAME of the
// folder guncelleme/ in the server's work folder (TMPDIR/torbelix-server-PORT/guncelleme), the
// program version the company has published there; 404 when there is none. At start the server
// publishes there the program it is given (Program.cs); a newer build replaces that file.
using System.IO;
using System.Net;

namespace TorbeLix.Server
{
    internal sealed class Guncelleme : IEndpoint
    {
        /// <summary>Copies the program file into the update folder of the work folder.</summary>
        public static void Yayinla(string workDir, string program)
        {
            string klasor = Path.Combine(workDir, "guncelleme");
            Directory.CreateDirectory(klasor);
            File.Copy(program, Path.Combine(klasor, Path.GetFileName(program)));
        }

        public bool Accepts(HttpListenerRequest request)
        {
            return request.HttpMethod == "GET" && request.Url.AbsolutePath.StartsWith("/guncelleme/");
        }

        public void Handle(HttpListenerContext context)
        {
            string klasor = Path.Combine(Path.GetTempPath(), "torbelix-server-" + context.Request.LocalEndPoint.Port, "guncelleme");
            string dosya = Path.Combine(klasor, Path.GetFileName(context.Request.Url.AbsolutePath));
            if (!File.Exists(dosya))
            {
                Http.Reply(context, 404, "text/plain", "Not found: " + context.Request.Url.AbsolutePath);
                return;
            }
            Http.Reply(context, 200, "application/octet-stream", File.ReadAllBytes(dosya));
        }
    }
}
