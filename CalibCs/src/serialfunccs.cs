using System;
using System.Runtime.InteropServices;

namespace CalibCs
{
    /// <summary>
    /// fuctions and structures for serial port on PocketPC
    /// </summary>
    /// <remarks>
    /// VC代から覚書きをひっぱってきます
    /// 
    /// 標準的なシリアル関係のAPIは呼び出せないのでドライバをオープン
    /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wcedvcsi/html/_wcesdk_.33_Serial_Port.a
    /// </remarks>
    public class SerialFuncCs
    {
        /// CreateFile に渡すために
        public const UInt32 GENERIC_READ = 0x80000000;
        /// <summary>
        /// GENERIC_WRITE shares the value 0x40000000 with FILE_FLAG_OVERLAPPED, and GENERIC_READ
        /// shares 0x80000000 with FILE_FLAG_WRITE_THROUGH. Access bits must go only in
        /// dwDesiredAccess and FILE_FLAG bits only in dwFlagsAndAttributes, or the call asks for
        /// something else.
        /// </summary>
        public const UInt32 GENERIC_WRITE = 0x40000000;
        public const UInt32 GENERIC_EXECUTE = 0x20000000;
        public const UInt32 GENERIC_ALL = 0x10000000;

        /* This flag is as defined in winbase.h in the NT SDK */
        public const UInt32 FILE_FLAG_WRITE_THROUGH = 0x80000000;
        /// <summary>
        /// FILE_FLAG_OVERLAPPED is not for a serial port here: Windows CE has no overlapped serial
        /// I/O, and every lpOverlapped below is passed as IntPtr.Zero.
        /// </summary>
        public const UInt32 FILE_FLAG_OVERLAPPED = 0x40000000;
        public const UInt32 FILE_FLAG_NO_BUFFERING = 0x20000000;
        public const UInt32 FILE_FLAG_RANDOM_ACCESS = 0x10000000;
        public const UInt32 FILE_FLAG_SEQUENTIAL_SCAN = 0x08000000;
        public const UInt32 FILE_FLAG_DELETE_ON_CLOSE = 0x04000000;
        public const UInt32 FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;
        public const UInt32 FILE_FLAG_POSIX_SEMANTICS = 0x01000000;

        /* This flag is as defined in winbase.h in the NT SDK */
        public const UInt32 CREATE_NEW = 1;
        /// <summary>
        /// Creation dispositions are single values 1 to 6, not bits. ORing two of them yields a
        /// third, for example CREATE_NEW | CREATE_ALWAYS = OPEN_EXISTING.
        /// </summary>
        public const UInt32 CREATE_ALWAYS = 2;
        /// <summary>
        /// Serial devices exist already, so this is the disposition used when opening a port.
        /// </summary>
        public const UInt32 OPEN_EXISTING = 3;
        public const UInt32 OPEN_ALWAYS = 4;
        public const UInt32 TRUNCATE_EXISTING = 5;
        public const UInt32 OPEN_FOR_LOADER = 6;

        /* This flag is as defined in winbase.h in the NT SDK */
        public const UInt32 FILE_SHARE_READ = 0x00000001;
        /// <summary>
        /// Share bits are ORed together. A share mode of 0 asks for exclusive access, which a
        /// serial port requires.
        /// </summary>
        public const UInt32 FILE_SHARE_WRITE = 0x00000002;
        public const UInt32 FILE_SHARE_DELETE = 0x00000004;

        /* This flag is as defined in winbase.h in the NT SDK */
        public const UInt32 FILE_ATTRIBUTE_READONLY = 0x00000001;
        public const UInt32 FILE_ATTRIBUTE_HIDDEN = 0x00000002;
        public const UInt32 FILE_ATTRIBUTE_SYSTEM = 0x00000004;
        public const UInt32 FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        public const UInt32 FILE_ATTRIBUTE_ARCHIVE = 0x00000020;
        public const UInt32 FILE_ATTRIBUTE_INROM = 0x00000040;
        /// <summary>
        /// Several names here share a value: 0x40, 0x200, 0x400, 0x1000 and 0x2000 each carry two
        /// meanings. A bit test cannot tell such a pair apart, and the meaning depends on whether
        /// the word describes a file or a module.
        /// </summary>
        public const UInt32 FILE_ATTRIBUTE_ENCRYPTED = 0x00000040;
        public const UInt32 FILE_ATTRIBUTE_NORMAL = 0x00000080;
        public const UInt32 FILE_ATTRIBUTE_TEMPORARY = 0x00000100;
        public const UInt32 FILE_ATTRIBUTE_SPARSE_FILE = 0x00000200;
        public const UInt32 MODULE_ATTR_NOT_TRUSTED = 0x00000200;
        public const UInt32 FILE_ATTRIBUTE_REPARSE_POINT = 0x00000400; // reparse point flag - file system passes on unrecognized name for file when set
        public const UInt32 MODULE_ATTR_NODEBUG = 0x00000400;
        public const UInt32 FILE_ATTRIBUTE_COMPRESSED = 0x00000800;
        public const UInt32 FILE_ATTRIBUTE_OFFLINE = 0x00001000;
        public const UInt32 FILE_ATTRIBUTE_ROMSTATICREF = 0x00001000;
        public const UInt32 FILE_ATTRIBUTE_NOT_CONTENT_INDEXED = 0x00002000;
        public const UInt32 FILE_ATTRIBUTE_ROMMODULE = 0x00002000;

