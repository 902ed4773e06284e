/*
 * Part of a Windows CE form class that keeps document and print-layout settings in static fields,
 * so all instances and other code share one copy.
 */
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace TorbeLix
{
    public partial class frmEvrakIncele : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Being static, a value set here outlasts the form until overwritten; each string starts
        /// empty.
        /// </summary>
        public static string tabloMaster   = "";
        public static string tabloDetay    = "";
        public static string evrakSeri     = "";
        public static string evrakSira     = "";
        public static string evrakTipi     = "";
        public static string alisSatisTipi = "";
        public static string normalIade    = "";
        public static string musteriKodu   = "";
        public static string resmiGayriResmi = "";
        public static bool stoklariBirlestir;
        public static bool imzaAtildimi;
        /// <summary>
        /// Layout limits default to fixed counts, such as 66 rows and 40 columns.
        /// </summary>
        public static int maxSatir = 66;
        public static int maxStun = 40;
        public static int maxKacKalem = 5;
        public static int uzunKarakterSayisi = 117;
        public static int kisaKarakterSayisi = 53;
        public static int ilkSayfaBoslugu = 19;
        public static int faturaKacKalemGruplu = 18;

        private static string[,] sayilar = new string[10, 3];
        /// <summary>
        /// Index 0 is empty so the lowest group gets no suffix; indexes 1 to 3 add thousand,
        /// million and billion.
        /// </summary>
        private static string[] basamaklar = new string[] { "", " Bin", " Milyon", " Milyar" };

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; base disposal always runs
            // afterwards.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
