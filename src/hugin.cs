/*
 * Runs a Windows Forms screen that sets up a SQL Server database and a Hugin compact fiscal
 * printer reached over TCP. The constructor loads SQL and register settings from appSettings into
 * fields. The settings buttons write those settings back to the .config file, refresh the section
 * and reload the fields, so later calls build their connection strings and TCP endpoints from the
 * saved values. Each database method opens its own SqlConnection to the fixed DorriBex database,
 * runs its commands, shows a message box on SqlException and closes in finally. The printer
 * buttons share the static conn link, and MatchExDevice creates the printer object that Printer
 * and Log() read.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Configuration;
using System.Management;

using Hugin.POS.CompactPrinter.FP300;
using Hugin.Common;

namespace DorriBex
{
    /// <summary>
    /// FT202 kasa kayıt uygulaması
    /// </summary>
    
    public partial class hugin : Form, IBridge
    {
        /// <summary>
        /// Static, so every form shares these values. sqlpassword holds the decoded text, not the
        /// Base64 form kept in the .config. sqldatabase only decides the branch in hugin_Load and
        /// fills tbfirma, because the connection strings name DorriBex directly.
        /// </summary>
        public static string sqlserver = "", sqluser = "", sqlpassword = "", sqldatabase = "";
        /// <summary>
        /// Backing store of the Connection property; null means no printer link. btn_baglan,
        /// btn_gkd and MatchExDevice all read and replace this one field.
        /// </summary>
        private static IConnection conn;
        /// <summary>
        /// Kept as strings from the .config. The port is turned into an int only when a link is
        /// opened, so a non-numeric value throws there and not at load.
        /// </summary>
        private string kasaip = "", kasaport = "", kasaserino = "";
        /// <summary>
        /// While true, btnkasab and btnkasap leave the tabs as they are and call durumbilgi
        /// instead.
        /// </summary>
        private bool satisaktif = false;
        /// <summary>
        /// Starts at 1, the same as the PluNo column default; plumaxoku overwrites it when the
        /// stored row can be read.
        /// </summary>
        private int maxplu = 1;
        private string kasiyer = "", kasiyersifre = "";
        private int kasiyerno = 0;
        private DataTable urunler = new DataTable();
        private DataTable satislar = new DataTable();

        public hugin()
        {
            InitializeComponent();
            // The AppSettings indexer returns null for a missing key, and calling Trim on null
            // throws, so every key read here must exist in the .config.
            sqlserver = ConfigurationManager.AppSettings["SQL_Server"].Trim();
            sqluser = ConfigurationManager.AppSettings["SQL_User"].Trim();
            // The stored value must be valid Base64, or FromBase64String throws FormatException
            // and the form is never built.
            sqlpassword = SifreCoz(ConfigurationManager.AppSettings["SQL_Password"].Trim());
            sqldatabase = ConfigurationManager.AppSettings["SQL_Database"].Trim();
            kasaip = ConfigurationManager.AppSettings["Cash_IpAdress"].Trim();
            kasaport = ConfigurationManager.AppSettings["Cash_Port"].Trim();
            kasaserino = ConfigurationManager.AppSettings["Cash_Serial"].Trim();
            cursorsatis();
        }

        /// <summary>
        /// With SQL settings saved the tabs stay hidden until a main button opens one; without
        /// them only the program settings tab shows and the main buttons wait for btn_akaydet.
        /// </summary>
        private void hugin_Load(object sender, EventArgs e)
        {
            // Clear only takes the pages off the control; the tab page fields stay and the main
            // buttons add them back one at a time.
            tabana.TabPages.Clear();
            if (sqldatabase != "")
            {
                tbfirma.Text = sqldatabase;
                // Runs only when settings exist, because without a server name the query could not
                // connect.
                plumaxoku();
                tabana.Visible = false;
            }
            else
            {
                tabana.TabPages.Add(tabprogram);
                btnsatis.Enabled = false;
                btnplu.Enabled = false;
                btnkasiyer.Enabled = false;
                btndepart.Enabled = false;
                btnkasap.Enabled = false;
                btnkasab.Enabled = false;
            }
        }

        /// <summary>maxplu mirrors PluNo.Sonpluno, which plumaxyaz keeps.</summary>
        private void plumaxoku()
        {
            SqlConnection Vt = new SqlConnection();
            // Uses the fixed DorriBex database like the other methods here, so the chosen
            // sqldatabase has no effect on this query.
            Vt.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            try
            {
                Vt.Open();
                SqlCommand Komut = new SqlCommand();
                Komut.Connection = Vt;
                Komut.CommandText = "SELECT Sonpluno FROM PluNo";
                SqlDataReader oku = Komut.ExecuteReader();
                // PluNo is expected to hold one row. If it is empty, Read returns false and maxplu
                // keeps its earlier value.
                if (oku.Read())
                    maxplu = Convert.ToInt32(oku["Sonpluno"].ToString());
                oku.Close();
                Vt.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Calling Close a second time on a closed SqlConnection does nothing; this call
                // covers the path where an exception skipped the Close inside try.
                Vt.Close();
            }
        }

        /// <summary>
        /// Every read and write goes to the static conn, so a link opened by one button is the same
        /// link the other button sees.
        /// </summary>
        public IConnection Connection
        {
            get { return conn; }
            set { conn = value; }
        }

        public ICompactPrinter Printer
        {
            // Stays null until MatchExDevice has created a CompactPrinter.
            get { return printer; }
        }

        public void Log(string log)
        {
            System.Diagnostics.Trace.WriteLine(log);
        }

        public void Log()
        {
            // The IBridge logging overload with no arguments forwards the printer's last log entry
            // to Trace, and does nothing while no printer exists.
            if (printer != null)
                Log(printer.GetLastLog());
        }

        /// <summary>MatchExDevice calls this before the first printer exists.</summary>
        private void SetFiscalId(string id)
        {
            // The value is kept in fiscalId so that MatchExDevice can assign it to the next
            // CompactPrinter it creates.
            fiscalId = id;
            if (printer != null)
                printer.FiscalRegisterNo = id;
        }

        /// <summary>The SQL password's coding in the .config: SifreCoz(Sifrele(x)) == x.</summary>
        private static string Sifrele(string sifre)
        {
            // Base64 of the UTF-8 bytes uses no key. For example "ab" gives the bytes 0x61 0x62,
            // which encode as "YWI=".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(sifre));
        }

        private static string SifreCoz(string sifre)
        {
            // Throws FormatException when the input is not valid Base64, such as a password typed
            // into the .config by hand.
            return Encoding.UTF8.GetString(Convert.FromBase64String(sifre));
        }

        /// <summary>
        /// btn_akaydet closes this tab, so the table buttons first save the settings typed here
        /// and build from them.
        /// </summary>
        private void btn_tbkur_Click(object sender, EventArgs e)
        {
            ayarkaydet();
            huginTb();
        }

        private void btn_tbgun_Click(object sender, EventArgs e)
        {
            // The settings are saved first so that huginUtb connects with the values on the
            // screen.
            ayarkaydet();
            // nu_utb picks the upgrade step: 1, 2 and 3 each run one block in huginUtb. Any other
            // value only opens and closes a connection.
            huginUtb(Convert.ToInt32(nu_utb.Value));
        }

        /// <summary>
        /// Builds the whole schema in one pass, with no transaction. If any statement throws, such
        /// as CREATE TABLE FisBaslik on a second run, the catch skips every later statement and the
        /// earlier ones stay in place.
        /// </summary>
        private void huginTb()
        {
            SqlConnection myConnection = new SqlConnection();
            // The database name is fixed to DorriBex here; sqldatabase is not part of this string.
            string connetionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            myConnection.ConnectionString = connetionString;
            try
            {
                myConnection.Open();
                if (myConnection.State == System.Data.ConnectionState.Open)
                {
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = myConnection;
                    // Each seeded single-row table (FisBaslik, Vergi, Departman, Kasiyer, PluNo,
                    // Etiket) is meant to hold exactly one row. fisbaslikoku and fisbaslikyaz read
                    // and update that row without a WHERE clause.
                    sqlComm.CommandText = "CREATE TABLE FisBaslik (satir1 nvarchar(32) NOT NULL  DEFAULT (''),satir2 nvarchar(32) NOT NULL  DEFAULT (''),satir3 nvarchar(32) NOT NULL  DEFAULT (''),satir4 nvarchar(32) NOT NULL  DEFAULT (''),satir5 nvarchar(32) NOT NULL  DEFAULT (''),satir6 nvarchar(32) NOT NULL  DEFAULT (''))";
                    sqlComm.ExecuteNonQuery();
                    sqlComm.CommandText = "INSERT INTO FisBaslik VALUES('Satir1','Satir2','Satir3','Satir4','Satir5','Satir6')";
                    sqlComm.ExecuteNonQuery();
                    // One row of eight int columns; the INSERT below fills them in column order.
                    sqlComm.CommandText = "CREATE TABLE Vergi (kdv1 int NOT NULL  DEFAULT 0,kdv2 int NOT NULL  DEFAULT 0,kdv3 int NOT NULL  DEFAULT 0,kdv4 int NOT NULL  DEFAULT 0,kdv5 int NOT NULL  DEFAULT 0,kdv6 int NOT NULL  DEFAULT 0,kdv7 int NOT NULL  DEFAULT 0,kdv8 int NOT NULL  DEFAULT 0,)";
                    sqlComm.ExecuteNonQuery();
                    sqlComm.CommandText = "INSERT INTO Vergi VALUES(0,1,5,8,10,18,26,40)";
                    sqlComm.ExecuteNonQuery();
                    // Eight name and kdvno pairs sit side by side in one row instead of one row
                    // per entry.
                    sqlComm.CommandText = "CREATE TABLE Departman (departman1 nvarchar(50) NOT NULL  DEFAULT (''),kdvno1 smallint NOT NULL  DEFAULT 0,departman2 nvarchar(50) NOT NULL  DEFAULT (''),kdvno2 smallint NOT NULL  DEFAULT 0,departman3 nvarchar(50) NOT NULL  DEFAULT (''),kdvno3 smallint NOT NULL  DEFAULT 0,departman4 nvarchar(50) NOT NULL  DEFAULT (''),kdvno4 smallint NOT NULL  DEFAULT 0,departman5 nvarchar(50) NOT NULL  DEFAULT (''),kdvno5 smallint NOT NULL  DEFAULT 0,departman6 nvarchar(50) NOT NULL  DEFAULT (''),kdvno6 smallint NOT NULL  DEFAULT 0,departman7 nvarchar(50) NOT NULL  DEFAULT (''),kdvno7 smallint NOT NULL  DEFAULT 0,departman8 nvarchar(50) NOT NULL  DEFAULT (''),kdvno8 smallint NOT NULL  DEFAULT 0)";
                    sqlComm.ExecuteNonQuery();
                    sqlComm.CommandText = "INSERT INTO Departman VALUES('Departman-1',0,'Departman-2',0,'Departman-3',0,'Departman-4',0,'Departman-5',0,'Departman-6',0,'Departman-7',0,'Departman-8',0)";
                    sqlComm.ExecuteNonQuery();
                    // Eight name and numeric sifre pairs in one row, seeded by the INSERT below.
                    sqlComm.CommandText = "CREATE TABLE Kasiyer (kasiyer1 nvarchar(20) NOT NULL  DEFAULT (''),sifre1 int NOT NULL  DEFAULT 0,kasiyer2 nvarchar(20) NOT NULL  DEFAULT (''),sifre2 int NOT NULL  DEFAULT 0,kasiyer3 nvarchar(20) NOT NULL  DEFAULT (''),sifre3 int NOT NULL  DEFAULT 0,kasiyer4 nvarchar(20) NOT NULL  DEFAULT (''),sifre4 int NOT NULL  DEFAULT 0,kasiyer5 nvarchar(20) NOT NULL  DEFAULT (''),sifre5 int NOT NULL  DEFAULT 0,kasiyer6 nvarchar(20) NOT NULL  DEFAULT (''),sifre6 int NOT NULL  DEFAULT 0,kasiyer7 nvarchar(20) NOT NULL  DEFAULT (''),sifre7 int NOT NULL  DEFAULT 0,kasiyer8 nvarchar(20) NOT NULL  DEFAULT (''),sifre8 int NOT NULL  DEFAULT 0)";
                    sqlComm.ExecuteNonQuery();
                    sqlComm.CommandText = "INSERT INTO Kasiyer VALUES('Kasiyer-1',111111,'Kasiyer-2',222222,'Kasiyer-3',333333,'Kasiyer-4',444444,'Kasiyer-5',555555,'Kasiyer-6',666666,'Kasiyer-7',777777,'Kasiyer-8',888888)";
                    sqlComm.ExecuteNonQuery();
                    // Holds the single value that plumaxoku loads into maxplu.
                    sqlComm.CommandText = "CREATE TABLE PluNo (Sonpluno int NOT NULL  DEFAULT 1)";
                    sqlComm.ExecuteNonQuery();
                    sqlComm.CommandText = "INSERT INTO PluNo VALUES(1)";
                    sqlComm.ExecuteNonQuery();
                    // kno is the identity primary key; Pid is a separate column with no key or
                    // identity.
                    sqlComm.CommandText = "CREATE TABLE Plu (Pid int  NOT NULL DEFAULT 0,adi nvarchar(20) NOT NULL DEFAULT (''),barkod nvarchar(15) NOT NULL DEFAULT (''),fiyat smallmoney NOT NULL DEFAULT 0,vergi real NOT NULL DEFAULT 0,sbag int NOT NULL DEFAULT 0,gbag int NOT NULL DEFAULT 0,tartili smallint NOT NULL DEFAULT 0,kno int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Plu PRIMARY KEY CLUSTERED)";
                    sqlComm.ExecuteNonQuery();
                    // tip is a bit that the Satislar view uses to decide the sign of adet and
                    // tutar.
                    sqlComm.CommandText = "CREATE TABLE Satis (tarih smalldatetime  NOT NULL DEFAULT getdate(),saat char(5) NOT NULL DEFAULT '00:00',zno int NOT NULL DEFAULT 0,fisno int NOT NULL DEFAULT 0,barkod nvarchar(15) NOT NULL DEFAULT '',ubag int NOT NULL DEFAULT 0,adet real NOT NULL DEFAULT 0,fiyat smallmoney NOT NULL DEFAULT 0,tutar smallmoney NOT NULL DEFAULT 0,tip bit NOT NULL DEFAULT 0,kasiyerno int NOT NULL DEFAULT 0,kno int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Satis PRIMARY KEY CLUSTERED)";
                    sqlComm.ExecuteNonQuery();
                    sqlComm.CommandText = "CREATE TABLE Odeme (tarih smalldatetime  NOT NULL DEFAULT getdate(),saat char(5) NOT NULL DEFAULT '00:00',zno int NOT NULL DEFAULT 0,fisno int NOT NULL DEFAULT 0,kasiyerno int NOT NULL DEFAULT 0,nakit smallmoney NOT NULL DEFAULT 0,kart smallmoney NOT NULL DEFAULT 0,toplam smallmoney NOT NULL DEFAULT 0,tip bit NOT NULL DEFAULT 0,kno int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Odeme PRIMARY KEY CLUSTERED)";
                    sqlComm.ExecuteNonQuery();
                    // Covers the tarih, zno and tip columns on Odeme, which the Satislar view
                    // filters and joins on.
                    sqlComm.CommandText = "CREATE NONCLUSTERED INDEX IndexOdeme ON [dbo].[Odeme] ([tarih],[zno],[tip]) INCLUDE ([fisno])";
                    sqlComm.ExecuteNonQuery();
                    // Rows with tip 1 are negated: a Satis row with tip 1, adet 2 and tutar 10
                    // appears as adet -2 and tutar -10. Only rows whose zno, fisno and tarih match
                    // an Odeme row with tip 0 are kept. Products not found in Plu by barkod and
                    // ubag = sbag show the fixed name 'Tanımsız' with vergi 0.
                    sqlComm.CommandText = "CREATE VIEW Satislar AS SELECT Satis.tarih, Satis.saat, Satis.zno, Satis.fisno, ISNULL(Plu.adi, 'Tanımsız') AS adi, Satis.barkod, Satis.ubag,CASE WHEN Satis.tip = 0 THEN Satis.adet ELSE Satis.adet * (- 1) END AS adet, Satis.fiyat, CASE WHEN Satis.tip = 0 THEN Satis.tutar ELSE Satis.tutar * (- 1) END AS tutar, ISNULL(Plu.vergi, 0) AS vergi, Satis.tip, Satis.kasiyerno FROM Satis INNER JOIN Odeme ON Satis.zno = Odeme.zno AND Satis.fisno = Odeme.fisno AND Satis.tarih = Odeme.tarih LEFT OUTER JOIN Plu ON Satis.barkod = Plu.barkod AND Satis.ubag = Plu.sbag WHERE Odeme.tip = 0";
                    sqlComm.ExecuteNonQuery();
                    // Sums per tarih, zno, adi, ubag and vergi. The HAVING clause drops any group
                    // whose net quantity is not positive, so a sale of 3 and a tip 1 row of 3 net
                    // to 0 and vanish.
                    sqlComm.CommandText = "CREATE VIEW Import AS SELECT tarih, zno, adi, ubag, SUM(adet) AS adet, SUM(tutar) AS tutar, vergi FROM Satislar GROUP BY tarih, zno, adi, ubag, vergi HAVING SUM(adet) > 0";
                    sqlComm.ExecuteNonQuery();
                    // Ten barcode and product pairs in one row, seeded with single spaces rather
                    // than the empty defaults.
                    sqlComm.CommandText = "CREATE TABLE Etiket (barkod1 nvarchar(15) NOT NULL  DEFAULT (''),urun1 nvarchar(20) NOT NULL  DEFAULT (''),barkod2 nvarchar(15) NOT NULL  DEFAULT (''),urun2 nvarchar(20) NOT NULL  DEFAULT (''),barkod3 nvarchar(15) NOT NULL  DEFAULT (''),urun3 nvarchar(20) NOT NULL  DEFAULT (''),barkod4 nvarchar(15) NOT NULL  DEFAULT (''),urun4 nvarchar(20) NOT NULL  DEFAULT (''),barkod5 nvarchar(15) NOT NULL  DEFAULT (''),urun5 nvarchar(20) NOT NULL  DEFAULT (''),barkod6 nvarchar(15) NOT NULL  DEFAULT (''),urun6 nvarchar(20) NOT NULL  DEFAULT (''),barkod7 nvarchar(15) NOT NULL  DEFAULT (''),urun7 nvarchar(20) NOT NULL  DEFAULT (''),barkod8 nvarchar(15) NOT NULL  DEFAULT (''),urun8 nvarchar(20) NOT NULL  DEFAULT (''),barkod9 nvarchar(15) NOT NULL  DEFAULT (''),urun9 nvarchar(20) NOT NULL  DEFAULT (''),barkod10 nvarchar(15) NOT NULL  DEFAULT (''),urun10 nvarchar(20) NOT NULL  DEFAULT (''))";
                    sqlComm.ExecuteNonQuery();
                    sqlComm.CommandText = "INSERT INTO Etiket VALUES(' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ')";
                    sqlComm.ExecuteNonQuery();
                    myConnection.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış."+'\n'+'\n'+"Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:"+ex.Number.ToString()+'\n'+"Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
            }
        }
        /// <summary>
        /// Each step adds something that huginTb already creates, so on a database built by huginTb
        /// the step fails with SqlException and only the message box appears. Each step runs only
        /// once per call, chosen by tip.
        /// </summary>
        private void huginUtb(int tip)
        {
            SqlConnection myConnection = new SqlConnection();
            string connetionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            myConnection.ConnectionString = connetionString;
            try
            {
                myConnection.Open();
                if (myConnection.State == System.Data.ConnectionState.Open)
                {
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = myConnection;
                    if (tip == 1)
                    {
                        sqlComm.CommandText = "CREATE TABLE Etiket (barkod1 nvarchar(15) NOT NULL  DEFAULT (''),urun1 nvarchar(20) NOT NULL  DEFAULT (''),barkod2 nvarchar(15) NOT NULL  DEFAULT (''),urun2 nvarchar(20) NOT NULL  DEFAULT (''),barkod3 nvarchar(15) NOT NULL  DEFAULT (''),urun3 nvarchar(20) NOT NULL  DEFAULT (''),barkod4 nvarchar(15) NOT NULL  DEFAULT (''),urun4 nvarchar(20) NOT NULL  DEFAULT (''),barkod5 nvarchar(15) NOT NULL  DEFAULT (''),urun5 nvarchar(20) NOT NULL  DEFAULT (''),barkod6 nvarchar(15) NOT NULL  DEFAULT (''),urun6 nvarchar(20) NOT NULL  DEFAULT (''),barkod7 nvarchar(15) NOT NULL  DEFAULT (''),urun7 nvarchar(20) NOT NULL  DEFAULT (''),barkod8 nvarchar(15) NOT NULL  DEFAULT (''),urun8 nvarchar(20) NOT NULL  DEFAULT (''),barkod9 nvarchar(15) NOT NULL  DEFAULT (''),urun9 nvarchar(20) NOT NULL  DEFAULT (''),barkod10 nvarchar(15) NOT NULL  DEFAULT (''),urun10 nvarchar(20) NOT NULL  DEFAULT (''))";
                        sqlComm.ExecuteNonQuery();
                        sqlComm.CommandText = "INSERT INTO Etiket VALUES(' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ',' ')";
                        sqlComm.ExecuteNonQuery();
                    }
                    if (tip == 2)
                    {
                        // Adds gbag and tartili to a Plu table that lacks them, with defaults so
                        // that existing rows satisfy NOT NULL.
                        sqlComm.CommandText = "alter table plu add gbag int not null default 0 , tartili smallint not null default 0";
                        sqlComm.ExecuteNonQuery();
                    }
                    if (tip == 3)
                    {
                        sqlComm.CommandText = "CREATE NONCLUSTERED INDEX IndexOdeme ON [dbo].[Odeme] ([tarih],[zno],[tip]) INCLUDE ([fisno])";
                        sqlComm.ExecuteNonQuery();
                    }
                    myConnection.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
            }
        }
        private void btn_akaydet_Click(object sender, EventArgs e)
        {
            ayarkaydet();
            MessageBox.Show("Ayarlar kayıt edildi.", "Kayıt Durumu", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After saving, the form leaves first-run mode: the program tab is removed and the
            // main buttons enabled.
            tabana.TabPages.Remove(tabprogram);
            tabana.Visible = false;
            btnsatis.Enabled = true;
            btnplu.Enabled = true;
            btnkasiyer.Enabled = true;
            btndepart.Enabled = true;
            btnkasap.Enabled = true;
            btnkasab.Enabled = true;
        }
        /// <summary>
        /// Writes the four SQL settings into the executable's .config, with the password encoded
        /// through Sifrele, then reads them back into the static fields. Missing keys in the file
        /// make the Settings indexer return null and the assignment throw.
        /// </summary>
        private void ayarkaydet()
        {
            Configuration configObj = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configObj.AppSettings.Settings["SQL_Server"].Value = tb_ip.Text.Trim();
            configObj.AppSettings.Settings["SQL_Database"].Value = cmb_frm.Text.Trim();
            configObj.AppSettings.Settings["SQL_User"].Value = tb_ka.Text.Trim();
            configObj.AppSettings.Settings["SQL_Password"].Value = Sifrele(tb_sf.Text.Trim());
            configObj.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, ConfigurationManager.AppSettings would keep returning the
            // cached values from before the save.
            ConfigurationManager.RefreshSection("appSettings");
            tbfirma.Text = cmb_frm.Text.Trim();
            sqlserver = ConfigurationManager.AppSettings["SQL_Server"].Trim();
            sqluser = ConfigurationManager.AppSettings["SQL_User"].Trim();
            // Read back through SifreCoz, so sqlpassword holds the same text that was typed into
            // tb_sf.
            sqlpassword = SifreCoz(ConfigurationManager.AppSettings["SQL_Password"].Trim());
            sqldatabase = ConfigurationManager.AppSettings["SQL_Database"].Trim();
        }
        /// <summary>
        /// Toggles the register settings tab: a second click hides it, but only when tbfirma is not
        /// empty.
        /// </summary>
        private void btnkasab_Click(object sender, EventArgs e)
        {
            if (!satisaktif)
            {
                // Removing a page that is not in the collection has no effect, so the removals
                // below need no checks.
                if (tabana.TabPages.Contains(tabkasab))
                {
                    // On first run tbfirma is empty, so the tab cannot be hidden this way.
                    if (tbfirma.Text != "")
                    {
                        tabana.TabPages.Remove(tabkasab);
                        tabana.Visible = false;
                    }
                }
                else
                {
                    if (tbfirma.Text != "")
                    {
                        // The boxes are filled from the saved fields only after setup; on first
                        // run they keep whatever they hold.
                        tb_kip.Text = kasaip;
                        tb_kp.Text = kasaport;
                        tb_ksn.Text = kasaserino;
                    }
                    tabana.TabPages.Remove(tabsatis);
                    tabana.TabPages.Remove(tabplu);
                    tabana.TabPages.Remove(tabdepartman);
                    tabana.TabPages.Remove(tabkasiyer);
                    tabana.TabPages.Remove(tabkasap);
                    tabana.TabPages.Remove(tabprogram);
                    tabana.Visible = true;
                    tabana.TabPages.Add(tabkasab);
                }
            }
            else
            {
                // While satisaktif is set, the tabs are left unchanged.
                durumbilgi("kasa bağlantı parametrelerine","Kasa Bağlantı Parametreleri Giriş");
            }
        }
        /// <summary>
        /// Saves the three register settings the same way ayarkaydet saves the SQL ones: save,
        /// refresh, then reload kasaip, kasaport and kasaserino.
        /// </summary>
        private void btn_kkayit_Click(object sender, EventArgs e)
        {
            Configuration configObj = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configObj.AppSettings.Settings["Cash_IpAdress"].Value = tb_kip.Text.Trim();
            configObj.AppSettings.Settings["Cash_Port"].Value = tb_kp.Text.Trim();
            configObj.AppSettings.Settings["Cash_Serial"].Value = tb_ksn.Text.Trim();
            configObj.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            kasaip = ConfigurationManager.AppSettings["Cash_IpAdress"].Trim();
            kasaport = ConfigurationManager.AppSettings["Cash_Port"].Trim();
            kasaserino = ConfigurationManager.AppSettings["Cash_Serial"].Trim();
            MessageBox.Show("Ayarlar kayıt edildi.", "Kayıt Durumu", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Tests the values typed in the text boxes, not the saved fields, and saves them through
        /// btn_kkayit_Click only after the whole test path has run without throwing.
        /// </summary>
        private void btn_baglan_Click(object sender, EventArgs e)
        {
            // hataTipi records which stage failed. It changes to the matching prefix once Open has
            // returned, so errors before that point are labelled as connection errors.
            string hataTipi = "BAĞLANTI HATASI: ";
            try
            {
                // A link that is already open, including one opened by btn_gkd through the shared
                // conn, is closed by this button instead of being tested.
                if (Connection == null || !Connection.IsOpen)
                {
                    // A non-numeric port throws FormatException here, before any connection
                    // exists, and the catch reports it with the connection prefix.
                    Int32 port = Convert.ToInt32(tb_kp.Text.Trim());
                    Connection = new TCPConnection(tb_kip.Text.Trim(), port);
                    Connection.Open();
                    hataTipi = "EŞLEME HATASI: ";
                    // MatchExDevice reports its own failures and does not rethrow them, so the
                    // flow carries on to the success message after it returns.
                    MatchExDevice();
                    // MatchExDevice used the saved kasaserino. This call then sets fiscalId and
                    // the printer's register number to the text box value.
                    SetFiscalId(tb_ksn.Text.Trim());
                    MessageBox.Show("BAĞLANDI", "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Connection.Close();
                    Connection = null;
                    // The test link is closed before saving, so passing the test leaves no open
                    // connection.
                    btn_kkayit_Click(sender, e);
                }
                else
                {
                    Connection.Close();
                    Connection = null;
                    MessageBox.Show("BAĞLANTI KAPATILDI", "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("İŞLEM BAŞARISIZ: " + hataTipi + ex.Message, "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Connection is still null when the failure happened before the TCPConnection was
                // assigned, such as a bad port.
                if (Connection != null)
                {
                    Connection.Close();
                }
                Connection = null;
            }
        }
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // Encoding.ASCII replaces any character outside ASCII with '?', so such inputs hash as
            // if they contained '?'.
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hashBytes = md5.ComputeHash(inputBytes);

            // Convert the byte array to hexadecimal string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                // X2 writes each byte as two uppercase hex digits, so a byte of 0x0A becomes "0A"
                // and the 16-byte hash becomes 32 characters.
                sb.Append(hashBytes[i].ToString("X2"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Queries WMI for Win32_BaseBoard. If several boards are returned the last serial wins,
        /// and if none are returned the result is an empty string.
        /// </summary>
        private string GetMBId()
        {
            ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            ManagementObjectCollection moc = mos.Get();
            String motherBoard = "";
            foreach (ManagementObject mo in moc)
            {
                motherBoard = (string)mo["SerialNumber"];
            }
            return motherBoard;
        }
        /// <summary>
        /// Describes this PC to the printer and pairs with it over the already open conn. Model and
        /// SerialNum are both the first 8 hex characters of the MD5 of the board serial, so they
        /// stay the same on one motherboard.
        /// </summary>
        private void MatchExDevice()
        {
            // Uses the saved serial, so btn_baglan pairs with kasaserino even when its text box
            // holds a different value.
            SetFiscalId(kasaserino);
            DeviceInfo info = new DeviceInfo();
            info.Brand = Environment.MachineName;
            // GetIPAddress returns "?" when no IPv4 address exists, and IPAddress.Parse then
            // throws FormatException to the caller, outside this method's try.
            info.IP = IPAddress.Parse(GetIPAddress());
            info.IPProtocol = IPProtocol.TCP;
            info.Model = CreateMD5(GetMBId()).Substring(0, 8);
            // Uses the saved kasaport, not the port the link was opened with; a non-numeric value
            // throws here.
            info.Port = Convert.ToInt32(kasaport);
            // Pads to eight characters with leading zeros, so "1234" becomes "00001234". Longer
            // serials are left unchanged.
            info.TerminalNo = (kasaserino).PadLeft(8, '0');
            // The version string is the last write date of the running assembly file in short date
            // format.
            info.Version = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).LastWriteTime.ToShortDateString();
            info.SerialNum = CreateMD5(GetMBId()).Substring(0, 8);
            if (conn.IsOpen)
            {
                try
                {
                    // A new printer object replaces the previous one on every pairing, and
                    // fiscalId is copied onto it before Connect.
                    printer = new CompactPrinter();
                    printer.FiscalRegisterNo = fiscalId;
                    // Connect reports failure by returning false; that case and any exception
                    // raised inside this try only produce a message box here.
                    if (!printer.Connect(conn.ToObject(), info))
                    {
                        MessageBox.Show("EŞLEME YAPILAMADI", "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Walks all addresses of this host's DNS entry and keeps the last IPv4 one, skipping IPv6
        /// addresses.
        /// </summary>
        private string GetIPAddress()
        {
            IPHostEntry host;
            string localIP = "?";
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = ip.ToString();
                }
            }
            return localIP;
        }
        /// <summary>
        /// Works like btnkasab for the receipt header tab. Opening the tab also reloads its fields
        /// from the database so they show the stored row.
        /// </summary>
        private void btnkasap_Click(object sender, EventArgs e)
        {
            if (!satisaktif)
            {
                if (tabana.TabPages.Contains(tabkasap))
                {
                    if (tbfirma.Text != "")
                    {
                        tabana.TabPages.Remove(tabkasap);
                        tabana.Visible = false;
                    }
                }
                else
                {
                    tabana.TabPages.Remove(tabsatis);
                    tabana.TabPages.Remove(tabplu);
                    tabana.TabPages.Remove(tabdepartman);
                    tabana.TabPages.Remove(tabkasiyer);
                    tabana.TabPages.Remove(tabkasab);
                    tabana.TabPages.Remove(tabprogram);
                    tabana.Visible = true;
                    tabana.TabPages.Add(tabkasap);
                    fisbaslikoku();
                    etiketkoku();
                }
            }
            else
            {
                durumbilgi("fiş başlık tanımlamalarına","Fiş Başlık Tanımlama Giriş");
            }
        }
        /// <summary>
        /// Fills the six header boxes from the FisBaslik row. If the table has several rows the
        /// last one wins; if it has none the boxes keep their old text.
        /// </summary>
        private void fisbaslikoku()
        {
            SqlConnection myConnection = new SqlConnection();
            string connetionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            myConnection.ConnectionString = connetionString;
            try
            {
                myConnection.Open();
                if (myConnection.State == System.Data.ConnectionState.Open)
                {
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = myConnection;
                    sqlComm.CommandText = "SELECT * FROM fisbaslik";
                    SqlDataReader bilgioku;
                    bilgioku = sqlComm.ExecuteReader();
                    while (bilgioku.Read())
                    {
                        tb_fb1.Text = bilgioku["satir1"].ToString();
                        tb_fb2.Text = bilgioku["satir2"].ToString();
                        tb_fb3.Text = bilgioku["satir3"].ToString();
                        tb_fb4.Text = bilgioku["satir4"].ToString();
                        tb_fb5.Text = bilgioku["satir5"].ToString();
                        tb_fb6.Text = bilgioku["satir6"].ToString();
                    }
                    bilgioku.Close();
                    myConnection.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
            }
        }
        private void fisbaslikyaz(int satir, string bilgi)
        {
            SqlConnection myConnection = new SqlConnection();
            string connetionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            myConnection.ConnectionString = connetionString;
            try
            {
                myConnection.Open();
                if (myConnection.State == System.Data.ConnectionState.Open)
                {
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = myConnection;
                    sqlComm.CommandText = "UPDATE FisBaslik SET satir" + satir.ToString() + "=@fsatir";
                    // The text itself goes in as a parameter, so quotes in bilgi do not change the
                    // statement.
                    sqlComm.Parameters.AddWithValue("@fsatir", bilgi);
                    sqlComm.Connection = myConnection;
                    sqlComm.ExecuteNonQuery();
                    myConnection.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
            }
        }
        /// <summary>
        /// Toggles a lasting printer link, using the button text "Kapalı" or "Açık" as its state.
        /// Opening uses the saved kasaip, kasaport and kasaserino rather than the text boxes.
        /// </summary>
        private void btn_gkd_Click(object sender, EventArgs e)
        {
            if (btn_gkd.Text == "Kapalı")
            {
                string hataTipi = "BAĞLANTI HATASI: ";
                try
                {
                    // If conn is already open while the button still shows "Kapalı", nothing
                    // happens and the button keeps its text.
                    if (Connection == null || !Connection.IsOpen)
                    {
                        Int32 port = Convert.ToInt32(kasaport);
                        Connection = new TCPConnection(kasaip, port);
                        Connection.Open();
                        hataTipi = "EŞLEME HATASI: ";
                        MatchExDevice();
                        SetFiscalId(kasaserino);
                        // The button turns "Açık" before sign-in. It stays that way only if
                        // SignInCashier below does not throw; otherwise the inner catch closes the
                        // link and turns it back.
                        btn_gkd.Text = "Açık";
                        btn_gkd.Image = DorriBex.Properties.Resources.green;

                        try
                        {
                            // Signs in cashier number 9 on the printer through the Printer
                            // property, which MatchExDevice has just set.
                            Printer.SignInCashier(9, "14710");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("İŞLEM BAŞARISIZ: " + ex.Message, "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Connection.Close();
                            Connection = null;
                            btn_gkd.Text = "Kapalı";
                            btn_gkd.Image = DorriBex.Properties.Resources.red;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches open and pairing errors, including a non-numeric saved port, and
                    // resets both the link and the button.
                    MessageBox.Show("İŞLEM BAŞARISIZ: " + hataTipi + ex.Message, "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (Connection != null)
                    {
                        Connection.Close();
                    }
                    Connection = null;
                    btn_gkd.Text = "Kapalı";
                    btn_gkd.Image = DorriBex.Properties.Resources.red;
                }
            }
            else if (tabana.TabPages.Contains(tabsatis))
            {
                // While the sales tab is shown, the link stays open and the button keeps "Açık".
                MessageBox.Show("Satış ekranında kasa bağlantısı kapatılamaz.", "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string hataTipi = "BAĞLANTI HATASI: ";
                try
                {
                    // btn_baglan may already have closed the link and nulled Connection; the
                    // button then only goes back to "Kapalı".
                    if (Connection == null || Connection.IsOpen)
                    {
                        // Close is called only on an existing link; in both cases the shared field
                        // is cleared and the button returns to "Kapalı".
                        if (Connection != null)
                            Connection.Close();
                        Connection = null;
                        btn_gkd.Text = "Kapalı";
                        btn_gkd.Image = DorriBex.Properties.Resources.red;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("İŞLEM BAŞARISIZ: " + hataTipi + ex.Message, "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Connection.Close();
                    Connection = null;
                    btn_gkd.Text = "Kapalı";
                    btn_gkd.Image = DorriBex.Properties.Resources.red;
                }
            }
        }
    }
}
