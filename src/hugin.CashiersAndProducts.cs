/*
 * Handles the cashier and PLU parts of the hugin form. Cashier names and passwords go to the
 * Kasiyer table, small handlers mask passwords and limit key input, and the PLU tab lists products
 * from the product database and writes them to the Plu table. Product rows flow from
 * btn_uliste_Click into the shared urunler DataTable, which dgstoklar shows and which
 * btn_chk_Click, btn_pluyaz_Click, pluyaz and btn_plusil_Click read or change. The field maxplu
 * mirrors PluNo.Sonpluno: plumaxyaz updates both, and pluyaz copies only rows whose pluid is at
 * most maxplu. The list must be filled before ticking or writing does anything, and every database
 * step opens its own connection built from sqlserver, sqluser and sqlpassword.
 */
using System;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Hugin.POS.CompactPrinter.FP300;
using Hugin.POS.CompactPrinter.FP300.Commands;
using Hugin.POS.CompactPrinter.FP300.Utility;
using System.Collections.Generic;
using System.Linq;

namespace DorriBex {
    public partial class hugin : Form {
        
        /// <summary>
        /// Stores one cashier's name and password. satir picks the column pair (satir 3 writes
        /// kasiyer3 and sifre3); only the values are parameters. With no WHERE clause, every row of
        /// Kasiyer gets them. Kasiyer, PluNo and Plu are opened in the DorriBex database, while
        /// product data comes from sqldatabase.
        /// </summary>
        private void kasiyeryaz(int satir, string kasiyer, string sifre)
        {
            // Each call builds a fresh connection. The finally block closes it again after the
            // in-block Close, which is harmless because closing an already closed SqlConnection
            // does nothing.
            SqlConnection Vt = new SqlConnection();
            Vt.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            try
            {
                Vt.Open();
                if (Vt.State == ConnectionState.Open)
                {
                    SqlCommand Komut = new SqlCommand();
                    Komut.Connection = Vt;
                    Komut.CommandText = "UPDATE Kasiyer SET kasiyer" + satir + "=@kasiyer,sifre" + satir + "=@sifre";
                    Komut.Parameters.AddWithValue("@kasiyer", kasiyer);
                    Komut.Parameters.AddWithValue("@sifre", sifre);
                    Komut.Connection = Vt;
                    Komut.ExecuteNonQuery();
                    Vt.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException err)
            {
                // Only SqlException is caught here. Any other exception from Open or
                // ExecuteNonQuery goes up to the caller after finally has closed the connection.
                MessageBox.Show("Hata No:" + err.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Vt.Close();
            }
        }

        /// <summary>
        /// The five labels map to the password boxes in reverse order: label55 to tb_ksf1 and so on
        /// down to label51 to tb_ksf5. Each click flips masking, so two clicks restore the original
        /// state.
        /// </summary>
        private void label55_Click(object sender, EventArgs e)
        {
            if (tb_ksf1.UseSystemPasswordChar == false)
            {
                tb_ksf1.UseSystemPasswordChar = true;
            }
            else
            {
                tb_ksf1.UseSystemPasswordChar = false;
            }

        }

        private void label54_Click(object sender, EventArgs e)
        {
            if (tb_ksf2.UseSystemPasswordChar == false)
            {
                tb_ksf2.UseSystemPasswordChar = true;
            }
            else
            {
                tb_ksf2.UseSystemPasswordChar = false;
            }

        }

        private void label53_Click(object sender, EventArgs e)
        {
            if (tb_ksf3.UseSystemPasswordChar == false)
            {
                tb_ksf3.UseSystemPasswordChar = true;
            }
            else
            {
                tb_ksf3.UseSystemPasswordChar = false;
            }

        }

        private void label52_Click(object sender, EventArgs e)
        {
            if (tb_ksf4.UseSystemPasswordChar == false)
            {
                tb_ksf4.UseSystemPasswordChar = true;
            }
            else
            {
                tb_ksf4.UseSystemPasswordChar = false;
            }

        }

        private void label51_Click(object sender, EventArgs e)
        {
            if (tb_ksf5.UseSystemPasswordChar == false)
            {
                tb_ksf5.UseSystemPasswordChar = true;
            }
            else
            {
                tb_ksf5.UseSystemPasswordChar = false;
            }

        }

        /// <summary>
        /// Acts as a toggle for the PLU tab, and only while no sale is active (satisaktif false).
        /// During a sale, durumbilgi gets the two message texts and the tabs are left alone.
        /// </summary>
        private void btnplu_Click(object sender, EventArgs e)
        {
            if (satisaktif == false)
            {
                if (tabana.TabPages.Contains(tabplu))
                {
                    // Hiding the tab needs a non-empty tbfirma. With empty text the click does
                    // nothing and the PLU tab stays open.
                    if (tbfirma.Text != "")
                    {
                        tabana.TabPages.Remove(tabplu);
                        tabana.Visible = false;
                    }
                }
                else
                {
                    // Every other page is removed so tabplu is the only page in tabana when it is
                    // added.
                    tabana.TabPages.Remove(tabsatis);
                    tabana.TabPages.Remove(tabkasiyer);
                    tabana.TabPages.Remove(tabkasap);
                    tabana.TabPages.Remove(tabdepartman);
                    tabana.TabPages.Remove(tabkasab);
                    tabana.TabPages.Remove(tabprogram);
                    tabana.Visible = true;
                    tabana.TabPages.Add(tabplu);
                    // Prefills the code range boxes so a first list click covers every eligible
                    // product.
                    urunata();
                }
            }
            else
            {
                durumbilgi("plu işlemlerine", "PLU İşlemleri Giriş");
            }
        }

        /// <summary>
        /// Fills tb_uilk and tb_uson with the lowest and highest ekodu among emtia rows with esira
        /// over 15 and ktipi 1, giving btn_uliste_Click a default range. If no row matches, both
        /// boxes keep whatever text they already had.
        /// </summary>
        private void urunata()
        {
            SqlConnection Vt = new SqlConnection();
            Vt.ConnectionString = "Server=" + sqlserver + ";Database=" + sqldatabase + ";User Id=" + sqluser + ";Password=" + sqlpassword;
            try
            {
                Vt.Open();
                if (Vt.State == ConnectionState.Open)
                {
                    SqlCommand Komut = new SqlCommand();
                    Komut.Connection = Vt;
                    // With top 1 the while loop runs at most once, so the box ends up with the
                    // single first code in ascending order.
                    Komut.CommandText = "SELECT top 1 ekodu FROM emtia where esira>15 and ktipi=1 order by ekodu";
                    SqlDataReader iar;
                    iar = Komut.ExecuteReader();
                    while (iar.Read())
                    {
                        tb_uilk.Text = iar["ekodu"].ToString();
                    }
                    // The reader must be closed before the same command runs again. A connection
                    // allows one open reader at a time unless multiple active result sets are
                    // enabled.
                    iar.Close();

                    Komut.CommandText = "SELECT top 1 ekodu FROM emtia where esira>15 and ktipi=1 order by ekodu desc";
                    SqlDataReader oar;
                    oar = Komut.ExecuteReader();
                    while (oar.Read())
                    {
                        tb_uson.Text = oar["ekodu"].ToString();
                    }
                    oar.Close();
                    Vt.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException err)
            {
                MessageBox.Show("Hata No:" + err.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Vt.Close();
            }
        }

        /// <summary>
        /// Urunliste(1) is shown modally, and only an OK result copies its urunkod into the
        /// first-code box. Cancel leaves the box unchanged, and using disposes the dialog either
        /// way.
        /// </summary>
        private void btn_ilkk_Click(object sender, EventArgs e)
        {
            using (Urunliste f = new Urunliste(1))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    tb_uilk.Text = f.urunkod;
                }
            }

        }

        private void btn_sonk_Click(object sender, EventArgs e)
        {
            using (Urunliste f = new Urunliste(1))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    tb_uson.Text = f.urunkod;
                }
            }

        }

