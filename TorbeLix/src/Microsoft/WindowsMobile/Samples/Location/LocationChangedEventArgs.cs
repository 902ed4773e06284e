/*
 * Wraps a GpsPosition as event data for a location change; the constructor stores it once and
 * Position only reads it back.
 */
namespace Microsoft.WindowsMobile.Samples.Location
{
    using System;

    public class LocationChangedEventArgs : System.EventArgs
    {
        GpsPosition position;
        
        public LocationChangedEventArgs(GpsPosition position)
        {
            this.position = position;
        }

        public GpsPosition Position
        {
            get
            {
                return position;
            }
        }
    }
}
