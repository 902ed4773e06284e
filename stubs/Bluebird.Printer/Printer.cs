// Stand-in for Bluebird.Printer.Printer, the built-in thermal printer of the Bluebird/Pidion
// BIP-1300 handheld (Bluebird printer SDK). Instead of driving a print head it appends every
// text the program prints, unchanged, to "Bluebird.txt" in the printer output folder (see
// PrintOutput). Density, font and line spacing are only remembered; the printer never runs out
// of paper and never blocks.
using System;
using StandIns;

namespace Bluebird.Printer
{
    public class Printer
    {
        /// The name of the output file, without ".txt".
        private const string CihazAdi = "Bluebird";

        private bool acik;
        private uint yogunluk;
        private uint fontListesi;
        private uint font;
        private uint satirAraligi;

        public Printer()
        {
        }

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

        /// Print darkness; remembered only.
        public void SetDensity(uint density)
        {
            yogunluk = density;
        }

        /// Chooses a font from the printer's built-in font sets; remembered only.
        public void RegisterFontFromSet(uint fontListIndex, uint fontIndex)
        {
            fontListesi = fontListIndex;
            font = fontIndex;
        }

        /// Extra space between printed lines; remembered only.
        public void SetLineSpacing(uint spacing)
        {
            satirAraligi = spacing;
        }

        /// Prints text exactly as given (the program adds "\r\n" itself where it wants a line
        /// break). The option (bold, double size, alignment flags) does not change the recorded
        /// text. Returns 0 when the text was printed, 1 when the printer is not open.
        public uint PrintText(string text, uint option)
        {
            if (!acik)
            {
                return 1;
            }
            PrintOutput.Append(CihazAdi, text);
            return 0;
        }

        /// Waits for the printer to finish. The text is already in the file, so this returns at
        /// once with 0 (done); the device would answer 1 for no paper.
        public uint WaitUntilPrintEnd()
        {
            return 0;
        }
    }
}
