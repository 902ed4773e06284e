// Stand-in for Calib.BluetoothLibNet.BTST_DEVICEINFO, the "remote device" structure of the Casio
// handheld Bluetooth library (Casio "Calib" SDK). A plain class with the fields the program sets
// and reads; the constructor allocates the character buffers and the 16 profile entries.
namespace Calib.BluetoothLibNet
{
    public class BTST_DEVICEINFO
    {
        /// Buffer sizes the program works with: an 82-character name, an 18-character address
        /// ("XX:XX:XX:XX:XX:XX" and one more) and 16 profile entries.
        public const int NameLength = 82;
        public const int AddressLength = 18;
        public const int ProfileCount = 16;

        public int DeviceErrorFlag;
        public int DeviceHandle;
        public char[] DeviceName;
        public char[] DeviceAddress;
        public int LocalClass1;
        public int LocalClass2;
        public int LocalClass3;
        public int ProfileNumber;
        public int[] ProfileUUID;

        public BTST_DEVICEINFO()
        {
            DeviceName = new char[NameLength];
            DeviceAddress = new char[AddressLength];
            ProfileUUID = new int[ProfileCount];
        }
    }
}
