/*
 * Static values shared by clsIslemler: a device I/O control code assembled from bit fields, and
 * FTP settings that start empty.
 */
#region.Using.
using System.Windows.Forms;

using System.Web;
#endregion.

namespace TorbeLix
{
	partial class clsIslemler
	{
		private static int METHOD_BUFFERED = 0;
		private static int FILE_ANY_ACCESS = 0;
		private static int FILE_DEVICE_HAL = 0x00000101;
		/// <summary>
		/// The fields combine as 0x101&lt;&lt;16 = 0x01010000, plus 21&lt;&lt;2 = 0x54, for a
		/// result of 0x01010054.
		/// </summary>
		private static int IOCTL_HAL_GET_DEVICEID = (FILE_DEVICE_HAL << 16) | (FILE_ANY_ACCESS << 14) | (21 << 2) | METHOD_BUFFERED;

        public static string ftpAdresi = "";
        public static string ftpKullanici = "";
        public static string ftpSifre = "";
        public static string ftpPort = "";
	}
}
