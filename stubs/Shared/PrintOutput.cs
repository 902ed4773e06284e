// Shared by the stand-ins for the handheld printer SDKs (Bluebird.Printer, Pidion.DCC.v35). There
// is no built-in thermal printer on a desktop, so printed text is appended to a text file instead:
// the folder named by TORBELIX_YAZICI_DIZINI, or "Yazici" beside the running exe when that is
// unset; the file is named after the device ("Bluebird.txt", "Pidion.txt").
using System;
using System.IO;
using System.Text;

namespace StandIns
{
    internal static class PrintOutput
    {
        private static readonly object kilit = new object();

        /// The folder the printed text goes to; created when missing.
        internal static string Folder()
        {
            string klasor = Environment.GetEnvironmentVariable("TORBELIX_YAZICI_DIZINI");
            if (string.IsNullOrEmpty(klasor))
            {
                klasor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Yazici");
            }
            Directory.CreateDirectory(klasor);
            return klasor;
        }

        /// Appends the text unchanged (UTF-8, no byte order mark) to <device>.txt.
        internal static void Append(string device, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            lock (kilit)
            {
                string dosya = Path.Combine(Folder(), device + ".txt");
                File.AppendAllText(dosya, text, new UTF8Encoding(false));
            }
        }
    }
}
