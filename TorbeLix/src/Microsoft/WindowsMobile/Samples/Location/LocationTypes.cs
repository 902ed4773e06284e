/*
 * Declares the handler signatures for location-change and device-state-change events. It also
 * holds two internal structs that keep raw time values as integer fields, and three enums that
 * describe a position fix, each starting at Unknown = 0.
 */
namespace Microsoft.WindowsMobile.Samples.Location
{
    public delegate void DeviceStateChangedEventHandler(object sender, DeviceStateChangedEventArgs args);

    public delegate void LocationChangedEventHandler(object sender, LocationChangedEventArgs args);

    /// <summary>
    /// A 64-bit time split into two 32-bit halves, low half first.
    /// </summary>
    internal struct FileTime
    {
        private int dwLowDateTime;
        private int dwHighDateTime;
    }

    internal struct SystemTime
    {
        internal short year;
        internal short month;
        internal short dayOfWeek;
        internal short day;
        internal short hour;
        internal short minute;
        internal short second;
        internal short millisecond;
    }

    public enum FixQuality : int
    {
        Unknown = 0,
        Gps = 1,
        DGps = 2
    }

    public enum FixSelection : int
    {
        Unknown = 0,
        Auto = 1,
        Manual = 2
    }

    public enum FixType : int
    {
        Unknown = 0,
        XyD = 1,
        XyzD = 2
    }
}
