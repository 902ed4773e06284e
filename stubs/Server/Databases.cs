// Stand-in for the SQL Server instance and its databases (catalogs): at every start each file
// data/<CATALOG>.sql becomes a fresh SQLite database <CATALOG>.sdf in a temporary folder, built by running
// the file's statements through the SQL CE stand-in. Clients pick a catalog with the "Initial Catalog=" part
// of their OLE DB connection string, as they would on SQL Server. All database work of the server is
// serialised through Databases.Lock.
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Text;

namespace TorbeLix.Server
{
    internal static class Databases
    {
        /// <summary>Held around every use of a database (requests are small; one at a time).</summary>
        public static readonly object Lock = new object();

        private static readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The database file the current request works on (under Lock); the server-side functions
        /// (SqlServerFunctions.cs) read their tables from it.</summary>
        public static string Current { get; set; }

        public static IEnumerable<string> Catalogs
        {
            get { return files.Keys.OrderBy(k => k, StringComparer.OrdinalIgnoreCase); }
        }

        public static void Build(string dataDir, string workDir)
        {
            if (!Directory.Exists(dataDir))
                throw new DirectoryNotFoundException("no data folder " + dataDir);
            if (Directory.Exists(workDir))
                Directory.Delete(workDir, true);
            Directory.CreateDirectory(workDir);

            string[] scripts = Directory.GetFiles(dataDir, "*.sql");
            Array.Sort(scripts, StringComparer.Ordinal);
            if (scripts.Length == 0)
                throw new FileNotFoundException("no *.sql files in " + dataDir);

            lock (Lock)
            {
                foreach (string script in scripts)
                {
                    string catalog = Path.GetFileNameWithoutExtension(script).ToUpperInvariant();
                    string file = Path.Combine(workDir, catalog + ".sdf");
                    using (SqlCeEngine engine = new SqlCeEngine(ConnectionStringOf(file)))
                    {
                        engine.CreateDatabase();
                    }
                    Current = file;
                    RunScript(file, File.ReadAllText(script, Encoding.UTF8), Path.GetFileName(script));
                    files[catalog] = file;
                }
                Current = null;
            }
        }

        public static string ConnectionStringOf(string file)
        {
            return "Data Source=" + file;
        }

        /// <summary>The database file named by the OLE DB connection string's Initial Catalog (or
        /// Database); throws the error SQL Server gives for an unknown one.</summary>
        public static string FileOf(string oleDbConnectionString)
        {
            string catalog = CatalogOf(oleDbConnectionString);
            if (catalog == null)
                throw new ArgumentException("The connection string names no database (Initial Catalog=...): " + oleDbConnectionString);
            string file;
            if (!files.TryGetValue(catalog, out file))
                throw new ArgumentException("Cannot open database \"" + catalog + "\" requested by the login. The login failed. (known: " +
                                            string.Join(", ", Catalogs) + ")");
            return file;
        }

        public static string CatalogOf(string oleDbConnectionString)
        {
            if (oleDbConnectionString == null) return null;
            foreach (string part in oleDbConnectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                string key = part.Substring(0, eq).Trim();
                if (key.Equals("Initial Catalog", StringComparison.OrdinalIgnoreCase) || key.Equals("Database", StringComparison.OrdinalIgnoreCase))
                {
                    string value = part.Substring(eq + 1).Trim().Trim('"', '\'', '[', ']').Trim();
                    return value.Length == 0 ? null : value;
                }
            }
            return null;
        }

        private static void RunScript(string file, string text, string name)
        {
            using (SqlCeConnection connection = new SqlCeConnection(ConnectionStringOf(file)))
            {
                connection.Open();
                foreach (string statement in SqlText.SplitStatements(text))
                {
                    try
                    {
                        using (SqlCeCommand command = new SqlCeCommand(statement, connection))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        string head = statement.Length > 300 ? statement.Substring(0, 300) + " ..." : statement;
                        throw new InvalidOperationException(name + ": " + ex.Message + "\n  in: " + head, ex);
                    }
                }
            }
        }
    }
}