        /* This flag is as defined in winbase.h in the NT SDK */
        public const UInt32 FILE_NOTIFY_CHANGE_FILE_NAME = 0x00000001;
        public const UInt32 FILE_NOTIFY_CHANGE_DIR_NAME = 0x00000002;
        public const UInt32 FILE_NOTIFY_CHANGE_ATTRIBUTES = 0x00000004;
        public const UInt32 FILE_NOTIFY_CHANGE_SIZE = 0x00000008;
        public const UInt32 FILE_NOTIFY_CHANGE_LAST_WRITE = 0x00000010;
        public const UInt32 FILE_NOTIFY_CHANGE_LAST_ACCESS = 0x00000020;
        public const UInt32 FILE_NOTIFY_CHANGE_CREATION = 0x00000040;
        public const UInt32 FILE_NOTIFY_CHANGE_SECURITY = 0x00000100;

        /* This flag is as defined in winbase.h in the NT SDK */
        public const UInt32 FILE_ACTION_ADDED = 0x00000001;
        /// <summary>
        /// Action codes are counted values, not bits. MODIFIED (3) equals ADDED | REMOVED, so
        /// compare with ==.
        /// </summary>
        public const UInt32 FILE_ACTION_REMOVED = 0x00000002;
        public const UInt32 FILE_ACTION_MODIFIED = 0x00000003;
        public const UInt32 FILE_ACTION_RENAMED_OLD_NAME = 0x00000004;
        public const UInt32 FILE_ACTION_RENAMED_NEW_NAME = 0x00000005;

        /* This flag is as defined in winbase.h in the NT SDK */
        public const Int32 MAILSLOT_NO_MESSAGE = -1;
        /// <summary>
        /// This is Int32 -1, unlike the UInt32 constants around it. Passing it where a UInt32 is
        /// expected needs an unchecked cast, which gives 0xFFFFFFFF.
        /// </summary>
        public const Int32 MAILSLOT_WAIT_FOREVER = -1;

