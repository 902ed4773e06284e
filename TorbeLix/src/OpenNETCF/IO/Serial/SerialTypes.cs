/*
 * Collects Win32 serial-port constants, flag sets and the OVERLAPPED layout as enums and structs.
 * Each enum value is the raw API number, so it can be cast directly to or from int or uint.
 * Members of the [Flags] enums can be combined with bitwise OR.
 */
using System;

namespace OpenNETCF.IO.Serial
{
    /// <summary>
    /// WAIT_ABANDONED and WAIT_ABANDONED_0 share one value, as do WAIT_FAILED and INFINITE, so
    /// turning one of these numbers back into a name cannot tell the pair apart.
    /// </summary>
    internal enum APIConstants : uint
    {
        WAIT_OBJECT_0 = 0x00000000,
        WAIT_ABANDONED = 0x00000080,
        WAIT_ABANDONED_0 = 0x00000080,
        WAIT_FAILED = 0xFFFFFFFF,
        INFINITE = 0xFFFFFFFF
    }

    internal enum APIErrors : int
    {
        ERROR_FILE_NOT_FOUND = 2,
        ERROR_INVALID_NAME = 123,
        ERROR_ACCESS_DENIED = 5,
        ERROR_INVALID_HANDLE = 6,
        ERROR_IO_PENDING = 997
    }

    /// <summary>
    /// Each member's value is the rate itself, so (int)BaudRates.CBR_9600 yields 9600.
    /// </summary>
    public enum BaudRates : int
    {
        CBR_110 = 110,
        CBR_300 = 300,
        CBR_600 = 600,
        CBR_1200 = 1200,
        CBR_2400 = 2400,
        CBR_4800 = 4800,
        CBR_9600 = 9600,
        CBR_14400 = 14400,
        CBR_19200 = 19200,
        CBR_38400 = 38400,
        CBR_56000 = 56000,
        CBR_57600 = 57600,
        CBR_115200 = 115200,
        CBR_128000 = 128000,
        CBR_230400 = 230400,
        CBR_256000 = 256000,
        CBR_460800 = 460800,
        CBR_921600 = 921600
    }

    [Flags]
    internal enum CPS : uint
    {
        COMMPROP_INITIALIZED = 0xE73CF52E
    }

    [Flags]
    public enum CommErrorFlags : int
    {
        RXOVER = 0x0001,
        OVERRUN = 0x0002,
        RXPARITY = 0x0004,
        FRAME = 0x0008,
        BREAK = 0x0010,
        TXFULL = 0x0100,
        IOE = 0x0400,
        MODE = 0x8000
    }

    /// <summary>
    /// Request codes that set or clear XON/XOFF, RTS, DTR, break and IR mode.
    /// </summary>
    internal enum CommEscapes : uint
    {
        SETXOFF = 1,
        SETXON = 2,
        SETRTS = 3,
        CLRRTS = 4,
        SETDTR = 5,
        CLRDTR = 6,
        SETBREAK = 8,
        CLRBREAK = 9,
        SETIR = 10,
        CLRIR = 11
    }

    /// <summary>
    /// ALLCE (0x3FFF) sets every bit from RXCHAR through POWER. ALLPC (0x01FF) sets every bit from
    /// RXCHAR through RING. ALLCE_2 (0x01FB) is ALLPC without TXEMPTY (0x0004).
    /// </summary>
    [Flags]
    public enum CommEventFlags : int
    {
        NONE = 0x0000,
        RXCHAR = 0x0001,
        RXFLAG = 0x0002,
        TXEMPTY = 0x0004,
        CTS = 0x0008,
        DSR = 0x0010,
        RLSD = 0x0020,
        BREAK = 0x0040,
        ERR = 0x0080,
        RING = 0x0100,
        PERR = 0x0200,
        RX80FULL = 0x0400,
        EVENT1 = 0x0800,
        EVENT2 = 0x1000,
        POWER = 0x2000,
        ALLCE = 0x3FFF,
        ALLCE_2 = 0x01FB,
        ALLPC = 0x01FF
    }

    [Flags]
    public enum CommModemStatusFlags : int
    {
        MS_CTS_ON = 0x0010,
        MS_DSR_ON = 0x0020,
        MS_RING_ON = 0x0040,
        MS_RLSD_ON = 0x0080
    }

    /// <summary>
    /// One bit per supported data-bit size, so several sizes can be reported together.
    /// </summary>
    [Flags]
    internal enum DB : int
    {
        DATABITS_5 = 0x0001,
        DATABITS_6 = 0x0002,
        DATABITS_7 = 0x0004,
        DATABITS_8 = 0x0008,
        DATABITS_16 = 0x0010,
        DATABITS_16X = 0x0020
    }

    public enum DTRControlFlows : int
    {
        disable = 0,
        enable = 1,
        handshake = 2
    }

    internal enum EventFlags : int
    {
        EVENT_PULSE = 1,
        EVENT_RESET = 2,
        EVENT_SET = 3
    }

    public enum Handshake : int
    {
        none = 0,
        XonXoff = 1,
        CtsRts = 2,
        DsrDtr = 3
    }

    /// <summary>
    /// Fields follow the order and widths of the Win32 OVERLAPPED structure, with hEvent last;
    /// reordering them changes the sequential layout.
    /// </summary>
    internal struct OVERLAPPED
    {
        internal UIntPtr Internal;
        internal UIntPtr InternalHigh;
        internal uint Offset;
        internal uint OffsetHigh;
        internal IntPtr hEvent;
    }

    [Flags]
    internal enum PCF : int
    {
        PCF_DTRDSR = 0x0001,
        PCF_RTSCTS = 0x0002,
        PCF_RLSD = 0x0004,
        PCF_PARITY_CHECK = 0x0008,
        PCF_XONXOFF = 0x0010,
        PCF_SETXCHAR = 0x0020,
        PCF_TOTALTIMEOUTS = 0x0040,
        PCF_INTTIMEOUTS = 0x0080,
        PCF_SPECIALCHARS = 0x0100,
        PCF_16BITMODE = 0x0200
    }
}
