// Stand-in for Calib.BluetoothLibNet.BTST_LOCALINFO, the "this device" settings structure of the
// Casio handheld Bluetooth library (Casio "Calib" SDK). A plain class with the fields the
// program sets and reads; the constructor allocates the character buffers.
namespace Calib.BluetoothLibNet
{
    public class BTST_LOCALINFO
    {
        /// Buffer sizes the program works with (it fills the name with 82 characters and the
        /// address with 18).
        public const int NameLength = 82;
        public const int AddressLength = 18;

        public char[] LocalName;
        public char[] LocalAddress;
        public int LocalDeviceMode;
        public int LocalClass1;
        public int LocalClass2;
        public int LocalClass3;
        public bool Authentication;
        public bool Encryption;

        public BTST_LOCALINFO()
        {
            LocalName = new char[NameLength];
            LocalAddress = new char[AddressLength];
        }
    }
}