        /* This flag is as defined in winbase.h in the NT SDK */
        public const UInt32 FILE_CASE_SENSITIVE_SEARCH = 0x00000001;
        public const UInt32 FILE_CASE_PRESERVED_NAMES = 0x00000002;
        public const UInt32 FILE_UNICODE_ON_DISK = 0x00000004;
        public const UInt32 FILE_PERSISTENT_ACLS = 0x00000008;
        public const UInt32 FILE_FILE_COMPRESSION = 0x00000010;
        public const UInt32 FILE_VOLUME_QUOTAS = 0x00000020;
        public const UInt32 FILE_SUPPORTS_SPARSE_FILES = 0x00000040;
        public const UInt32 FILE_SUPPORTS_REPARSE_POINTS = 0x00000080;
        public const UInt32 FILE_SUPPORTS_REMOTE_STORAGE = 0x00000100;
        public const UInt32 FILE_VOLUME_IS_COMPRESSED = 0x00008000;
        public const UInt32 FILE_SUPPORTS_OBJECT_IDS = 0x00010000;
        public const UInt32 FILE_SUPPORTS_ENCRYPTION = 0x00020000;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 CBR_110 = 110;
        /// <summary>
        /// CBR values are the rate itself and go straight into DCB.BaudRate. CBR_56000 is 56000 and
        /// is a different rate from CBR_57600.
        /// </summary>
        public const UInt32 CBR_300 = 300;
        public const UInt32 CBR_600 = 600;
        public const UInt32 CBR_1200 = 1200;
        public const UInt32 CBR_2400 = 2400;
        public const UInt32 CBR_4800 = 4800;
        public const UInt32 CBR_9600 = 9600;
        public const UInt32 CBR_14400 = 14400;
        public const UInt32 CBR_19200 = 19200;
        public const UInt32 CBR_38400 = 38400;
        public const UInt32 CBR_56000 = 56000;
        public const UInt32 CBR_57600 = 57600;
        public const UInt32 CBR_115200 = 115200;
        public const UInt32 CBR_128000 = 128000;
        public const UInt32 CBR_256000 = 256000;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 fBinary = 0x00000001;
        public const UInt32 fParity = 0x00000002;
        public const UInt32 fOutxCtsFlow = 0x00000004;
        public const UInt32 fOutxDsrFlow = 0x00000008;
        /// <summary>
        /// fDtrControl and fRtsControl are two-bit fields, not single flags, so testing (Flag32
        /// &amp; fDtrControl) != 0 only tells you the field is non-zero.
        /// </summary>
        public const UInt32 fDtrControl = 0x00000030;
        public const UInt32 fDsrSensitivity = 0x00000040;
        public const UInt32 fTXContinueOnXoff = 0x00000080;
        public const UInt32 fOutX = 0x00000100;
        public const UInt32 fInX = 0x00000200;
        public const UInt32 fErrorChar = 0x00000400;
        public const UInt32 fNull = 0x00000800;
        public const UInt32 fRtsControl = 0x00003000;
        public const UInt32 fAbortOnError = 0x00004000;
        /// <summary>
        /// This covers the 17 high bits left after the named DCB fields and must be kept as read.
        /// </summary>
        public const UInt32 fDummy = 0xFFFF8000;
        /// <summary>
        /// These masks apply to the flag word of COMSTAT, not DCB. They reuse the same low bits, so
        /// fCtsHold equals fBinary (0x1) and only the struct decides the meaning.
        /// </summary>
        public const UInt32 fCtsHold = 0x00000001;
        public const UInt32 fDsrHold = 0x00000002;
        public const UInt32 fRlsdHold = 0x00000004;
        public const UInt32 fXoffHold = 0x00000008;
        public const UInt32 fXoffSent = 0x00000010;
        public const UInt32 fEof = 0x00000020;
        public const UInt32 fTxim = 0x00000040;
        /// <summary>
        /// This covers the 25 high bits of the COMSTAT flag word above fTxim.
        /// </summary>
        public const UInt32 fReserved = 0xFFFFFF80;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 DTR_CONTROL_DISABLE = 0x00;
        /// <summary>
        /// These values already sit at bits 4-5 of Flag32, so they are ORed in directly. For
        /// example, (Flag32 &amp; ~fDtrControl) | DTR_CONTROL_ENABLE clears the field with the 0x30
        /// mask and then sets 0x10.
        /// </summary>
        public const UInt32 DTR_CONTROL_ENABLE = 0x10;
        public const UInt32 DTR_CONTROL_HANDSHAKE = 0x20;
        public const UInt32 RTS_CONTROL_DISABLE = 0x00;
        /// <summary>
        /// These values already sit at bits 12-13 of Flag32. Clear the field with fRtsControl
        /// (0x3000) before ORing one in, because HANDSHAKE (0x2000) ORed over ENABLE (0x1000) gives
        /// TOGGLE (0x3000).
        /// </summary>
        public const UInt32 RTS_CONTROL_ENABLE = 0x1000;
        public const UInt32 RTS_CONTROL_HANDSHAKE = 0x2000;
        public const UInt32 RTS_CONTROL_TOGGLE = 0x3000;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const byte NOPARITY = 0;
        /// <summary>
        /// These are plain byte values for DCB.Parity and are compared with ==. The PARITY_
        /// constants further down are capability bits with different numbers.
        /// </summary>
        public const byte ODDPARITY = 1;
        public const byte EVENPARITY = 2;
        public const byte MARKPARITY = 3;
        public const byte SPACEPARITY = 4;
        /// <summary>
        /// ONESTOPBIT is 0, so a zeroed DCB already means one stop bit. ONE5STOPBITS means 1.5 stop
        /// bits.
        /// </summary>
        public const byte ONESTOPBIT = 0;
        public const byte ONE5STOPBITS = 1;
        public const byte TWOSTOPBITS = 2;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 EV_RXCHAR = 0x00000001;
        /// <summary>
        /// EV_ bits are ORed into the SetCommMask mask, and WaitCommEvent reports the same bits.
        /// EV_RXFLAG fires on DCB.EvtChar.
        /// </summary>
        public const UInt32 EV_RXFLAG = 0x00000002;
        public const UInt32 EV_TXEMPTY = 0x00000004;
        public const UInt32 EV_CTS = 0x00000008;
        public const UInt32 EV_DSR = 0x00000010;
        public const UInt32 EV_RLSD = 0x00000020;
        public const UInt32 EV_BREAK = 0x00000040;
        public const UInt32 EV_ERR = 0x00000080;
        public const UInt32 EV_RING = 0x00000100;
        public const UInt32 EV_PERR = 0x00000200;
        public const UInt32 EV_RX80FULL = 0x00000400;
        public const UInt32 EV_EVENT1 = 0x00000800;
        public const UInt32 EV_EVENT2 = 0x00001000;
        public const UInt32 EV_POWER = 0x00002000;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 SETXOFF = 1;
        /// <summary>
        /// Value 7 is unused, so the sequence jumps from CLRDTR (6) to SETBREAK (8).
        /// </summary>
        public const UInt32 SETXON = 2;
        public const UInt32 SETRTS = 3;
        public const UInt32 CLRRTS = 4;
        public const UInt32 SETDTR = 5;
        public const UInt32 CLRDTR = 6;
        public const UInt32 SETBREAK = 8;
        public const UInt32 CLRBREAK = 9;

