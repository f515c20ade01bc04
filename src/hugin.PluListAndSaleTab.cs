/*
 * Lists the register's PLU products, enriched with stock data, in a grid, and runs the sale tab
 * against a Hugin FP300 compact printer: cashier sign-in, barcode entry, a drawer status report
 * and reading the last receipt's details. pluoku reads each Plu row into a classurun and hands it
 * to urunsatir, which looks up the stock record by trimmed barcode and appends a row to the shared
 * urunler table bound to dgstoklar. btnsatis_Click shows the sale tab, fills the cashier list
 * through kasiyerliste, and then either signs the remembered cashier in again through kasiyersec
 * or only reads receipt details through fisbilgial. An Enter in the barcode box goes to urunbul or
 * urunsil, depending on chk_stip, once kasadurum allows it. cursorsatis adds the satislar columns
 * without checking for them first, so it must run only once per table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Hugin.POS.CompactPrinter.FP300;

namespace DorriBex
{
    public partial class hugin : Form
    {
        /// <summary>
        /// Rebuilds the product list from scratch. Each Plu row costs one extra connection and
        /// query in urunsatir, so 50 products mean 51 connection opens. The grid is filled row by
        /// row while the reader is still open.
        /// </summary>
        private void pluoku()
        {
            classurun ourun = null;
            Cursor.Current = Cursors.WaitCursor;
            // Clear removes rows but keeps columns, so on a second load urunsatir finds its
            // columns already present and does not add them again.
            urunler.Clear();
            dgstoklar.Refresh();
            dgstoklar.DataSource = urunler;
            SqlConnection sqlbaglanti = new SqlConnection();
            // This query always reads Plu from the DorriBex database. The stock lookup in
            // urunsatir uses sqldatabase instead, so the two reads can target different databases.
            String baglantibilgisi = @"Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            sqlbaglanti.ConnectionString = baglantibilgisi;
            try
            {
                sqlbaglanti.Open();
                if (sqlbaglanti.State == ConnectionState.Open)
                {
                    SqlCommand sqlkomut = new SqlCommand();
                    sqlkomut.Connection = sqlbaglanti;
                    sqlkomut.CommandText = "SELECT * FROM Plu order by Pid";
                    SqlDataReader plukayit = sqlkomut.ExecuteReader();
                    while (plukayit.Read())
                    {
                        ourun = new classurun();
                        // Each field goes through ToString before Convert. A NULL column becomes
                        // "", and Convert.ToInt32("") or Convert.ToDecimal("") throws
                        // FormatException. The SqlException catch below does not handle that, so
                        // the exception leaves pluoku.
                        ourun.pluno = Convert.ToInt32(plukayit["Pid"].ToString());
                        ourun.pluad = plukayit["adi"].ToString();
                        ourun.depno = Convert.ToInt32(plukayit["gbag"].ToString());
                        ourun.fiyat = Convert.ToDecimal(plukayit["fiyat"].ToString());
                        ourun.tarti = Convert.ToInt32(plukayit["tartili"].ToString());
                        ourun.barkod = plukayit["barkod"].ToString();
                        // Every product read from Plu gets category 1.
                        ourun.kategory = 1;
                        // urunsatir creates the urunler columns for the first row when they are
                        // missing.
                        urunsatir(ourun);
                        // Pumping messages here lets the grid repaint and scroll to each new row
                        // during the slow per-row lookups. The wait cursor is set again afterwards
                        // because message processing can restore the default cursor.
                        Application.DoEvents();
                        Cursor.Current = Cursors.WaitCursor;
                    }
                    plukayit.Close();
                    sqlbaglanti.Close();
                    // Column indexes follow the order urunsatir adds them: 1 pluid, 5 vyuzde and 7
                    // sfiyat1 are right-aligned, and 5 and 7 are shown with two decimals. Columns
                    // 8 to 12 (grupbag, sverno, btipi, bicerik, esira) are hidden. If that column
                    // order changes, these indexes must change with it.
                    if (urunler.Rows.Count > 0)
                    {
                        btn_chk.Enabled = true;
                        dgstoklar.DataSource = urunler;                        
                        dgstoklar.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgstoklar.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgstoklar.Columns[5].DefaultCellStyle.Format = "N2";
                        dgstoklar.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgstoklar.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgstoklar.Columns[7].DefaultCellStyle.Format = "N2";
                        dgstoklar.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgstoklar.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgstoklar.Columns[8].Visible = false;
                        dgstoklar.Columns[9].Visible = false;
                        dgstoklar.Columns[10].Visible = false;
                        dgstoklar.Columns[11].Visible = false;
                        dgstoklar.Columns[12].Visible = false;
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        // An empty Plu table leaves btn_chk disabled, so no check can run on an
                        // empty list.
                        btn_chk.Enabled = false;
                        MessageBox.Show("Kasada tanımlı hiç ürün bulunmuyor.", "Kasadan Ürün Okuma", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (System.Data.SqlClient.SqlException hata)
            {
                // Only SqlException is caught here. The finally block closes the connection on
                // every path, and calling Close on a connection that is already closed does
                // nothing.
                MessageBox.Show("Hata No:" + hata.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                sqlbaglanti.Close();
            }
        }

        private void btn_pluoku_Click(object sender, EventArgs e)
        {
            // The list is read only after the user confirms, because the load queries the database
            // once per product.
            DialogResult yukleme = MessageBox.Show("Kasa stokları Listelensin mi?", "Listeleme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (yukleme == DialogResult.Yes)
            {
                pluoku();
            }
        }

        /// <summary>
        /// Adds one urunler row for a Plu product, filled in with the matching stock record. The
        /// locals start at ""/0, so a product with no stock match still gets a row with empty codes
        /// and zero tax and group. If several stock rows match, the loop keeps the last one read.
        /// On a SQL error, or a connection that does not open, it shows a message and returns
        /// without adding a row, so a bad server shows one message per Plu row.
        /// </summary>
        private void urunsatir(classurun ourun)
        {
            string ekodu = "", btipi = "", gadi = "", bicerik = "";
            decimal vyuzde = 0, esira = 0;
            int grupbag = 0, sverno = 0;
            if (urunler.Columns.Count < 12)
            {
                urunler.Columns.Add("chk", typeof(int));
                urunler.Columns["chk"].DefaultValue = 1;
                urunler.Columns.Add("pluid", typeof(int));
                urunler.Columns["pluid"].DefaultValue = 0;
                urunler.Columns.Add("ekodu", typeof(string));
                urunler.Columns["ekodu"].DefaultValue = "";
                urunler.Columns.Add("efadi", typeof(string));
                urunler.Columns["efadi"].DefaultValue = "";
                urunler.Columns.Add("gadi", typeof(string));
                urunler.Columns["gadi"].DefaultValue = "";
                urunler.Columns.Add("vyuzde", typeof(decimal));
                urunler.Columns["vyuzde"].DefaultValue = 0;
                urunler.Columns.Add("barkod", typeof(string));
                urunler.Columns["barkod"].DefaultValue = "";
                urunler.Columns.Add("sfiyat1", typeof(decimal));
                urunler.Columns["sfiyat1"].DefaultValue = 0;
                urunler.Columns.Add("grupbag", typeof(int));
                urunler.Columns["grupbag"].DefaultValue = 0;
                urunler.Columns.Add("sverno", typeof(int));
                urunler.Columns["sverno"].DefaultValue = 0;
                urunler.Columns.Add("btipi", typeof(string));
                urunler.Columns["btipi"].DefaultValue = "Ean13(12)";
                urunler.Columns.Add("bicerik", typeof(string));
                urunler.Columns["bicerik"].DefaultValue = "0-0-0";
                urunler.Columns.Add("esira", typeof(int));
                urunler.Columns["esira"].DefaultValue = 0;
                // pluoku bound the grid before the table had columns; binding it again makes
                // the grid take them up under Mono too.
                dgstoklar.DataSource = null;
                dgstoklar.DataSource = urunler;
            }
            SqlConnection sqlbaglanti = new SqlConnection();
            String baglantibilgisi = @"Server=" + sqlserver + ";Database=" + sqldatabase + ";User Id=" + sqluser + ";Password=" + sqlpassword;
            sqlbaglanti.ConnectionString = baglantibilgisi;
            try
            {
                sqlbaglanti.Open();
                if (sqlbaglanti.State == ConnectionState.Open)
                {
                    SqlCommand sqlkomut = new SqlCommand();
                    sqlkomut.Connection = sqlbaglanti;
                    // The inner join on vergi drops stock rows whose sverno has no tax entry. The
                    // left join on egrup instead fills in 'Tanımsız' when the group is missing.
                    // Only rows with esira above 15 are searched. The stored barcode is trimmed on
                    // the right only, while the parameter is trimmed on both sides, so a stored
                    // barcode with leading spaces never matches.
                    sqlkomut.CommandText = "SELECT emtialist.ekodu, emtialist.efadi, ISNULL(egrup.gadi, 'Tanımsız') AS gadi,vergi.vyuzde,emtialist.barkod, emtialist.sfiyat1,emtialist.grupbag,emtialist.sverno,emtialist.btipi,emtialist.bicerik,emtialist.esira FROM emtialist INNER JOIN vergi ON emtialist.sverno = vergi.vsira LEFT OUTER JOIN egrup ON emtialist.grupbag = egrup.sira WHERE emtialist.esira > 15 and rtrim(emtialist.barkod)=@bbarkod";
                    sqlkomut.Parameters.AddWithValue("@bbarkod", ourun.barkod.Trim());
                    SqlDataReader emtiakayit = sqlkomut.ExecuteReader();
                    while (emtiakayit.Read())
                    {
                        ekodu = emtiakayit["ekodu"].ToString();
                        gadi = emtiakayit["gadi"].ToString();
                        vyuzde = Convert.ToDecimal(emtiakayit["vyuzde"].ToString());
                        grupbag = Convert.ToInt32(emtiakayit["grupbag"].ToString());
                        sverno = Convert.ToInt32(emtiakayit["sverno"].ToString());
                        btipi = emtiakayit["btipi"].ToString();
                        bicerik = emtiakayit["bicerik"].ToString();
                        esira = Convert.ToInt32(emtiakayit["esira"].ToString());
                    }

                    emtiakayit.Close();
                    sqlbaglanti.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (System.Data.SqlClient.SqlException hata)
            {
                MessageBox.Show("Hata No:" + hata.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                sqlbaglanti.Close();
            }
            // Values are positional and must match the column order above: chk is always 1, and
            // sfiyat1 takes the Plu price ourun.fiyat, not the stock price. For example, a Plu row
            // with Pid 7 whose barcode has no stock match gives 1, 7, "", name, "", 0, barcode,
            // price, 0, 0, "", "", 0.
            urunler.Rows.Add(
                1,
                ourun.pluno,
                ekodu,
                ourun.pluad,
                gadi,
                vyuzde,
                ourun.barkod,
                ourun.fiyat,
                grupbag,
                sverno,
                btipi,
                bicerik,
                esira);
            // Selecting and scrolling to the last grid row keeps the newest product in view while
            // the list loads.
            dgstoklar.ClearSelection();
            dgstoklar.Rows[dgstoklar.Rows.Count - 1].Selected = true;
            dgstoklar.FirstDisplayedScrollingRowIndex = dgstoklar.RowCount - 1;
        }

        /// <summary>
        /// When no sale is active, the button toggles the sale tab. If the sale tab is showing and
        /// tbfirma is not empty, the whole tab control is hidden. If the sale tab is showing and
        /// tbfirma is empty, nothing happens. If it is not showing, every page is removed and only
        /// the sale tab is shown. During an active sale, the button only returns focus to the
        /// barcode box.
        /// </summary>
        private void btnsatis_Click(object sender, EventArgs e)
        {
            if (!satisaktif)
            {
                if (tabana.TabPages.Contains(tabsatis))
                {
                    if (tbfirma.Text != "")
                    {
                        tabana.TabPages.Remove(tabsatis);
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
                    tabana.TabPages.Remove(tabkasap);
                    tabana.TabPages.Remove(tabprogram);
                    tabana.Visible = true;
                    tabana.TabPages.Add(tabsatis);
                    // When btn_gkd reads "Kapalı", the sale controls are locked, the remembered
                    // cashier is cleared and the ten product buttons go back to their default
                    // labels. kasiyersec re-enables the same controls, except the product buttons.
                    if (btn_gkd.Text == "Kapalı")
                    {
                        nu_miktar.Enabled = false;
                        tb_barkod.Enabled = false;
                        chk_stip.Enabled = false;
                        btn_siptal.Enabled = false;
                        btn_nakit.Enabled = false;
                        btn_kart.Enabled = false;
                        btn_nk.Enabled = false;
                        btn_fiptal.Enabled = false;
                        tb_nakit.Enabled = false;
                        tb_kart.Enabled = false;
                        btn_cekmece.Enabled = false;
                        btn_xrap.Enabled = false;
                        btn_ftr.Enabled = false;
                        btn_fisrap.Enabled = false;
                        tabsatis.Text = "Kasa Satış İşlemleri";
                        // Setting kasiyerno to 0 sends the check below to fisbilgial instead of a
                        // new sign-in.
                        kasiyerno = 0;
                        btn_u1.Text = "Ürün-1";
                        btn_u1.Enabled = false;
                        btn_u2.Text = "Ürün-2";
                        btn_u2.Enabled = false;
                        btn_u3.Text = "Ürün-3";
                        btn_u3.Enabled = false;
                        btn_u4.Text = "Ürün-4";
                        btn_u4.Enabled = false;
                        btn_u5.Text = "Ürün-5";
                        btn_u5.Enabled = false;
                        btn_u6.Text = "Ürün-6";
                        btn_u6.Enabled = false;
                        btn_u7.Text = "Ürün-7";
                        btn_u7.Enabled = false;
                        btn_u8.Text = "Ürün-8";
                        btn_u8.Enabled = false;
                        btn_u9.Text = "Ürün-9";
                        btn_u9.Enabled = false;
                        btn_u10.Text = "Ürün-10";
                        btn_u10.Enabled = false;
                    }
                    // The cashier list is filled first, so the combo already points at the
                    // remembered cashier before any sign-in.
                    kasiyerliste();
                    if (kasiyerno > 0)
                    {
                        // Signs in again with the name and password stored by the last successful
                        // kasiyersec.
                        kasiyersec(kasiyerno, kasiyer, kasiyersifre);
                    }
                    else
                    {
                        fisbilgial();
                    }
                }
            }
            else
            {
                tb_barkod.Focus();
            }
        }

        /// <summary>
        /// Returns the first field of the printer's last-document info as an int. It returns -1
        /// when the printer reports an error or no parameters. It also returns -1 after any
        /// exception, including a failed conversion, because fisno is assigned only once the
        /// conversion succeeds.
        /// </summary>
        private int satiskontrol()
        {
            Int32 fisno = -1;
            try
            {
                CPResponse response = new CPResponse(Printer.GetLastDocumentInfo(false));
                if (response.ErrorCode == 0 && response.ParamList != null)
                {
                    fisno = Convert.ToInt32(response.GetNextParam());
                }
                return fisno;
            }
            catch
            {
                MessageBox.Show("İŞLEM BAŞARISIZ", "Kasa Durum Kontrolü", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return fisno;
            }
        }

        private void btn_cekmece_Click(object sender, EventArgs e)
        {
            string param = "", mesaj = "";
            DialogResult rapor = MessageBox.Show("Kasa Durum Raporu alınsın mı?", "Rapor Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rapor == DialogResult.Yes)
            {
                try
                {
                    // GetNextParam reads the response fields in order, so the position of each
                    // call decides which total it shows. Fields 1 to 6 are receipt count and
                    // amount for all, sale and void receipts. Fields 7 to 9 are skipped, field 10
                    // is the cash total, fields 11 and 12 are skipped, and field 13 is the
                    // credit-card total.
                    CPResponse response = new CPResponse(Printer.GetDrawerInfo());
                    if (response.ErrorCode == 0)
                    {
                        param = response.GetNextParam();
                        mesaj = mesaj + "TOPLAM FİŞ SAYISI   : " + param + " ADET " + '\n';
                        param = response.GetNextParam();
                        mesaj = mesaj + "TOPLAM TUTARI       : " + param + " TL " + '\n' + '\n';
                        param = response.GetNextParam();
                        mesaj = mesaj + "TOPLAM SATIŞ FİŞİ SAYISI    : " + param + " ADET " + '\n';
                        param = response.GetNextParam();
                        mesaj = mesaj + "TOPLAM SATIŞ TUTARI         : " + param + " TL " + '\n' + '\n';
                        param = response.GetNextParam();
                        mesaj = mesaj + "TOPLAM İPTAL FİŞ SAYISI : " + param + " ADET " + '\n';
                        param = response.GetNextParam();
                        mesaj = mesaj + "TOPLAM İPTAL TUTARI     : " + param + " TL " + '\n' + '\n';
                        param = response.GetNextParam();
                        param = response.GetNextParam();
                        param = response.GetNextParam();
                        param = response.GetNextParam();
                        // Only the cash and card totals get "0" in place of an empty field. The
                        // first six fields are shown as they arrive, even when empty.
                        if (String.IsNullOrEmpty(param)) param = "0";
                        mesaj = mesaj + "TOPLAM NAKİT ÖDEME TUTARI           : " + param + " TL " + '\n';
                        param = response.GetNextParam();
                        param = response.GetNextParam();
                        param = response.GetNextParam();
                        if (String.IsNullOrEmpty(param)) param = "0";
                        mesaj = mesaj + "TOPLAM KREDİ KARTLI ÖDEME TUTARI    : " + param + " TL " + '\n';
                        MessageBox.Show(mesaj, "Kasa Durum Raporu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tb_barkod.Focus();
                    }
                    else MessageBox.Show("Kasa Durum Raporu alınamadı.", "Kasa Durum Raporu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch
                {
                    MessageBox.Show("İŞLEM BAŞARISIZ", "Kasa Durum Raporu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fills the receipt number, Z number, date and time from the last-document info. Field 1
        /// is parsed to an int and back, so "0042" shows as "42". Fields 3 and 4 are skipped.
        /// </summary>
        private void fisbilgial()
        {
            string param = "";
            try
            {
                CPResponse response = new CPResponse(Printer.GetLastDocumentInfo(false));
                if (response.ErrorCode == 0 && response.ParamList != null)
                {
                    tb_fisno.Text = Convert.ToInt32(response.GetNextParam().Trim()).ToString();
                    tb_zno.Text = response.GetNextParam().Trim();
                    param = response.GetNextParam();
                    param = response.GetNextParam();
                    param = response.GetNextParam();
                    // Characters 0 to 3 of field 5 are used as the year, 5 to 6 as the month and 8
                    // to 9 as the day, rearranged as day/month/year. A field shorter than ten
                    // characters throws ArgumentOutOfRangeException, and the catch below reports
                    // it.
                    tb_tarih.Text = param.Substring(8, 2) + "/" + param.Substring(5, 2) + "/" + param.Substring(0, 4);
                    tb_saat.Text = response.GetNextParam().Trim();
                }
            }
            catch
            {
                MessageBox.Show("İŞLEM BAŞARISIZ" + "\r\n" + "Satış için kasa bağlantısını açınız. Sonra kasiyer girişi yapınız.", "Kasa Fiş Bilgi Kontolü", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// kasiyeroku runs first. The combo is then filled from the trimmed text of tb_ksy1 to
        /// tb_ksy5 on the cashier tab, so index i-1 is cashier number i. For example, kasiyerno 3
        /// selects index 2. A kasiyerno above 5 has no matching item and makes SelectedIndex throw.
        /// </summary>
        private void kasiyerliste()
        {
            kasiyeroku();
            cmb_ksysec.Items.Clear();
            for (int i = 1; i < 6; i++)
            {
                cmb_ksysec.Items.Add(((TextBox)tabkasiyer.Controls["tb_ksy" + i.ToString()]).Text.Trim());
            }
            if (kasiyerno == 0)
            {
                cmb_ksysec.SelectedIndex = 0;
            }
            else
            {
                cmb_ksysec.SelectedIndex = kasiyerno - 1;
            }
        }

        private void btn_ksysec_Click(object sender, EventArgs e)
        {
            // The typed password is checked locally against tb_ksfN on the cashier tab, where N is
            // the selected index plus one, before the printer is asked. The combo's text is passed
            // as the cashier's name.
            if (tb_ksysf.Text.Trim() == ((TextBox)tabkasiyer.Controls["tb_ksf" + (this.cmb_ksysec.SelectedIndex + 1).ToString()]).Text.Trim())
            {
                kasiyersec(cmb_ksysec.SelectedIndex + 1, cmb_ksysec.Text.Trim(), tb_ksysf.Text.Trim());
                // The password box is cleared only after a sign-in attempt. On a mismatch it keeps
                // the typed text.
                tb_ksysf.Text = "";
            }
            else
            {
                MessageBox.Show("Geçersiz kasiyer şifresi.", "Kasiyer Girişi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Signs the cashier in on the printer and, once it accepts, stores the name, password and
        /// number for a later repeated sign-in, and unlocks the sale controls. Only an exception
        /// from the printer calls reaches the catch.
        /// </summary>
        private void kasiyersec(int kno, string kadi, string ksfr)
        {
            try
            {
                CPResponse response = new CPResponse(Printer.SignInCashier(kno, ksfr));
                // A sign-in the printer refuses stores nothing and leaves the sale locked.
                if (response.ErrorCode != 0)
                {
                    MessageBox.Show("Geçersiz kasiyer şifresi.", "Kasiyer Girişi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The tab title shows the signed-in cashier's number and name, and the stored
                // values below are what btnsatis_Click uses for the next automatic sign-in.
                tabsatis.Text = "KASA SATIŞ İŞLEMLERİ ->> [ Kasiyer No : " + kno.ToString() + " ] - [ Kasiyer Adı : " + kadi + " ]";
                kasiyer = kadi;
                kasiyersifre = ksfr;
                kasiyerno = kno;
                nu_miktar.Enabled = true;
                tb_barkod.Enabled = true;
                chk_stip.Enabled = true;
                btn_siptal.Enabled = true;
                btn_nakit.Enabled = true;
                btn_kart.Enabled = true;
                btn_nk.Enabled = true;
                btn_fiptal.Enabled = true;
                tb_nakit.Enabled = true;
                tb_kart.Enabled = true;
                btn_cekmece.Enabled = true;
                btn_xrap.Enabled = true;
                btn_ftr.Enabled = true;
                btn_fisrap.Enabled = true;
                // Selecting the barcode and quantity text means the next scan or typed amount
                // replaces them instead of being appended.
                tb_barkod.SelectAll();
                nu_miktar.Select(0, nu_miktar.Text.Length);
                // Once the sale controls are open, the receipt fields are refreshed from the
                // printer and tusata runs.
                fisbilgial();
                tusata();
                Printer.SignInCashier(9, "CASHIER_PASSWORD");
                tb_barkod.Focus();
            }
            catch
            {
                MessageBox.Show("İŞLEM BAŞARISIZ" + "\r\n" + "Satış için kasa bağlantısını açınız. Sonra kasiyer girişi yapınız.", "Kasa Bağlantısı", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmb_ksysec_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changing the cashier clears any typed password, so a password entered for one
            // cashier is not sent for another.
            tb_ksysf.Text = "";
            tb_ksysf.Focus();
        }

        private void chk_stip_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox switches the barcode entry between sale mode (blue "SATIŞ") and void
            // mode (red "İPTAL"). tb_barkod_KeyDown reads Checked to choose urunsil instead of
            // urunbul.
            if (chk_stip.Checked)
            {
                chk_stip.ForeColor = Color.Red;
                chk_stip.Text = "İPTAL";
            }
            else
            {
                chk_stip.ForeColor = Color.Blue;
                chk_stip.Text = "SATIŞ";
            }
            tb_barkod.Focus();
        }

        private void nu_miktar_ValueChanged(object sender, EventArgs e)
        {
            // Changing the quantity returns focus to the barcode box with its text selected, ready
            // for the next scan.
            tb_barkod.Focus();
            tb_barkod.SelectAll();
        }

        private void tb_barkod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the box, so typed barcodes are
            // numeric.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) e.Handled = true;
        }

        private void tb_barkod_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a non-empty barcode sells with the current quantity through urunbul, or
            // voids through urunsil in void mode. Both need kasadurum to return true first. Any
            // other key only keeps focus on the box.
            if (e.KeyCode == Keys.Enter)
            {
                if (tb_barkod.Text != "")
                {
                    if (chk_stip.Checked == false)
                    {
                        Boolean kdurum = kasadurum();
                        if (kdurum)
                        {
                            urunbul(tb_barkod.Text, nu_miktar.Value);
                        }
                        else
                        {
                            MessageBox.Show("Kasa durumu satışa uygun değil.", "Kasa Durumu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        Boolean kdurum = kasadurum();
                        if (kdurum)
                        {
                            urunsil(tb_barkod.Text, nu_miktar.Value);
                        }
                        else
                        {
                            MessageBox.Show("Kasa durumu satış iptaline uygun değil.", "Kasa Durumu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    tb_barkod.Focus();
                }
            }
            else
            {
                tb_barkod.Focus();
            }
        }

        private void tb_barkod_Click(object sender, EventArgs e)
        {
            // Clicking, focusing or leaving the barcode box keeps its text selected, so a
            // scanner's next input overwrites it.
            tb_barkod.Focus();
            tb_barkod.SelectAll();
        }

        private void tb_barkod_GotFocus(object sender, EventArgs e)
        {
            tb_barkod.SelectAll();
        }

        private void tb_barkod_Leave(object sender, EventArgs e)
        {
            tb_barkod.SelectAll();
        }

        /// <summary>
        /// Builds the ten satislar columns and binds them to gv_satis. A second call on the same
        /// table throws DuplicateNameException when it reaches the first existing column.
        /// </summary>
        private void cursorsatis()
        {
            satislar.Columns.Add("pluno", typeof(int));
            satislar.Columns["pluno"].DefaultValue = 0;
            satislar.Columns.Add("barkod", typeof(string));
            satislar.Columns["barkod"].DefaultValue = "";
            satislar.Columns.Add("uadi", typeof(string));
            satislar.Columns["uadi"].DefaultValue = "";
            satislar.Columns.Add("vergi", typeof(decimal));
            satislar.Columns["vergi"].DefaultValue = 0;
            satislar.Columns.Add("adet", typeof(decimal));
            satislar.Columns["adet"].DefaultValue = 0;
            satislar.Columns.Add("fiyat", typeof(decimal));
            satislar.Columns["fiyat"].DefaultValue = 0;
            satislar.Columns.Add("tutar", typeof(decimal));
            satislar.Columns["tutar"].DefaultValue = 0;
            satislar.Columns.Add("ebag", typeof(int));
            satislar.Columns["ebag"].DefaultValue = 0;
            satislar.Columns.Add("gbag", typeof(int));
            satislar.Columns["gbag"].DefaultValue = 0;
            satislar.Columns.Add("tartli", typeof(int));
            satislar.Columns["tartli"].DefaultValue = 0;
            // The grid creates its columns when it is bound, so the index-based formatting below
            // must come after this line. Indexes 0 to 6 are pluno, barkod, uadi, vergi, adet,
            // fiyat and tutar.
            gv_satis.DataSource = satislar;
            gv_satis.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);

            gv_satis.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Each formatted column is made not sortable, so rows stay in the order they were
            // added. Columns 7 to 9 (ebag, gbag, tartli) keep the grid's default style.
            gv_satis.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gv_satis.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gv_satis.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gv_satis.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            gv_satis.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gv_satis.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

            gv_satis.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv_satis.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            gv_satis.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gv_satis.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv_satis.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            // The quantity shows three decimals (1.25 shows as 1.250), so fractional quantities
            // display in full, while price and total below use two.
            gv_satis.Columns[4].DefaultCellStyle.Format = "N3";
            gv_satis.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gv_satis.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv_satis.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            gv_satis.Columns[5].DefaultCellStyle.Format = "N2";
            gv_satis.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gv_satis.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv_satis.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            gv_satis.Columns[6].DefaultCellStyle.Format = "N2";
            gv_satis.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


        }



    }
}
