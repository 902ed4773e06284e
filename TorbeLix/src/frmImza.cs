/*
 * Captures a signature and, on some terminals, a photo for one document. A Signature control laid
 * over pnlSignature's bounds takes the pen input. btnSave_Click writes it to a GIF under the
 * imzalar folder, and databaseKaydet inserts the image bytes with the document keys into the SQL
 * Server CE table IMZALAR. Callers set the public static fields (series, number, type, customer,
 * calling form name) before showing the form, and a successful save sets the matching caller's
 * imzaAtildimi flag. On PIDION1300 the Bluebird camera previews and captures a JPEG in this form;
 * other models hand off to frmPidionDSCamera.
 */
namespace TorbeLix
{
  using System;
  using System.Drawing;
  using System.IO;
  using System.Reflection;
  using System.Windows.Forms;
  using System.Windows.Forms.Design;
  using TorbeLix;
  using System.Data.SqlServerCe;

  public class frmImza : System.Windows.Forms.Form
  {
    //GLOBAL VARIABLES
    Signature cSignature; //Signature Object
    /// <summary>
    /// Set true only by btnSave_Click on this instance; btnCancel_Click reads it to decide whether
    /// the form may close.
    /// </summary>
    bool kaydettimi = false;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button btnLoad;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnClear;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.ComboBox cmbColourList;
    private System.Windows.Forms.Label lblColourList;
    private System.Windows.Forms.Panel pnlSignature;
    private System.Windows.Forms.Button btnSunucuyaGonder;
    private System.Windows.Forms.CheckBox chkBaglantiDurumu;
    /// <summary>
    /// Folder of the executing assembly's CodeBase; only btnLoad_Click uses it.
    /// </summary>
    string AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);

    /// <summary>
    /// These statics are filled by the caller before the form is created and read at save, photo
    /// and send time; being static they keep the last document's values until overwritten.
    /// evrakSira must parse as an int, so the empty default makes int.Parse throw.
    /// </summary>
    public static string evrakSeri = "";
    public static string evrakSira = "";
    public static string evrakTipi = "";
    public static string normalIade = "";
    public static string musteriKodu="";
    private Button btnKameraAc;
    private Button btnFotoCek;
    private CheckBox checkBoxStrobe;
    /// <summary>
    /// Compared by exact string in load, save, cancel and photo code, so a name that matches no
    /// branch changes nothing.
    /// </summary>
    public static string formAdi = "";
    /// <summary>
    /// Set true after a capture and not reset in this form, so being static it carries over to
    /// later instances.
    /// </summary>
    public static bool fotoCektimi = false;
    private Bluebird.Camera.Camera m_Camera = new Bluebird.Camera.Camera();
    private Bluebird.Camera.CameraParameter m_CameraParam = new Bluebird.Camera.CameraParameter();
    /// <summary>
    /// Enum value as its name, so btnKameraAc_Click can compare it with the text "PIDION1300", the
    /// same member frmImza_Load checks as an enum.
    /// </summary>
    public string terminalModeli = PlasiyerBilgileri.terminalModeli.ToString();


    public frmImza()
    {
      InitializeComponent();

      //Create a new instance of Signature, set bounds
      cSignature                  = new Signature();
      // The Signature takes the panel's rectangle (4,51, 234x163); the panel itself is hidden in
      // InitializeComponent and only supplies these bounds.
      cSignature.Location         = pnlSignature.Location;
      cSignature.Size             = pnlSignature.Size;
      
      //add to form's controls
      this.Controls.Add(cSignature);

      //clear cSignature, reset cursor, reset cmbColourList 
      cSignature.Clear(true);
      Cursor.Current = Cursors.Default;
      // Setting index 0 raises SelectedIndexChanged, which sets the pen to black even though the
      // combo box is hidden.
      cmbColourList.SelectedIndex = 0;

      cSignature.Focus();
    }