        /// <summary>
        /// These two codes exist only on Windows CE and switch the port's infrared mode.
        /// </summary>
        public const UInt32 SETIR = 10;
        public const UInt32 CLRIR = 11;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 CE_RXOVER = 0x0001;
        /// <summary>
        /// ClearCommError can report several of these at once, so test each with &amp; rather than
        /// ==.
        /// </summary>
        public const UInt32 CE_OVERRUN = 0x0002;
        public const UInt32 CE_RXPARITY = 0x0004;
        public const UInt32 CE_FRAME = 0x0008;
        public const UInt32 CE_BREAK = 0x0010;
        public const UInt32 CE_TXFULL = 0x0100;
        public const UInt32 CE_PTO = 0x0200;
        public const UInt32 CE_IOE = 0x0400;
        public const UInt32 CE_DNS = 0x0800;
        public const UInt32 CE_OOP = 0x1000;
        public const UInt32 CE_MODE = 0x8000;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 BAUD_075 = 0x00000001;
        /// <summary>
        /// These are capability bits in COMMPROP.dwSettableBaud, not rates. BAUD_9600 is 0x800,
        /// while DCB.BaudRate takes 9600.
        /// </summary>
        public const UInt32 BAUD_110 = 0x00000002;
        public const UInt32 BAUD_134_5 = 0x00000004;
        public const UInt32 BAUD_150 = 0x00000008;
        public const UInt32 BAUD_300 = 0x00000010;
        public const UInt32 BAUD_600 = 0x00000020;
        public const UInt32 BAUD_1200 = 0x00000040;
        public const UInt32 BAUD_1800 = 0x00000080;
        public const UInt32 BAUD_2400 = 0x00000100;
        public const UInt32 BAUD_4800 = 0x00000200;
        public const UInt32 BAUD_7200 = 0x00000400;
        public const UInt32 BAUD_9600 = 0x00000800;
        public const UInt32 BAUD_14400 = 0x00001000;
        public const UInt32 BAUD_19200 = 0x00002000;
        public const UInt32 BAUD_38400 = 0x00004000;
        public const UInt32 BAUD_56K = 0x00008000;
        public const UInt32 BAUD_128K = 0x00010000;
        /// <summary>
        /// These bits are not ordered by rate: 115200 uses 0x20000 and 57600 uses 0x40000, so a bit
        /// shift cannot stand in for comparing rates.
        /// </summary>
        public const UInt32 BAUD_115200 = 0x00020000;
        public const UInt32 BAUD_57600 = 0x00040000;
        public const UInt32 BAUD_USER = 0x10000000;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 PST_UNSPECIFIED = 0x00000000;
        /// <summary>
        /// Provider subtypes are compared with ==. PST_FAX (0x21) has bit 0x01 in common with
        /// PST_RS232, so a &amp; test would match both.
        /// </summary>
        public const UInt32 PST_RS232 = 0x00000001;
        public const UInt32 PST_PARALLELPORT = 0x00000002;
        public const UInt32 PST_RS422 = 0x00000003;
        public const UInt32 PST_RS423 = 0x00000004;
        public const UInt32 PST_RS449 = 0x00000005;
        public const UInt32 PST_MODEM = 0x00000006;
        public const UInt32 PST_FAX = 0x00000021;
        public const UInt32 PST_SCANNER = 0x00000022;
        public const UInt32 PST_NETWORK_BRIDGE = 0x00000100;
        public const UInt32 PST_LAT = 0x00000101;
        public const UInt32 PST_TCPIP_TELNET = 0x00000102;
        public const UInt32 PST_X25 = 0x00000103;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 PCF_DTRDSR = 0x0001;
        /// <summary>
        /// Capability bits of COMMPROP.dwProvCapabilities, tested with &amp;.
        /// </summary>
        public const UInt32 PCF_RTSCTS = 0x0002;
        public const UInt32 PCF_RLSD = 0x0004;
        public const UInt32 PCF_PARITY_CHECK = 0x0008;
        public const UInt32 PCF_XONXOFF = 0x0010;
        public const UInt32 PCF_SETXCHAR = 0x0020;
        public const UInt32 PCF_TOTALTIMEOUTS = 0x0040;
        public const UInt32 PCF_INTTIMEOUTS = 0x0080;
        public const UInt32 PCF_SPECIALCHARS = 0x0100;
        public const UInt32 PCF_16BITMODE = 0x0200;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const byte SP_PARITY = 0x01;
        /// <summary>
        /// Bits of COMMPROP.dwSettableParams, telling which DCB fields the driver lets you change.
        /// </summary>
        public const byte SP_BAUD = 0x02;
        public const byte SP_DATABITS = 0x04;
        public const byte SP_STOPBITS = 0x08;
        public const byte SP_HANDSHAKING = 0x10;
        public const byte SP_PARITY_CHECK = 0x20;
        public const byte SP_RLSD = 0x40;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const byte DATABITS_5 = 0x01;
        /// <summary>
        /// These are capability bits in COMMPROP.wSettableData. DCB.ByteSize takes the count
        /// itself, so DATABITS_7 (0x04) is not 7.
        /// </summary>
        public const byte DATABITS_6 = 0x02;
        public const byte DATABITS_7 = 0x04;
        public const byte DATABITS_8 = 0x08;
        public const byte DATABITS_16 = 0x10;
        public const byte DATABITS_16X = 0x20;

