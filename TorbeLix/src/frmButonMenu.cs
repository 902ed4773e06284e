using System.Windows.Forms;

namespace TorbeLix
{
    /// <summary>
    /// Düğmeli menü. Evrak listesi yalnızca müşteri yükleyicisini kullanır: seçilen müşteri ortak
    /// müşteri bilgilerine (Musteri) yüklenir.
    /// </summary>
    public class frmButonMenu : Form
    {
        public frmButonMenu()
        {
        }

        public void musteriBilgileriniYukle(string musteriKodu)
        {
            Musteri.MusteriBilgileriYukle(musteriKodu);
        }
    }
}
