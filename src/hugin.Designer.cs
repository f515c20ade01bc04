namespace DorriBex
{
    partial class hugin
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabana = new System.Windows.Forms.TabControl();
            this.tabprogram = new System.Windows.Forms.TabPage();
            this.tabsatis = new System.Windows.Forms.TabPage();
            this.tabplu = new System.Windows.Forms.TabPage();
            this.tabdepartman = new System.Windows.Forms.TabPage();
            this.tabkasiyer = new System.Windows.Forms.TabPage();
            this.tabkasab = new System.Windows.Forms.TabPage();
            this.tabkasap = new System.Windows.Forms.TabPage();
            this.btnsatis = new System.Windows.Forms.Button();
            this.btnplu = new System.Windows.Forms.Button();
            this.btndepart = new System.Windows.Forms.Button();
            this.btnkasiyer = new System.Windows.Forms.Button();
            this.btnkasap = new System.Windows.Forms.Button();
            this.btnkasab = new System.Windows.Forms.Button();
            this.btn_gkd = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tbfirma = new System.Windows.Forms.TextBox();
            this.tb_ip = new System.Windows.Forms.TextBox();
            this.cmb_frm = new System.Windows.Forms.ComboBox();
            this.tb_ka = new System.Windows.Forms.TextBox();
            this.tb_sf = new System.Windows.Forms.TextBox();
            this.btn_akaydet = new System.Windows.Forms.Button();
            this.btn_tbkur = new System.Windows.Forms.Button();
            this.nu_utb = new System.Windows.Forms.NumericUpDown();
            this.btn_tbgun = new System.Windows.Forms.Button();
            this.tb_kip = new System.Windows.Forms.TextBox();
            this.tb_kp = new System.Windows.Forms.TextBox();
            this.tb_ksn = new System.Windows.Forms.TextBox();
            this.btn_kkayit = new System.Windows.Forms.Button();
            this.btn_baglan = new System.Windows.Forms.Button();
            this.tb_fb1 = new System.Windows.Forms.TextBox();
            this.tb_fb2 = new System.Windows.Forms.TextBox();
            this.tb_fb3 = new System.Windows.Forms.TextBox();
            this.tb_fb4 = new System.Windows.Forms.TextBox();
            this.tb_fb5 = new System.Windows.Forms.TextBox();
            this.tb_fb6 = new System.Windows.Forms.TextBox();
            this.btn_fboku = new System.Windows.Forms.Button();
            this.btn_fbyaz = new System.Windows.Forms.Button();
            this.tb_eb1 = new System.Windows.Forms.TextBox();
            this.tb_eu1 = new System.Windows.Forms.TextBox();
            this.btn_e1 = new System.Windows.Forms.Button();
            this.tb_eb2 = new System.Windows.Forms.TextBox();
            this.tb_eu2 = new System.Windows.Forms.TextBox();
            this.btn_e2 = new System.Windows.Forms.Button();
            this.tb_eb3 = new System.Windows.Forms.TextBox();
            this.tb_eu3 = new System.Windows.Forms.TextBox();
            this.btn_e3 = new System.Windows.Forms.Button();
            this.tb_eb4 = new System.Windows.Forms.TextBox();
            this.tb_eu4 = new System.Windows.Forms.TextBox();
            this.btn_e4 = new System.Windows.Forms.Button();
            this.tb_eb5 = new System.Windows.Forms.TextBox();
            this.tb_eu5 = new System.Windows.Forms.TextBox();
            this.btn_e5 = new System.Windows.Forms.Button();
            this.tb_eb6 = new System.Windows.Forms.TextBox();
            this.tb_eu6 = new System.Windows.Forms.TextBox();
            this.btn_e6 = new System.Windows.Forms.Button();
            this.tb_eb7 = new System.Windows.Forms.TextBox();
            this.tb_eu7 = new System.Windows.Forms.TextBox();
            this.btn_e7 = new System.Windows.Forms.Button();
            this.tb_eb8 = new System.Windows.Forms.TextBox();
            this.tb_eu8 = new System.Windows.Forms.TextBox();
            this.btn_e8 = new System.Windows.Forms.Button();
            this.tb_eb9 = new System.Windows.Forms.TextBox();
            this.tb_eu9 = new System.Windows.Forms.TextBox();
            this.btn_e9 = new System.Windows.Forms.Button();
            this.tb_eb10 = new System.Windows.Forms.TextBox();
            this.tb_eu10 = new System.Windows.Forms.TextBox();
            this.btn_e10 = new System.Windows.Forms.Button();
            this.btn_ekayit = new System.Windows.Forms.Button();
            this.tb_kdv1 = new System.Windows.Forms.TextBox();
            this.tb_kdv2 = new System.Windows.Forms.TextBox();
            this.tb_kdv3 = new System.Windows.Forms.TextBox();
            this.tb_kdv4 = new System.Windows.Forms.TextBox();
            this.tb_kdv5 = new System.Windows.Forms.TextBox();
            this.tb_kdv6 = new System.Windows.Forms.TextBox();
            this.tb_kdv7 = new System.Windows.Forms.TextBox();
            this.tb_kdv8 = new System.Windows.Forms.TextBox();
            this.btn_kdvoku = new System.Windows.Forms.Button();
            this.btn_kdvyaz = new System.Windows.Forms.Button();
            this.tb_dep1 = new System.Windows.Forms.TextBox();
            this.cb_kdv1 = new System.Windows.Forms.ComboBox();
            this.tb_dep2 = new System.Windows.Forms.TextBox();
            this.cb_kdv2 = new System.Windows.Forms.ComboBox();
            this.tb_dep3 = new System.Windows.Forms.TextBox();
            this.cb_kdv3 = new System.Windows.Forms.ComboBox();
            this.tb_dep4 = new System.Windows.Forms.TextBox();
            this.cb_kdv4 = new System.Windows.Forms.ComboBox();
            this.tb_dep5 = new System.Windows.Forms.TextBox();
            this.cb_kdv5 = new System.Windows.Forms.ComboBox();
            this.tb_dep6 = new System.Windows.Forms.TextBox();
            this.cb_kdv6 = new System.Windows.Forms.ComboBox();
            this.tb_dep7 = new System.Windows.Forms.TextBox();
            this.cb_kdv7 = new System.Windows.Forms.ComboBox();
            this.tb_dep8 = new System.Windows.Forms.TextBox();
            this.cb_kdv8 = new System.Windows.Forms.ComboBox();
            this.btn_depoku = new System.Windows.Forms.Button();
            this.btn_depyaz = new System.Windows.Forms.Button();
            this.tb_ksy1 = new System.Windows.Forms.TextBox();
            this.tb_ksf1 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.tb_ksy2 = new System.Windows.Forms.TextBox();
            this.tb_ksf2 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.tb_ksy3 = new System.Windows.Forms.TextBox();
            this.tb_ksf3 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.tb_ksy4 = new System.Windows.Forms.TextBox();
            this.tb_ksf4 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.tb_ksy5 = new System.Windows.Forms.TextBox();
            this.tb_ksf5 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.btn_ksyoku = new System.Windows.Forms.Button();
            this.btn_ksyyaz = new System.Windows.Forms.Button();
            this.tb_uilk = new System.Windows.Forms.TextBox();
            this.btn_ilkk = new System.Windows.Forms.Button();
            this.tb_uson = new System.Windows.Forms.TextBox();
            this.btn_sonk = new System.Windows.Forms.Button();
            this.tb_ukody = new System.Windows.Forms.TextBox();
            this.btn_uliste = new System.Windows.Forms.Button();
            this.btn_chk = new System.Windows.Forms.Button();
            this.dgstoklar = new System.Windows.Forms.DataGridView();
            this.tb_pr = new System.Windows.Forms.ProgressBar();
            this.btn_pluyaz = new System.Windows.Forms.Button();
            this.btn_pluoku = new System.Windows.Forms.Button();
            this.btn_plusil = new System.Windows.Forms.Button();
            this.cmb_ksysec = new System.Windows.Forms.ComboBox();
            this.tb_ksysf = new System.Windows.Forms.TextBox();
            this.btn_ksysec = new System.Windows.Forms.Button();
            this.tb_fisno = new System.Windows.Forms.TextBox();
            this.tb_zno = new System.Windows.Forms.TextBox();
            this.tb_tarih = new System.Windows.Forms.TextBox();
            this.tb_saat = new System.Windows.Forms.TextBox();
            this.nu_miktar = new System.Windows.Forms.NumericUpDown();
            this.tb_barkod = new System.Windows.Forms.TextBox();
            this.chk_stip = new System.Windows.Forms.CheckBox();
            this.gv_satis = new System.Windows.Forms.DataGridView();
            this.tb_fistop = new System.Windows.Forms.TextBox();
            this.tb_nakit = new System.Windows.Forms.TextBox();
            this.tb_kart = new System.Windows.Forms.TextBox();
            this.btn_nakit = new System.Windows.Forms.Button();
            this.btn_kart = new System.Windows.Forms.Button();
            this.btn_nk = new System.Windows.Forms.Button();
            this.btn_siptal = new System.Windows.Forms.Button();
            this.btn_fiptal = new System.Windows.Forms.Button();
            this.btn_u1 = new System.Windows.Forms.Button();
            this.btn_u2 = new System.Windows.Forms.Button();
            this.btn_u3 = new System.Windows.Forms.Button();
            this.btn_u4 = new System.Windows.Forms.Button();
            this.btn_u5 = new System.Windows.Forms.Button();
            this.btn_u6 = new System.Windows.Forms.Button();
            this.btn_u7 = new System.Windows.Forms.Button();
            this.btn_u8 = new System.Windows.Forms.Button();
            this.btn_u9 = new System.Windows.Forms.Button();
            this.btn_u10 = new System.Windows.Forms.Button();
            this.btn_cekmece = new System.Windows.Forms.Button();
            this.btn_xrap = new System.Windows.Forms.Button();
            this.btn_zrap = new System.Windows.Forms.Button();
            this.btn_ftr = new System.Windows.Forms.Button();
            this.btn_xplu = new System.Windows.Forms.Button();
            this.btn_czrap = new System.Windows.Forms.Button();
            this.btn_mrap = new System.Windows.Forms.Button();
            this.btn_fisrap = new System.Windows.Forms.Button();
            this.btn_res = new System.Windows.Forms.Button();
            this.tt_satis = new System.Windows.Forms.ToolTip(this.components);
            this.tabana.SuspendLayout();
            this.tabprogram.SuspendLayout();
            this.tabsatis.SuspendLayout();
            this.tabplu.SuspendLayout();
            this.tabdepartman.SuspendLayout();
            this.tabkasiyer.SuspendLayout();
            this.tabkasab.SuspendLayout();
            this.tabkasap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nu_utb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgstoklar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nu_miktar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_satis)).BeginInit();
            this.SuspendLayout();
            // 
            // btnsatis
            // 
            this.btnsatis.Location = new System.Drawing.Point(10, 10);
            this.btnsatis.Name = "btnsatis";
            this.btnsatis.Size = new System.Drawing.Size(130, 40);
            this.btnsatis.Text = "Satış";
            this.btnsatis.Click += new System.EventHandler(this.btnsatis_Click);
            // 
            // btnplu
            // 
            this.btnplu.Location = new System.Drawing.Point(10, 58);
            this.btnplu.Name = "btnplu";
            this.btnplu.Size = new System.Drawing.Size(130, 40);
            this.btnplu.Text = "PLU İşlemleri";
            this.btnplu.Click += new System.EventHandler(this.btnplu_Click);
            // 
            // btndepart
            // 
            this.btndepart.Location = new System.Drawing.Point(10, 106);
            this.btndepart.Name = "btndepart";
            this.btndepart.Size = new System.Drawing.Size(130, 40);
            this.btndepart.Text = "Departman-KDV";
            this.btndepart.Click += new System.EventHandler(this.btndepart_Click);
            // 
            // btnkasiyer
            // 
            this.btnkasiyer.Location = new System.Drawing.Point(10, 154);
            this.btnkasiyer.Name = "btnkasiyer";
            this.btnkasiyer.Size = new System.Drawing.Size(130, 40);
            this.btnkasiyer.Text = "Kasiyer";
            this.btnkasiyer.Click += new System.EventHandler(this.btnkasiyer_Click);
            // 
            // btnkasap
            // 
            this.btnkasap.Location = new System.Drawing.Point(10, 202);
            this.btnkasap.Name = "btnkasap";
            this.btnkasap.Size = new System.Drawing.Size(130, 40);
            this.btnkasap.Text = "Fiş Başlık";
            this.btnkasap.Click += new System.EventHandler(this.btnkasap_Click);
            // 
            // btnkasab
            // 
            this.btnkasab.Location = new System.Drawing.Point(10, 250);
            this.btnkasab.Name = "btnkasab";
            this.btnkasab.Size = new System.Drawing.Size(130, 40);
            this.btnkasab.Text = "Kasa Bağlantı";
            this.btnkasab.Click += new System.EventHandler(this.btnkasab_Click);
            // 
            // btn_gkd
            // 
            this.btn_gkd.Location = new System.Drawing.Point(10, 298);
            this.btn_gkd.Name = "btn_gkd";
            this.btn_gkd.Size = new System.Drawing.Size(130, 40);
            this.btn_gkd.Text = "Kapalı";
            this.btn_gkd.Image = global::DorriBex.Properties.Resources.red;
            this.btn_gkd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_gkd.Click += new System.EventHandler(this.btn_gkd_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 346);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 40);
            this.button1.Text = "Import";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbfirma
            // 
            this.tbfirma.Location = new System.Drawing.Point(10, 394);
            this.tbfirma.Name = "tbfirma";
            this.tbfirma.Size = new System.Drawing.Size(130, 20);
            this.tbfirma.ReadOnly = true;
            // 
            // tb_ip
            // 
            this.tb_ip.Location = new System.Drawing.Point(20, 20);
            this.tb_ip.Name = "tb_ip";
            this.tb_ip.Size = new System.Drawing.Size(250, 20);
            // 
            // cmb_frm
            // 
            this.cmb_frm.Location = new System.Drawing.Point(20, 50);
            this.cmb_frm.Name = "cmb_frm";
            this.cmb_frm.Size = new System.Drawing.Size(250, 21);
            // 
            // tb_ka
            // 
            this.tb_ka.Location = new System.Drawing.Point(20, 80);
            this.tb_ka.Name = "tb_ka";
            this.tb_ka.Size = new System.Drawing.Size(250, 20);
            // 
            // tb_sf
            // 
            this.tb_sf.Location = new System.Drawing.Point(20, 110);
            this.tb_sf.Name = "tb_sf";
            this.tb_sf.Size = new System.Drawing.Size(250, 20);
            this.tb_sf.UseSystemPasswordChar = true;
            // 
            // btn_akaydet
            // 
            this.btn_akaydet.Location = new System.Drawing.Point(20, 140);
            this.btn_akaydet.Name = "btn_akaydet";
            this.btn_akaydet.Size = new System.Drawing.Size(250, 30);
            this.btn_akaydet.Text = "Ayarları Kaydet";
            this.btn_akaydet.Click += new System.EventHandler(this.btn_akaydet_Click);
            // 
            // btn_tbkur
            // 
            this.btn_tbkur.Location = new System.Drawing.Point(20, 190);
            this.btn_tbkur.Name = "btn_tbkur";
            this.btn_tbkur.Size = new System.Drawing.Size(250, 30);
            this.btn_tbkur.Text = "Tabloları Oluştur";
            this.btn_tbkur.Click += new System.EventHandler(this.btn_tbkur_Click);
            // 
            // nu_utb
            // 
            this.nu_utb.Location = new System.Drawing.Point(20, 235);
            this.nu_utb.Name = "nu_utb";
            this.nu_utb.Size = new System.Drawing.Size(60, 20);
            this.nu_utb.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nu_utb.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nu_utb.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btn_tbgun
            // 
            this.btn_tbgun.Location = new System.Drawing.Point(90, 230);
            this.btn_tbgun.Name = "btn_tbgun";
            this.btn_tbgun.Size = new System.Drawing.Size(180, 30);
            this.btn_tbgun.Text = "Tabloları Güncelle";
            this.btn_tbgun.Click += new System.EventHandler(this.btn_tbgun_Click);
            // 
            // tb_kip
            // 
            this.tb_kip.Location = new System.Drawing.Point(20, 20);
            this.tb_kip.Name = "tb_kip";
            this.tb_kip.Size = new System.Drawing.Size(150, 20);
            this.tb_kip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kip_KeyPress);
            // 
            // tb_kp
            // 
            this.tb_kp.Location = new System.Drawing.Point(20, 50);
            this.tb_kp.Name = "tb_kp";
            this.tb_kp.Size = new System.Drawing.Size(150, 20);
            this.tb_kp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kp_KeyPress);
            // 
            // tb_ksn
            // 
            this.tb_ksn.Location = new System.Drawing.Point(20, 80);
            this.tb_ksn.Name = "tb_ksn";
            this.tb_ksn.Size = new System.Drawing.Size(150, 20);
            // 
            // btn_kkayit
            // 
            this.btn_kkayit.Location = new System.Drawing.Point(20, 110);
            this.btn_kkayit.Name = "btn_kkayit";
            this.btn_kkayit.Size = new System.Drawing.Size(150, 30);
            this.btn_kkayit.Text = "Kaydet";
            this.btn_kkayit.Click += new System.EventHandler(this.btn_kkayit_Click);
            // 
            // btn_baglan
            // 
            this.btn_baglan.Location = new System.Drawing.Point(20, 150);
            this.btn_baglan.Name = "btn_baglan";
            this.btn_baglan.Size = new System.Drawing.Size(150, 30);
            this.btn_baglan.Text = "Bağlan";
            this.btn_baglan.Click += new System.EventHandler(this.btn_baglan_Click);
            // 
            // tb_fb1
            // 
            this.tb_fb1.Location = new System.Drawing.Point(20, 20);
            this.tb_fb1.Name = "tb_fb1";
            this.tb_fb1.Size = new System.Drawing.Size(300, 20);
            this.tb_fb1.MaxLength = 32;
            // 
            // tb_fb2
            // 
            this.tb_fb2.Location = new System.Drawing.Point(20, 50);
            this.tb_fb2.Name = "tb_fb2";
            this.tb_fb2.Size = new System.Drawing.Size(300, 20);
            this.tb_fb2.MaxLength = 32;
            // 
            // tb_fb3
            // 
            this.tb_fb3.Location = new System.Drawing.Point(20, 80);
            this.tb_fb3.Name = "tb_fb3";
            this.tb_fb3.Size = new System.Drawing.Size(300, 20);
            this.tb_fb3.MaxLength = 32;
            // 
            // tb_fb4
            // 
            this.tb_fb4.Location = new System.Drawing.Point(20, 110);
            this.tb_fb4.Name = "tb_fb4";
            this.tb_fb4.Size = new System.Drawing.Size(300, 20);
            this.tb_fb4.MaxLength = 32;
            // 
            // tb_fb5
            // 
            this.tb_fb5.Location = new System.Drawing.Point(20, 140);
            this.tb_fb5.Name = "tb_fb5";
            this.tb_fb5.Size = new System.Drawing.Size(300, 20);
            this.tb_fb5.MaxLength = 32;
            // 
            // tb_fb6
            // 
            this.tb_fb6.Location = new System.Drawing.Point(20, 170);
            this.tb_fb6.Name = "tb_fb6";
            this.tb_fb6.Size = new System.Drawing.Size(300, 20);
            this.tb_fb6.MaxLength = 32;
            // 
            // btn_fboku
            // 
            this.btn_fboku.Location = new System.Drawing.Point(20, 200);
            this.btn_fboku.Name = "btn_fboku";
            this.btn_fboku.Size = new System.Drawing.Size(145, 30);
            this.btn_fboku.Text = "Kasadan Oku";
            this.btn_fboku.Click += new System.EventHandler(this.btn_fboku_Click);
            // 
            // btn_fbyaz
            // 
            this.btn_fbyaz.Location = new System.Drawing.Point(175, 200);
            this.btn_fbyaz.Name = "btn_fbyaz";
            this.btn_fbyaz.Size = new System.Drawing.Size(145, 30);
            this.btn_fbyaz.Text = "Kasaya Gönder";
            this.btn_fbyaz.Click += new System.EventHandler(this.btn_fbyaz_Click);
            // 
            // tb_eb1
            // 
            this.tb_eb1.Location = new System.Drawing.Point(360, 20);
            this.tb_eb1.Name = "tb_eb1";
            this.tb_eb1.Size = new System.Drawing.Size(130, 20);
            this.tb_eb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb1_KeyDown);
            // 
            // tb_eu1
            // 
            this.tb_eu1.Location = new System.Drawing.Point(500, 20);
            this.tb_eu1.Name = "tb_eu1";
            this.tb_eu1.Size = new System.Drawing.Size(180, 20);
            this.tb_eu1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu1_KeyDown);
            // 
            // btn_e1
            // 
            this.btn_e1.Location = new System.Drawing.Point(690, 18);
            this.btn_e1.Name = "btn_e1";
            this.btn_e1.Size = new System.Drawing.Size(60, 24);
            this.btn_e1.Text = "Seç";
            this.btn_e1.Click += new System.EventHandler(this.btn_e1_Click);
            // 
            // tb_eb2
            // 
            this.tb_eb2.Location = new System.Drawing.Point(360, 50);
            this.tb_eb2.Name = "tb_eb2";
            this.tb_eb2.Size = new System.Drawing.Size(130, 20);
            this.tb_eb2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb2_KeyDown);
            // 
            // tb_eu2
            // 
            this.tb_eu2.Location = new System.Drawing.Point(500, 50);
            this.tb_eu2.Name = "tb_eu2";
            this.tb_eu2.Size = new System.Drawing.Size(180, 20);
            this.tb_eu2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu2_KeyDown);
            // 
            // btn_e2
            // 
            this.btn_e2.Location = new System.Drawing.Point(690, 48);
            this.btn_e2.Name = "btn_e2";
            this.btn_e2.Size = new System.Drawing.Size(60, 24);
            this.btn_e2.Text = "Seç";
            this.btn_e2.Click += new System.EventHandler(this.btn_e2_Click);
            // 
            // tb_eb3
            // 
            this.tb_eb3.Location = new System.Drawing.Point(360, 80);
            this.tb_eb3.Name = "tb_eb3";
            this.tb_eb3.Size = new System.Drawing.Size(130, 20);
            this.tb_eb3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb3_KeyDown);
            // 
            // tb_eu3
            // 
            this.tb_eu3.Location = new System.Drawing.Point(500, 80);
            this.tb_eu3.Name = "tb_eu3";
            this.tb_eu3.Size = new System.Drawing.Size(180, 20);
            this.tb_eu3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu3_KeyDown);
            // 
            // btn_e3
            // 
            this.btn_e3.Location = new System.Drawing.Point(690, 78);
            this.btn_e3.Name = "btn_e3";
            this.btn_e3.Size = new System.Drawing.Size(60, 24);
            this.btn_e3.Text = "Seç";
            this.btn_e3.Click += new System.EventHandler(this.btn_e3_Click);
            // 
            // tb_eb4
            // 
            this.tb_eb4.Location = new System.Drawing.Point(360, 110);
            this.tb_eb4.Name = "tb_eb4";
            this.tb_eb4.Size = new System.Drawing.Size(130, 20);
            this.tb_eb4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb4_KeyDown);
            // 
            // tb_eu4
            // 
            this.tb_eu4.Location = new System.Drawing.Point(500, 110);
            this.tb_eu4.Name = "tb_eu4";
            this.tb_eu4.Size = new System.Drawing.Size(180, 20);
            this.tb_eu4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu4_KeyDown);
            // 
            // btn_e4
            // 
            this.btn_e4.Location = new System.Drawing.Point(690, 108);
            this.btn_e4.Name = "btn_e4";
            this.btn_e4.Size = new System.Drawing.Size(60, 24);
            this.btn_e4.Text = "Seç";
            this.btn_e4.Click += new System.EventHandler(this.btn_e4_Click);
            // 
            // tb_eb5
            // 
            this.tb_eb5.Location = new System.Drawing.Point(360, 140);
            this.tb_eb5.Name = "tb_eb5";
            this.tb_eb5.Size = new System.Drawing.Size(130, 20);
            this.tb_eb5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb5_KeyDown);
            // 
            // tb_eu5
            // 
            this.tb_eu5.Location = new System.Drawing.Point(500, 140);
            this.tb_eu5.Name = "tb_eu5";
            this.tb_eu5.Size = new System.Drawing.Size(180, 20);
            this.tb_eu5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu5_KeyDown);
            // 
            // btn_e5
            // 
            this.btn_e5.Location = new System.Drawing.Point(690, 138);
            this.btn_e5.Name = "btn_e5";
            this.btn_e5.Size = new System.Drawing.Size(60, 24);
            this.btn_e5.Text = "Seç";
            this.btn_e5.Click += new System.EventHandler(this.btn_e5_Click);
            // 
            // tb_eb6
            // 
            this.tb_eb6.Location = new System.Drawing.Point(360, 170);
            this.tb_eb6.Name = "tb_eb6";
            this.tb_eb6.Size = new System.Drawing.Size(130, 20);
            this.tb_eb6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb6_KeyDown);
            // 
            // tb_eu6
            // 
            this.tb_eu6.Location = new System.Drawing.Point(500, 170);
            this.tb_eu6.Name = "tb_eu6";
            this.tb_eu6.Size = new System.Drawing.Size(180, 20);
            this.tb_eu6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu6_KeyDown);
            // 
            // btn_e6
            // 
            this.btn_e6.Location = new System.Drawing.Point(690, 168);
            this.btn_e6.Name = "btn_e6";
            this.btn_e6.Size = new System.Drawing.Size(60, 24);
            this.btn_e6.Text = "Seç";
            this.btn_e6.Click += new System.EventHandler(this.btn_e6_Click);
            // 
            // tb_eb7
            // 
            this.tb_eb7.Location = new System.Drawing.Point(360, 200);
            this.tb_eb7.Name = "tb_eb7";
            this.tb_eb7.Size = new System.Drawing.Size(130, 20);
            this.tb_eb7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb7_KeyDown);
            // 
            // tb_eu7
            // 
            this.tb_eu7.Location = new System.Drawing.Point(500, 200);
            this.tb_eu7.Name = "tb_eu7";
            this.tb_eu7.Size = new System.Drawing.Size(180, 20);
            this.tb_eu7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu7_KeyDown);
            // 
            // btn_e7
            // 
            this.btn_e7.Location = new System.Drawing.Point(690, 198);
            this.btn_e7.Name = "btn_e7";
            this.btn_e7.Size = new System.Drawing.Size(60, 24);
            this.btn_e7.Text = "Seç";
            this.btn_e7.Click += new System.EventHandler(this.btn_e7_Click);
            // 
            // tb_eb8
            // 
            this.tb_eb8.Location = new System.Drawing.Point(360, 230);
            this.tb_eb8.Name = "tb_eb8";
            this.tb_eb8.Size = new System.Drawing.Size(130, 20);
            this.tb_eb8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb8_KeyDown);
            // 
            // tb_eu8
            // 
            this.tb_eu8.Location = new System.Drawing.Point(500, 230);
            this.tb_eu8.Name = "tb_eu8";
            this.tb_eu8.Size = new System.Drawing.Size(180, 20);
            this.tb_eu8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu8_KeyDown);
            // 
            // btn_e8
            // 
            this.btn_e8.Location = new System.Drawing.Point(690, 228);
            this.btn_e8.Name = "btn_e8";
            this.btn_e8.Size = new System.Drawing.Size(60, 24);
            this.btn_e8.Text = "Seç";
            this.btn_e8.Click += new System.EventHandler(this.btn_e8_Click);
            // 
            // tb_eb9
            // 
            this.tb_eb9.Location = new System.Drawing.Point(360, 260);
            this.tb_eb9.Name = "tb_eb9";
            this.tb_eb9.Size = new System.Drawing.Size(130, 20);
            this.tb_eb9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb9_KeyDown);
            // 
            // tb_eu9
            // 
            this.tb_eu9.Location = new System.Drawing.Point(500, 260);
            this.tb_eu9.Name = "tb_eu9";
            this.tb_eu9.Size = new System.Drawing.Size(180, 20);
            this.tb_eu9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu9_KeyDown);
            // 
            // btn_e9
            // 
            this.btn_e9.Location = new System.Drawing.Point(690, 258);
            this.btn_e9.Name = "btn_e9";
            this.btn_e9.Size = new System.Drawing.Size(60, 24);
            this.btn_e9.Text = "Seç";
            this.btn_e9.Click += new System.EventHandler(this.btn_e9_Click);
            // 
            // tb_eb10
            // 
            this.tb_eb10.Location = new System.Drawing.Point(360, 290);
            this.tb_eb10.Name = "tb_eb10";
            this.tb_eb10.Size = new System.Drawing.Size(130, 20);
            this.tb_eb10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eb10_KeyDown);
            // 
            // tb_eu10
            // 
            this.tb_eu10.Location = new System.Drawing.Point(500, 290);
            this.tb_eu10.Name = "tb_eu10";
            this.tb_eu10.Size = new System.Drawing.Size(180, 20);
            this.tb_eu10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_eu10_KeyDown);
            // 
            // btn_e10
            // 
            this.btn_e10.Location = new System.Drawing.Point(690, 288);
            this.btn_e10.Name = "btn_e10";
            this.btn_e10.Size = new System.Drawing.Size(60, 24);
            this.btn_e10.Text = "Seç";
            this.btn_e10.Click += new System.EventHandler(this.btn_e10_Click);
            // 
            // btn_ekayit
            // 
            this.btn_ekayit.Location = new System.Drawing.Point(360, 320);
            this.btn_ekayit.Name = "btn_ekayit";
            this.btn_ekayit.Size = new System.Drawing.Size(390, 30);
            this.btn_ekayit.Text = "Etiketleri Kaydet";
            this.btn_ekayit.Click += new System.EventHandler(this.btn_ekayit_Click);
            // 
            // tb_kdv1
            // 
            this.tb_kdv1.Location = new System.Drawing.Point(20, 20);
            this.tb_kdv1.Name = "tb_kdv1";
            this.tb_kdv1.Size = new System.Drawing.Size(80, 20);
            this.tb_kdv1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kdv1_KeyPress);
            // 
            // tb_kdv2
            // 
            this.tb_kdv2.Location = new System.Drawing.Point(20, 50);
            this.tb_kdv2.Name = "tb_kdv2";
            this.tb_kdv2.Size = new System.Drawing.Size(80, 20);
            this.tb_kdv2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kdv2_KeyPress);
            // 
            // tb_kdv3
            // 
            this.tb_kdv3.Location = new System.Drawing.Point(20, 80);
            this.tb_kdv3.Name = "tb_kdv3";
            this.tb_kdv3.Size = new System.Drawing.Size(80, 20);
            this.tb_kdv3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kdv3_KeyPress);
            // 
            // tb_kdv4
            // 
            this.tb_kdv4.Location = new System.Drawing.Point(20, 110);
            this.tb_kdv4.Name = "tb_kdv4";
            this.tb_kdv4.Size = new System.Drawing.Size(80, 20);
            this.tb_kdv4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kdv4_KeyPress);
            // 
            // tb_kdv5
            // 
            this.tb_kdv5.Location = new System.Drawing.Point(20, 140);
            this.tb_kdv5.Name = "tb_kdv5";
            this.tb_kdv5.Size = new System.Drawing.Size(80, 20);
            this.tb_kdv5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kdv5_KeyPress);
            // 
            // tb_kdv6
            // 
            this.tb_kdv6.Location = new System.Drawing.Point(20, 170);
            this.tb_kdv6.Name = "tb_kdv6";
            this.tb_kdv6.Size = new System.Drawing.Size(80, 20);
            this.tb_kdv6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kdv6_KeyPress);
            // 
            // tb_kdv7
            // 
            this.tb_kdv7.Location = new System.Drawing.Point(20, 200);
            this.tb_kdv7.Name = "tb_kdv7";
            this.tb_kdv7.Size = new System.Drawing.Size(80, 20);
            this.tb_kdv7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kdv7_KeyPress);
            // 
            // tb_kdv8
            // 
            this.tb_kdv8.Location = new System.Drawing.Point(20, 230);
            this.tb_kdv8.Name = "tb_kdv8";
            this.tb_kdv8.Size = new System.Drawing.Size(80, 20);
            this.tb_kdv8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kdv8_KeyPress);
            // 
            // btn_kdvoku
            // 
            this.btn_kdvoku.Location = new System.Drawing.Point(20, 260);
            this.btn_kdvoku.Name = "btn_kdvoku";
            this.btn_kdvoku.Size = new System.Drawing.Size(130, 30);
            this.btn_kdvoku.Text = "KDV Oku";
            this.btn_kdvoku.Click += new System.EventHandler(this.btn_kdvoku_Click);
            // 
            // btn_kdvyaz
            // 
            this.btn_kdvyaz.Location = new System.Drawing.Point(20, 295);
            this.btn_kdvyaz.Name = "btn_kdvyaz";
            this.btn_kdvyaz.Size = new System.Drawing.Size(130, 30);
            this.btn_kdvyaz.Text = "KDV Gönder";
            this.btn_kdvyaz.Click += new System.EventHandler(this.btn_kdvyaz_Click);
            // 
            // tb_dep1
            // 
            this.tb_dep1.Location = new System.Drawing.Point(200, 20);
            this.tb_dep1.Name = "tb_dep1";
            this.tb_dep1.Size = new System.Drawing.Size(220, 20);
            // 
            // cb_kdv1
            // 
            this.cb_kdv1.Location = new System.Drawing.Point(430, 20);
            this.cb_kdv1.Name = "cb_kdv1";
            this.cb_kdv1.Size = new System.Drawing.Size(80, 21);
            this.cb_kdv1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // tb_dep2
            // 
            this.tb_dep2.Location = new System.Drawing.Point(200, 50);
            this.tb_dep2.Name = "tb_dep2";
            this.tb_dep2.Size = new System.Drawing.Size(220, 20);
            // 
            // cb_kdv2
            // 
            this.cb_kdv2.Location = new System.Drawing.Point(430, 50);
            this.cb_kdv2.Name = "cb_kdv2";
            this.cb_kdv2.Size = new System.Drawing.Size(80, 21);
            this.cb_kdv2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // tb_dep3
            // 
            this.tb_dep3.Location = new System.Drawing.Point(200, 80);
            this.tb_dep3.Name = "tb_dep3";
            this.tb_dep3.Size = new System.Drawing.Size(220, 20);
            // 
            // cb_kdv3
            // 
            this.cb_kdv3.Location = new System.Drawing.Point(430, 80);
            this.cb_kdv3.Name = "cb_kdv3";
            this.cb_kdv3.Size = new System.Drawing.Size(80, 21);
            this.cb_kdv3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // tb_dep4
            // 
            this.tb_dep4.Location = new System.Drawing.Point(200, 110);
            this.tb_dep4.Name = "tb_dep4";
            this.tb_dep4.Size = new System.Drawing.Size(220, 20);
            // 
            // cb_kdv4
            // 
            this.cb_kdv4.Location = new System.Drawing.Point(430, 110);
            this.cb_kdv4.Name = "cb_kdv4";
            this.cb_kdv4.Size = new System.Drawing.Size(80, 21);
            this.cb_kdv4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // tb_dep5
            // 
            this.tb_dep5.Location = new System.Drawing.Point(200, 140);
            this.tb_dep5.Name = "tb_dep5";
            this.tb_dep5.Size = new System.Drawing.Size(220, 20);
            // 
            // cb_kdv5
            // 
            this.cb_kdv5.Location = new System.Drawing.Point(430, 140);
            this.cb_kdv5.Name = "cb_kdv5";
            this.cb_kdv5.Size = new System.Drawing.Size(80, 21);
            this.cb_kdv5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // tb_dep6
            // 
            this.tb_dep6.Location = new System.Drawing.Point(200, 170);
            this.tb_dep6.Name = "tb_dep6";
            this.tb_dep6.Size = new System.Drawing.Size(220, 20);
            // 
            // cb_kdv6
            // 
            this.cb_kdv6.Location = new System.Drawing.Point(430, 170);
            this.cb_kdv6.Name = "cb_kdv6";
            this.cb_kdv6.Size = new System.Drawing.Size(80, 21);
            this.cb_kdv6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // tb_dep7
            // 
            this.tb_dep7.Location = new System.Drawing.Point(200, 200);
            this.tb_dep7.Name = "tb_dep7";
            this.tb_dep7.Size = new System.Drawing.Size(220, 20);
            // 
            // cb_kdv7
            // 
            this.cb_kdv7.Location = new System.Drawing.Point(430, 200);
            this.cb_kdv7.Name = "cb_kdv7";
            this.cb_kdv7.Size = new System.Drawing.Size(80, 21);
            this.cb_kdv7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // tb_dep8
            // 
            this.tb_dep8.Location = new System.Drawing.Point(200, 230);
            this.tb_dep8.Name = "tb_dep8";
            this.tb_dep8.Size = new System.Drawing.Size(220, 20);
            // 
            // cb_kdv8
            // 
            this.cb_kdv8.Location = new System.Drawing.Point(430, 230);
            this.cb_kdv8.Name = "cb_kdv8";
            this.cb_kdv8.Size = new System.Drawing.Size(80, 21);
            this.cb_kdv8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btn_depoku
            // 
            this.btn_depoku.Location = new System.Drawing.Point(200, 260);
            this.btn_depoku.Name = "btn_depoku";
            this.btn_depoku.Size = new System.Drawing.Size(150, 30);
            this.btn_depoku.Text = "Departman Oku";
            this.btn_depoku.Click += new System.EventHandler(this.btn_depoku_Click);
            // 
            // btn_depyaz
            // 
            this.btn_depyaz.Location = new System.Drawing.Point(200, 295);
            this.btn_depyaz.Name = "btn_depyaz";
            this.btn_depyaz.Size = new System.Drawing.Size(150, 30);
            this.btn_depyaz.Text = "Departman Gönder";
            this.btn_depyaz.Click += new System.EventHandler(this.btn_depyaz_Click);
            // 
            // tb_ksy1
            // 
            this.tb_ksy1.Location = new System.Drawing.Point(20, 20);
            this.tb_ksy1.Name = "tb_ksy1";
            this.tb_ksy1.Size = new System.Drawing.Size(200, 20);
            // 
            // tb_ksf1
            // 
            this.tb_ksf1.Location = new System.Drawing.Point(230, 20);
            this.tb_ksf1.Name = "tb_ksf1";
            this.tb_ksf1.Size = new System.Drawing.Size(100, 20);
            this.tb_ksf1.UseSystemPasswordChar = true;
            this.tb_ksf1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ksf1_KeyPress);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(340, 23);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(50, 15);
            this.label55.Text = "Göster";
            this.label55.Click += new System.EventHandler(this.label55_Click);
            // 
            // tb_ksy2
            // 
            this.tb_ksy2.Location = new System.Drawing.Point(20, 50);
            this.tb_ksy2.Name = "tb_ksy2";
            this.tb_ksy2.Size = new System.Drawing.Size(200, 20);
            // 
            // tb_ksf2
            // 
            this.tb_ksf2.Location = new System.Drawing.Point(230, 50);
            this.tb_ksf2.Name = "tb_ksf2";
            this.tb_ksf2.Size = new System.Drawing.Size(100, 20);
            this.tb_ksf2.UseSystemPasswordChar = true;
            this.tb_ksf2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ksf2_KeyPress);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(340, 53);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(50, 15);
            this.label54.Text = "Göster";
            this.label54.Click += new System.EventHandler(this.label54_Click);
            // 
            // tb_ksy3
            // 
            this.tb_ksy3.Location = new System.Drawing.Point(20, 80);
            this.tb_ksy3.Name = "tb_ksy3";
            this.tb_ksy3.Size = new System.Drawing.Size(200, 20);
            // 
            // tb_ksf3
            // 
            this.tb_ksf3.Location = new System.Drawing.Point(230, 80);
            this.tb_ksf3.Name = "tb_ksf3";
            this.tb_ksf3.Size = new System.Drawing.Size(100, 20);
            this.tb_ksf3.UseSystemPasswordChar = true;
            this.tb_ksf3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ksf3_KeyPress);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(340, 83);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(50, 15);
            this.label53.Text = "Göster";
            this.label53.Click += new System.EventHandler(this.label53_Click);
            // 
            // tb_ksy4
            // 
            this.tb_ksy4.Location = new System.Drawing.Point(20, 110);
            this.tb_ksy4.Name = "tb_ksy4";
            this.tb_ksy4.Size = new System.Drawing.Size(200, 20);
            // 
            // tb_ksf4
            // 
            this.tb_ksf4.Location = new System.Drawing.Point(230, 110);
            this.tb_ksf4.Name = "tb_ksf4";
            this.tb_ksf4.Size = new System.Drawing.Size(100, 20);
            this.tb_ksf4.UseSystemPasswordChar = true;
            this.tb_ksf4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ksf4_KeyPress);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(340, 113);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(50, 15);
            this.label52.Text = "Göster";
            this.label52.Click += new System.EventHandler(this.label52_Click);
            // 
            // tb_ksy5
            // 
            this.tb_ksy5.Location = new System.Drawing.Point(20, 140);
            this.tb_ksy5.Name = "tb_ksy5";
            this.tb_ksy5.Size = new System.Drawing.Size(200, 20);
            // 
            // tb_ksf5
            // 
            this.tb_ksf5.Location = new System.Drawing.Point(230, 140);
            this.tb_ksf5.Name = "tb_ksf5";
            this.tb_ksf5.Size = new System.Drawing.Size(100, 20);
            this.tb_ksf5.UseSystemPasswordChar = true;
            this.tb_ksf5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ksf5_KeyPress);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(340, 143);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(50, 15);
            this.label51.Text = "Göster";
            this.label51.Click += new System.EventHandler(this.label51_Click);
            // 
            // btn_ksyoku
            // 
            this.btn_ksyoku.Location = new System.Drawing.Point(20, 180);
            this.btn_ksyoku.Name = "btn_ksyoku";
            this.btn_ksyoku.Size = new System.Drawing.Size(150, 30);
            this.btn_ksyoku.Text = "Kasiyer Oku";
            this.btn_ksyoku.Click += new System.EventHandler(this.btn_ksyoku_Click);
            // 
            // btn_ksyyaz
            // 
            this.btn_ksyyaz.Location = new System.Drawing.Point(180, 180);
            this.btn_ksyyaz.Name = "btn_ksyyaz";
            this.btn_ksyyaz.Size = new System.Drawing.Size(150, 30);
            this.btn_ksyyaz.Text = "Kasiyer Gönder";
            this.btn_ksyyaz.Click += new System.EventHandler(this.btn_ksyyaz_Click);
            // 
            // tb_uilk
            // 
            this.tb_uilk.Location = new System.Drawing.Point(20, 20);
            this.tb_uilk.Name = "tb_uilk";
            this.tb_uilk.Size = new System.Drawing.Size(120, 20);
            // 
            // btn_ilkk
            // 
            this.btn_ilkk.Location = new System.Drawing.Point(145, 18);
            this.btn_ilkk.Name = "btn_ilkk";
            this.btn_ilkk.Size = new System.Drawing.Size(30, 24);
            this.btn_ilkk.Text = "...";
            this.btn_ilkk.Click += new System.EventHandler(this.btn_ilkk_Click);
            // 
            // tb_uson
            // 
            this.tb_uson.Location = new System.Drawing.Point(190, 20);
            this.tb_uson.Name = "tb_uson";
            this.tb_uson.Size = new System.Drawing.Size(120, 20);
            // 
            // btn_sonk
            // 
            this.btn_sonk.Location = new System.Drawing.Point(315, 18);
            this.btn_sonk.Name = "btn_sonk";
            this.btn_sonk.Size = new System.Drawing.Size(30, 24);
            this.btn_sonk.Text = "...";
            this.btn_sonk.Click += new System.EventHandler(this.btn_sonk_Click);
            // 
            // tb_ukody
            // 
            this.tb_ukody.Location = new System.Drawing.Point(360, 20);
            this.tb_ukody.Name = "tb_ukody";
            this.tb_ukody.Size = new System.Drawing.Size(100, 20);
            // 
            // btn_uliste
            // 
            this.btn_uliste.Location = new System.Drawing.Point(470, 16);
            this.btn_uliste.Name = "btn_uliste";
            this.btn_uliste.Size = new System.Drawing.Size(100, 28);
            this.btn_uliste.Text = "Listele";
            this.btn_uliste.Click += new System.EventHandler(this.btn_uliste_Click);
            // 
            // btn_chk
            // 
            this.btn_chk.Location = new System.Drawing.Point(580, 16);
            this.btn_chk.Name = "btn_chk";
            this.btn_chk.Size = new System.Drawing.Size(100, 28);
            this.btn_chk.Text = "Seç/Bırak";
            this.btn_chk.Enabled = false;
            this.btn_chk.Click += new System.EventHandler(this.btn_chk_Click);
            // 
            // dgstoklar
            // 
            this.dgstoklar.Location = new System.Drawing.Point(20, 55);
            this.dgstoklar.Name = "dgstoklar";
            this.dgstoklar.Size = new System.Drawing.Size(890, 450);
            this.dgstoklar.AllowUserToAddRows = false;
            this.dgstoklar.AllowUserToDeleteRows = false;
            // 
            // tb_pr
            // 
            this.tb_pr.Location = new System.Drawing.Point(20, 510);
            this.tb_pr.Name = "tb_pr";
            this.tb_pr.Size = new System.Drawing.Size(890, 15);
            this.tb_pr.Visible = false;
            // 
            // btn_pluyaz
            // 
            this.btn_pluyaz.Location = new System.Drawing.Point(20, 535);
            this.btn_pluyaz.Name = "btn_pluyaz";
            this.btn_pluyaz.Size = new System.Drawing.Size(150, 35);
            this.btn_pluyaz.Text = "Kasaya Yaz";
            this.btn_pluyaz.Click += new System.EventHandler(this.btn_pluyaz_Click);
            // 
            // btn_pluoku
            // 
            this.btn_pluoku.Location = new System.Drawing.Point(180, 535);
            this.btn_pluoku.Name = "btn_pluoku";
            this.btn_pluoku.Size = new System.Drawing.Size(150, 35);
            this.btn_pluoku.Text = "Kasa Stokları";
            this.btn_pluoku.Click += new System.EventHandler(this.btn_pluoku_Click);
            // 
            // btn_plusil
            // 
            this.btn_plusil.Location = new System.Drawing.Point(340, 535);
            this.btn_plusil.Name = "btn_plusil";
            this.btn_plusil.Size = new System.Drawing.Size(150, 35);
            this.btn_plusil.Text = "Kasa Stoklarını Sil";
            this.btn_plusil.Click += new System.EventHandler(this.btn_plusil_Click);
            // 
            // cmb_ksysec
            // 
            this.cmb_ksysec.Location = new System.Drawing.Point(20, 15);
            this.cmb_ksysec.Name = "cmb_ksysec";
            this.cmb_ksysec.Size = new System.Drawing.Size(150, 21);
            this.cmb_ksysec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ksysec.SelectedValueChanged += new System.EventHandler(this.cmb_ksysec_SelectedValueChanged);
            // 
            // tb_ksysf
            // 
            this.tb_ksysf.Location = new System.Drawing.Point(180, 15);
            this.tb_ksysf.Name = "tb_ksysf";
            this.tb_ksysf.Size = new System.Drawing.Size(80, 20);
            this.tb_ksysf.UseSystemPasswordChar = true;
            this.tb_ksysf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_ksysf_KeyDown);
            // 
            // btn_ksysec
            // 
            this.btn_ksysec.Location = new System.Drawing.Point(270, 13);
            this.btn_ksysec.Name = "btn_ksysec";
            this.btn_ksysec.Size = new System.Drawing.Size(90, 24);
            this.btn_ksysec.Text = "Giriş";
            this.btn_ksysec.Click += new System.EventHandler(this.btn_ksysec_Click);
            // 
            // tb_fisno
            // 
            this.tb_fisno.Location = new System.Drawing.Point(380, 15);
            this.tb_fisno.Name = "tb_fisno";
            this.tb_fisno.Size = new System.Drawing.Size(60, 20);
            this.tb_fisno.ReadOnly = true;
            // 
            // tb_zno
            // 
            this.tb_zno.Location = new System.Drawing.Point(450, 15);
            this.tb_zno.Name = "tb_zno";
            this.tb_zno.Size = new System.Drawing.Size(50, 20);
            this.tb_zno.ReadOnly = true;
            // 
            // tb_tarih
            // 
            this.tb_tarih.Location = new System.Drawing.Point(510, 15);
            this.tb_tarih.Name = "tb_tarih";
            this.tb_tarih.Size = new System.Drawing.Size(90, 20);
            this.tb_tarih.ReadOnly = true;
            // 
            // tb_saat
            // 
            this.tb_saat.Location = new System.Drawing.Point(610, 15);
            this.tb_saat.Name = "tb_saat";
            this.tb_saat.Size = new System.Drawing.Size(60, 20);
            this.tb_saat.ReadOnly = true;
            // 
            // nu_miktar
            // 
            this.nu_miktar.Location = new System.Drawing.Point(20, 50);
            this.nu_miktar.Name = "nu_miktar";
            this.nu_miktar.Size = new System.Drawing.Size(90, 20);
            this.nu_miktar.DecimalPlaces = 3;
            this.nu_miktar.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nu_miktar.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nu_miktar.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nu_miktar.Click += new System.EventHandler(this.nu_miktar_Click);
            this.nu_miktar.GotFocus += new System.EventHandler(this.nu_miktar_GotFocus);
            this.nu_miktar.Leave += new System.EventHandler(this.nu_miktar_Leave);
            this.nu_miktar.ValueChanged += new System.EventHandler(this.nu_miktar_ValueChanged);
            // 
            // tb_barkod
            // 
            this.tb_barkod.Location = new System.Drawing.Point(120, 50);
            this.tb_barkod.Name = "tb_barkod";
            this.tb_barkod.Size = new System.Drawing.Size(200, 20);
            this.tb_barkod.Click += new System.EventHandler(this.tb_barkod_Click);
            this.tb_barkod.GotFocus += new System.EventHandler(this.tb_barkod_GotFocus);
            this.tb_barkod.Leave += new System.EventHandler(this.tb_barkod_Leave);
            this.tb_barkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_barkod_KeyDown);
            this.tb_barkod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_barkod_KeyPress);
            // 
            // chk_stip
            // 
            this.chk_stip.Location = new System.Drawing.Point(330, 50);
            this.chk_stip.Name = "chk_stip";
            this.chk_stip.Size = new System.Drawing.Size(90, 20);
            this.chk_stip.Text = "SATIŞ";
            this.chk_stip.ForeColor = System.Drawing.Color.Blue;
            this.chk_stip.CheckedChanged += new System.EventHandler(this.chk_stip_CheckedChanged);
            // 
            // gv_satis
            // 
            this.gv_satis.Location = new System.Drawing.Point(20, 85);
            this.gv_satis.Name = "gv_satis";
            this.gv_satis.Size = new System.Drawing.Size(590, 380);
            this.gv_satis.AllowUserToAddRows = false;
            this.gv_satis.AllowUserToDeleteRows = false;
            this.gv_satis.ReadOnly = true;
            // 
            // tb_fistop
            // 
            this.tb_fistop.Location = new System.Drawing.Point(620, 85);
            this.tb_fistop.Name = "tb_fistop";
            this.tb_fistop.Size = new System.Drawing.Size(140, 20);
            this.tb_fistop.Text = "0,00";
            this.tb_fistop.ReadOnly = true;
            this.tb_fistop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_nakit
            // 
            this.tb_nakit.Location = new System.Drawing.Point(620, 115);
            this.tb_nakit.Name = "tb_nakit";
            this.tb_nakit.Size = new System.Drawing.Size(140, 20);
            this.tb_nakit.Text = "0,00";
            this.tb_nakit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_nakit.Click += new System.EventHandler(this.tb_nakit_Click);
            this.tb_nakit.GotFocus += new System.EventHandler(this.tb_nakit_GotFocus);
            this.tb_nakit.Leave += new System.EventHandler(this.tb_nakit_Leave);
            this.tb_nakit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_nakit_KeyDown);
            this.tb_nakit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_nakit_KeyPress);
            this.tb_nakit.Validating += new System.ComponentModel.CancelEventHandler(this.tb_nakit_Validating);
            // 
            // tb_kart
            // 
            this.tb_kart.Location = new System.Drawing.Point(620, 145);
            this.tb_kart.Name = "tb_kart";
            this.tb_kart.Size = new System.Drawing.Size(140, 20);
            this.tb_kart.Text = "0,00";
            this.tb_kart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_kart.Click += new System.EventHandler(this.tb_kart_Click);
            this.tb_kart.GotFocus += new System.EventHandler(this.tb_kart_GotFocus);
            this.tb_kart.Leave += new System.EventHandler(this.tb_kart_Leave);
            this.tb_kart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_kart_KeyDown);
            this.tb_kart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_kart_KeyPress);
            this.tb_kart.Validating += new System.ComponentModel.CancelEventHandler(this.tb_kart_Validating);
            // 
            // btn_nakit
            // 
            this.btn_nakit.Location = new System.Drawing.Point(620, 180);
            this.btn_nakit.Name = "btn_nakit";
            this.btn_nakit.Size = new System.Drawing.Size(140, 32);
            this.btn_nakit.Text = "Nakit (F2)";
            this.btn_nakit.Click += new System.EventHandler(this.btn_nakit_Click);
            // 
            // btn_kart
            // 
            this.btn_kart.Location = new System.Drawing.Point(620, 218);
            this.btn_kart.Name = "btn_kart";
            this.btn_kart.Size = new System.Drawing.Size(140, 32);
            this.btn_kart.Text = "Kart (F6)";
            this.btn_kart.Click += new System.EventHandler(this.btn_kart_Click);
            // 
            // btn_nk
            // 
            this.btn_nk.Location = new System.Drawing.Point(620, 256);
            this.btn_nk.Name = "btn_nk";
            this.btn_nk.Size = new System.Drawing.Size(140, 32);
            this.btn_nk.Text = "Nakit+Kart (F8)";
            this.btn_nk.Click += new System.EventHandler(this.btn_nk_Click);
            // 
            // btn_siptal
            // 
            this.btn_siptal.Location = new System.Drawing.Point(620, 294);
            this.btn_siptal.Name = "btn_siptal";
            this.btn_siptal.Size = new System.Drawing.Size(140, 32);
            this.btn_siptal.Text = "Satır İptal (F4)";
            this.btn_siptal.Click += new System.EventHandler(this.btn_siptal_Click);
            // 
            // btn_fiptal
            // 
            this.btn_fiptal.Location = new System.Drawing.Point(620, 332);
            this.btn_fiptal.Name = "btn_fiptal";
            this.btn_fiptal.Size = new System.Drawing.Size(140, 32);
            this.btn_fiptal.Text = "Fiş İptal (F10)";
            this.btn_fiptal.Click += new System.EventHandler(this.btn_fiptal_Click);
            // 
            // btn_u1
            // 
            this.btn_u1.Location = new System.Drawing.Point(20, 475);
            this.btn_u1.Name = "btn_u1";
            this.btn_u1.Size = new System.Drawing.Size(112, 34);
            this.btn_u1.Text = "Ürün-1";
            this.btn_u1.Enabled = false;
            this.btn_u1.Click += new System.EventHandler(this.btn_u1_Click);
            // 
            // btn_u2
            // 
            this.btn_u2.Location = new System.Drawing.Point(138, 475);
            this.btn_u2.Name = "btn_u2";
            this.btn_u2.Size = new System.Drawing.Size(112, 34);
            this.btn_u2.Text = "Ürün-2";
            this.btn_u2.Enabled = false;
            this.btn_u2.Click += new System.EventHandler(this.btn_u2_Click);
            // 
            // btn_u3
            // 
            this.btn_u3.Location = new System.Drawing.Point(256, 475);
            this.btn_u3.Name = "btn_u3";
            this.btn_u3.Size = new System.Drawing.Size(112, 34);
            this.btn_u3.Text = "Ürün-3";
            this.btn_u3.Enabled = false;
            this.btn_u3.Click += new System.EventHandler(this.btn_u3_Click);
            // 
            // btn_u4
            // 
            this.btn_u4.Location = new System.Drawing.Point(374, 475);
            this.btn_u4.Name = "btn_u4";
            this.btn_u4.Size = new System.Drawing.Size(112, 34);
            this.btn_u4.Text = "Ürün-4";
            this.btn_u4.Enabled = false;
            this.btn_u4.Click += new System.EventHandler(this.btn_u4_Click);
            // 
            // btn_u5
            // 
            this.btn_u5.Location = new System.Drawing.Point(492, 475);
            this.btn_u5.Name = "btn_u5";
            this.btn_u5.Size = new System.Drawing.Size(112, 34);
            this.btn_u5.Text = "Ürün-5";
            this.btn_u5.Enabled = false;
            this.btn_u5.Click += new System.EventHandler(this.btn_u5_Click);
            // 
            // btn_u6
            // 
            this.btn_u6.Location = new System.Drawing.Point(20, 515);
            this.btn_u6.Name = "btn_u6";
            this.btn_u6.Size = new System.Drawing.Size(112, 34);
            this.btn_u6.Text = "Ürün-6";
            this.btn_u6.Enabled = false;
            this.btn_u6.Click += new System.EventHandler(this.btn_u6_Click);
            // 
            // btn_u7
            // 
            this.btn_u7.Location = new System.Drawing.Point(138, 515);
            this.btn_u7.Name = "btn_u7";
            this.btn_u7.Size = new System.Drawing.Size(112, 34);
            this.btn_u7.Text = "Ürün-7";
            this.btn_u7.Enabled = false;
            this.btn_u7.Click += new System.EventHandler(this.btn_u7_Click);
            // 
            // btn_u8
            // 
            this.btn_u8.Location = new System.Drawing.Point(256, 515);
            this.btn_u8.Name = "btn_u8";
            this.btn_u8.Size = new System.Drawing.Size(112, 34);
            this.btn_u8.Text = "Ürün-8";
            this.btn_u8.Enabled = false;
            this.btn_u8.Click += new System.EventHandler(this.btn_u8_Click);
            // 
            // btn_u9
            // 
            this.btn_u9.Location = new System.Drawing.Point(374, 515);
            this.btn_u9.Name = "btn_u9";
            this.btn_u9.Size = new System.Drawing.Size(112, 34);
            this.btn_u9.Text = "Ürün-9";
            this.btn_u9.Enabled = false;
            this.btn_u9.Click += new System.EventHandler(this.btn_u9_Click);
            // 
            // btn_u10
            // 
            this.btn_u10.Location = new System.Drawing.Point(492, 515);
            this.btn_u10.Name = "btn_u10";
            this.btn_u10.Size = new System.Drawing.Size(112, 34);
            this.btn_u10.Text = "Ürün-10";
            this.btn_u10.Enabled = false;
            this.btn_u10.Click += new System.EventHandler(this.btn_u10_Click);
            // 
            // btn_cekmece
            // 
            this.btn_cekmece.Location = new System.Drawing.Point(775, 85);
            this.btn_cekmece.Name = "btn_cekmece";
            this.btn_cekmece.Size = new System.Drawing.Size(140, 32);
            this.btn_cekmece.Text = "Kasa Durumu";
            this.btn_cekmece.Click += new System.EventHandler(this.btn_cekmece_Click);
            // 
            // btn_xrap
            // 
            this.btn_xrap.Location = new System.Drawing.Point(775, 123);
            this.btn_xrap.Name = "btn_xrap";
            this.btn_xrap.Size = new System.Drawing.Size(140, 32);
            this.btn_xrap.Text = "X Raporu";
            this.btn_xrap.Click += new System.EventHandler(this.btn_xrap_Click);
            // 
            // btn_zrap
            // 
            this.btn_zrap.Location = new System.Drawing.Point(775, 161);
            this.btn_zrap.Name = "btn_zrap";
            this.btn_zrap.Size = new System.Drawing.Size(140, 32);
            this.btn_zrap.Text = "Z Raporu";
            this.btn_zrap.Click += new System.EventHandler(this.btn_zrap_Click);
            // 
            // btn_ftr
            // 
            this.btn_ftr.Location = new System.Drawing.Point(775, 199);
            this.btn_ftr.Name = "btn_ftr";
            this.btn_ftr.Size = new System.Drawing.Size(140, 32);
            this.btn_ftr.Text = "Fiş Toplamları";
            this.btn_ftr.Click += new System.EventHandler(this.btn_ftr_Click);
            // 
            // btn_xplu
            // 
            this.btn_xplu.Location = new System.Drawing.Point(775, 237);
            this.btn_xplu.Name = "btn_xplu";
            this.btn_xplu.Size = new System.Drawing.Size(140, 32);
            this.btn_xplu.Text = "X PLU Raporu";
            this.btn_xplu.Click += new System.EventHandler(this.btn_xplu_Click);
            // 
            // btn_czrap
            // 
            this.btn_czrap.Location = new System.Drawing.Point(775, 275);
            this.btn_czrap.Name = "btn_czrap";
            this.btn_czrap.Size = new System.Drawing.Size(140, 32);
            this.btn_czrap.Text = "Eski Z Raporu";
            this.btn_czrap.Click += new System.EventHandler(this.btn_czrap_Click);
            // 
            // btn_mrap
            // 
            this.btn_mrap.Location = new System.Drawing.Point(775, 313);
            this.btn_mrap.Name = "btn_mrap";
            this.btn_mrap.Size = new System.Drawing.Size(140, 32);
            this.btn_mrap.Text = "Mali Bellek Raporu";
            this.btn_mrap.Click += new System.EventHandler(this.btn_mrap_Click);
            // 
            // btn_fisrap
            // 
            this.btn_fisrap.Location = new System.Drawing.Point(775, 351);
            this.btn_fisrap.Name = "btn_fisrap";
            this.btn_fisrap.Size = new System.Drawing.Size(140, 32);
            this.btn_fisrap.Text = "Fiş Raporu";
            this.btn_fisrap.Click += new System.EventHandler(this.btn_fisrap_Click);
            // 
            // btn_res
            // 
            this.btn_res.Location = new System.Drawing.Point(775, 389);
            this.btn_res.Name = "btn_res";
            this.btn_res.Size = new System.Drawing.Size(140, 32);
            this.btn_res.Text = "İşlem Durdur";
            this.btn_res.Click += new System.EventHandler(this.btn_res_Click);
            // 
            // tabana
            // 
            this.tabana.Controls.Add(this.tabprogram);
            this.tabana.Controls.Add(this.tabsatis);
            this.tabana.Controls.Add(this.tabplu);
            this.tabana.Controls.Add(this.tabdepartman);
            this.tabana.Controls.Add(this.tabkasiyer);
            this.tabana.Controls.Add(this.tabkasab);
            this.tabana.Controls.Add(this.tabkasap);
            this.tabana.Location = new System.Drawing.Point(150, 10);
            this.tabana.Name = "tabana";
            this.tabana.SelectedIndex = 0;
            this.tabana.TabStop = false;
            this.tabana.Size = new System.Drawing.Size(940, 640);
            // 
            // tabprogram
            // 
            this.tabprogram.Controls.Add(this.tb_ip);
            this.tabprogram.Controls.Add(this.cmb_frm);
            this.tabprogram.Controls.Add(this.tb_ka);
            this.tabprogram.Controls.Add(this.tb_sf);
            this.tabprogram.Controls.Add(this.btn_akaydet);
            this.tabprogram.Controls.Add(this.btn_tbkur);
            this.tabprogram.Controls.Add(this.nu_utb);
            this.tabprogram.Controls.Add(this.btn_tbgun);
            this.tabprogram.Name = "tabprogram";
            this.tabprogram.Size = new System.Drawing.Size(932, 614);
            this.tabprogram.Text = "Program Ayarları";
            // 
            // tabsatis
            // 
            this.tabsatis.Controls.Add(this.cmb_ksysec);
            this.tabsatis.Controls.Add(this.tb_ksysf);
            this.tabsatis.Controls.Add(this.btn_ksysec);
            this.tabsatis.Controls.Add(this.tb_fisno);
            this.tabsatis.Controls.Add(this.tb_zno);
            this.tabsatis.Controls.Add(this.tb_tarih);
            this.tabsatis.Controls.Add(this.tb_saat);
            this.tabsatis.Controls.Add(this.nu_miktar);
            this.tabsatis.Controls.Add(this.tb_barkod);
            this.tabsatis.Controls.Add(this.chk_stip);
            this.tabsatis.Controls.Add(this.gv_satis);
            this.tabsatis.Controls.Add(this.tb_fistop);
            this.tabsatis.Controls.Add(this.tb_nakit);
            this.tabsatis.Controls.Add(this.tb_kart);
            this.tabsatis.Controls.Add(this.btn_nakit);
            this.tabsatis.Controls.Add(this.btn_kart);
            this.tabsatis.Controls.Add(this.btn_nk);
            this.tabsatis.Controls.Add(this.btn_siptal);
            this.tabsatis.Controls.Add(this.btn_fiptal);
            this.tabsatis.Controls.Add(this.btn_u1);
            this.tabsatis.Controls.Add(this.btn_u2);
            this.tabsatis.Controls.Add(this.btn_u3);
            this.tabsatis.Controls.Add(this.btn_u4);
            this.tabsatis.Controls.Add(this.btn_u5);
            this.tabsatis.Controls.Add(this.btn_u6);
            this.tabsatis.Controls.Add(this.btn_u7);
            this.tabsatis.Controls.Add(this.btn_u8);
            this.tabsatis.Controls.Add(this.btn_u9);
            this.tabsatis.Controls.Add(this.btn_u10);
            this.tabsatis.Controls.Add(this.btn_cekmece);
            this.tabsatis.Controls.Add(this.btn_xrap);
            this.tabsatis.Controls.Add(this.btn_zrap);
            this.tabsatis.Controls.Add(this.btn_ftr);
            this.tabsatis.Controls.Add(this.btn_xplu);
            this.tabsatis.Controls.Add(this.btn_czrap);
            this.tabsatis.Controls.Add(this.btn_mrap);
            this.tabsatis.Controls.Add(this.btn_fisrap);
            this.tabsatis.Controls.Add(this.btn_res);
            this.tabsatis.Name = "tabsatis";
            this.tabsatis.Size = new System.Drawing.Size(932, 614);
            this.tabsatis.Text = "Kasa Satış İşlemleri";
            // 
            // tabplu
            // 
            this.tabplu.Controls.Add(this.tb_uilk);
            this.tabplu.Controls.Add(this.btn_ilkk);
            this.tabplu.Controls.Add(this.tb_uson);
            this.tabplu.Controls.Add(this.btn_sonk);
            this.tabplu.Controls.Add(this.tb_ukody);
            this.tabplu.Controls.Add(this.btn_uliste);
            this.tabplu.Controls.Add(this.btn_chk);
            this.tabplu.Controls.Add(this.dgstoklar);
            this.tabplu.Controls.Add(this.tb_pr);
            this.tabplu.Controls.Add(this.btn_pluyaz);
            this.tabplu.Controls.Add(this.btn_pluoku);
            this.tabplu.Controls.Add(this.btn_plusil);
            this.tabplu.Name = "tabplu";
            this.tabplu.Size = new System.Drawing.Size(932, 614);
            this.tabplu.Text = "PLU İşlemleri";
            // 
            // tabdepartman
            // 
            this.tabdepartman.Controls.Add(this.tb_kdv1);
            this.tabdepartman.Controls.Add(this.tb_kdv2);
            this.tabdepartman.Controls.Add(this.tb_kdv3);
            this.tabdepartman.Controls.Add(this.tb_kdv4);
            this.tabdepartman.Controls.Add(this.tb_kdv5);
            this.tabdepartman.Controls.Add(this.tb_kdv6);
            this.tabdepartman.Controls.Add(this.tb_kdv7);
            this.tabdepartman.Controls.Add(this.tb_kdv8);
            this.tabdepartman.Controls.Add(this.btn_kdvoku);
            this.tabdepartman.Controls.Add(this.btn_kdvyaz);
            this.tabdepartman.Controls.Add(this.tb_dep1);
            this.tabdepartman.Controls.Add(this.cb_kdv1);
            this.tabdepartman.Controls.Add(this.tb_dep2);
            this.tabdepartman.Controls.Add(this.cb_kdv2);
            this.tabdepartman.Controls.Add(this.tb_dep3);
            this.tabdepartman.Controls.Add(this.cb_kdv3);
            this.tabdepartman.Controls.Add(this.tb_dep4);
            this.tabdepartman.Controls.Add(this.cb_kdv4);
            this.tabdepartman.Controls.Add(this.tb_dep5);
            this.tabdepartman.Controls.Add(this.cb_kdv5);
            this.tabdepartman.Controls.Add(this.tb_dep6);
            this.tabdepartman.Controls.Add(this.cb_kdv6);
            this.tabdepartman.Controls.Add(this.tb_dep7);
            this.tabdepartman.Controls.Add(this.cb_kdv7);
            this.tabdepartman.Controls.Add(this.tb_dep8);
            this.tabdepartman.Controls.Add(this.cb_kdv8);
            this.tabdepartman.Controls.Add(this.btn_depoku);
            this.tabdepartman.Controls.Add(this.btn_depyaz);
            this.tabdepartman.Name = "tabdepartman";
            this.tabdepartman.Size = new System.Drawing.Size(932, 614);
            this.tabdepartman.Text = "Departman-KDV Tanımlama";
            // 
            // tabkasiyer
            // 
            this.tabkasiyer.Controls.Add(this.tb_ksy1);
            this.tabkasiyer.Controls.Add(this.tb_ksf1);
            this.tabkasiyer.Controls.Add(this.label55);
            this.tabkasiyer.Controls.Add(this.tb_ksy2);
            this.tabkasiyer.Controls.Add(this.tb_ksf2);
            this.tabkasiyer.Controls.Add(this.label54);
            this.tabkasiyer.Controls.Add(this.tb_ksy3);
            this.tabkasiyer.Controls.Add(this.tb_ksf3);
            this.tabkasiyer.Controls.Add(this.label53);
            this.tabkasiyer.Controls.Add(this.tb_ksy4);
            this.tabkasiyer.Controls.Add(this.tb_ksf4);
            this.tabkasiyer.Controls.Add(this.label52);
            this.tabkasiyer.Controls.Add(this.tb_ksy5);
            this.tabkasiyer.Controls.Add(this.tb_ksf5);
            this.tabkasiyer.Controls.Add(this.label51);
            this.tabkasiyer.Controls.Add(this.btn_ksyoku);
            this.tabkasiyer.Controls.Add(this.btn_ksyyaz);
            this.tabkasiyer.Name = "tabkasiyer";
            this.tabkasiyer.Size = new System.Drawing.Size(932, 614);
            this.tabkasiyer.Text = "Kasiyer Tanımlama";
            // 
            // tabkasab
            // 
            this.tabkasab.Controls.Add(this.tb_kip);
            this.tabkasab.Controls.Add(this.tb_kp);
            this.tabkasab.Controls.Add(this.tb_ksn);
            this.tabkasab.Controls.Add(this.btn_kkayit);
            this.tabkasab.Controls.Add(this.btn_baglan);
            this.tabkasab.Name = "tabkasab";
            this.tabkasab.Size = new System.Drawing.Size(932, 614);
            this.tabkasab.Text = "Kasa Bağlantı Parametreleri";
            // 
            // tabkasap
            // 
            this.tabkasap.Controls.Add(this.tb_fb1);
            this.tabkasap.Controls.Add(this.tb_fb2);
            this.tabkasap.Controls.Add(this.tb_fb3);
            this.tabkasap.Controls.Add(this.tb_fb4);
            this.tabkasap.Controls.Add(this.tb_fb5);
            this.tabkasap.Controls.Add(this.tb_fb6);
            this.tabkasap.Controls.Add(this.btn_fboku);
            this.tabkasap.Controls.Add(this.btn_fbyaz);
            this.tabkasap.Controls.Add(this.tb_eb1);
            this.tabkasap.Controls.Add(this.tb_eu1);
            this.tabkasap.Controls.Add(this.btn_e1);
            this.tabkasap.Controls.Add(this.tb_eb2);
            this.tabkasap.Controls.Add(this.tb_eu2);
            this.tabkasap.Controls.Add(this.btn_e2);
            this.tabkasap.Controls.Add(this.tb_eb3);
            this.tabkasap.Controls.Add(this.tb_eu3);
            this.tabkasap.Controls.Add(this.btn_e3);
            this.tabkasap.Controls.Add(this.tb_eb4);
            this.tabkasap.Controls.Add(this.tb_eu4);
            this.tabkasap.Controls.Add(this.btn_e4);
            this.tabkasap.Controls.Add(this.tb_eb5);
            this.tabkasap.Controls.Add(this.tb_eu5);
            this.tabkasap.Controls.Add(this.btn_e5);
            this.tabkasap.Controls.Add(this.tb_eb6);
            this.tabkasap.Controls.Add(this.tb_eu6);
            this.tabkasap.Controls.Add(this.btn_e6);
            this.tabkasap.Controls.Add(this.tb_eb7);
            this.tabkasap.Controls.Add(this.tb_eu7);
            this.tabkasap.Controls.Add(this.btn_e7);
            this.tabkasap.Controls.Add(this.tb_eb8);
            this.tabkasap.Controls.Add(this.tb_eu8);
            this.tabkasap.Controls.Add(this.btn_e8);
            this.tabkasap.Controls.Add(this.tb_eb9);
            this.tabkasap.Controls.Add(this.tb_eu9);
            this.tabkasap.Controls.Add(this.btn_e9);
            this.tabkasap.Controls.Add(this.tb_eb10);
            this.tabkasap.Controls.Add(this.tb_eu10);
            this.tabkasap.Controls.Add(this.btn_e10);
            this.tabkasap.Controls.Add(this.btn_ekayit);
            this.tabkasap.Name = "tabkasap";
            this.tabkasap.Size = new System.Drawing.Size(932, 614);
            this.tabkasap.Text = "Fiş Başlık Tanımlama";
            // 
            // hugin
            // 
            this.ClientSize = new System.Drawing.Size(1100, 660);
            this.Controls.Add(this.tabana);
            this.Controls.Add(this.btnsatis);
            this.Controls.Add(this.btnplu);
            this.Controls.Add(this.btndepart);
            this.Controls.Add(this.btnkasiyer);
            this.Controls.Add(this.btnkasap);
            this.Controls.Add(this.btnkasab);
            this.Controls.Add(this.btn_gkd);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbfirma);
            this.KeyPreview = true;
            this.Name = "hugin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DorriBex - FP300 Yazarkasa";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.hugin_FormClosing);
            this.Load += new System.EventHandler(this.hugin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hugin_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.nu_utb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgstoklar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nu_miktar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_satis)).EndInit();
            this.tabprogram.ResumeLayout(false);
            this.tabprogram.PerformLayout();
            this.tabsatis.ResumeLayout(false);
            this.tabsatis.PerformLayout();
            this.tabplu.ResumeLayout(false);
            this.tabplu.PerformLayout();
            this.tabdepartman.ResumeLayout(false);
            this.tabdepartman.PerformLayout();
            this.tabkasiyer.ResumeLayout(false);
            this.tabkasiyer.PerformLayout();
            this.tabkasab.ResumeLayout(false);
            this.tabkasab.PerformLayout();
            this.tabkasap.ResumeLayout(false);
            this.tabkasap.PerformLayout();
            this.tabana.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabana;
        private System.Windows.Forms.TabPage tabprogram;
        private System.Windows.Forms.TabPage tabsatis;
        private System.Windows.Forms.TabPage tabplu;
        private System.Windows.Forms.TabPage tabdepartman;
        private System.Windows.Forms.TabPage tabkasiyer;
        private System.Windows.Forms.TabPage tabkasab;
        private System.Windows.Forms.TabPage tabkasap;
        private System.Windows.Forms.Button btnsatis;
        private System.Windows.Forms.Button btnplu;
        private System.Windows.Forms.Button btndepart;
        private System.Windows.Forms.Button btnkasiyer;
        private System.Windows.Forms.Button btnkasap;
        private System.Windows.Forms.Button btnkasab;
        private System.Windows.Forms.Button btn_gkd;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbfirma;
        private System.Windows.Forms.TextBox tb_ip;
        private System.Windows.Forms.ComboBox cmb_frm;
        private System.Windows.Forms.TextBox tb_ka;
        private System.Windows.Forms.TextBox tb_sf;
        private System.Windows.Forms.Button btn_akaydet;
        private System.Windows.Forms.Button btn_tbkur;
        private System.Windows.Forms.NumericUpDown nu_utb;
        private System.Windows.Forms.Button btn_tbgun;
        private System.Windows.Forms.TextBox tb_kip;
        private System.Windows.Forms.TextBox tb_kp;
        private System.Windows.Forms.TextBox tb_ksn;
        private System.Windows.Forms.Button btn_kkayit;
        private System.Windows.Forms.Button btn_baglan;
        private System.Windows.Forms.TextBox tb_fb1;
        private System.Windows.Forms.TextBox tb_fb2;
        private System.Windows.Forms.TextBox tb_fb3;
        private System.Windows.Forms.TextBox tb_fb4;
        private System.Windows.Forms.TextBox tb_fb5;
        private System.Windows.Forms.TextBox tb_fb6;
        private System.Windows.Forms.Button btn_fboku;
        private System.Windows.Forms.Button btn_fbyaz;
        private System.Windows.Forms.TextBox tb_eb1;
        private System.Windows.Forms.TextBox tb_eu1;
        private System.Windows.Forms.Button btn_e1;
        private System.Windows.Forms.TextBox tb_eb2;
        private System.Windows.Forms.TextBox tb_eu2;
        private System.Windows.Forms.Button btn_e2;
        private System.Windows.Forms.TextBox tb_eb3;
        private System.Windows.Forms.TextBox tb_eu3;
        private System.Windows.Forms.Button btn_e3;
        private System.Windows.Forms.TextBox tb_eb4;
        private System.Windows.Forms.TextBox tb_eu4;
        private System.Windows.Forms.Button btn_e4;
        private System.Windows.Forms.TextBox tb_eb5;
        private System.Windows.Forms.TextBox tb_eu5;
        private System.Windows.Forms.Button btn_e5;
        private System.Windows.Forms.TextBox tb_eb6;
        private System.Windows.Forms.TextBox tb_eu6;
        private System.Windows.Forms.Button btn_e6;
        private System.Windows.Forms.TextBox tb_eb7;
        private System.Windows.Forms.TextBox tb_eu7;
        private System.Windows.Forms.Button btn_e7;
        private System.Windows.Forms.TextBox tb_eb8;
        private System.Windows.Forms.TextBox tb_eu8;
        private System.Windows.Forms.Button btn_e8;
        private System.Windows.Forms.TextBox tb_eb9;
        private System.Windows.Forms.TextBox tb_eu9;
        private System.Windows.Forms.Button btn_e9;
        private System.Windows.Forms.TextBox tb_eb10;
        private System.Windows.Forms.TextBox tb_eu10;
        private System.Windows.Forms.Button btn_e10;
        private System.Windows.Forms.Button btn_ekayit;
        private System.Windows.Forms.TextBox tb_kdv1;
        private System.Windows.Forms.TextBox tb_kdv2;
        private System.Windows.Forms.TextBox tb_kdv3;
        private System.Windows.Forms.TextBox tb_kdv4;
        private System.Windows.Forms.TextBox tb_kdv5;
        private System.Windows.Forms.TextBox tb_kdv6;
        private System.Windows.Forms.TextBox tb_kdv7;
        private System.Windows.Forms.TextBox tb_kdv8;
        private System.Windows.Forms.Button btn_kdvoku;
        private System.Windows.Forms.Button btn_kdvyaz;
        private System.Windows.Forms.TextBox tb_dep1;
        private System.Windows.Forms.ComboBox cb_kdv1;
        private System.Windows.Forms.TextBox tb_dep2;
        private System.Windows.Forms.ComboBox cb_kdv2;
        private System.Windows.Forms.TextBox tb_dep3;
        private System.Windows.Forms.ComboBox cb_kdv3;
        private System.Windows.Forms.TextBox tb_dep4;
        private System.Windows.Forms.ComboBox cb_kdv4;
        private System.Windows.Forms.TextBox tb_dep5;
        private System.Windows.Forms.ComboBox cb_kdv5;
        private System.Windows.Forms.TextBox tb_dep6;
        private System.Windows.Forms.ComboBox cb_kdv6;
        private System.Windows.Forms.TextBox tb_dep7;
        private System.Windows.Forms.ComboBox cb_kdv7;
        private System.Windows.Forms.TextBox tb_dep8;
        private System.Windows.Forms.ComboBox cb_kdv8;
        private System.Windows.Forms.Button btn_depoku;
        private System.Windows.Forms.Button btn_depyaz;
        private System.Windows.Forms.TextBox tb_ksy1;
        private System.Windows.Forms.TextBox tb_ksf1;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox tb_ksy2;
        private System.Windows.Forms.TextBox tb_ksf2;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox tb_ksy3;
        private System.Windows.Forms.TextBox tb_ksf3;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox tb_ksy4;
        private System.Windows.Forms.TextBox tb_ksf4;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox tb_ksy5;
        private System.Windows.Forms.TextBox tb_ksf5;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Button btn_ksyoku;
        private System.Windows.Forms.Button btn_ksyyaz;
        private System.Windows.Forms.TextBox tb_uilk;
        private System.Windows.Forms.Button btn_ilkk;
        private System.Windows.Forms.TextBox tb_uson;
        private System.Windows.Forms.Button btn_sonk;
        private System.Windows.Forms.TextBox tb_ukody;
        private System.Windows.Forms.Button btn_uliste;
        private System.Windows.Forms.Button btn_chk;
        private System.Windows.Forms.DataGridView dgstoklar;
        private System.Windows.Forms.ProgressBar tb_pr;
        private System.Windows.Forms.Button btn_pluyaz;
        private System.Windows.Forms.Button btn_pluoku;
        private System.Windows.Forms.Button btn_plusil;
        private System.Windows.Forms.ComboBox cmb_ksysec;
        private System.Windows.Forms.TextBox tb_ksysf;
        private System.Windows.Forms.Button btn_ksysec;
        private System.Windows.Forms.TextBox tb_fisno;
        private System.Windows.Forms.TextBox tb_zno;
        private System.Windows.Forms.TextBox tb_tarih;
        private System.Windows.Forms.TextBox tb_saat;
        private System.Windows.Forms.NumericUpDown nu_miktar;
        private System.Windows.Forms.TextBox tb_barkod;
        private System.Windows.Forms.CheckBox chk_stip;
        private System.Windows.Forms.DataGridView gv_satis;
        private System.Windows.Forms.TextBox tb_fistop;
        private System.Windows.Forms.TextBox tb_nakit;
        private System.Windows.Forms.TextBox tb_kart;
        private System.Windows.Forms.Button btn_nakit;
        private System.Windows.Forms.Button btn_kart;
        private System.Windows.Forms.Button btn_nk;
        private System.Windows.Forms.Button btn_siptal;
        private System.Windows.Forms.Button btn_fiptal;
        private System.Windows.Forms.Button btn_u1;
        private System.Windows.Forms.Button btn_u2;
        private System.Windows.Forms.Button btn_u3;
        private System.Windows.Forms.Button btn_u4;
        private System.Windows.Forms.Button btn_u5;
        private System.Windows.Forms.Button btn_u6;
        private System.Windows.Forms.Button btn_u7;
        private System.Windows.Forms.Button btn_u8;
        private System.Windows.Forms.Button btn_u9;
        private System.Windows.Forms.Button btn_u10;
        private System.Windows.Forms.Button btn_cekmece;
        private System.Windows.Forms.Button btn_xrap;
        private System.Windows.Forms.Button btn_zrap;
        private System.Windows.Forms.Button btn_ftr;
        private System.Windows.Forms.Button btn_xplu;
        private System.Windows.Forms.Button btn_czrap;
        private System.Windows.Forms.Button btn_mrap;
        private System.Windows.Forms.Button btn_fisrap;
        private System.Windows.Forms.Button btn_res;
        private System.Windows.Forms.ToolTip tt_satis;
    }
}