        /* This flag is as defined in winbase.h in Win32 SDK */
        public const UInt32 STOPBITS_10 = 0x0001;
        public const UInt32 STOPBITS_15 = 0x0002;
        public const UInt32 STOPBITS_20 = 0x0004;
        /// <summary>
        /// Parity bits share COMMPROP.wSettableStopParity with the STOPBITS_ bits, above 0x00FF.
        /// PARITY_NONE is 0x0100, not 0.
        /// </summary>
        public const UInt32 PARITY_NONE = 0x0100;
        public const UInt32 PARITY_ODD = 0x0200;
        public const UInt32 PARITY_EVEN = 0x0400;
        public const UInt32 PARITY_MARK = 0x0800;
        public const UInt32 PARITY_SPACE = 0x1000;

        /* This flag is as defined in winbase.h in PocketPC SDK */
        public const UInt32 MS_CTS_ON = (0x0010);
        /// <summary>
        /// Only bits 4-7 are defined, so masking the returned status with 0xF0 keeps every known
        /// line.
        /// </summary>
        public const UInt32 MS_DSR_ON = (0x0020);
        public const UInt32 MS_RING_ON = (0x0040);
        public const UInt32 MS_RLSD_ON = (0x0080);

        /// <summary>
        /// 処理が失敗したというハンドル
        /// </summary>
        public const int INVALID_HANDLE_VALUE = -1;



        #region struct

