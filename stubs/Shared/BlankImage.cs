// Shared by the stand-ins for the handheld camera SDKs (Bluebird.Camera, Pidion.DSCamera). There
// is no camera on a desktop, so a capture writes a blank white picture of the asked size to the file
// the program names, in the format its extension implies (.bmp, .png, .gif, otherwise JPEG).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace StandIns
{
    internal static class BlankImage
    {
        /// Writes the picture; returns false, without throwing, when the file cannot be made.
        internal static bool Save(string fileName, int width, int height, int quality)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            if (width <= 0 || height <= 0)
            {
                width = 320;
                height = 240;
            }
            try
            {
                // The folder is made as the file call below resolves the name: backslashes of the
                // program's Windows paths count as separators there (MONO_IOMAP).
                string klasor = Path.GetDirectoryName(fileName.Replace('\\', Path.DirectorySeparatorChar));
                if (!string.IsNullOrEmpty(klasor))
                {
                    Directory.CreateDirectory(klasor);
                }
                using (Bitmap resim = new Bitmap(width, height))
                {
                    using (Graphics g = Graphics.FromImage(resim))
                    {
                        g.Clear(Color.White);
                    }
                    // Written through a managed stream, so the file name is resolved the way the
                    // program's own file calls resolve it (MONO_IOMAP included).
                    using (FileStream dosya = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        string uzanti = Path.GetExtension(fileName).ToLowerInvariant();
                        if (uzanti == ".bmp")
                        {
                            resim.Save(dosya, ImageFormat.Bmp);
                        }
                        else if (uzanti == ".png")
                        {
                            resim.Save(dosya, ImageFormat.Png);
                        }
                        else if (uzanti == ".gif")
                        {
                            resim.Save(dosya, ImageFormat.Gif);
                        }
                        else
                        {
                            SaveJpeg(resim, dosya, quality);
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void SaveJpeg(Bitmap resim, Stream dosya, int quality)
        {
            ImageCodecInfo jpeg = null;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                {
                    jpeg = codec;
                }
            }
            if (jpeg == null || quality <= 0 || quality > 100)
            {
                resim.Save(dosya, ImageFormat.Jpeg);
                return;
            }
            using (EncoderParameters ayarlar = new EncoderParameters(1))
            {
                ayarlar.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                resim.Save(dosya, jpeg, ayarlar);
            }
        }
    }
}
