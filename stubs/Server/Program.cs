// Stand-in for the company's server machine: the SQL Server that holds the central, company and ERP
// databases, and the web server in front of it (the SQL Server CE server agent sqlcesa35.dll, the SOAP
// service, the update download). One console program under mono: `mono Server.exe PORT [PROGRAM]` builds
// the databases from data/*.sql, publishes the file PROGRAM (the built TorbeLix.exe) as the current
// release in the update folder, listens on http://127.0.0.1:PORT/ only, prints "listening on PORT" and
// runs until killed. Each kind of request is an IEndpoint class (see Http.cs); every such class in this
// assembly is found and used.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace TorbeLix.Server
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port) || port <= 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: mono Server.exe PORT [PROGRAM]");
                return 2;
            }

            string exeDir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            string dataDir = Path.Combine(exeDir, "data");
            string workDir = Path.Combine(Path.GetTempPath(), "torbelix-server-" + port);

            try
            {
                SqlServerFunctions.RegisterAll();
                Databases.Build(dataDir, workDir);
                if (args.Length > 1)
                    Guncelleme.Yayinla(workDir, args[1]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("server: cannot build the databases or publish the program: " + ex.Message);
                return 1;
            }

            IEndpoint[] endpoints = Http.FindEndpoints();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("server: cannot listen on port " + port + ": " + ex.Message);
                return 1;
            }

            Console.WriteLine("listening on " + port);
            Console.Out.Flush();

            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException ex)
                {
                    Console.Error.WriteLine("server: " + ex.Message);
                    continue;
                }
                ThreadPool.QueueUserWorkItem(delegate { Http.Dispatch(context, endpoints); });
            }
        }
    }
}
