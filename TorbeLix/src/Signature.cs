/*
 * A signature control that records mouse or pen strokes into an off-screen white bitmap and paints
 * that bitmap on screen. The bitmap is created by Clear at the control's current size, either
 * explicitly or lazily on the first stroke or save. Mouse down starts a stroke, each move draws a
 * segment from the last point, and mouse up ends it. Save writes the bitmap as a GIF file, and
 * LoadImage stretches a file's image onto a fresh bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace TorbeLix
{
    /// <summary>
    /// İmza alanı: kalemle (masaüstünde fareyle) çizilen çizgileri beyaz bir resim üzerinde tutar.
    /// frmImza onu pnlSignature'ın yerine koyar, Save ile GIF olarak yazar, LoadImage ile bir resmi
    /// alana yükler.
    /// </summary>
    public class Signature : Control
    {
        /// <summary>
        /// Holds every stroke drawn so far. It is null until Clear runs and is recreated, at the
        /// control's current size, on every Clear.
        /// </summary>
        private Bitmap resim;
        private Pen kalem = new Pen(Color.Black, 2);
        private Point sonNokta;
        /// <summary>
        /// True between mouse down and mouse up; moves outside that window draw nothing.
        /// </summary>
        private bool ciziliyor = false;

        public Signature()
        {
            this.BackColor = Color.White;
            // UserPaint with double buffering lets OnPaint draw the whole bitmap itself without a
            // separate background erase.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Alanı beyaza boyar; kalemiSifirla true ise kalem yeniden siyah olur.
        /// </summary>
        public void Clear(bool kalemiSifirla)
        {
            if (resim != null)
            {
                resim.Dispose();
            }
            // Math.Max keeps the bitmap at least 1x1, because a Bitmap cannot have zero width or
            // height, for example before the control has been sized.
            resim = new Bitmap(Math.Max(this.Width, 1), Math.Max(this.Height, 1));
            using (Graphics g = Graphics.FromImage(resim))
            {
                g.Clear(Color.White);
            }
            if (kalemiSifirla)
            {
                kalem.Color = Color.Black;
            }
            this.Invalidate();
        }

        public void SetPenColor(Color renk)
        {
            kalem.Color = renk;
        }

        /// <summary>
        /// İmzayı GIF olarak dosyaAdi + ".GIF" adıyla yazar: frmImza IMZALAR'a, clsIslemler
        /// imzalariFtpIleGonder FTP'ye bu dosyayı okur.
        /// </summary>
        public void Save(string dosyaAdi)
        {
            // Saving before anything was drawn writes a blank white image of the current size.
            if (resim == null)
            {
                Clear(false);
            }
            // FileMode.Create overwrites an existing file of the same name.
            using (FileStream dosya = new FileStream(dosyaAdi + ".GIF", FileMode.Create, FileAccess.Write))
            {
                resim.Save(dosya, ImageFormat.Gif);
            }
        }

        /// <summary>
        /// Dosyadaki resmi alanın boyutuna getirip alana çizer.
        /// </summary>
        public void LoadImage(string dosyaAdi)
        {
            // Clear(false) replaces the bitmap but keeps the current pen colour.
            Clear(false);
            using (Image yuklenen = Image.FromFile(dosyaAdi))
            using (Graphics g = Graphics.FromImage(resim))
            {
                // The image is stretched to the bitmap's width and height, so its aspect ratio is
                // not kept.
                g.DrawImage(yuklenen, 0, 0, resim.Width, resim.Height);
            }
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ciziliyor = true;
            sonNokta = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!ciziliyor)
            {
                return;
            }
            // Covers a stroke that starts before any Clear has created the bitmap.
            if (resim == null)
            {
                Clear(false);
            }
            using (Graphics g = Graphics.FromImage(resim))
            {
                // Each move adds one straight segment from the previous point, so a stroke is a
                // polyline whose smoothness depends on how often move events arrive.
                g.DrawLine(kalem, sonNokta, e.Location);
            }
            sonNokta = e.Location;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ciziliyor = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (resim == null)
            {
                e.Graphics.Clear(Color.White);
                return;
            }
            // The bitmap is drawn unscaled at the origin.
            e.Graphics.DrawImage(resim, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (resim != null)
                {
                    resim.Dispose();
                }
                // The pen belongs to the control, so it is disposed here together with the bitmap.
                kalem.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
