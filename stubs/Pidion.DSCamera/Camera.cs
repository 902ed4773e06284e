// Stand-in for Pidion.DSCamera.Camera, the DirectShow camera of Pidion handhelds (Pidion
// DSCamera SDK). There is no camera to drive: opening, the preview and the flash succeed
// without showing anything, and CaptureStillImage writes a blank white picture to the file the
// program names (see BlankImage), 320 x 240 unless SetResolution asked for another height.
using System;
using System.Windows.Forms;
using StandIns;

namespace Pidion.DSCamera
{
    public class Camera
    {
        /// Pixel format of the preview stream.
        public enum MediaSubTypes
        {
            RGB565 = 0
        }

        private bool acik;
        private int genislik = 320;
        private int yukseklik = 240;

        public Camera()
        {
        }

        /// Opens the camera with its preview inside the given control. Always succeeds.
        public bool Open(Control owner, int x, int y, int width, int height, MediaSubTypes format)
        {
            acik = true;
            return true;
        }

        /// Picture size by its height in lines, 4:3 (240 gives 320 x 240).
        public void SetResolution(int resolution)
        {
            if (resolution > 0)
            {
                yukseklik = resolution;
                genislik = resolution * 4 / 3;
            }
        }

        public void StartPreview()
        {
        }

        public void StopPreview()
        {
        }

        /// Flash on or off; there is no flash.
        public void SetFlash(bool on)
        {
        }

        /// Takes a picture: writes a blank white image to fileName. Returns false, without
        /// throwing, when the camera is not open or the file cannot be made.
        public bool CaptureStillImage(string fileName)
        {
            if (!acik)
            {
                return false;
            }
            return BlankImage.Save(fileName, genislik, yukseklik, 90);
        }
    }
}