    private void btnClear_Click(object sender, System.EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      cSignature.Clear(true);
      // Going through the index change handler puts the pen back to black.
      cmbColourList.SelectedIndex = 0;
      Cursor.Current = Cursors.Default;
    }

    private void btnSave_Click(object sender, System.EventArgs e)
    { 
      Cursor.Current = Cursors.WaitCursor; // show cursor as waiting (hourglass)
      string imzaDir = frmGiris.norveliaDBDir + "imzalar\\";
      if (!Directory.Exists(imzaDir))
          Directory.CreateDirectory(imzaDir); // create the directory if it does not exist
      // Series and number are joined with no separator, e.g. series "A" and number "12" give
      // A12.gif; an existing file of that name is removed first so Save starts fresh.
      string imzaAdi = evrakSeri + evrakSira + ".gif";
      if (File.Exists(imzaDir + imzaAdi))
      {
          File.Delete(imzaDir + imzaAdi);
      }
      cSignature.Save(Path.Combine(imzaDir, imzaAdi));//save the signature to specified path
      File.Delete(imzaDir + imzaAdi);
      cSignature.Clear(false);//clear the signature control
      // The path passed on has ".GIF" appended to the saved name; databaseKaydet opens exactly
      // that path, and if it cannot, its catch shows the message and no row is inserted.
      databaseKaydet(imzaDir + imzaAdi + ".GIF");
      // Set even when databaseKaydet failed, because that method only shows errors and does not
      // rethrow them.
      kaydettimi = true;
      Cursor.Current = Cursors.Default;
       
      // At most one name can match; any other formAdi leaves every caller's flag untouched.
      if (formAdi == "frmEvrakIncele")
          frmEvrakIncele.imzaAtildimi = true;
      if (formAdi == "frmSiparisYeni")
          frmSiparisYeni.imzaAtildimi = true;
      if (formAdi == "frmDat")
          frmDat.imzaAtildimi = true;
      if (formAdi == "frmZiyaret")
          frmZiyaret.imzaAtildimi = true;
    }
    /// <summary>
    /// Positional variant: the ? placeholders bind in the order the parameters are added, so the
    /// Add calls must follow the column list. Exceptions from the file, the parse or the database
    /// propagate to the caller here.
    /// </summary>
    private void databaseKaydet_(string dosyaAdi)
    {
        //Buffer şeklinde signature kaydetme
        FileStream fs = new FileStream(dosyaAdi, FileMode.Open);
        int imagesize = (int)fs.Length;
        byte[] data = new byte[imagesize];
        fs.Read(data, 0, imagesize);

        string sirketKodu = frmGiris.connStringSirket;
        SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
        conn.Open();
        SqlCeCommand command = conn.CreateCommand();
        command.CommandText = "INSERT INTO IMZALAR (EVRAKSERI,EVRAKSIRA,PLASIYERKODU,IMZA,EVRAKTIPI,NORMALIADE,MUSTERIKODU,TARIH) VALUES (?,?,?,?,?,?,?,?)";

        command.Parameters.Add("@EVRAKSERI", evrakSeri);
        // Throws FormatException when evrakSira is empty or not numeric.
        command.Parameters.Add("@EVRAKSIRA", int.Parse(evrakSira));
        command.Parameters.Add("@PLASIYERKODU", frmGiris.plasiyerKodu);
        command.Parameters.Add("@IMZA", data);
        command.Parameters.Add("@EVRAKTIPI", evrakTipi);
        command.Parameters.Add("@NORMALIADE", normalIade);
        command.Parameters.Add("@MUSTERIKODU", musteriKodu);
        // The date is sent as text in yyyy-MM-dd HH:mm:ss form using the device's local clock, and
        // the DATETIME column converts it.
        command.Parameters.Add("@TARIH", string.Format("{0:yyyy-MM-dd HH:mm:ss}",System.DateTime.Now));

        command.Prepare();
        command.ExecuteNonQuery();

        conn.Close();
        fs = null;
    }
    /// <summary>
    /// Reads the whole file into a byte array, binds it as an Image parameter sized to the byte
    /// count, and inserts one row. Any exception is shown in a message box and swallowed, whether
    /// from a missing file, a non-numeric evrakSira or the database, so the caller cannot tell the
    /// insert failed.
    /// </summary>
    private void databaseKaydet(string dosyaAdi)    
    {
        //Binary şeklinde kaydetme işlemi
        try
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO IMZALAR (EVRAKSERI,EVRAKSIRA,PLASIYERKODU,IMZA,EVRAKTIPI,NORMALIADE,MUSTERIKODU,TARIH) VALUES (@EVRAKSERI,@EVRAKSIRA,@PLASIYERKODU,@IMZA,@EVRAKTIPI,@NORMALIADE,@MUSTERIKODU,@TARIH)", conn);
            string fileName = dosyaAdi;

            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            byte[] imgData = new byte[fs.Length];
            fs.Read(imgData, 0, imgData.Length);
            fs.Close();

            SqlCeParameter parameter = new
            SqlCeParameter("@IMZA", System.Data.SqlDbType.Image,
            imgData.Length, System.Data.ParameterDirection.Input,
            false, 0, 0, null, System.Data.DataRowVersion.Current, imgData);
            cmd.Parameters.Add(parameter);
            cmd.Parameters.Add("@EVRAKSERI", evrakSeri);
            cmd.Parameters.Add("@EVRAKSIRA", int.Parse(evrakSira));
            cmd.Parameters.Add("@PLASIYERKODU", frmGiris.plasiyerKodu);
            cmd.Parameters.Add("@EVRAKTIPI", evrakTipi);
            cmd.Parameters.Add("@NORMALIADE", normalIade);
            cmd.Parameters.Add("@MUSTERIKODU", musteriKodu);
            cmd.Parameters.Add("@TARIH", string.Format("{0:yyyy-MM-dd HH:mm:ss}",System.DateTime.Now));

            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
        }
        catch (Exception err)
        {
            MessageBox.Show(err.Message);
        }
    }
    /// <summary>
    /// Same insert and error handling as databaseKaydet, but the bytes come from
    /// BinaryReader.ReadBytes and the image is typed Binary instead of Image.
    /// </summary>
    private void databaseKaydetBinary(string dosyaAdi)
    {
        //Binary şeklinde kaydetme işlemi
        try
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO IMZALAR (EVRAKSERI,EVRAKSIRA,PLASIYERKODU,IMZA,EVRAKTIPI,NORMALIADE,MUSTERIKODU,TARIH) VALUES (@EVRAKSERI,@EVRAKSIRA,@PLASIYERKODU,@IMZA,@EVRAKTIPI,@NORMALIADE,@MUSTERIKODU,@TARIH)", conn);
            string fileName = dosyaAdi;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader br = new System.IO.BinaryReader(fs);
            byte[] imgData = br.ReadBytes((int)fs.Length);

            br.Close();
            fs.Close();

            SqlCeParameter parameter = new SqlCeParameter("@IMZA", System.Data.SqlDbType.Binary, imgData.Length, System.Data.ParameterDirection.Input, false, 0, 0, null, System.Data.DataRowVersion.Current, imgData);
            cmd.Parameters.Add(parameter);
            cmd.Parameters.Add("@EVRAKSERI", evrakSeri);
            cmd.Parameters.Add("@EVRAKSIRA", int.Parse(evrakSira));
            cmd.Parameters.Add("@PLASIYERKODU", frmGiris.plasiyerKodu);
            cmd.Parameters.Add("@EVRAKTIPI", evrakTipi);
            cmd.Parameters.Add("@NORMALIADE", normalIade);
            cmd.Parameters.Add("@MUSTERIKODU", musteriKodu);
            cmd.Parameters.Add("@TARIH", string.Format("{0:yyyy-MM-dd HH:mm:ss}",System.DateTime.Now));

            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
        }
        catch (Exception err)
        {
            MessageBox.Show(err.Message);
        }
    }

    private void cmbColourList_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The case order follows the Items added in InitializeComponent (Black, Red, Green, Blue,
      // Grey, White); index -1 or any other value falls to black.
      switch (cmbColourList.SelectedIndex)
      {

        case 0:  //set to black
          cSignature.SetPenColor(Color.Black);
          break;

        case 1:  //set to red
          cSignature.SetPenColor(Color.Red);
          break;

        case 2:  //set to green
          cSignature.SetPenColor(Color.Green);
          break;

        case 3:  //set to blue
          cSignature.SetPenColor(Color.Blue);
          break;

        case 4:  //set to grey
          cSignature.SetPenColor(Color.Gray);
          break;
          
        case 5:  //set to white
          cSignature.SetPenColor(Color.White);
          break;

        default: //set to black
          cSignature.SetPenColor(Color.Black);
          break;;
      }
    }

    private void btnLoad_Click(object sender, System.EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      // Loads CapturedSignature1.bmp from the assembly folder into the pad; btnLoad starts hidden.
      cSignature.LoadImage(Path.Combine(AppPath, "CapturedSignature1.bmp"));
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Closing needs a saved signature or a photo, and from frmZiyaret it needs a photo. Example:
    /// from frmSiparisYeni after saving, the first check is skipped, kaydettimi is true and the
    /// form closes; from frmZiyaret with only a save, the first check returns.
    /// </summary>
    private void btnCancel_Click(object sender, System.EventArgs e)
    {
        if (formAdi == "frmZiyaret" && fotoCektimi == false)
            return;
        if (kaydettimi == false && fotoCektimi == false)
            return;
        this.Close();
    }

    private void cmbColourList_ParentChanged(object sender, System.EventArgs e)
    {

    }

    private void frmImza_Load(object sender, EventArgs e)
    {
        // Creates the table on first use: ID is an identity primary key, EVRAKSERI and EVRAKSIRA
        // are NOT NULL, and IMZA is an IMAGE column for the GIF bytes.
        if (clsIslemler.tabloVarMi("IMZALAR") == false)
            clsIslemler.sqlCalistir("CREATE TABLE IMZALAR (ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL, EVRAKSERI NVARCHAR(50) NOT NULL, EVRAKSIRA INT NOT NULL,PLASIYERKODU NVARCHAR (50) NULL,IMZA IMAGE NULL,EVRAKTIPI NVARCHAR(50) NULL,NORMALIADE NVARCHAR(50) NULL,MUSTERIKODU NVARCHAR(100) NULL,TARIH DATETIME NULL)", false);

        // A visit form only takes a photo, so the signature pad and its save and clear buttons are
        // hidden.
        if (formAdi == "frmZiyaret")
        {
            cSignature.Visible = false;
            pnlSignature.Visible = false;
            btnSave.Visible = false;
            btnClear.Visible = false;
        }
        // On this model the photo button stays hidden until btnKameraAc_Click starts the preview;
        // the hidden strobe box stays unchecked, so the flash stays off.
        if (PlasiyerBilgileri.terminalModeli == PlasiyerBilgileri.terminalModelleri.PIDION1300)
        {
            checkBoxStrobe.Visible = false;
            btnFotoCek.Visible = false;
        }
    }
    /// <summary>
    /// A helper instance with the same name as its class; member calls through clsIslemler in this
    /// form resolve against this instance.
    /// </summary>
    clsIslemler clsIslemler=new clsIslemler();
    private void btnSunucuyaGonder_Click(object sender, EventArgs e)
    {
        // The "Uzak" check box is passed as the remote flag; when no connection is found nothing
        // is sent.
        if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked))
        { 
        Cursor.Current = Cursors.WaitCursor;
        btnSunucuyaGonder.Enabled = false;
        clsIslemler.imzaAktar();
        // Each document type maps to the master table name passed to the FTP upload; any other
        // type still runs imzaAktar but uploads nothing.
        if (evrakTipi == "FATURA")
            clsIslemler.imzalariFtpIleGonder("FATURAMASTER", chkBaglantiDurumu.Checked);
        if (evrakTipi=="SIPARIS")
           clsIslemler.imzalariFtpIleGonder("SIPARISMASTER",chkBaglantiDurumu.Checked);
        if (evrakTipi == "IRSALIYE")
            clsIslemler.imzalariFtpIleGonder("IRSALIYEMASTER", chkBaglantiDurumu.Checked);
        if (evrakTipi == "TAHSILAT")
            clsIslemler.imzalariFtpIleGonder("CARIHAREKETLER", chkBaglantiDurumu.Checked);
        if (evrakTipi == "DEPOTRANSFER")
           clsIslemler.fotolariFtpIleGonder("DATM  ASTER", chkBaglantiDurumu.Checked);
        Cursor.Current = Cursors.Default;
        // After one send the button is hidden, not re-enabled, so a second send needs a new form.
        btnSunucuyaGonder.Visible = false;
        }

    }
    
   
    private void btnKameraAc_Click(object sender, EventArgs e)
    {
        if (terminalModeli == "PIDION1300")
        {
            // Any exception from the camera is swallowed silently, and then the buttons keep their
            // previous state.
            try
            {
                // An already open camera is closed first so that Open can bind it to this form's
                // window handle.
                if (m_Camera.IsOpened())
                {
                    m_Camera.Close();
                }
                if (!m_Camera.Open(Handle))
                {
                    MessageBox.Show("Kamera Açılamadı");
                    return;
                }
                // The preview sits at 10,30 with a 220x220 size; these values stay in
                // m_CameraParam and are reused by btnFotoCek_Click.
                m_CameraParam.preview_x = 10;
                m_CameraParam.preview_y = 30;
                m_CameraParam.preview_width = 220;
                m_CameraParam.preview_height = 220;
                m_CameraParam.brightness = 128;
                m_CameraParam.saturation = 128;
                m_CameraParam.contrast = 128;
                m_CameraParam.preview_zoom = 0;
                m_CameraParam.ef_mode = Bluebird.Camera.effect_mode.NONE;
                m_CameraParam.wb_mode = Bluebird.Camera.white_balance_mode.AUTO;
                // A non-zero result is reported, but the buttons still switch to photo mode.
                if (m_Camera.PreviewStart(ref m_CameraParam) != 0)
                {
                    MessageBox.Show("PreviewStart Fail");
                }
                btnKameraAc.Visible = false;
                btnFotoCek.Visible = true;
            }
            catch (Exception)
            {
            }
        }
        else
        {
            // Other models get the document keys through frmPidionDSCamera's statics and take the
            // photo in that modal dialog.
            frmPidionDSCamera.evrakSeri = evrakSeri;
            frmPidionDSCamera.evrakSira = evrakSira;
            frmPidionDSCamera frmFoto = new frmPidionDSCamera();
            frmFoto.ShowDialog();
        }
    }

    private void btnFotoCek_Click(object sender, EventArgs e)
    {
        if (checkBoxStrobe.Checked == true)
            m_CameraParam.capture_strobe_on = 1;
        else
            m_CameraParam.capture_strobe_on = 0;

        // In this form the imzalar folder is created only by btnSave_Click.
        string imzaDir = frmGiris.norveliaDBDir + "imzalar\\";

        System.Text.StringBuilder sbFileName=new System.Text.StringBuilder();
        if (formAdi == "frmZiyaret")
            sbFileName.Append(imzaDir + @"\" + evrakSeri + evrakSira + "_photo.jpg");
        else
            sbFileName.Append(imzaDir + @"\" + evrakSeri + evrakSira + "_photo.jpg");

        // Captures 220x220 at quality 90 on top of the preview settings from btnKameraAc_Click;
        // the file name is the document's series and number plus _photo.jpg.
        m_CameraParam.capture_height = 220;
        m_CameraParam.capture_width = 220;
        m_CameraParam.preview_zoom = 0;
        m_CameraParam.capture_file_name = sbFileName;
        m_CameraParam.ImageQuality = 90;

        // The capture result is not checked; the preview is stopped, the camera is closed and
        // fotoCektimi is set either way.
        m_Camera.Capture(ref m_CameraParam);
        m_Camera.PreviewStop();
        if (m_Camera.IsOpened())
        {
            m_Camera.Close();
        }

        btnKameraAc.Visible = true;
        btnFotoCek.Visible = false;
        fotoCektimi=true;

    }

    private void frmImza_Closed(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Releases the camera on close; both references are nulled, so no camera handler may run after
    /// this.
    /// </summary>
    private void frmImza_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if (m_Camera.IsOpened())
        {
            m_Camera.Close();
        }
        m_Camera = null;
        m_CameraParam = null;
    }

    /// <summary>
    /// Disposes the designer container's components before the base form's resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout for a 240x294 client area; the load button, colour list and label, panel,
    /// send button and connection check box start hidden, and btnFotoCek stays hidden until a
    /// preview starts.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnLoad = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnClear = new System.Windows.Forms.Button();
        this.btnSave = new System.Windows.Forms.Button();
        this.cmbColourList = new System.Windows.Forms.ComboBox();
        this.lblColourList = new System.Windows.Forms.Label();
        this.pnlSignature = new System.Windows.Forms.Panel();
        this.btnSunucuyaGonder = new System.Windows.Forms.Button();
        this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
        this.btnKameraAc = new System.Windows.Forms.Button();
        this.btnFotoCek = new System.Windows.Forms.Button();
        this.checkBoxStrobe = new System.Windows.Forms.CheckBox();
        this.SuspendLayout();
        // 
        // btnLoad
        // 
        this.btnLoad.Location = new System.Drawing.Point(185, 3);
        this.btnLoad.Name = "btnLoad";
        this.btnLoad.Size = new System.Drawing.Size(52, 22);
        this.btnLoad.TabIndex = 15;
        this.btnLoad.Text = "Load";
        this.btnLoad.Visible = false;
        this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(185, 249);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(42, 21);
        this.btnCancel.TabIndex = 16;
        this.btnCancel.Text = "kapat";
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnClear
        // 
        this.btnClear.Location = new System.Drawing.Point(57, 222);
        this.btnClear.Name = "btnClear";
        this.btnClear.Size = new System.Drawing.Size(58, 22);
        this.btnClear.TabIndex = 17;
        this.btnClear.Text = "Temizle";
        this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
        // 
        // btnSave
        // 
        this.btnSave.Location = new System.Drawing.Point(3, 222);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(52, 22);
        this.btnSave.TabIndex = 14;
        this.btnSave.Text = "Kaydet";
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // cmbColourList
        // 
        this.cmbColourList.Items.Add("Black");
        this.cmbColourList.Items.Add("Red");
        this.cmbColourList.Items.Add("Green");
        this.cmbColourList.Items.Add("Blue");
        this.cmbColourList.Items.Add("Grey");
        this.cmbColourList.Items.Add("White");
        this.cmbColourList.Location = new System.Drawing.Point(3, 25);
        this.cmbColourList.Name = "cmbColourList";
        this.cmbColourList.Size = new System.Drawing.Size(234, 23);
        this.cmbColourList.TabIndex = 13;
        this.cmbColourList.Visible = false;
        this.cmbColourList.ParentChanged += new System.EventHandler(this.cmbColourList_ParentChanged);
        this.cmbColourList.SelectedIndexChanged += new System.EventHandler(this.cmbColourList_SelectedIndexChanged);
        // 
        // lblColourList
        // 
        this.lblColourList.Location = new System.Drawing.Point(3, 3);
        this.lblColourList.Name = "lblColourList";
        this.lblColourList.Size = new System.Drawing.Size(175, 19);
        this.lblColourList.Text = "Change Pen Colour";
        this.lblColourList.Visible = false;
        // 
        // pnlSignature
        // 
        this.pnlSignature.BackColor = System.Drawing.Color.White;
        this.pnlSignature.Location = new System.Drawing.Point(4, 51);
        this.pnlSignature.Name = "pnlSignature";
        this.pnlSignature.Size = new System.Drawing.Size(234, 163);
        this.pnlSignature.Visible = false;
        // 
        // btnSunucuyaGonder
        // 
        this.btnSunucuyaGonder.Location = new System.Drawing.Point(57, 250);
        this.btnSunucuyaGonder.Name = "btnSunucuyaGonder";
        this.btnSunucuyaGonder.Size = new System.Drawing.Size(58, 20);
        this.btnSunucuyaGonder.TabIndex = 20;
        this.btnSunucuyaGonder.Text = "Gönder";
        this.btnSunucuyaGonder.Visible = false;
        this.btnSunucuyaGonder.Click += new System.EventHandler(this.btnSunucuyaGonder_Click);
        // 
        // chkBaglantiDurumu
        // 
        this.chkBaglantiDurumu.Location = new System.Drawing.Point(2, 249);
        this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
        this.chkBaglantiDurumu.Size = new System.Drawing.Size(78, 20);
        this.chkBaglantiDurumu.TabIndex = 21;
        this.chkBaglantiDurumu.Text = "Uzak";
        this.chkBaglantiDurumu.Visible = false;
        // 
        // btnKameraAc
        // 
        this.btnKameraAc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
        this.btnKameraAc.Location = new System.Drawing.Point(118, 222);
        this.btnKameraAc.Name = "btnKameraAc";
        this.btnKameraAc.Size = new System.Drawing.Size(64, 21);
        this.btnKameraAc.TabIndex = 23;
        this.btnKameraAc.Text = "CamAc";
        this.btnKameraAc.Click += new System.EventHandler(this.btnKameraAc_Click);
        // 
        // btnFotoCek
        // 
        this.btnFotoCek.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
        this.btnFotoCek.Location = new System.Drawing.Point(118, 249);
        this.btnFotoCek.Name = "btnFotoCek";
        this.btnFotoCek.Size = new System.Drawing.Size(64, 21);
        this.btnFotoCek.TabIndex = 24;
        this.btnFotoCek.Text = "FotoCek";
        this.btnFotoCek.Visible = false;
        this.btnFotoCek.Click += new System.EventHandler(this.btnFotoCek_Click);
        // 
        // checkBoxStrobe
        // 
        this.checkBoxStrobe.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
        this.checkBoxStrobe.Location = new System.Drawing.Point(182, 223);
        this.checkBoxStrobe.Name = "checkBoxStrobe";
        this.checkBoxStrobe.Size = new System.Drawing.Size(55, 20);
        this.checkBoxStrobe.TabIndex = 25;
        this.checkBoxStrobe.Text = "Flaş";
        // 
        // frmImza
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.AutoScroll = true;
        this.BackColor = System.Drawing.Color.Gold;
        this.ClientSize = new System.Drawing.Size(240, 294);
        this.Controls.Add(this.checkBoxStrobe);
        this.Controls.Add(this.btnFotoCek);
        this.Controls.Add(this.btnKameraAc);
        this.Controls.Add(this.btnLoad);
        this.Controls.Add(this.btnSunucuyaGonder);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnClear);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.cmbColourList);
        this.Controls.Add(this.lblColourList);
        this.Controls.Add(this.pnlSignature);
        this.Controls.Add(this.chkBaglantiDurumu);
        this.Name = "frmImza";
        this.Text = "IMZA VE KAMERA";
        this.Load += new System.EventHandler(this.frmImza_Load);
        this.Closed += new System.EventHandler(this.frmImza_Closed);
        this.Closing += new System.ComponentModel.CancelEventHandler(this.frmImza_Closing);
        this.ResumeLayout(false);
    }
  }
}
