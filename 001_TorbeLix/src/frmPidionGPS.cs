namespace TorbeLix
{
    /// <summary>
    /// Pidion 1300/6000 terminallerinin GPS okuyucusunun son okuduğu konum (frmAcilis okur). Yalnız
    /// okuyanların kullandığı alanlar; okuyucunun kendisi GPS araçlarıyla gelir.
    /// </summary>
    public class frmPidionGPS
    {
        public static string Latitude = "0";
        public static string Longitude = "0";
    }
}
