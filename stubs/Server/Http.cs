// Stand-in for the web server (IIS) of the company's server machine: hands each HTTP request to the
// endpoint that accepts it (the SQL CE server agent, the SOAP service, the update download) and holds
// the small HTTP helpers they share (form fields, plain replies). Requests nobody accepts get 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace TorbeLix.Server
{
    /// <summary>One kind of request the server answers. Every non-abstract class in this assembly that
    /// implements it (and has a parameterless constructor) is used; the first that accepts a request
    /// handles it.</summary>
    internal interface IEndpoint
    {
        bool Accepts(HttpListenerRequest request);
        void Handle(HttpListenerContext context);
    }

    internal static class Http
    {
        public static IEndpoint[] FindEndpoints()
        {
            return typeof(Http).Assembly.GetTypes()
                .Where(t => typeof(IEndpoint).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface
                            && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.FullName, StringComparer.Ordinal)
                .Select(t => (IEndpoint)Activator.CreateInstance(t))
                .ToArray();
        }

        public static void Dispatch(HttpListenerContext context, IEndpoint[] endpoints)
        {
            HttpListenerRequest request = context.Request;
            try
            {
                foreach (IEndpoint endpoint in endpoints)
                {
                    if (endpoint.Accepts(request))
                    {
                        endpoint.Handle(context);
                        return;
                    }
                }
                Reply(context, 404, "text/plain", "Not found: " + request.Url.AbsolutePath);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("server: " + request.HttpMethod + " " + request.Url.AbsolutePath + ": " + ex);
                try { Reply(context, 500, "text/plain", ex.Message); } catch { }
            }
        }

        /// <summary>True when the request path ends with the given file name (any folder, any case),
        /// e.g. /sqlce/sqlcesa35.dll for "sqlcesa35.dll".</summary>
        public static bool PathEndsWith(HttpListenerRequest request, string fileName)
        {
            string path = request.Url.AbsolutePath.TrimEnd('/');
            return path.EndsWith("/" + fileName, StringComparison.OrdinalIgnoreCase);
        }

        public static string ReadBody(HttpListenerRequest request)
        {
            // The clients send UTF-8 (form fields are %-escaped UTF-8 anyway), whatever the header says.
            using (StreamReader reader = new StreamReader(request.InputStream, new UTF8Encoding(false)))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>Fields of an application/x-www-form-urlencoded body (UTF-8). Later duplicates win.</summary>
        public static Dictionary<string, string> ParseForm(string body)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(body)) return fields;
            foreach (string pair in body.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                fields[UrlDecode(key)] = UrlDecode(value);
            }
            return fields;
        }

        private static string UrlDecode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        public static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            Reply(context, status, contentType + "; charset=utf-8", new UTF8Encoding(false).GetBytes(text ?? ""));
        }

        public static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            HttpListenerResponse response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.OutputStream.Close();
        }
    }
}