        /// <summary>
        /// Reloads urunler from the product database, filtered by the code range and optional code
        /// prefix, and binds it to dgstoklar. Clear comes first so repeated clicks replace the rows
        /// instead of appending to them.
        /// </summary>
        private void btn_uliste_Click(object sender, EventArgs e)
        {
            urunler.Clear();
            SqlConnection Vt = new SqlConnection();
            Vt.ConnectionString = "Server=" + sqlserver + ";Database=" + sqldatabase + ";User Id=" + sqluser + ";Password=" + sqlpassword;
            try
            {
                Vt.Open();
                if (Vt.State == ConnectionState.Open)
                {
                    SqlCommand Komut = new SqlCommand();
                    Komut.Connection = Vt;
                    // chk starts at 1, so every listed row comes in ticked. pluid is ROW_NUMBER
                    // over esira, so PLU numbers are positions 1 to n in this result and shift
                    // whenever the filter changes. BETWEEN compares trimmed codes as text: with
                    // range 100 to 200, code 1000 is included. The vergi inner join drops products
                    // without a matching tax row, and egrup is a left join shown as 'Tanımsız'
                    // when missing.
                    Komut.CommandText = "SELECT 1 as chk,ROW_NUMBER() over (ORDER by emtialist.esira) pluid,emtialist.ekodu, emtialist.efadi, ISNULL(egrup.gadi, 'Tanımsız') AS gadi, vergi.vyuzde,emtialist.barkod, emtialist.sfiyat1,emtialist.grupbag,emtialist.sverno,emtialist.btipi,emtialist.bicerik,emtialist.esira FROM emtialist INNER JOIN vergi ON emtialist.sverno = vergi.vsira LEFT OUTER JOIN egrup ON emtialist.grupbag = egrup.sira WHERE (emtialist.esira > 15 and emtialist.grupbag>0 and rtrim(emtialist.ekodu) between @ilkk and @sonk and rtrim(emtialist.ekodu) Like @kody ) ORDER by emtialist.esira";
                    Komut.Parameters.AddWithValue("@ilkk", tb_uilk.Text.Trim());
                    Komut.Parameters.AddWithValue("@sonk", tb_uson.Text.Trim());
                    // An empty prefix box becomes "%", which matches every code. Otherwise the
                    // prefix gets a trailing "%", so "15" matches 150, 15A and so on.
                    if (tb_ukody.Text.Trim() == "")
                    {
                        Komut.Parameters.AddWithValue("@kody", "%");      
                    }
                    else
                    {
                        Komut.Parameters.AddWithValue("@kody", tb_ukody.Text.Trim() + "%");
                    }
                    SqlDataAdapter urun = new SqlDataAdapter(Komut);
                    urun.Fill(urunler);

                    // The tick toggle is only usable when the list has rows.
                    if (urunler.Rows.Count > 0)
                    {
                        btn_chk.Enabled = true;
                    }
                    else
                    {
                        btn_chk.Enabled = false;
                    }

                    dgstoklar.DataSource = urunler;
                    // Column indexes follow the SELECT order: 0 chk, 1 pluid, 5 vyuzde, 7 sfiyat1,
                    // with grupbag, sverno, btipi, bicerik and esira at 8 to 12 hidden. Reordering
                    // the SELECT shifts every one of these.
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
                    Vt.Close();
                }
                else
                {
                    MessageBox.Show("Sunucuya erişilemiyor." + '\n' + '\n' + "Lütfen ayarlarınızı kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException err)
            {
                MessageBox.Show("Hata No:" + err.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen ayarlarınızı kontrol ediniz.", "Sunucu Erşimi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Vt.Close();
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and '.', with no limit on how many dots
        /// are typed.
        /// </summary>
        private void tb_kip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&(e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts only digits and control keys. The tb_kdv and tb_ksf handlers below apply the
        /// same filter, so cashier passwords can only be typed as digits.
        /// </summary>
        private void tb_kp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_kdv1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_kdv2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_kdv3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_kdv4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_kdv5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_kdv6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_kdv7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_kdv8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_ksf1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_ksf2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_ksf3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_ksf4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_ksf5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_ksf6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_ksf7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tb_ksf8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ticks or unticks every row at once. n is the ticked count, which never exceeds t, so the
        /// test holds exactly when n is above 0. Example: 10 rows with 3 ticked sets all to 0, and
        /// the next click sets all 10 to 1.
        /// </summary>
        private void btn_chk_Click(object sender, EventArgs e)
        {
            int t = urunler.Rows.Count;
            if (t > 0)
            {
                // Compute returns an object, and it is converted through its string form. On an
                // empty table this line is never reached because of the t check.
                int n=Convert.ToInt32(urunler.Compute("Count(chk)", "chk=1").ToString());
                for (int i = 0; i < t; i++)
                {
                    if (n == t || n>0)
                    {
                        urunler.Rows[i]["chk"] = 0;
                    }
                    else
                    {
                        urunler.Rows[i]["chk"] = 1;
                    }
                    // Commits each edit right away so every row's state returns to Unchanged.
                    urunler.AcceptChanges();
                }
            }

        }

        /// <summary>
        /// After confirmation, walks the ticked rows, moves the progress bar and raises the stored
        /// PLU maximum to the largest ticked pluid, then pluyaz rewrites Plu. pluyaz copies every
        /// listed row up to that maximum, ticked or not. Example: 10 rows, maxplu 5, rows 3 and 8
        /// ticked: maxplu becomes 8 and rows 1 to 8 are written.
        /// </summary>
        private void btn_pluyaz_Click(object sender, EventArgs e)
        {
            DialogResult cevap;
            cevap = MessageBox.Show("Kasa stokları güncellensin mi?", "Güncelleme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (cevap == DialogResult.Yes)
            {
                int sayac = 1;
                try
                {
                    if (urunler.Rows.Count > 0)
                    {
                        DataRow[] secili = urunler.Select("chk=1");
                        if (secili.Length > 0)
                        {
                            // Maximum equals the ticked count and sayac starts at 1, so the last row
                            // sets Value to Maximum; with four ticked rows Value goes 1, 2, 3, 4.
                            tb_pr.Minimum = 0;
                            tb_pr.Maximum = secili.Length;
                            tb_pr.Visible = true;

                            foreach (DataRow dr in secili)
                            {
                                classurun urun = new classurun();
                                // A value that does not convert throws, and the bare catch reports
                                // it and hides the bar. That keeps pluyaz from running on a
                                // half-read selection.
                                urun.pluno = Convert.ToInt32(dr["pluid"].ToString());
                                urun.pluad = dr["efadi"].ToString().Trim();
                                urun.depno = Convert.ToInt32(dr["grupbag"].ToString());
                                urun.fiyat = Convert.ToDecimal(dr["sfiyat1"].ToString());
                                // A row counts as weighed only when both barcode type and content
                                // match these exact trimmed strings. pluyaz repeats the same test
                                // for the tartili column, so the two must stay in step.
                                if (dr["btipi"].ToString().Trim()== "Ean 13(12)" && dr["bicerik"].ToString().Trim()== "7-2-3")
                                {
                                    urun.tarti = 1;
                                }
                                else
                                {
                                    urun.tarti = 0;
                                }
                                urun.barkod = dr["barkod"].ToString().Trim();
                                urun.kategory = 1;
                                tb_pr.Value = sayac;
                                sayac++;
                                // maxplu only grows here. A ticked row at or below the current
                                // maximum causes no database write.
                                if (urun.pluno > maxplu)
                                {
                                    plumaxyaz(urun.pluno);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Güncelleme için hiç stok seçimi yapılmamış.!", "Kasa Stok Güncelleme", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Güncelleme için listede hiç ürün bulunmuyor.!", "Kasa Stok Güncelleme", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch
                {
                    MessageBox.Show("Güncelleme hatası.!", "Kasa Stok Güncelleme", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tb_pr.Visible = false;
                }
                // tb_pr.Visible is the flag that ticked rows were all read. The empty-list,
                // nothing-ticked and error branches leave it hidden, so neither the success message
                // nor pluyaz runs for them.
                if (tb_pr.Visible == true)
                {
                    MessageBox.Show("Stoklar başarıyla güncellendi.", "Kasa Stok Güncelleme", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tb_pr.Visible = false;
                    pluyaz();
                }
            }
        }

        /// <summary>
        /// Writes pluno into Sonpluno of every PluNo row, since there is no WHERE clause, and
        /// copies it into maxplu only after ExecuteNonQuery succeeds. On a SqlException the message
        /// appears and maxplu keeps its old value. btn_plusil_Click calls it with 1 to reset the
        /// counter.
        /// </summary>
        private void plumaxyaz(int pluno)
        {
            SqlConnection Vt = new SqlConnection();
            Vt.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            try
            {
                Vt.Open();
                if (Vt.State == ConnectionState.Open)
                {
                    SqlCommand Komut = new SqlCommand();
                    Komut.Connection = Vt;
                    Komut.CommandText = "UPDATE PluNo SET Sonpluno=@pluno";
                    Komut.Parameters.AddWithValue("@pluno", pluno);
                    Komut.Connection = Vt;
                    Komut.ExecuteNonQuery();
                    maxplu = pluno;
                    Vt.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException err)
            {
                MessageBox.Show("Hata No:" + err.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Vt.Close();
            }
        }

        /// <summary>
        /// Empties Plu and refills it from urunler, one INSERT per row on the same connection, for
        /// rows whose pluid is at most maxplu. There is no transaction: if an insert throws, the
        /// SqlException message appears and Plu holds only the rows inserted before it.
        /// </summary>
        private void pluyaz()
        {
            SqlConnection Vt = new SqlConnection();
            Vt.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            try
            {
                Vt.Open();
                if (Vt.State == ConnectionState.Open)
                {
                    SqlCommand Komut = new SqlCommand();
                    Komut.Connection = Vt;
                    Komut.CommandText = "Truncate table Plu";
                    Komut.Connection = Vt;
                    Komut.ExecuteNonQuery();
                    foreach (DataRow dr in urunler.Rows)
                    {
                        // With maxplu 8, a row with pluid 7 is inserted and one with pluid 9 is
                        // skipped.
                        if (Convert.ToInt32(dr["pluid"].ToString().Trim()) <= maxplu)
                        {
                            SqlCommand Komut1 = new SqlCommand();
                            Komut1.CommandText = "INSERT INTO Plu(Pid, adi, barkod, fiyat, sbag, vergi, gbag, tartili) VALUES (@pluid, @pluadi, @plubarkod, @plufiyat, @plusira,@pluvergi,@plugbag,@plutartili)";
                            Komut1.Parameters.AddWithValue("@pluid", Convert.ToInt32(dr["pluid"].ToString().Trim()));
                            Komut1.Parameters.AddWithValue("@pluadi", dr["efadi"].ToString().Trim());
                            Komut1.Parameters.AddWithValue("@plubarkod", dr["barkod"].ToString().Trim());
                            Komut1.Parameters.AddWithValue("@plufiyat", Convert.ToDecimal(dr["sfiyat1"].ToString().Trim()));
                            // sbag receives the product's esira, vergi the tax percentage vyuzde
                            // joined from vergi, and gbag the group link grupbag.
                            Komut1.Parameters.AddWithValue("@plusira", Convert.ToInt32(dr["esira"].ToString().Trim()));
                            Komut1.Parameters.AddWithValue("@pluvergi", Convert.ToDecimal(dr["vyuzde"].ToString().Trim()));
                            Komut1.Parameters.AddWithValue("@plugbag", Convert.ToInt32(dr["grupbag"].ToString().Trim()));
                            if (dr["btipi"].ToString().Trim()== "Ean 13(12)" && dr["bicerik"].ToString().Trim()== "7-2-3")
                            {
                                Komut1.Parameters.AddWithValue("@plutartili", 1);
                            }
                            else
                            {
                                Komut1.Parameters.AddWithValue("@plutartili", 0);
                            }
                            Komut1.Connection = Vt;
                            Komut1.ExecuteNonQuery();
                        }
                    }
                    Vt.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException err)
            {
                MessageBox.Show("Hata No:" + err.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Vt.Close();
            }
        }

        /// <summary>
        /// plusayisi keeps maxplu as it was before the confirmation. The loop only moves the progress
        /// bar; the clearing itself is plumaxyaz(1) followed by truncating Plu. The counter is reset
        /// to 1, not 0, and before the truncate, so if the truncate fails Sonpluno is already 1.
        /// </summary>
        private void btn_plusil_Click(object sender, EventArgs e)
        {
            int plusayisi;
            plusayisi = maxplu;
            DialogResult cevap;
            cevap = MessageBox.Show("Tüm kasa stokları silinecektir emin misiniz?", "Tüm Kasa Stoklarını Silme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (cevap == DialogResult.Yes)
            {
                try
                {
                    tb_pr.Minimum = 0;
                    // If maxplu is 0 the loop never runs, but the bar is still visible, so the
                    // clearing below still goes ahead.
                    tb_pr.Maximum = maxplu;
                    tb_pr.Visible = true;
                    for (int i = 0; i < plusayisi; i++)
                    {
                        // With plusayisi = 250 the bar ends at 250, equal to Maximum.
                        tb_pr.Value = i + 1;
                    }
                }
                catch
                {
                    MessageBox.Show("Silme hatası.!", "Tüm Kasa Stokları Silme", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Visible stays true unless setting the bar threw, so a confirmed deletion
                // normally always reaches the database step.
                if (tb_pr.Visible == true)
                {
                    // plumaxyaz handles its own SqlException, so the truncate below still runs
                    // even if resetting Sonpluno failed.
                    plumaxyaz(1);
                    SqlConnection Vt = new SqlConnection();
                    Vt.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
                    try
                    {
                        Vt.Open();
                        if (Vt.State == ConnectionState.Open)
                        {
                            SqlCommand Komut = new SqlCommand();
                            Komut.Connection = Vt;
                            Komut.CommandText = "Truncate table Plu";
                            Komut.Connection = Vt;
                            Komut.ExecuteNonQuery();

                            Vt.Close();
                        }
                        else
                        {
                            MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (SqlException err)
                    {
                        MessageBox.Show("Hata No:" + err.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Plu was not emptied, so no deletion is reported.
                        tb_pr.Visible = false;
                        return;
                    }
                    finally
                    {
                        Vt.Close();
                    }


                    // After success the list is emptied and rebound, so a later write has no rows
                    // until btn_uliste_Click fills urunler again.
                    MessageBox.Show("Kasadaki tüm ürünler silindi.", "Kasadaki Tüm Ürünleri Silme", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tb_pr.Visible = false;
                    urunler.Clear();
                    dgstoklar.Refresh();
                    dgstoklar.DataSource = urunler;
                }
            }
        }

    }
}