        /// <summary>
        /// このデバイスで提供されるサービス、実装の特徴、およびシステムからデフォルトのデータ構造など決められない設定のその他の情報。
        /// </summary>
        public struct COMMPROP
        {
            /// <summary>Specifies the size, in bytes, of the data structure in which COMMPROP is contained. </summary>
            public ushort wPacketLength;
            /// <summary>Specifies the version of this data structure. For all applications written to the current specification of Win32 communications, this member must be 1.</summary>
            public ushort wPacketVersion;
            /// <summary>Specifies the services that the device provides. If the communications device is a null modem (that is, a direct cable connection between two computers), this value is set to SP_SERIALCOMM.</summary>
            public UInt32 dwServiceMask;
            /// <summary>This member is reserved; it must be set to zero.</summary>
            public UInt32 dwReserved1;
            /// <summary>Specifies the maximum size supported for the driver's internal output buffer. A value of zero indicates that no maximum value is imposed by the driver.</summary>
            public UInt32 dwMaxTxQueue;
            /// <summary>Specifies the maximum size supported for the driver's internal input buffer. A value of zero indicates that no maximum value is imposed by the driver.</summary>
            public UInt32 dwMaxRxQueue;
            /// <summary>Specifies the maximum baud rate, in bits per second (bps), that the device is capable of supporting.</summary>
            public UInt32 dwMaxBaud;
            /// <summary>Specifies the specific provider-subtype data format of the device. The value specified in this parameter can be any one of the following predefined values or a provider-defined value.</summary>
            public UInt32 dwProvSubType;
            /// <summary>Specifies the capabilities provided by the communications device. You can use the bit-wise added operator to select more than one capability.</summary>
            public UInt32 dwProvCapabilities;
            /// <summary>Specifies the programmable device settings that can be configured.</summary>
            public UInt32 dwSettableParams;
            /// <summary>Specifies the baud-rate settings available for configuring the communications device.</summary>
            public UInt32 dwSettableBaud;
            /// <summary>Specifies the number of data bits available for configuration.</summary>
            public ushort wSettableData;
            /// <summary>Specifies the programmable stop-bit and parity settings supported by the device.</summary>
            public ushort wSettableStopParity;
            /// <summary>Specifies the current size, in bytes, of the transmit queue.</summary>
            public UInt32 dwCurrentTxQueue;
            /// <summary>Specifies the current size, in bytes, of the receive queue.</summary>
            public UInt32 dwCurrentRxQueue;
            /// <summary>Specifies a provider-specific data field (Windows CE only).</summary>
            public UInt32 dwProvSpec1;
            /// <summary>Specifies a provider-specific data field (Windows CE only).</summary>
            public UInt32 dwProvSpec2;
            /// <summary>Specifies a provider-specific array of WCHARs (Windows CE only).</summary>
            public ushort wcProvChar;
        }

        /// <summary>
        /// デバイスのタイムアウト。
        /// </summary>
        public struct COMMTIMEOUTS
        {
            /// <summary>Specifies the interval time, in milliseconds, between the arrival of two characters. If the interval between the arrival of any two characters exceeds this amount, the ReadFile operation times out.</summary>
            public UInt32 ReadIntervalTimeout;
            /// <summary>Specifies the multiplier, in milliseconds, used to calculate the total time-out period for read operations. For each read operation, this value is multiplied by the requested number of bytes to be read.</summary>
            public UInt32 ReadTotalTimeoutMultiplier;
            /// <summary>Specifies the constant, in milliseconds, used to calculate the total time-out period for read operations. For each read operation, this value is added to the product of the ReadTotalTimeoutMultiplier member and the requested number of bytes.</summary>
            public UInt32 ReadTotalTimeoutConstant;
            /// <summary>Specifies the multiplier, in milliseconds, used to calculate the total time-out period for write operations. For each write operation, this value is multiplied by the number of bytes to be written.</summary>
            public UInt32 WriteTotalTimeoutMultiplier;
            /// <summary>Specifies the constant, in milliseconds, used to calculate the total time-out period for write operations. For each write operation, this value is added to the product of the WriteTotalTimeoutMultiplier member and the number of bytes to be written.</summary>            
            public UInt32 WriteTotalTimeoutConstant;
        }

        /// <summary>
        /// デバイスの状態情報。
        /// </summary>
        public struct COMSTAT
        {
            /// <summary>Do not use.</summary>
            public UInt32 Flag32;
            /// <summary>Specifies the number of bytes received by the serial provider but not yet read by a ReadFile operation.</summary>
            public UInt32 cbInQue;
            /// <summary>Specifies the number of bytes of user data remaining to be transmitted for all write operations.</summary>
            public UInt32 cbOutQue;
        }

        /// <summary>
        /// CreateFile関数で作られた通信用コンソールにアクセスするためのハンドル。
        /// </summary>
        /// <remarks>
        /// Transmission Control Block
        /// WINBASE.h内、DCB構造体宣言部参照
        /// 　(このフラグに関しては下記を除いては変更しない方がいいと思う)
        /// 　fOutxCtsFlow:CTS input flow enable
        /// 　fOutxDsrFlow:DSR input flow enable
        /// 　fDtrControl:DTR flow control type
        /// 　fDsrSensitivity:DSR sensitivity
        /// 　fInX:XON/XOFF in flow control
        /// 　fOutX:XON/XOFF out flow control
        /// 　fTXContinueOnXoff:XOFF continues Tx
        /// 　fAbortOnError:Abort all reads and writes on Error
        /// </remarks>
        public struct DCB
        {
            /// <summary>
            /// 構造体サイズ
            /// </summary>
            public UInt32 DCBlength;

            /// <summary>
            /// CBR_38400,CBP_9600等
            /// </summary>
            public UInt32 BaudRate;

