/*
 * Reads a cash register's daily Z-report sales from the DorriBex database, shows them in a grid
 * with cash, card and sales totals, and posts them as one invoice into the accounting database
 * named by hugin.sqldatabase. Picking a date lists that day's Z numbers. The Satışlar button then
 * loads the Import rows for the chosen date and Z number into the shared zsatis table, reads the
 * payment totals, and fills in the name and VAT rate of rows marked "Tanımsız" from the product
 * table. Import checks for an earlier posting, finds or creates the HG-SATIS account, loads the
 * eight VAT rates, and writes one Ehareket line per row plus one Chareket header. Every step links
 * the same document number, "Z1" + month + day + Z number, so Z number 12 of 3 May gives "Z15312".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DorriBex
{
    public partial class Importislem : Form
    {
        /// <summary>
        /// Only builds the controls; zsatis gets its columns later in Importislem_Load, so the
        /// table has no schema until the form has loaded.
        /// </summary>
        public Importislem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid data shared by every step. btn_satislar_Click fills it, ZOku and
        /// cb_zno_SelectedIndexChanged clear it, and ImportIslemYap posts it row by row. Its column
        /// names adi, vergi, adet, tutar and ubag match the grid columns' DataPropertyName values.
        /// </summary>
        private DataTable zsatis = new DataTable();
        /// <summary>
        /// The eight VAT rates in the order of the Vergi table's kdv1 to kdv8 columns, set by
        /// VergiIslem. The index where a rate sits here is the slot in vrgtop that its VAT is added
        /// to.
        /// </summary>
        private int[] vrgsno = new int[8];
        /// <summary>
        /// VAT totals per rate slot for the current import. VergiIslem zeroes them, ImportIslemYap
        /// adds to them line by line and posts them as verg1 to verg8 on the Chareket row.
        /// </summary>
        private decimal[] vrgtop = new decimal[8];

        /// <summary>
        /// Fills the Z number list for one date from Odeme and sets which buttons can be used.
        /// Grouping by tarih and zno returns each Z number of that date once.
        /// </summary>
        void ZOku(DateTime ztarih)
        {
            // Both are cleared before the query, so a date with no register data leaves no Z
            // numbers or rows from the previous date.
            cb_zno.Items.Clear();
            zsatis.Clear();
            
            SqlConnection baglanti_1 = new SqlConnection();
            // Register data (Odeme, Import, Vergi) comes from the fixed DorriBex database.
            // Products, accounts and movements come from hugin.sqldatabase.
            string sBaglanti_1 = "Server=" + hugin.sqlserver + ";Database=" + "DorriBex" + ";User Id=" + hugin.sqluser + ";Password=" + hugin.sqlpassword + "";
            baglanti_1.ConnectionString = sBaglanti_1;
            SqlCommand command_1;

            try
            {
                baglanti_1.Open();

                if (baglanti_1.State == ConnectionState.Open)
                {
                    command_1 = new SqlCommand();
                    command_1.Connection = baglanti_1;
                    // The date is compared for equality, so callers pass a date with no time part,
                    // as dt_import_ValueChanged and Importislem_Load do.
                    command_1.CommandText = "SELECT tarih,zno FROM Odeme where tarih=@ztarih group by tarih,zno";
                    command_1.Parameters.AddWithValue("@ztarih", ztarih);

                    SqlDataReader dr_1 = command_1.ExecuteReader();
                    if (dr_1.HasRows)
                    {

                        while (dr_1.Read())
                        {
                            cb_zno.Items.Add(dr_1["zno"].ToString());
                        }
                        cb_zno.Enabled = true;
                        btn_satislar.Enabled = true;
                        btn_impyap.Enabled = false;
                        btn_excel.Enabled = false;
                        // Selecting the first Z number raises cb_zno_SelectedIndexChanged, which
                        // resets the totals and keeps Import and Excel disabled until Satışlar
                        // loads the rows.
                        cb_zno.SelectedIndex = 0;
                    }
                    else
                    {
                        // With no Z numbers for the date, the totals go back to "0,00" and every
                        // action is disabled, so nothing can be loaded or posted for that day.
                        cb_zno.Items.Clear();
                        tb_stop.Text = "0,00";
                        tb_ntop.Text = "0,00";
                        tb_ktop.Text = "0,00";
                        cb_zno.Enabled = false;
                        btn_satislar.Enabled = false;
                        btn_impyap.Enabled = false;
                        btn_excel.Enabled = false;

                    }
                    dr_1.Close();

                    baglanti_1.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (SqlException ex)
            {
                // A SqlException, which includes a failed Open, only shows its error number; the
                // list and grid stay as cleared above.
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                baglanti_1.Close();
            }

        }



        /// <summary>
        /// The zsatis schema is built before binding. The column defaults give new rows an empty
        /// name and zero numbers. The grid columns 0 to 3 follow the designer order adi, vergi,
        /// adet, tutar; column 4 holds the hidden ubag.
        /// </summary>
        private void Importislem_Load(object sender, EventArgs e)
        {
            zsatis.Columns.Add("adi", typeof(string));
            zsatis.Columns["adi"].DefaultValue = "";
            zsatis.Columns.Add("vergi", typeof(decimal));
            zsatis.Columns["vergi"].DefaultValue = 0;
            zsatis.Columns.Add("adet", typeof(decimal));
            zsatis.Columns["adet"].DefaultValue = 0;
            zsatis.Columns.Add("tutar", typeof(decimal));
            zsatis.Columns["tutar"].DefaultValue = 0;
            zsatis.Columns.Add("ubag", typeof(int));
            zsatis.Columns["ubag"].DefaultValue = 0;

            // The ColumnHeadersDefaultCellStyle font set below replaces the designer's regular
            // header font with bold 9.75.
            gv_import.DataSource = zsatis;
            gv_import.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            gv_import.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gv_import.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gv_import.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gv_import.Columns[0].DataPropertyName = "adi";
            gv_import.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv_import.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gv_import.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv_import.Columns[1].DataPropertyName = "vergi";
            gv_import.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv_import.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Quantity shows three decimals and the amount in column 3 shows two, with the current
            // culture's separators, so 1.5 pieces shows as 1,500 in a Turkish culture.
            gv_import.Columns[2].DefaultCellStyle.Format = "N3";
            gv_import.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv_import.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv_import.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            gv_import.Columns[3].DefaultCellStyle.Format = "N2";
            gv_import.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // DateTime.Today has no time part, so it matches the date-only comparison in ZOku.
            ZOku(DateTime.Today);
        }

        private void dt_import_ValueChanged(object sender, EventArgs e)
        {

            // Turning the picker value into a short date string and back drops its time, so 14:30
            // on a day becomes midnight of that day. Both conversions use the current culture, so
            // the round trip gives back the same date.
            ZOku(Convert.ToDateTime(dt_import.Value.ToShortDateString()));

        }

        /// <summary>
        /// Loads the rows of the chosen date and Z number, reads the payment totals through
        /// Odemeler, shows the sum of tutar and enables Import and Excel only when at least one row
        /// came back. Rows stored as "Tanımsız" then get their name and VAT rate from the product
        /// database.
        /// </summary>
        private void btn_satislar_Click(object sender, EventArgs e)
        {
            decimal stop = 0;
            zsatis.Clear();


            SqlConnection baglanti_1 = new SqlConnection();
            string sBaglanti_1 = "Server=" + hugin.sqlserver + ";Database=" + "DorriBex" + ";User Id=" + hugin.sqluser + ";Password=" + hugin.sqlpassword + "";
            baglanti_1.ConnectionString = sBaglanti_1;
            SqlCommand command_1;
            SqlDataAdapter da;
            akariaurun callanix_b;

            try
            {
                baglanti_1.Open();

                if (baglanti_1.State == ConnectionState.Open)
                {
                    command_1 = new SqlCommand();
                    command_1.Connection = baglanti_1;
                    command_1.CommandText = "SELECT adi,vergi,adet,tutar,ubag  FROM Import where tarih=@ztarih and zno=@zzno order by adi";
                    command_1.Parameters.AddWithValue("@ztarih", Convert.ToDateTime(dt_import.Value.ToShortDateString()));
                    // ZOku enables this button only after it has selected the first Z number, so
                    // SelectedItem holds a value here.
                    command_1.Parameters.AddWithValue("@zzno", Convert.ToInt32(cb_zno.SelectedItem.ToString()));
                    da = new SqlDataAdapter(command_1);
                    // Fill appends to zsatis and keeps its schema; the Clear at the start of the
                    // method stops rows of an earlier load from piling up.
                    da.Fill(zsatis);
                    gv_import.DataSource = zsatis;

                    // Odemeler opens its own connection and reads the same date and Z number from
                    // the controls.
                    Odemeler();

                    if (zsatis.Rows.Count > 0)
                    {
                        // The displayed and posted total counts every row, as ImportIslemYap
                        // posts every row as an Ehareket line.
                        stop = Convert.ToDecimal(zsatis.Compute("SUM(tutar)", ""));
                        btn_impyap.Enabled = true;
                        btn_excel.Enabled = true;
                    }


                    // The total is formatted with the current culture, so 1234.5 shows as
                    // "1234,50" in a Turkish culture. ImportIslemYap parses this text back with
                    // Convert.ToDecimal as the header amount, so the format has to read back in
                    // the same culture.
                    tb_stop.Text = String.Format("{0:F2}", stop);

                    // The connection is closed before the lookup loop because Urunbul opens its
                    // own connection to the product database for each row.
                    baglanti_1.Close();
                    foreach (DataRow satir in zsatis.Rows)
                    {
                        // A "Tanımsız" row carries only its product link in ubag. When Urunbul
                        // finds no product it returns an empty name and rate 0, so that row stays
                        // in the grid nameless and later adds nothing to vrgtop. These edited
                        // values are the ones ImportIslemYap posts.
                        if (satir["adi"].ToString() == "Tanımsız")
                        {
                            callanix_b = Urunbul(Convert.ToInt32(satir["ubag"].ToString()));
                            satir["adi"] = callanix_b.urunadi;
                            satir["vergi"] = callanix_b.urunvergi;
                        }
                    }
                    gv_import.Refresh();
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
                baglanti_1.Close();
            }

        }

        /// <summary>
        /// Sums nakit, kart and toplam over the Odeme rows of the chosen date and Z number that
        /// have tip=0, and shows the cash and card sums in tb_ntop and tb_ktop.
        /// </summary>
        void Odemeler()
        {
            SqlConnection baglanti_1 = new SqlConnection();
            string sBaglanti_1 = "Server=" + hugin.sqlserver + ";Database=" + "DorriBex" + ";User Id=" + hugin.sqluser + ";Password=" + hugin.sqlpassword + "";
            baglanti_1.ConnectionString = sBaglanti_1;
            SqlCommand command_1;

            try
            {
                baglanti_1.Open();

                if (baglanti_1.State == ConnectionState.Open)
                {
                    command_1 = new SqlCommand();
                    command_1.Connection = baglanti_1;
                    command_1.CommandText = "SELECT sum(nakit) as ntop,sum(kart) as ktop,sum(toplam) as stop FROM Odeme where tarih=@ztarih and zno=@zzno and tip=0";
                    command_1.Parameters.AddWithValue("@ztarih", Convert.ToDateTime(dt_import.Value.ToShortDateString()));
                    command_1.Parameters.AddWithValue("@zzno", Convert.ToInt32(cb_zno.SelectedItem.ToString()));

                    SqlDataReader dr_1 = command_1.ExecuteReader();
                    if (dr_1.HasRows)
                    {
                        dr_1.Read();
                        // Each sum goes through its string form and Convert.ToDecimal, then is
                        // formatted with two decimals, so 250.5 shows as "250,50" in a Turkish
                        // culture.
                        tb_ntop.Text = String.Format("{0:F2}", Convert.ToDecimal(dr_1["ntop"].ToString()));
                        tb_ktop.Text = String.Format("{0:F2}", Convert.ToDecimal(dr_1["ktop"].ToString()));

                    }
                    dr_1.Close();

                    baglanti_1.Close();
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
                baglanti_1.Close();
            }
        }

        /// <summary>
        /// Looks up a product's name and VAT percent in the product database by joining emtia to
        /// vergi on sverno = vsira, where esira equals sbag. The defaults, an empty name and rate
        /// 0, are what it returns when no row matches, the connection is not open, or a
        /// SqlException is caught.
        /// </summary>
        akariaurun Urunbul(int sbag)
        {
            akariaurun callanix_urun = new akariaurun();
            callanix_urun.urunadi = "";
            callanix_urun.urunvergi = 0;

            SqlConnection baglanti_1 = new SqlConnection();
            string sBaglanti_1 = "Server=" + hugin.sqlserver + ";Database=" + hugin.sqldatabase + ";User Id=" + hugin.sqluser + ";Password=" + hugin.sqlpassword + "";
            baglanti_1.ConnectionString = sBaglanti_1;
            SqlCommand command_1;

            try
            {
                baglanti_1.Open();

                if (baglanti_1.State == ConnectionState.Open)
                {
                    command_1 = new SqlCommand();
                    command_1.Connection = baglanti_1;
                    command_1.CommandText = "SELECT emtia.efadi, vergi.vyuzde FROM emtia INNER JOIN vergi ON emtia.sverno = vergi.vsira where esira=@ssbag";
                    command_1.Parameters.AddWithValue("@ssbag", sbag);


                    SqlDataReader dr_1 = command_1.ExecuteReader();
                    if (dr_1.HasRows)
                    {
                        dr_1.Read();
                        // Trim removes the padding around the stored name before it goes into the
                        // grid.
                        callanix_urun.urunadi = dr_1["efadi"].ToString().Trim();
                        // The "{0:0}" format rounds the percent to a whole number, so 18.00
                        // becomes "18" and then 18. ImportIslemYap reads this value with
                        // Convert.ToInt32 and looks it up in vrgsno, so the rate is kept as a
                        // whole number.
                        callanix_urun.urunvergi = Convert.ToDecimal(String.Format("{0:0}", Convert.ToDecimal(dr_1["vyuzde"].ToString().Trim())));

                    }
                    dr_1.Close();

                    baglanti_1.Close();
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
                baglanti_1.Close();
            }

            return callanix_urun;
        }

        /// <summary>
        /// A new Z number makes the loaded rows stale. The grid is cleared, the totals go back to
        /// "0,00" and Import and Excel stay off until Satışlar is pressed for that number. This
        /// handler also runs when ZOku selects the first item.
        /// </summary>
        private void cb_zno_SelectedIndexChanged(object sender, EventArgs e)
        {
            tb_stop.Text = "0,00";
            tb_ntop.Text = "0,00";
            tb_ktop.Text = "0,00";
            zsatis.Clear();
            btn_impyap.Enabled = false;
            btn_excel.Enabled = false;
        }

        /// <summary>
        /// The import runs in a fixed order: confirmation, the duplicate check, the account lookup,
        /// loading the VAT rates, and then the posting.
        /// </summary>
        private void btn_impyap_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Import işlemi yapılacaktır emin misiniz?", "Import işlemi", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);


            if (dialogResult == DialogResult.Yes)
            {
                // A Chareket row with this date and Z number's document number means the Z report
                // was already posted, so posting stops before writing anything.
                if (ImportKontrol())
                {
                    MessageBox.Show("İlgili import yapılmış sistemde görünmektedir." + '\n' + "Yeniden yapmak istiyorsanız Callanix'dan import evrağını iptal etmelisiniz.", "Import Durumu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int caribag;
                caribag = CariKontrol();
                // CariKontrol returns 0 when the account could not be read or created, or on a
                // SqlException, and nothing is posted then.
                if (caribag > 0)
                {
                    // VergiIslem must run before ImportIslemYap. It zeroes vrgtop and loads the
                    // rates into vrgsno, and the VAT per slot is accumulated against those.
                    // Without it, totals from a previous import in the same form would carry over,
                    // so nothing is posted when the rates could not be read.
                    if (VergiIslem())
                        ImportIslemYap(caribag);
                }
                else
                {
                    MessageBox.Show("Yazarkasa satışları cari hesabına erişilemedi." + '\n' + "Bu sebeple import işlemi yapılamıyor", "Import Durumu", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }

        }
        /// <summary>
        /// Reports whether a Chareket header for this document number exists. The values 'IZ', 'T'
        /// and 'B' it checks are the ones ImportIslemYap writes on the header. A connection failure
        /// or a SqlException shows a message and returns false.
        /// </summary>
        bool ImportKontrol()
        {
            bool ikayit = false;
            SqlConnection baglanti_1 = new SqlConnection();
            string sBaglanti_1 = "Server=" + hugin.sqlserver + ";Database=" + hugin.sqldatabase + ";User Id=" + hugin.sqluser + ";Password=" + hugin.sqlpassword + "";
            baglanti_1.ConnectionString = sBaglanti_1;
            SqlCommand command_1;

            try
            {
                baglanti_1.Open();

                if (baglanti_1.State == ConnectionState.Open)
                {
                    command_1 = new SqlCommand();
                    command_1.Connection = baglanti_1;
                    command_1.CommandText = "SELECT count(*) as esayi FROM chareket where signature='IZ' and icinsi='T' and borcmu='B' and evrakno=@ievrak";
                    // The document number has to be built exactly as in ImportIslemYap. Month and
                    // day are not zero-padded, so 3 May with Z number 12 gives "Z15312".
                    command_1.Parameters.AddWithValue("@ievrak", "Z1" + Convert.ToDateTime(dt_import.Value.ToShortDateString()).Month.ToString() + Convert.ToDateTime(dt_import.Value.ToShortDateString()).Day.ToString() + cb_zno.SelectedItem.ToString().Trim());

                    SqlDataReader dr_1 = command_1.ExecuteReader();
                    if (dr_1.HasRows)
                    {
                        dr_1.Read();
                        if (Convert.ToInt32(dr_1["esayi"].ToString()) > 0)
                        {
                            ikayit = true;
                        }
                    }
                    dr_1.Close();

                    baglanti_1.Close();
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
                baglanti_1.Close();
            }

            return ikayit;
        }

        /// <summary>
        /// Returns the csira of the account whose code is 'HG-SATIS', and rtrim lets stored
        /// trailing spaces still match. When no such account exists, it inserts one with ccinsi 9
        /// and reads it again. The result stays 0 when csira is not positive or when any step
        /// fails.
        /// </summary>
        int CariKontrol()
        {
            int caribag=0;
            SqlConnection baglanti_1 = new SqlConnection();
            string sBaglanti_1 = "Server=" + hugin.sqlserver + ";Database=" + hugin.sqldatabase + ";User Id=" + hugin.sqluser + ";Password=" + hugin.sqlpassword + "";
            baglanti_1.ConnectionString = sBaglanti_1;
            SqlCommand command_1;

            try
            {
                baglanti_1.Open();

                if (baglanti_1.State == ConnectionState.Open)
                {
                    command_1 = new SqlCommand();
                    command_1.Connection = baglanti_1;
                    command_1.CommandText = "SELECT ckodu,csira from cari where rtrim(ckodu)='HG-SATIS'";

                    SqlDataReader dr_1 = command_1.ExecuteReader();
                    if (dr_1.HasRows)
                    {
                        dr_1.Read();
                        if (Convert.ToInt32(dr_1["csira"].ToString())>0)
                        {
                            caribag = Convert.ToInt32(dr_1["csira"].ToString());
                        }
                        dr_1.Close();
                    }
                    else
                    {
                        // The open reader is closed before the same command and connection run the
                        // INSERT, since the connection cannot run a second command while a reader
                        // is open on it.
                        dr_1.Close();
                        command_1.CommandText = "INSERT INTO Cari (ckodu, cunvan, ccinsi) VALUES ('HG-SATIS','Hugin Yazarkasa Satışları',9)";
                        int iresult = command_1.ExecuteNonQuery();
                        // ExecuteNonQuery returns the number of rows inserted, so the account is
                        // read again only after a row was actually added.
                        if (iresult > 0)
                        {
                            command_1.CommandText = "SELECT ckodu,csira from cari where rtrim(ckodu)='HG-SATIS'";
                            dr_1 = command_1.ExecuteReader();
                            if (dr_1.HasRows)
                            {
                                dr_1.Read();
                                if (Convert.ToInt32(dr_1["csira"].ToString()) > 0)
                                {
                                    caribag = Convert.ToInt32(dr_1["csira"].ToString());
                                }
                            }
                        }
                    }
                    baglanti_1.Close();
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
                baglanti_1.Close();
            }

            return caribag;
        }


        /// <summary>
        /// Posts every zsatis row as an Ehareket line on one connection, then writes one Chareket
        /// header with the gross total and the eight VAT slot totals. The grid amounts include VAT.
        /// For tutar 118, adet 2 and vergi 18, zkdv is 1.18, the unit price is 118 / 2 / 1.18 = 50,
        /// the net amount is 100, and the line VAT is 18. On success the form closes; on a
        /// SqlException it shows the error number and stays open.
        /// </summary>
        void ImportIslemYap(int caribag)
        {
            SqlConnection baglanti_1 = new SqlConnection();
            string sBaglanti_1 = "Server=" + hugin.sqlserver + ";Database=" + hugin.sqldatabase + ";User Id=" + hugin.sqluser + ";Password=" + hugin.sqlpassword + "";
            baglanti_1.ConnectionString = sBaglanti_1;
            // Lines are numbered from 1 in zsatis order, which the query sorted by adi. The first
            // line gets the "*" flag in irs and every later line gets a blank.
            int isira = 1;

            decimal zkdv;
            decimal zfiyat;
            decimal ztutar;
            int vi;

            SqlCommand eCommand;
            SqlCommand cCommand;
            
            try
            {
                baglanti_1.Open();

                if (baglanti_1.State == ConnectionState.Open)
                {
                    foreach (DataRow satir in zsatis.Rows)
                    {
                        eCommand = new SqlCommand();
                        eCommand.CommandText = "INSERT INTO Ehareket(signature, tarih, evrakno, crbag, tipi, miktar, fiyat, tutar, aciklama, tankno, fisgel, irscins, ianor, vergi, vergitut, odplan, evrakfat, irs, girsira, ktpi, aybag ) VALUES ('IZ', @ztarih, @zevrak, @zcari, 'C', @zmiktar, @zfiyat,@ztutar,'Yazarkasa Satışı', 1, 'I', '1', '1', @zvergi, @zvergitut, 'PEŞİN', @zevrak, @ziflag, @zisira, 1, @zubag )";
                        eCommand.Parameters.AddWithValue("@ztarih", Convert.ToDateTime(dt_import.Value.ToShortDateString()));
                        // The same document number goes into both evrakno and evrakfat, and
                        // ImportKontrol checks the header that uses it.
                        eCommand.Parameters.AddWithValue("@zevrak", "Z1" + Convert.ToDateTime(dt_import.Value.ToShortDateString()).Month.ToString() + Convert.ToDateTime(dt_import.Value.ToShortDateString()).Day.ToString() + cb_zno.SelectedItem.ToString().Trim());
                        eCommand.Parameters.AddWithValue("@zcari", caribag);
                        eCommand.Parameters.AddWithValue("@zmiktar", Convert.ToDecimal(satir["adet"].ToString().Trim()));
                        
                        //Alanlar hesaplanıyor
                        zkdv = 1 + Convert.ToDecimal(satir["vergi"].ToString().Trim()) / 100;
                        // A line with zero quantity is posted with unit price 0, so it never
                        // divides by zero.
                        if (Convert.ToDecimal(satir["adet"].ToString().Trim())==0)
                        {
                            eCommand.Parameters.AddWithValue("@zfiyat", 0);
                        }
                        else
                        {
                            zfiyat = (Convert.ToDecimal(satir["tutar"].ToString().Trim())) / Convert.ToDecimal(satir["adet"].ToString().Trim()) / zkdv;
                            eCommand.Parameters.AddWithValue("@zfiyat", zfiyat);
                        }

                        ztutar = Convert.ToDecimal(satir["tutar"].ToString().Trim()) / zkdv;
                        eCommand.Parameters.AddWithValue("@ztutar", ztutar);
                        eCommand.Parameters.AddWithValue("@zvergi", Convert.ToDecimal(satir["vergi"].ToString().Trim()));
                        eCommand.Parameters.AddWithValue("@zvergitut", Convert.ToDecimal(satir["tutar"].ToString().Trim())- ztutar);
                        if (isira == 1)
                        {
                            eCommand.Parameters.AddWithValue("@ziflag", "*");
                        }
                        else
                        {
                            eCommand.Parameters.AddWithValue("@ziflag", " ");
                        }
                        eCommand.Parameters.AddWithValue("@zisira", isira);
                        eCommand.Parameters.AddWithValue("@zubag", Convert.ToInt32(satir["ubag"].ToString().Trim()));
                        // Only rates above zero are added to a slot. A rate found at index 2 of
                        // vrgsno adds to vrgtop[2], which is posted as verg3. A rate that is
                        // missing from vrgsno is still posted on its line but is added to no slot.
                        if (Convert.ToInt32(satir["vergi"].ToString().Trim())>0)
                        {
                            vi = Array.IndexOf(vrgsno, Convert.ToInt32(satir["vergi"].ToString().Trim()));
                            if (vi!=-1)
                            {
                                // Gross minus net is the same VAT that went into @zvergitut; in
                                // the example above, 118 - 100 adds 18.
                                vrgtop[vi] = vrgtop[vi] + Convert.ToDecimal(satir["tutar"].ToString().Trim()) - ztutar;
                            }
                        }
                        isira++;
                        eCommand.Connection = baglanti_1;
                        eCommand.ExecuteNonQuery();
                    }

                    cCommand = new SqlCommand();
                    cCommand.CommandText = "INSERT INTO Chareket(signature, tarih, vade, bag, evrakno, evrakcinsi, aciklama,  icinsi, borcmu, tutar, kasabag, kurfiyat, ktutar, ackapa, fni, ktip, fodplan, verg1, verg2, verg3, verg4, verg5, verg6, verg7, verg8) VALUES ('IZ', @ztarih,  @ztarih, @zcari, @zevrak, 'Fatura', 'Yazarkasa Satışı', 'T', 'B', @ztutar, 1, 1, @ztutar, '1', '1', 'E','PEŞİN', @zv1, @zv2 ,@zv3 ,@zv4 ,@zv5 ,@zv6, @zv7, @zv8 )";
                    cCommand.Parameters.AddWithValue("@ztarih", Convert.ToDateTime(dt_import.Value.ToShortDateString()));
                    cCommand.Parameters.AddWithValue("@zcari", caribag);
                    cCommand.Parameters.AddWithValue("@zevrak", "Z1" + Convert.ToDateTime(dt_import.Value.ToShortDateString()).Month.ToString() + Convert.ToDateTime(dt_import.Value.ToShortDateString()).Day.ToString() + cb_zno.SelectedItem.ToString().Trim());
                    // The header amount is the gross total parsed back from the text
                    // btn_satislar_Click wrote, such as "118,00", and not a sum of the net line
                    // amounts.
                    cCommand.Parameters.AddWithValue("@ztutar", Convert.ToDecimal(tb_stop.Text));
                    cCommand.Parameters.AddWithValue("@zv1", vrgtop[0]);
                    cCommand.Parameters.AddWithValue("@zv2", vrgtop[1]);
                    cCommand.Parameters.AddWithValue("@zv3", vrgtop[2]);
                    cCommand.Parameters.AddWithValue("@zv4", vrgtop[3]);
                    cCommand.Parameters.AddWithValue("@zv5", vrgtop[4]);
                    cCommand.Parameters.AddWithValue("@zv6", vrgtop[5]);
                    cCommand.Parameters.AddWithValue("@zv7", vrgtop[6]);
                    cCommand.Parameters.AddWithValue("@zv8", vrgtop[7]);
                    cCommand.Connection = baglanti_1;
                    cCommand.ExecuteNonQuery();


                    baglanti_1.Close();

                    MessageBox.Show("Import işlemi tamamlandı.", "Import İşlemi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    // Closing the form after a successful post leaves no loaded rows in this
                    // window for a second Import click.
                    this.Close();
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
                baglanti_1.Close();
            }
        }

        /// <summary>
        /// Zeroes both arrays, then copies kdv1 to kdv8 from the first row of DorriBex's Vergi
        /// table into vrgsno. It returns true only after all eight rates are read. A closed
        /// connection or a SqlException returns false and leaves both arrays at zero.
        /// </summary>
        bool VergiIslem()
        {
            for (int i=0;i<8;i++)
            {
                vrgsno[i] = 0;
                vrgtop[i] = 0;
            }
            SqlConnection baglanti_1 = new SqlConnection();
            string sBaglanti_1 = "Server=" + hugin.sqlserver + ";Database=" + "DorriBex" + ";User Id=" + hugin.sqluser + ";Password=" + hugin.sqlpassword + "";
            baglanti_1.ConnectionString = sBaglanti_1;
            SqlCommand command_1;

            try
            {
                baglanti_1.Open();

                if (baglanti_1.State == ConnectionState.Open)
                {
                    command_1 = new SqlCommand();
                    command_1.Connection = baglanti_1;
                    command_1.CommandText = "SELECT * FROM Vergi";
                    SqlDataReader dr_1 = command_1.ExecuteReader();

                    // Only the first row of Vergi is read; its eight columns fill the eight slots
                    // in order.
                    dr_1.Read();
                    vrgsno[0] = Convert.ToInt32(dr_1["kdv1"].ToString());
                    vrgsno[1] = Convert.ToInt32(dr_1["kdv2"].ToString());
                    vrgsno[2] = Convert.ToInt32(dr_1["kdv3"].ToString());
                    vrgsno[3] = Convert.ToInt32(dr_1["kdv4"].ToString());
                    vrgsno[4] = Convert.ToInt32(dr_1["kdv5"].ToString());
                    vrgsno[5] = Convert.ToInt32(dr_1["kdv6"].ToString());
                    vrgsno[6] = Convert.ToInt32(dr_1["kdv7"].ToString());
                    vrgsno[7] = Convert.ToInt32(dr_1["kdv8"].ToString());

                    dr_1.Close();
                    baglanti_1.Close();
                    return true;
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
                baglanti_1.Close();
            }
            return false;
        }

        /// <summary>
        /// Opens a visible Excel instance and a new workbook, writes the grid's header texts into
        /// row 1 and each grid row below them, and turns null cells into empty strings. Any
        /// exception, such as Excel not being available, ends the export with one message.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            try
            {
                var excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = true;
                Microsoft.Office.Interop.Excel.Workbook excelWB = excel.Workbooks.Add();
                Microsoft.Office.Interop.Excel._Worksheet excelWS = excelWB.Sheets[1];
                int ilksutun = 1;
                int satirno = 1;
                // The bound "- 2" stops before the last column, so with the five grid columns c
                // runs from 0 to 3 and the hidden ubag column is not exported.
                for (int c = 0; c <= gv_import.Columns.Count - 2 ; c++)
                {
                    Microsoft.Office.Interop.Excel.Range range = excelWS.Cells[satirno, ilksutun + c];
                    range.Value2 = gv_import.Columns[c].HeaderText;
                }

                satirno = satirno + 1;
                // The designer turns off AllowUserToAddRows, so Rows.Count counts only data rows
                // and no empty new-row line is exported.
                for (int r = 0; r <= gv_import.Rows.Count - 1; r++)
                {
                    for (int c = 0; c <= gv_import.Columns.Count - 2; c++)
                    {
                        // Data starts on sheet row 2 because row 1 holds the headers, so grid row
                        // r goes to sheet row r + 2.
                        Microsoft.Office.Interop.Excel.Range range = excelWS.Cells[satirno + r, ilksutun + c];
                        range.Value2 = (gv_import[c, r].Value == null) ? "" : gv_import[c, r].Value;
                    }
                }
            }
            catch
            {
                MessageBox.Show( "Excel'e rapor oluşturulamadı." , "Excel Rapor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Carries the product name and the rounded VAT rate from Urunbul back to
        /// btn_satislar_Click.
        /// </summary>
        public class akariaurun
        {
            public string urunadi;
            public decimal urunvergi;
        }
    }
}
