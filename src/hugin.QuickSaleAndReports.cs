/*
 * Runs the payment boxes, printer reports, keyboard shortcuts and ten configurable product keys of
 * the sales form. The cash and card boxes recompute each other from tb_fistop when either loses
 * validation, so both stay formatted to two decimals. The report buttons ask for confirmation,
 * call Printer and show a message when the returned ErrorCode is not zero. The product keys live
 * in the Etiket table: etiketkoku loads its first row into the tb_eb/tb_eu boxes on tabkasap,
 * btn_ekayit writes those boxes back one slot at a time, and tusata copies the same row onto
 * btn_u1 to btn_u10 on tabsatis. Those buttons, or Ctrl plus a digit, put their barcode into
 * tb_barkod and sell or void it through tussatis, so every lookup by name depends on the designer
 * names "tb_eb", "tb_eu" and "btn_u" followed by 1 to 10.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Hugin.POS.CompactPrinter.FP300;
using System.Data.SqlClient;

namespace DorriBex
{
    public partial class hugin : Form
    {
        /// <summary>
        /// An empty or malformed amount box becomes zero before parsing. Convert.ToDecimal uses the
        /// current culture, so the comma in this default assumes a comma decimal separator.
        /// </summary>
        private void tutarduzelt(TextBox kutu)
        {
            // This check uses the same default number style and current culture as
            // Convert.ToDecimal, so after it runs the callers' Convert.ToDecimal on this box does
            // not throw.
            decimal tutar;
            if (!decimal.TryParse(kutu.Text, out tutar))
                kutu.Text = "0,00";
        }

        /// <summary>
        /// Enter only normalises the cash box and moves focus to the barcode box; the card box is
        /// recomputed by tb_nakit_Validating, not here.
        /// </summary>
        private void tb_nakit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode== Keys.Enter)
            {
                tutarduzelt(tb_nakit);
                // F2 pads or rounds to two fractional digits, so 12,5 becomes 12,50 and 7 becomes
                // 7,00.
                tb_nakit.Text = string.Format("{0:F2}", Convert.ToDecimal(tb_nakit.Text));
                tb_barkod.Focus();
            }
        }

        private void tb_kart_Validating(object sender, CancelEventArgs e)
        {
            // Cash and card mirror each other so that cash plus card always equals tb_fistop.
            // Example: total 25,50 and card 10,00 give cash 15,50. Nothing bounds the result, so a
            // card amount of 30,00 gives cash -4,50. A card amount that Convert.ToDecimal does not
            // accept in the current culture, such as an empty box, is set to 0,00 first.
            tutarduzelt(tb_kart);
            tb_nakit.Text = (Convert.ToDecimal(tb_fistop.Text) - Convert.ToDecimal(tb_kart.Text)).ToString();
            // The difference is turned into a string and parsed again in the same culture, so
            // 25,50 minus 10,00 gives 15,5 and then 15,50.
            tb_nakit.Text = string.Format("{0:F2}", Convert.ToDecimal(tb_nakit.Text));
        }

        /// <summary>
        /// Reverse of tb_kart_Validating: card becomes total minus cash, so total 40,00 with cash
        /// 15,25 gives card 24,75. Only tb_nakit is repaired first; tb_fistop must already hold a
        /// decimal that the current culture accepts, or Convert.ToDecimal throws.
        /// </summary>
        private void tb_nakit_Validating(object sender, CancelEventArgs e)
        {
            tutarduzelt(tb_nakit);
            tb_kart.Text = (Convert.ToDecimal(tb_fistop.Text) - Convert.ToDecimal(tb_nakit.Text)).ToString();
            tb_kart.Text = string.Format("{0:F2}", Convert.ToDecimal(tb_kart.Text));
        }

        /// <summary>
        /// Opens the Importislem dialog modally; the using block disposes the form once the dialog
        /// closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            using (Importislem f = new Importislem())
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Ctrl+W in this box calls Clear on satislar, sets satisaktif to false and sends focus
        /// back to the barcode box. No other key in this handler has any effect.
        /// </summary>
        private void tb_ksysf_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control==true && e.KeyCode == Keys.W)
            {
                satislar.Clear();
                satisaktif = false;
                tb_barkod.Focus();
            } 
        }

        /// <summary>
        /// The Z report runs only after the user answers Yes. SignInCashier is called before
        /// PrintZReport on the same Printer object.
        /// </summary>
        private void btn_zrap_Click( object sender, EventArgs e)
        {
            DialogResult st = MessageBox.Show("Kasa Z Raporu alınsın mı?", "Rapor Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (st == DialogResult.Yes)
            {
                try
                {
                    // The first response is overwritten by the report call, so only PrintZReport's
                    // ErrorCode decides whether the warning appears. An exception from either call
                    // skips the rest of the try block, including the focus change, and shows the
                    // error box instead.
                    CPResponse response = new CPResponse(Printer.SignInCashier(9, "14710"));
                    response = new CPResponse(Printer.PrintZReport());
                    // Any nonzero ErrorCode counts as failure. Focus still returns to the barcode
                    // box after the warning.
                    if (response.ErrorCode != 0)
                    {
                        MessageBox.Show("Z Raporu alınamadı. Kasiyer yetkisi yetersiz olabilir", "Z Raporu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    tb_barkod.Focus();
                }
                catch
                {
                    MessageBox.Show("İŞLEM BAŞARISIZ\r\nZ Raporu alınamıyor.", "Z Raporu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Unlike the Z and X PLU buttons, this report is requested without a SignInCashier call
        /// first. The argument 3 is passed as it stands.
        /// </summary>
        private void btn_ftr_Click(object sender, EventArgs e)
        {
            DialogResult st = MessageBox.Show("Fiş Toplamları Raporu alınsın mı?", "Rapor Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (st == DialogResult.Yes)
            {
                try
                {
                    CPResponse response = new CPResponse(Printer.PrintReceiptTotalReport(3));
                    if (response.ErrorCode != 0)
                    {
                        MessageBox.Show("Fiş Toplamları Raporu alınamadı. Kasiyer yetkisi yetersiz olabilir", "Fiş Toplamları Raporu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    tb_barkod.Focus();
                }
                catch
                {
                    MessageBox.Show("İŞLEM BAŞARISIZ\r\nX Raporu alınamıyor.", "Fiş Toplamları Raporu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The X PLU report is requested with 1 and the maxplu field as its first two arguments,
        /// after the same SignInCashier call used for the Z report. Only the report call's
        /// ErrorCode is checked.
        /// </summary>
        private void btn_xplu_Click(object sender, EventArgs e)
        {
            DialogResult st = MessageBox.Show("Kasadan X PLU (Ürün bazlı satış) Raporu alınsın mı?", "Rapor Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (st == DialogResult.Yes)
            {
                try
                {
                    CPResponse response = new CPResponse(Printer.SignInCashier(9, "14710"));
                    response = new CPResponse(Printer.PrintXPluReport(1, maxplu, 3));
                    if (response.ErrorCode != 0)
                    {
                        MessageBox.Show("X PLU (Ürün bazlı satış) Raporu alınamadı. Kasiyer yetkisi yetersiz olabilir", "X PLU (Ürün bazlı satış) Raporu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    tb_barkod.Focus();
                }
                catch
                {
                    MessageBox.Show("İŞLEM BAŞARISIZ\r\nX PLU (Ürün bazlı satış) Raporu alınamıyor.", "X PLU (Ürün bazlı satış) Raporu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Shortcuts act only while tabsatis is one of tabana's pages. Each key runs its button
        /// handler only when that button is enabled, so a disabled button cannot be reached through
        /// its shortcut either.
        /// </summary>
        private void hugin_KeyDown(object sender, KeyEventArgs e)
        {
            if (tabana.TabPages.Contains(tabsatis))
            {
                if (e.KeyCode == Keys.F2)
                {
                    if (btn_nakit.Enabled)
                    {
                        btn_nakit_Click(sender, e);
                    }
                }

                if (e.KeyCode == Keys.F4)
                {
                    if (btn_siptal.Enabled)
                    {
                        btn_siptal_Click(sender, e);
                    }
                }

                if (e.KeyCode == Keys.F6)
                {
                    if (btn_kart.Enabled)
                    {
                        btn_kart_Click(sender, e);
                    }
                }

                if (e.KeyCode == Keys.F8)
                {
                    if (btn_nk.Enabled)
                    {
                        btn_nk_Click(sender, e);
                    }
                }

                if (e.KeyCode == Keys.F10)
                {
                    if (btn_fiptal.Enabled)
                    {
                        btn_fiptal_Click(sender, e);
                    }
                }

                // Ctrl with 1 to 9 maps to btn_u1 to btn_u9 and Ctrl with 0 maps to btn_u10, from
                // either the top row or the numeric keypad. These are the same combinations that
                // tusata shows in the button tooltips.
                if (e.Control==true)
                {
                    if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                    {
                        if (btn_u1.Enabled)
                        {
                            btn_u1_Click(sender, e);
                        }
                    }
                }
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                    {
                        if (btn_u2.Enabled)
                        {
                            btn_u2_Click(sender, e);
                        }
                    }
                }
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
                    {
                        if (btn_u3.Enabled)
                        {
                            btn_u3_Click(sender, e);
                        }
                    }
                }
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.D4 || e.KeyCode == Keys.NumPad4)
                    {
                        if (btn_u4.Enabled)
                        {
                            btn_u4_Click(sender, e);
                        }
                    }
                }
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.D5 || e.KeyCode == Keys.NumPad5)
                    {
                        if (btn_u5.Enabled)
                        {
                            btn_u5_Click(sender, e);
                        }
                    }
                }
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.D6 || e.KeyCode == Keys.NumPad6)
                    {
                        if (btn_u6.Enabled)
                        {
                            btn_u6_Click(sender, e);
                        }
                    }
                }
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.D7 || e.KeyCode == Keys.NumPad7)
                    {
                        if (btn_u7.Enabled)
                        {
                            btn_u7_Click(sender, e);
                        }
                    }
                }
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.D8 || e.KeyCode == Keys.NumPad8)
                    {
                        if (btn_u8.Enabled)
                        {
                            btn_u8_Click(sender, e);
                        }
                    }
                }
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.D9 || e.KeyCode == Keys.NumPad9)
                    {
                        if (btn_u9.Enabled)
                        {
                            btn_u9_Click(sender, e);
                        }
                    }
                }
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0)
                    {
                        if (btn_u10.Enabled)
                        {
                            btn_u10_Click(sender, e);
                        }
                    }
                }

                // The keypad minus and plus keys step nu_miktar by one and stay within 1 to 1000.
                // At 1, minus does nothing, and at 1000, plus does nothing.
                if (e.KeyCode == Keys.Subtract)
                {
                    if (nu_miktar.Value > 1)
                    {
                        nu_miktar.Value--;
                    }
                }

                if (e.KeyCode == Keys.Add)
                {
                    if (nu_miktar.Value < 1000)
                    {
                        nu_miktar.Value++;
                    }
                }

                if (e.KeyCode == Keys.I)
                {
                    chk_stip.Checked = true;
                }

                if (e.KeyCode == Keys.S)
                {
                    chk_stip.Checked = false;
                }
            }
        }

        /// <summary>
        /// Each of the ten btn_e handlers passes its own slot number to tusatama.
        /// </summary>
        private void btn_e1_Click(object sender, EventArgs e)
        {
            tusatama(1);
        }

        private void btn_e2_Click(object sender, EventArgs e)
        {
            tusatama(2);
        }

        private void btn_e3_Click(object sender, EventArgs e)
        {
            tusatama(3);
        }

        private void btn_e4_Click(object sender, EventArgs e)
        {
            tusatama(4);
        }

        private void btn_e5_Click(object sender, EventArgs e)
        {
            tusatama(5);
        }

        private void btn_e6_Click(object sender, EventArgs e)
        {
            tusatama(6);
        }

        private void btn_e7_Click(object sender, EventArgs e)
        {
            tusatama(7);
        }

        private void btn_e8_Click(object sender, EventArgs e)
        {
            tusatama(8);
        }

        private void btn_e9_Click(object sender, EventArgs e)
        {
            tusatama(9);
        }

        private void btn_e10_Click(object sender, EventArgs e)
        {
            tusatama(10);
        }

        /// <summary>
        /// Opens Urunliste with the argument 2. Only an OK result writes urunkod into tb_eb{n} and
        /// urunad into tb_eu{n}. Controls[...] searches only the direct children of tabkasap, so
        /// both boxes must sit directly on that tab with exactly these names. The Etiket table does
        /// not change until btn_ekayit is clicked.
        /// </summary>
        private void tusatama(int tusno)
        {
            using (Urunliste f = new Urunliste(2))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    ((TextBox)tabkasap.Controls["tb_eb" + tusno]).Text = f.urunkod;
                    ((TextBox)tabkasap.Controls["tb_eu" + tusno]).Text = f.urunad;
                }
            }
        }

        /// <summary>
        /// Delete in either box of a slot clears both boxes of that slot through tussilme. The
        /// Etiket table keeps the old pair until the next btn_ekayit save.
        /// </summary>
        private void tb_eb1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(1);
            }
        }

        private void tb_eu1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(1);
            }
        }

        private void tb_eb2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(2);
            }
        }

        private void tb_eu2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(2);
            }
        }

        private void tb_eb3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(3);
            }
        }

        private void tb_eu3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(3);
            }
        }

        private void tb_eb4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(4);
            }
        }

        private void tb_eu4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(4);
            }
        }

        private void tb_eb5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(5);
            }
        }

        private void tb_eu5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(5);
            }
        }

        private void tb_eb6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(6);
            }
        }

        private void tb_eu6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(6);
            }
        }

        private void tb_eb7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(7);
            }
        }

        private void tb_eu7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(7);
            }
        }

        private void tb_eb8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(8);
            }
        }

        private void tb_eu8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(8);
            }
        }

        private void tb_eb9_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(9);
            }
        }

        private void tb_eu9_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(9);
            }
        }

        private void tb_eb10_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(10);
            }
        }

        private void tb_eu10_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                tussilme(10);
            }
        }

        /// <summary>
        /// Empties the barcode and name boxes of one slot together so a slot never keeps half a
        /// pair. The boxes are found by name, as in tusatama.
        /// </summary>
        private void tussilme(int tusno)
        {
            ((TextBox)tabkasap.Controls["tb_eb" + tusno]).Text = "";
            ((TextBox)tabkasap.Controls["tb_eu" + tusno]).Text = "";
        }

        /// <summary>
        /// Writes one slot's barcode and product name to Etiket over a new connection built from
        /// the sqlserver, sqluser and sqlpassword fields. The connection is opened and closed again
        /// for every call.
        /// </summary>
        private void etiketkyaz(int tusno, string tusub, string tusua)
        {
            SqlConnection conn = new SqlConnection();
           string sqlBaglantiStr;
           sqlBaglantiStr = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
           conn.ConnectionString = sqlBaglantiStr;

           try
           {
               conn.Open();
               if (conn.State==ConnectionState.Open)
               {
                   SqlCommand cmd;
                   cmd = new SqlCommand();
                   cmd.Connection = conn;
                   // The column pair is chosen by the slot number, so the callers' range of 1 to
                   // 10 needs the columns barkod1 to barkod10 and urun1 to urun10. The values go
                   // in as parameters. With no WHERE clause the pair is set on every row of
                   // Etiket, while etiketkoku and tusata read only the first row returned.
                   cmd.CommandText = "UPDATE Etiket SET barkod" + tusno + "=@ytusub, urun" + tusno + "=@ytusua";
                   cmd.Parameters.AddWithValue("@ytusub", tusub);
                   cmd.Parameters.AddWithValue("@ytusua", tusua);
                   cmd.Connection = conn;
                   cmd.ExecuteNonQuery();
                   conn.Close();
               }
               else
               {
                   MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.",
                          "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
           }
           catch (SqlException sqe)
           {
               // Only SqlException is caught and shown together with its Number. Any other
               // exception propagates to the caller, and finally still closes the connection.
               MessageBox.Show("Hata No:" + sqe.Number.ToString() + '\n' +
                       "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.",
                          "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           finally
           {
               // Close is also reached after the Close inside the try block; SqlConnection allows
               // Close on a connection that is already closed.
               conn.Close();
           }
        }

        /// <summary>
        /// Saves all ten slots with one etiketkyaz call each, so one save opens ten connections.
        /// The confirmation always appears after the loop, because etiketkyaz shows its own SQL
        /// errors and then returns normally.
        /// </summary>
        private void btn_ekayit_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= 10; i++)
            {
                etiketkyaz(i, ((TextBox)tabkasap.Controls["tb_eb" + i]).Text, ((TextBox)tabkasap.Controls["tb_eu" + i]).Text);
            }
            MessageBox.Show("Etiketler kayıt edildi.", "Etiket Kayıt", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Fills the twenty slot boxes on tabkasap from the first row of Etiket. The table must
        /// hold at least one row: the result of Read is not checked, and reading a column with no
        /// current row throws InvalidOperationException, which the SqlException handler does not
        /// catch.
        /// </summary>
        private void etiketkoku()
        {
            SqlConnection conn = new SqlConnection();
            string sqlBaglantiStr;
            sqlBaglantiStr = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            conn.ConnectionString = sqlBaglantiStr;

            try
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = "SELECT * FROM Etiket";
                    SqlDataReader dr = cmd.ExecuteReader();
                    dr.Read();
                    // A NULL column comes back as DBNull, whose ToString is an empty string, so an
                    // unset slot shows as empty boxes.
                    for (int i = 1; i <= 10; i++)
                    {
                        ((TextBox)tabkasap.Controls["tb_eb" + i]).Text = dr["barkod" + i].ToString();
                        ((TextBox)tabkasap.Controls["tb_eu" + i]).Text = dr["urun" + i].ToString();
                    }
                    dr.Close();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.",
                           "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException sqe)
            {
                MessageBox.Show("Hata No:" + sqe.Number.ToString() + '\n' +
                        "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.",
                           "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Sets up the ten sales buttons from the first Etiket row: the barcode goes into
        /// AccessibleName, which the btn_u handlers read, and the product name becomes the caption.
        /// The tooltips are set after the database block, so they are refreshed even when the read
        /// failed and show whatever captions the buttons then have.
        /// </summary>
        private void tusata()
        {
            SqlConnection conn = new SqlConnection();
            string sqlBaglantiStr;
            sqlBaglantiStr = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
            conn.ConnectionString = sqlBaglantiStr;

            try
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = "SELECT * FROM Etiket";
                    SqlDataReader dr = cmd.ExecuteReader();
                    dr.Read();
                    for (int i = 1; i <= 10; i++)
                    {
                        // A barcode that is empty or only whitespace disables the button. Its old
                        // caption and AccessibleName stay, but the click handler and the Ctrl
                        // shortcut cannot reach it while it is disabled.
                        if (dr["barkod" + i].ToString().Trim() != "")
                        {
                            ((Button)tabsatis.Controls["btn_u" + i]).AccessibleName = dr["barkod" + i].ToString();
                            ((Button)tabsatis.Controls["btn_u" + i]).Text = dr["urun" + i].ToString();
                            ((Button)tabsatis.Controls["btn_u" + i]).Enabled = true;
                        }
                        else
                        {
                            ((Button)tabsatis.Controls["btn_u" + i]).Enabled = false;
                        }
                    }
                    dr.Close();
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.",
                           "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (SqlException sqe)
            {
                MessageBox.Show("Hata No:" + sqe.Number.ToString() + '\n' +
                        "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.",
                           "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
            }

            tt_satis.ToolTipTitle = "Tuş Yardımıyla Satış/İptal : ";
            tt_satis.SetToolTip(btn_u1,"CTRL+1 : " + btn_u1.Text);
            tt_satis.SetToolTip(btn_u2,"CTRL+2 : " + btn_u2.Text);
            tt_satis.SetToolTip(btn_u3,"CTRL+3 : " + btn_u3.Text);
            tt_satis.SetToolTip(btn_u4,"CTRL+4 : " + btn_u4.Text);
            tt_satis.SetToolTip(btn_u5,"CTRL+5 : " + btn_u5.Text);
            tt_satis.SetToolTip(btn_u6,"CTRL+6 : " + btn_u6.Text);
            tt_satis.SetToolTip(btn_u7,"CTRL+7 : " + btn_u7.Text);
            tt_satis.SetToolTip(btn_u8,"CTRL+8 : " + btn_u8.Text);
            tt_satis.SetToolTip(btn_u9,"CTRL+9 : " + btn_u9.Text);
            tt_satis.SetToolTip(btn_u10,"CTRL+0 : " + btn_u10.Text);
            tt_satis.SetToolTip(nu_miktar, "(+) Miktar Arttırma  (-) Miktar Azaltma");
            tt_satis.SetToolTip(chk_stip, "(S) SATIŞ  (I) İPTAL");
        }

        /// <summary>
        /// chk_stip picks the action: unchecked sells through urunbul and checked voids through
        /// urunsil. Both take the barcode from tb_barkod and the quantity from nu_miktar, and both
        /// run only when kasadurum returns true; otherwise a message matching the action is shown.
        /// </summary>
        private void tussatis(int tusno)
        {
            if (chk_stip.Checked == false)
            {
                bool st = kasadurum();
                if (st==true)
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
                bool st = kasadurum();
                if (st == true)
                {
                    urunsil(tb_barkod.Text, nu_miktar.Value);
                }
                else
                {
                    MessageBox.Show("Kasa durumu satış iptaline uygun değil.", "Kasa Durumu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Each product button overwrites tb_barkod with its trimmed AccessibleName, so anything
        /// typed in the barcode box is replaced before the sale or void.
        /// </summary>
        private void btn_u1_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u1.AccessibleName.Trim();
            tussatis(1);
        }

        private void btn_u2_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u2.AccessibleName.Trim();
            tussatis(2);
        }

        private void btn_u3_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u3.AccessibleName.Trim();
            tussatis(3);
        }

        private void btn_u4_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u4.AccessibleName.Trim();
            tussatis(4);
        }

        private void btn_u5_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u5.AccessibleName.Trim();
            tussatis(5);
        }

        private void btn_u6_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u6.AccessibleName.Trim();
            tussatis(6);
        }

        private void btn_u7_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u7.AccessibleName.Trim();
            tussatis(7);
        }

        private void btn_u8_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u8.AccessibleName.Trim();
            tussatis(8);
        }

        private void btn_u9_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u9.AccessibleName.Trim();
            tussatis(9);
        }

        private void btn_u10_Click(object sender, EventArgs e)
        {
            tb_barkod.Text = btn_u10.AccessibleName.Trim();
            tussatis(10);
        }

        /// <summary>
        /// Shows FisRapor modally and returns focus to the barcode box once it closes, before the
        /// using block disposes it.
        /// </summary>
        private void btn_fisrap_Click(object sender, EventArgs e)
        {
            using (FisRapor f = new FisRapor())
            {
                f.ShowDialog();
                tb_barkod.Focus();
            }
        }

        /// <summary>
        /// Uses the en-US number format with NumberStyles.Any, so signs, exponents, currency
        /// symbols and thousands separators are all accepted. A null string returns false before
        /// parsing.
        /// </summary>
        public static bool IsNumeric(string NumToValidate)
        {
            if (NumToValidate == null) return false;
            double dblParsed = 0d;
            // A new CultureInfo is built on every call, so the result does not depend on the
            // machine's current culture.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US", true);
            return double.TryParse(NumToValidate, System.Globalization.NumberStyles.Any, culture.NumberFormat, out dblParsed);
        }

        private void btn_czrap_Click(object sender, EventArgs e)
        {
            DialogResult st = MessageBox.Show("Eski Z Raporu alınsın mı?", "Rapor Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (st == DialogResult.Yes)
            {
                // The input box opens with 1 already filled in as the report number.
                string result = Microsoft.VisualBasic.Interaction.InputBox("Z Raporu numarasını giriniz.", "Eski Z Raporu", "1");
                // An empty result, which InputBox returns on Cancel, stops here before any
                // parsing. Only a positive whole number reaches the printer.
                int zno;
                // IsNumeric alone is not enough: "1e3" passes IsNumeric but fails int.TryParse
                // with its default integer style, so it is rejected.
                if (!string.IsNullOrEmpty(result) && IsNumeric(result) && int.TryParse(result, out zno) && zno>0)
                {
                    try
                    {
                        CPResponse response = new CPResponse(Printer.SignInCashier(9, "14710"));
                        // The one number entered is passed as both the first and third argument,
                        // each followed by 0, and 3 is passed last. As with the other reports,
                        // only this call's ErrorCode is checked.
                        response = new CPResponse(Printer.PrintEJPeriodic(zno, 0, zno, 0, 3));
                        if (response.ErrorCode != 0)
                        {
                            MessageBox.Show("Eski Z Raporu alınamadı. Kasiyer yetkisi yetersiz olabilir", "Eski Z Raporu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        tb_barkod.Focus();
                    }
                    catch
                    {
                        MessageBox.Show("İŞLEM BAŞARISIZ\r\nEski Z Raporu alınamıyor.", "Eski Z Raporu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }

}