            /// <summary>
            /// fBinary :バイナリーなシリアルモード所使用で指定
            /// 
            /// fDtrControl :デバイスが開かれた直後のDTR状態
            /// DTR_CONTROL_DISABLE   0x00
            /// DTR_CONTROL_ENABLE    0x01
            /// DTR_CONTROL_HANDSHAKE 0x02
            /// 
            /// fRtsControl :デバイスが開かれた直後のRTS状態
            /// RTS_CONTROL_DISABLE   0x00
            /// RTS_CONTROL_ENABLE    0x01
            /// RTS_CONTROL_HANDSHAKE 0x02
            /// RTS_CONTROL_TOGGLE    0x03 
            /// </summary>
            public UInt32 Flag32;

            /// <summary>
            /// このメンバは予約されています。
            /// </summary>
            public UInt16 wReserved;

            /// <summary>
            /// 　The minimum number of bytes in use allowed in the input buffer before the XON character is sent.
            /// 　This value cannot exceed the size of the input buffer. The values of XonLim and XoffLim are ignored.
            /// </summary>
            public UInt16 XonLim;
            
            /// <summary>
            /// 　The maximum number of free bytes allowed in the input buffer before the XOFF character is sent.
            /// 　The maximum number of free bytes is the size of the input buffer minus XoffLim.
            /// 　The values of XonLim and XoffLim are ignored.
            /// XON,XOFFの制御(sendコマンド(VT100制御コード))
            /// 　XOFF  0x13
            /// 　XON   0x11
            /// </summary>
            public UInt16 XoffLim;

            /// <summary>
            /// WINBASE.h 内 ByteSize参照
            /// 　5,6,7,8,16(WINBASE.h内記述)　ただし、標準的な値は5-8
            /// </summary>
            public byte ByteSize;

            /// <summary>
            /// WINBASE.h内 Parity参照
            /// 　</summary>
            public byte Parity;

            /// <summary>
            /// WINBASE.h 内 StopBits参照
            /// 0は1bit,1は1.5bit,2は2bitの指定
            /// </summary>
            public byte StopBits;
            
            /// <summary>
            /// ASCIIコードの指定文字＋欄外
            /// </summary>
            public sbyte XonChar;
            
            /// <summary>
            /// ASCIIコードの指定文字＋欄外
            /// </summary>
            public sbyte XoffChar;

            /// <summary>
            /// ASCIIコードの指定文字＋欄外
            /// fErrorChrAと同時に指定した場合に有効
            /// </summary>
            public sbyte ErrorChar;
            
            /// <summary>
            /// ASCIIコードの指定文字＋欄外
            /// 　</summary>
            public sbyte EofChar;


            ///　ASCIIコードの指定文字＋欄外 
            public sbyte EvtChar;

            /// <summary>
            /// このメンバは予約されています。
            /// </summary>
            public ushort wReserved1;
        }
        #endregion

        #region PInvoke
        /// <summary>
        /// On Windows CE the port name ends with a colon, for example "COM1:". Open it with
        /// OPEN_EXISTING and share mode 0. A failed open returns IntPtr(INVALID_HANDLE_VALUE), that
        /// is -1, not IntPtr.Zero, so compare against that value.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "CreateFile")]
        public static extern System.IntPtr CreateFile(
            System.String lpFileName,
            UInt32 dwDesiredAccess,
            UInt32 dwShareMode,
            System.IntPtr lpSecurityAttributes,
            UInt32 dwCreationDisposition,
            UInt32 dwFlagsAndAttributes,
            System.IntPtr hTemplateFile
);

        /// <summary>
        /// Call this exactly once for each handle CreateFile returned. After the call the IntPtr
        /// value must not be passed to any other function here.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "CloseHandle")]
        public static extern bool CloseHandle(
            System.IntPtr hObject
    );

        /// <summary>
        /// Set DCBlength to Marshal.SizeOf(typeof(DCB)) first. The struct has no StructLayout
        /// attribute and relies on C#'s default sequential layout, so field order must match the
        /// native DCB. Reading the current state and then changing only the wanted fields keeps the
        /// driver's values for the rest.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "GetCommState")]
        public static extern bool GetCommState(
            System.IntPtr hObject,
            ref DCB pIntersectDCB
    );

        /// <summary>
        /// This returns false if the driver rejects any field, such as a ByteSize or BaudRate it
        /// cannot do. In that case the earlier settings stay in force, so check the result before
        /// reading or writing.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "SetCommState")]
        public static extern bool SetCommState(
            System.IntPtr hObject,
            ref DCB pIntersectDCB
    );

