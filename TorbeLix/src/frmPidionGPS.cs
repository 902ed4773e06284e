namespace TorbeLix
{
    /// <summary>
    /// GPS of the Pidion handhelds (PIDION1300, PIDION6000), read through the Pidion SDK. Nothing
    /// in the program starts this reader: it holds the last fix that the screens take when
    /// PlasiyerBilgileri.gpsTipi is a Pidion type, and the stop flag the GPS tools set.
    /// </summary>
    public static class frmPidionGPS
    {
        public static string Latitude = "0";
        public static string Longitude = "0";
        public static string bulunanUyduSayisi = "0";
        public static bool gpsDursunmu = false;
    }
}
