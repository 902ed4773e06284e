/*
 * Handles the start of a day's work in two steps. Load calls listele, which looks for today's
 * IRSALIYEBUGUN row in the local SQL CE database, fills the list and the PlasiyerBilgileri fields
 * and sets irsaliyeGirildimi. When a row is found, Load also pre-fills the km box from
 * clsIslemler.sonKmYaz. Saving a seri and sıra replaces the table's contents with one row and
 * lists it again. The Açılış button checks the km against sonAracKm and, once irsaliyeGirildimi is
 * true, records an ACILIS visit, shows gidecekForm and closes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Net.Sockets;




namespace TorbeLix
{
    public partial class frmIrsaliyeBugun : Form
    {
        /// <summary>
        /// Static, so the value outlives the form; it becomes the lower bound in btnKaydet_Click
        /// once Load or a save fills it from clsIslemler.sonKmYaz.
        /// </summary>
        public static int sonAracKm = 0;
        /// <summary>
        /// Set true by listele or a save and never set false in this class, so a later instance of
        /// the form starts with it already true.
        /// </summary>
        public static bool irsaliyeGirildimi = false;
        /// <summary>
        /// Only passed on to ziyaretKaydet; nothing in this class assigns it beyond its
        /// initializer.
        /// </summary>
        public static string gelenAciklama = "";
        /// <summary>
        /// Static, so each new instance replaces the target; shown after a successful opening, and
        /// skipped when null.
        /// </summary>
        public static Form gidecekForm;

        public frmIrsaliyeBugun(Form frm)
        {
            gidecekForm = frm;
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Called every 1000 ms by the designer's timer; shows day/month/year with 24-hour
            // time.
            lblTarihSaat.Text = string.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now);
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            int aracKm = 0;
            // Empty or non-numeric text is rejected here, before any check runs.
            try
            {
                aracKm = int.Parse(txtAracKm.Text);
            }
            catch
            {
                MessageBox.Show("Geçerli Km Giriniz.");
                txtAracKm.SelectAll();
                return;
            }
            // An equal reading is accepted. sonAracKm stays 0 unless today's entry was found at
            // Load or saved on this form, so until then any non-negative reading passes.
            if (aracKm < sonAracKm)
            {
                MessageBox.Show("Yeni Km Son Km Den Küçük Olamaz");
                txtAracKm.SelectAll();
                return;
            }
            if (irsaliyeGirildimi)
            {
                // Both time arguments take the current clock, and the km just validated is passed
                // with fixed type strings "ACILIS" and "ZIYARET".
                clsIslemler.ziyaretKaydet(DateTime.Today, frmGiris.plasiyerKodu, frmGiris.plasiyerKodu, DateTime.Now, DateTime.Now, aracKm, false, "", gelenAciklama, false, "0", "0", "", "", "ACILIS", "ZIYARET", 0, "IRSALIYE ACILISI");
                // The next form is shown before this one closes, so control passes straight to it.
                if (gidecekForm != null)
                    gidecekForm.Show();
                this.Close();
            }
            else
            {
                MessageBox.Show("Lutfen Irsaliye Giriniz");
                txtIrsaliyeSeri.Focus();
                return;
            }
            
        }

        private void btnBugunKaydet_Click(object sender, EventArgs e)
        {
            if (txtIrsaliyeSeri.Text == "")
            {
                MessageBox.Show("İrsaliye Seri Giriniz.");
                return;
            }
            if (txtIrsaliyeSira.Text == "")
            {
                MessageBox.Show("İrsaliye No Giriniz.");
                return;
            }

            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                con.Open();
                // With no WHERE clause, every existing row is removed, so the table holds at most
                // one waybill after a successful save; if the insert then throws, the delete has
                // already taken effect.
                string sql = "DELETE IRSALIYEBUGUN";
                SqlCeCommand cmd = new SqlCeCommand(sql, con);
                cmd.ExecuteNonQuery();
                con.Close();

                con.Open();
                string sql1 = "INSERT INTO IRSALIYEBUGUN(IRSALIYESERI,IRSALIYENO,IRSALIYETARIHI)VALUES(@seri,@no,@tarih)";
                SqlCeCommand cmd1 = new SqlCeCommand(sql1, con);
                cmd1.Parameters.AddWithValue("@seri", txtIrsaliyeSeri.Text);
                cmd1.Parameters.AddWithValue("@no", txtIrsaliyeSira.Text);
                // Saved as yyyy-MM-dd text, the same form that listele compares with, so a date
                // other than today is stored but not listed.
                cmd1.Parameters.AddWithValue("@tarih", string.Format("{0:yyyy-MM-dd}", dtpIrsaliyeTarih.Value));
                cmd1.ExecuteNonQuery();
                con.Close();

                MessageBox.Show("Bugunun İrsaliyesi Eklendi.");
                listele();
                // Set after listele regardless of whether listele found a row, e.g. when a
                // different date was picked.
                irsaliyeGirildimi = true;
                sonAracKm = clsIslemler.sonKmYaz();
            }
            catch
            {
                // Any error is swallowed without a message, leaving the flags and list unchanged.
                con.Close();
            }
        }

        private void listele()
        {
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                con.Open();
                // Compares today's yyyy-MM-dd text with the stored column; only the first matching
                // row is read.
                string sql = "SELECT * FROM IRSALIYEBUGUN WHERE IRSALIYETARIHI='" + string.Format("{0:yyyy-MM-dd}", DateTime.Now) + "'";
                SqlCeCommand cmd = new SqlCeCommand(sql, con);
                SqlCeDataReader mySQLReader = cmd.ExecuteReader();
                lvListe.Items.Clear();
                if (mySQLReader.Read())
                {
                    ListViewItem vi = new ListViewItem();
                    vi.Text = mySQLReader["ID"].ToString();
                    vi.SubItems.Add(mySQLReader["IRSALIYESERI"].ToString());
                    vi.SubItems.Add(mySQLReader["IRSALIYENO"].ToString());
                    vi.SubItems.Add(mySQLReader["IRSALIYETARIHI"].ToString());
                    lvListe.Items.Add(vi);

                    PlasiyerBilgileri.irsaliyeSeri = mySQLReader["IRSALIYESERI"].ToString();
                    PlasiyerBilgileri.irsaliyeSira = mySQLReader["IRSALIYENO"].ToString();
                    // Parses the stored text back into a DateTime; a parse failure drops into the
                    // catch below.
                    PlasiyerBilgileri.irsaliyeTarihi = DateTime.Parse(mySQLReader["IRSALIYETARIHI"].ToString());
                    irsaliyeGirildimi = true;
                    txtAracKm.SelectAll();
                    txtAracKm.Focus();
                }
                else
                {
                    MessageBox.Show("Dikkat Bugunun İrsaliyesinin Girilmesi Gerekli.");
                    txtIrsaliyeSeri.SelectAll();
                    txtIrsaliyeSeri.Focus();
                }
                con.Close();
            }
            catch
            {
                // Errors are swallowed, and irsaliyeGirildimi keeps whatever value it already had.
                con.Close();
            }
        }

        private void frmIrsaliyeBugun_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;
            // Runs before the flag check below, so that branch sees whether today's row was found.
            listele();

            // Adds an exit-only menu only when the platform string is "WM".
            if (frmGiris.isletimSistemi == "WM")
            {
                MainMenu mainMenu1 = new MainMenu();
                this.Menu = mainMenu1;
                MenuItem mnCikis = new MenuItem();
                mnCikis.Text = "Çıkış";
                mnCikis.Click += new EventHandler(menuItemCikis_Click);
                this.Menu.MenuItems.Add(mnCikis);
            }

            if (irsaliyeGirildimi)
            {
                txtAracKm.SelectAll();
                // sonKmYaz is called twice, once for the text box and once for the lower bound.
                txtAracKm.Text = clsIslemler.sonKmYaz().ToString();
                lblSonKm.Text = txtAracKm.Text;
                sonAracKm = clsIslemler.sonKmYaz();
            }
            else
            {
                txtIrsaliyeSeri.SelectAll();
                txtIrsaliyeSeri.Focus();
            }

        }

        private void menuItemCikis_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();
        }

        private void txtAracKm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same checks as the Açılış button.
            if (e.KeyCode == Keys.Enter)
                btnKaydet_Click(sender, e);
        }

        private void txtIrsaliyeSeri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //--Seri girilip intere basıldığında
                txtIrsaliyeSira.SelectAll();
                txtIrsaliyeSira.Focus();
                e.Handled = true;
            }
        }

        private void txtIrsaliyeSira_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //--Sıra no girilip intere basıldığında
                btnBugunKaydet_Click(sender, e);
                e.Handled = true;
                
            }
        }
        private void klavyeAc(object sender, EventArgs e)
        {
            // Shared by all three input fields; the input panel is toggled only when
            // frmGiris.klavyeDurumu is true.
            if (frmGiris.klavyeDurumu)
                klavye.Enabled = true;
        }
        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
                klavye.Enabled = false;
        }
    }
        
}
