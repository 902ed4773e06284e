using System.Windows.Forms;


namespace TorbeLix
{
    public partial class frmTahsilat : Form
    {
    }
}
