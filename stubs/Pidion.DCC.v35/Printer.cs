// Stand-in for Pidion.DCC.v35.Printer, the built-in thermal printer of the Pidion BIP-1300
// handheld (Pidion DCC SDK). Instead of driving a print head it appends each printed line and
// a line break to "Pidion.txt" in the printer output folder (see PrintOutput). Character set,
// density and font are only remembered; the printer never runs out of paper and never blocks.
// Dispose does not end the object: the program opens, prints and closes it again afterwards.
using System;
using StandIns;

namespace Pidion.DCC.v35
{
    public class Printer : IDisposable
    {
        /// How a line is placed on the paper. The recorded text is the same for every option.
        public enum Options
        {
            None = 0,
            Left = 1
        }

        public enum CharSet
        {
            CharSetUtf8 = 0
        }

        public enum Densities
        {
            DefaultDensity = 0
        }

        public enum FontTypes
        {
            FontA = 0
        }

        /// The name of the output file, without ".txt".
        private const string CihazAdi = "Pidion";

        private bool acik;

        public Printer()
        {
            CharacterSet = CharSet.CharSetUtf8;
            Density = Densities.DefaultDensity;
            FontType = FontTypes.FontA;
        }

        public CharSet CharacterSet { get; set; }

        public Densities Density { get; set; }

        public FontTypes FontType { get; set; }

        /// Opens the printer. There is one printer, so any port number succeeds.
        public bool Open(int port)
        {
            acik = true;
            return true;
        }

        public void Close()
        {
            acik = false;
        }

        public bool IsOpened()
        {
            return acik;
        }

        /// Prints one line: the text followed by a line break. Returns false when the printer is
        /// not open.
        public bool PrintTextLine(string text, Options options)
        {
            if (!acik)
            {
                return false;
            }
            PrintOutput.Append(CihazAdi, (text ?? "") + Environment.NewLine);
            return true;
        }

        /// Waits for the printer to finish. The lines are already in the file, so this returns at
        /// once with 0 (done); the device would answer 1 for no paper.
        public int WaitUntilPrintEnd()
        {
            return 0;
        }

        /// Closes the printer. The object stays usable: a later Open starts a new job.
        public void Dispose()
        {
            acik = false;
        }
    }
}