        [DllImportAttribute("coredll", EntryPoint = "GetCommTimeouts")]
        public static extern bool GetCommTimeouts(
             System.IntPtr hObject,
             ref COMMTIMEOUTS pIntersectCTO
    );

        /// <summary>
        /// The total read time is Multiplier × bytes + Constant. For example, 10 ms × 50 bytes +
        /// 100 ms gives 600 ms. With all fields 0 a read waits until the full count arrives.
        /// ReadIntervalTimeout 0xFFFFFFFF with both read totals 0 returns at once with whatever is
        /// already buffered.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "SetCommTimeouts")]
        public static extern bool SetCommTimeouts(
               System.IntPtr hObject,
               ref COMMTIMEOUTS pIntersectCTO
    );

        /// <summary>
        /// nNumberOfBytesToWrite must not exceed lpBuffer.Length. When a write timeout expires the
        /// call can return true with fewer bytes written, so check lpNumberOfBytesWritten.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "WriteFile")]
        public static extern bool WriteFile(
              System.IntPtr hFile,
              Byte[] lpBuffer,
              UInt32 nNumberOfBytesToWrite,
              ref UInt32 lpNumberOfBytesWritten,
              System.IntPtr lpOverLapped
    );

        /// <summary>
        /// When a timeout expires this still returns true, with lpNumberOfBytesRead below the
        /// request and possibly 0, so a short read is not an error. nNumberOfBytesToRead must not
        /// exceed lpBuffer.Length.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "ReadFile")]
        public static extern bool ReadFile(
              System.IntPtr hFile,
              Byte[] lpBuffer,
              UInt32 nNumberOfBytesToRead,
              ref UInt32 lpNumberOfBytesRead,
              System.IntPtr lpOverLapped
    );

        /// <summary>
        /// dwEvtMask is an OR of EV_ bits. Passing 0 stops event reporting and releases a pending
        /// WaitCommEvent.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "SetCommMask")]
        public static extern bool SetCommMask(
             System.IntPtr hFile,
             UInt32 dwEvtMask
    );

        [DllImportAttribute("coredll", EntryPoint = "GetCommMask")]
        public static extern bool GetCommMask(
            System.IntPtr hFile,
            ref UInt32 pEvtMask
    );

        /// <summary>
        /// This blocks the calling thread until an event in the mask occurs, so run it off the UI
        /// thread. Calling SetCommMask from another thread makes it return, and pEvtMask then holds
        /// 0 rather than an event.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "WaitCommEvent")]
        public static extern bool WaitCommEvent(
            System.IntPtr hFile,
            ref UInt32 pEvtMask,
            System.IntPtr lpOverlapped
    );

        /// <summary>
        /// dwFunc is one SETXOFF..CLRIR value, not an OR of several. Their numbers are sequential,
        /// so combining them yields another command.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "EscapeCommFunction")]
        public static extern bool EscapeCommFunction(
            System.IntPtr hFile,
            UInt32 dwFunc
    );

        [DllImportAttribute("coredll", EntryPoint = "ClearCommBreak")]
        public static extern bool ClearCommBreak(
              System.IntPtr hFile
    );

        /// <summary>
        /// The line stays in break until ClearCommBreak or CLRBREAK is issued, so always pair the
        /// two calls.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "SetCommBreak")]
        public static extern bool SetCommBreak(
            System.IntPtr hFile
    );

        /// <summary>
        /// When fAbortOnError is set, reads and writes fail after a line error until this is
        /// called. lpErrors receives CE_ bits, and COMSTAT.cbInQue gives the number of bytes ready
        /// for a ReadFile of that size.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "ClearCommError")]
        public static extern bool ClearCommError(
            System.IntPtr hFile,
            ref UInt32 lpErrors,
            ref COMSTAT lpStat
    );

        /// <summary>
        /// The results are bit sets to test against the BAUD_, SP_, PCF_, DATABITS_ and
        /// STOPBITS_/PARITY_ masks. dwProvSubType is a single PST_ value.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "GetCommProperties")]
        public static extern bool GetCommProperties(
                   System.IntPtr hFile,
                   ref COMMPROP lpcommprop);

        /// <summary>
        /// lpModemStat receives MS_ bits, and each line is tested separately with &amp;.
        /// </summary>
        [DllImportAttribute("coredll", EntryPoint = "GetCommModemStatus")]
        public static extern bool GetCommModemStatus(
                        System.IntPtr hFile,
                        ref UInt32 lpModemStat);
        #endregion
    }
}
