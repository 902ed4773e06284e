// Stand-in for the Bluebird handheld camera SDK (Bluebird.Camera: Camera, CameraParameter and
// their enums). There is no camera to drive: opening and the preview succeed without showing
// anything, and Capture writes a blank white picture of capture_width x capture_height (320 x
// 240 when unset) to capture_file_name (see BlankImage).
using System;
using System.Text;
using StandIns;

namespace Bluebird.Camera
{
    /// Colour effect applied to the picture.
    public enum effect_mode
    {
        NONE = 0
    }

    /// White balance of the picture.
    public enum white_balance_mode
    {
        AUTO = 0
    }

    /// Preview and capture settings, filled in by the program before PreviewStart and Capture.
    public class CameraParameter
    {
        public int preview_x;
        public int preview_y;
        public int preview_width;
        public int preview_height;
        public int preview_zoom;
        public int brightness;
        public int saturation;
        public int contrast;
        public effect_mode ef_mode;
        public white_balance_mode wb_mode;
        public int capture_width;
        public int capture_height;
        public int capture_strobe_on;
        public StringBuilder capture_file_name;
        public int ImageQuality;
    }

    public class Camera
    {
        private bool acik;

        public Camera()
        {
        }

        /// Opens the camera for the given window. Always succeeds.
        public bool Open(IntPtr windowHandle)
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

        /// Starts the live picture. Returns 0 when the camera is open, 1 otherwise; nothing is
        /// drawn.
        public int PreviewStart(ref CameraParameter parameter)
        {
            if (!acik)
            {
                return 1;
            }
            return 0;
        }

        public int PreviewStop()
        {
            return 0;
        }

        /// Takes a picture: writes a blank white image to parameter.capture_file_name. Returns 0
        /// when the file was written, 1 when the camera is not open or the file cannot be made.
        public int Capture(ref CameraParameter parameter)
        {
            if (!acik || parameter == null || parameter.capture_file_name == null)
            {
                return 1;
            }
            bool yazildi = BlankImage.Save(parameter.capture_file_name.ToString(),
                parameter.capture_width, parameter.capture_height, parameter.ImageQuality);
            return yazildi ? 0 : 1;
        }
    }
}
