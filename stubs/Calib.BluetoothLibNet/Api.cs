// Stand-in for Calib.BluetoothLibNet, the Bluetooth stack library of Casio handhelds (Casio
// "Calib" SDK). There is no Bluetooth radio to drive: every call succeeds at once (0 = OK), a
// device search finds exactly one device, and that device's address is taken from the
// environment variable TORBELIX_BT_ADRES ("00:00:00:00:00:00" when unset), so that setting the
// program's printer address to the same value selects it. Nothing is printed here: after
// BTSetDefaultDevice the program writes to the serial port through CalibCs.SerialFuncCs.
using System;

namespace Calib.BluetoothLibNet
{
    public static class Api
    {
        /// Address reported when TORBELIX_BT_ADRES is unset.
        private const string VarsayilanAdres = "00:00:00:00:00:00";

        /// The address of the one device the search finds.
        private static string CihazAdresi()
        {
            string adres = Environment.GetEnvironmentVariable("TORBELIX_BT_ADRES");
            return string.IsNullOrEmpty(adres) ? VarsayilanAdres : adres;
        }

        /// Copies text into a fixed-size character buffer, cut at its end and padded with '\0'.
        private static char[] Doldur(char[] tampon, int boyut, string metin)
        {
            if (tampon == null || tampon.Length < boyut)
            {
                tampon = new char[boyut];
            }
            for (int i = 0; i < tampon.Length; i++)
            {
                tampon[i] = i < metin.Length ? metin[i] : '\0';
            }
            return tampon;
        }

        /// Starts the stack.
        public static int BTInitialize()
        {
            return 0;
        }

        /// Stops the stack.
        public static int BTDeInitialize()
        {
            return 0;
        }

        /// Reads this device's name and address into the caller's structure.
        public static int BTGetLocalInfo(BTST_LOCALINFO localInfo)
        {
            if (localInfo != null)
            {
                localInfo.LocalName = Doldur(localInfo.LocalName, BTST_LOCALINFO.NameLength, "TorbeLix");
                localInfo.LocalAddress = Doldur(localInfo.LocalAddress, BTST_LOCALINFO.AddressLength, VarsayilanAdres);
            }
            return 0;
        }

        /// Changes this device's settings (mode, security); accepted as given.
        public static int BTSetLocalInfo(BTST_LOCALINFO localInfo)
        {
            return 0;
        }

        public static int BTRegisterLocalInfo()
        {
            return 0;
        }

        /// Searches for devices; numberOfDevices holds the room the caller has and comes back as
        /// the number found, which is always one (none when the caller has no room).
        public static int BTInquiry(IntPtr window, ref int numberOfDevices, int timeout)
        {
            numberOfDevices = numberOfDevices > 0 ? 1 : 0;
            return 0;
        }

        /// Fills the caller's entries with the devices the search found: the first entry gets
        /// the configured address and a name.
        public static int BTGetDeviceInfo(BTST_DEVICEINFO[] deviceInfo, int numberOfDevices, int option)
        {
            if (deviceInfo != null && deviceInfo.Length > 0 && numberOfDevices > 0)
            {
                if (deviceInfo[0] == null)
                {
                    deviceInfo[0] = new BTST_DEVICEINFO();
                }
                BTST_DEVICEINFO cihaz = deviceInfo[0];
                cihaz.DeviceErrorFlag = 0;
                cihaz.DeviceAddress = Doldur(cihaz.DeviceAddress, BTST_DEVICEINFO.AddressLength, CihazAdresi());
                cihaz.DeviceName = Doldur(cihaz.DeviceName, BTST_DEVICEINFO.NameLength, "TorbeLix BT printer");
            }
            return 0;
        }

        /// Reads the services (profiles) a device offers: it offers the serial port profile.
        public static int BTGetServiceInfo(BTST_DEVICEINFO deviceInfo)
        {
            if (deviceInfo != null)
            {
                deviceInfo.ProfileNumber = 1;
            }
            return 0;
        }

        public static int BTRegisterDeviceInfo(BTST_DEVICEINFO deviceInfo)
        {
            return 0;
        }

        /// Binds a device to a port type (e.g. "BTPORT_SERIAL"); accepted as given.
        public static int BTSetDefaultDevice(BTST_DEVICEINFO deviceInfo, string portType)
        {
            return 0;
        }
    }
}
