/*
 * Handles the setup screens of a point-of-sale form that keeps fiscal printer settings in step
 * with a SQL Server database: receipt header lines, eight VAT rates, eight departments and five
 * cashiers. Each group has a read handler that pulls values from the printer into the form's text
 * boxes and combo boxes. A matching send handler pushes the boxes to the printer through the FP300
 * library and, for each entry the printer accepts with error code 0, writes the same value to the
 * database. Opening the department or cashier tab first loads its boxes from the Vergi, Departman
 * and Kasiyer tables, each helper opening its own connection built from the shared server, user
 * and password fields. A VAT rate's place in the combo lists is a zero-based index, the printer's
 * VAT number is one higher, and the satisaktif flag blocks closing the form and entering these
 * tabs while a sale is active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Hugin.POS.CompactPrinter.FP300;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Management;
using System.Threading;          // to use Thread.Sleep()


using System.Data.SqlClient;

namespace DorriBex
{
    public partial class hugin : Form
    {
        /// <summary>
        /// Refuses to close while satisaktif is set. Otherwise it asks for confirmation: No sets
        /// e.Cancel so the form stays open, and Yes closes the form-level connection if one exists,
        /// disposes the form and ends the application.
        /// </summary>
        private void hugin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(!satisaktif)
            {
                DialogResult result = MessageBox.Show("Çıkmak İstediğinizden Emin misiniz?", "Çıkış Mesajı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Only the form-level conn field is closed here; the database helpers below
                    // each open and close their own local connection.
                    if (conn != null)
                    {
                        conn.Close();
                    }
                    this.Dispose();
                    System.Windows.Forms.Application.Exit();
                }
            }
            else
            {
                MessageBox.Show("Aktif satış olduğunda programı kapatamazsınız.", "Program Çıkışı", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reads six receipt header lines from the printer, slot i (0 to 5) going to text box
        /// tb_fb(i+1) on the tabkasap page. A slot whose reply has a nonzero error code leaves its
        /// box unchanged and the loop moves on. A timeout or any other exception shows a message
        /// and skips the remaining slots.
        /// </summary>
        private void btn_fboku_Click(object sender, EventArgs e)
        {
            string par = "";

            DialogResult result = MessageBox.Show("Fiş Başlıkları okusun mu?", "Okuma Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                for (int i = 0; i < 6; ++i)
                {
                    try
                    {
                        CPResponse response = new CPResponse(Printer.GetLogo(i));

                        if (response.ErrorCode == 0)
                        {
                            par = response.GetNextParam();
                            // Null characters in the printer's reply become spaces so Trim can
                            // strip them, e.g. "SHOP\0\0\0" ends up as "SHOP".
                            par = par.Replace('\0', ' ').Trim();
                            ((TextBox)tabkasap.Controls["tb_fb" + (i + 1)]).Text = par;
                        }
                    }
                    catch (TimeoutException)
                    {
                        MessageBox.Show("TIMEOUT HATASI", "Fiş Başlık Okuma", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    catch
                    {
                        MessageBox.Show("İŞLEM BAŞARISIZ", "Fiş Başlık Okuma", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the six header boxes to the printer in order. Each line the printer accepts is
        /// saved through fisbaslikyaz and gets its own success message. The first rejected line
        /// stops the loop, so later lines are neither sent nor saved, while lines already accepted
        /// stay saved.
        /// </summary>
        private void btn_fbyaz_Click(object sender, EventArgs e)
        {
            string text = "";
            

            DialogResult result = MessageBox.Show("Fiş Başlıkları kasaya gönderilsin mi?", "Gönderme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // The try wraps the whole loop, so a timeout or other exception on any line also
                // ends the sending of every later line.
                try
                {
                    for (int i = 0; i < 6; ++i)
                    {
                        text = ((TextBox)tabkasap.Controls["tb_fb" + (i + 1)]).Text;

                        CPResponse response = new CPResponse(Printer.SetLogo(i, text));

                        if (response.ErrorCode == 0)
                        {

                         // fisbaslikyaz runs only after the printer returns error code 0, so what
                         // is saved follows what the printer took.
                         fisbaslikyaz(i+1, text);
                         
                            MessageBox.Show("İŞLEM BAŞARILI", "Fiş Satır:" + (i + 1).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("İŞLEM BAŞARISIZ", "Fiş Başlık Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                }
                catch (TimeoutException)
                {
    
                    MessageBox.Show("TIMEOUT HATASI", "Fiş Başlık Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch
                {

                    MessageBox.Show("İŞLEM BAŞARISIZ", "Fiş Başlık Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    
                }
            }
        }

        /// <summary>
        /// Toggles the department/VAT tab. If the tab is showing and tbfirma is not empty, the tab
        /// is removed and the tab control hidden; with tbfirma empty it stays open. Otherwise every
        /// other page is removed so only this one shows, and its controls are loaded from the
        /// database.
        /// </summary>
        private void btndepart_Click(object sender, EventArgs e)
        {
            if (!satisaktif)
            {
                if (tabana.TabPages.Contains(tabdepartman))
                {
                    if (tbfirma.Text != "")
                    {
                        tabana.TabPages.Remove(tabdepartman);
                        tabana.Visible = false;
                    }
                }
                else
                {
                    tabana.TabPages.Remove(tabsatis);
                    tabana.TabPages.Remove(tabplu);
                    tabana.TabPages.Remove(tabkasap);
                    tabana.TabPages.Remove(tabkasiyer);
                    tabana.TabPages.Remove(tabkasab);
                    tabana.TabPages.Remove(tabprogram);
                    tabana.Visible = true;
                    tabana.TabPages.Add(tabdepartman);

                    // Order matters: vergioku fills tb_kdv1..8 from the Vergi table, the loops
                    // below copy those texts into the combos, and only then can departmanoku pick
                    // combo items by index.
                    vergioku();
                    // Clearing first stops items from piling up each time the tab is opened.
                    for (int i = 1; i < 9; ++i)
                        ((ComboBox)tabdepartman.Controls["cb_kdv" + i]).Items.Clear();

                    // Every combo gets all eight rate texts in the same order, so item index j-1
                    // is the rate in tb_kdvj; e.g. index 0 is tb_kdv1's rate and index 7 is
                    // tb_kdv8's.
                    for (int i = 1; i < 9; ++i)
                    {
                        for (int j = 1; j < 9; ++j)
                            ((ComboBox)tabdepartman.Controls["cb_kdv" + i]).Items.Add(((TextBox)tabdepartman.Controls["tb_kdv" + j]).Text);
                    }
                    departmanoku(); //departman bilgilerini tüm comboboxlara yerleştirmek için
                }
            }
            else
            {
                // While a sale is active the tab is not opened; durumbilgi is called with the area
                // name and a caption instead.
                durumbilgi("departman-kdv tanımlamalarına", "Departman-Kdv Tanımlama Giriş");
            }
        }

        /// <summary>
        /// Loads the eight VAT rates from the Vergi table into tb_kdv1..8 on a connection of its
        /// own. Every row read overwrites the boxes, so with several rows the last one wins, and
        /// with no rows the boxes keep their earlier text. Only SqlException is caught here; other
        /// exceptions reach the caller.
        /// </summary>
        private void vergioku()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword + "";
            try
            {
                // A failed Open throws SqlException, which the catch below reports with its error
                // number.
                conn.Open();

                if (conn.State == ConnectionState.Open)
                {
                    SqlCommand com = new SqlCommand();
                    com.Connection = conn;
                    com.CommandText = "SELECT * FROM Vergi";

                    SqlDataReader dataReader = com.ExecuteReader();
                    while (dataReader.Read())
                    {
                        tb_kdv1.Text = dataReader["kdv1"].ToString();
                        tb_kdv2.Text = dataReader["kdv2"].ToString();
                        tb_kdv3.Text = dataReader["kdv3"].ToString();
                        tb_kdv4.Text = dataReader["kdv4"].ToString();
                        tb_kdv5.Text = dataReader["kdv5"].ToString();
                        tb_kdv6.Text = dataReader["kdv6"].ToString();
                        tb_kdv7.Text = dataReader["kdv7"].ToString();
                        tb_kdv8.Text = dataReader["kdv8"].ToString();
                    }
                    dataReader.Close();
                    conn.Close();
                }
                else
                {
                    //connection not avaible, show exception
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // This Close in finally also runs after the earlier Close; closing an already
                // closed SqlConnection is allowed, so the connection ends closed however the try
                // exits.
                conn.Close();
            }

        }

        /// <summary>
        /// Loads the eight department names from the Departman table into tb_dep1..8 and selects
        /// each one's VAT item in cb_kdv1..8 from the stored kdvno columns. As in vergioku, each
        /// row read overwrites the controls, so the last row decides. Unlike vergioku it also
        /// catches any other exception, so controls after a failing pair keep their earlier values.
        /// A stored -1, which departmanyaz writes when a combo with no selection was sent and
        /// accepted, clears that combo's selection.
        /// </summary>
        private void departmanoku()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword + "";
            try
            {
                conn.Open();

                if (conn.State == ConnectionState.Open)
                {
                    SqlCommand com = new SqlCommand();
                    com.Connection = conn;
                    com.CommandText = "SELECT * FROM Departman";

                    SqlDataReader dataReader = com.ExecuteReader();
                    while (dataReader.Read())
                    {
                        tb_dep1.Text = dataReader["departman1"].ToString();
                        // kdvno is used directly as the combo index, so the combo must already
                        // hold its items. A non-numeric value or an index past the item count
                        // stops the read with a failure message.
                        cb_kdv1.SelectedIndex = Convert.ToInt32(dataReader["kdvno1"].ToString());
                        tb_dep2.Text = dataReader["departman2"].ToString();
                        cb_kdv2.SelectedIndex = Convert.ToInt32(dataReader["kdvno2"].ToString());
                        tb_dep3.Text = dataReader["departman3"].ToString();
                        cb_kdv3.SelectedIndex = Convert.ToInt32(dataReader["kdvno3"].ToString());
                        tb_dep4.Text = dataReader["departman4"].ToString();
                        cb_kdv4.SelectedIndex = Convert.ToInt32(dataReader["kdvno4"].ToString());
                        tb_dep5.Text = dataReader["departman5"].ToString();
                        cb_kdv5.SelectedIndex = Convert.ToInt32(dataReader["kdvno5"].ToString());
                        tb_dep6.Text = dataReader["departman6"].ToString();
                        cb_kdv6.SelectedIndex = Convert.ToInt32(dataReader["kdvno6"].ToString());
                        tb_dep7.Text = dataReader["departman7"].ToString();
                        cb_kdv7.SelectedIndex = Convert.ToInt32(dataReader["kdvno7"].ToString());
                        tb_dep8.Text = dataReader["departman8"].ToString();
                        cb_kdv8.SelectedIndex = Convert.ToInt32(dataReader["kdvno8"].ToString());

                    }
                    dataReader.Close();
                    conn.Close();
                }
                else
                {
                    //connection not avaible, show exception
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch
            {
                MessageBox.Show("İŞLEM BAŞARISIZ", "Departman Okuma", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Reads the printer's eight VAT rates into tb_kdv1..8, slot i (0 to 7) going to box i+1. A
        /// reply with a nonzero error code writes "0" into that box instead of stopping, so every
        /// slot is still tried; only a timeout or other exception ends the loop. The combo lists
        /// are not rebuilt here, so they keep the rates they held when the tab opened.
        /// </summary>
        private void btn_kdvoku_Click(object sender, EventArgs e)
        {
            string par = "";

            DialogResult result = MessageBox.Show("KDV bilgileri okusun mu?", "Okuma Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                for (int i = 0; i < 8; ++i)
                {
                    try
                    {
                        CPResponse response = new CPResponse(Printer.GetVATRate(i));
                        // Waits 200 ms after each command before the reply is checked, as the VAT
                        // and cashier send handlers also do.
                        Thread.Sleep(200);
                        if (response.ErrorCode == 0)
                        {
                            par = response.GetNextParam();
                            par = par.Replace('\0', ' ').Trim();
                            ((TextBox)tabdepartman.Controls["tb_kdv" + (i + 1)]).Text = par;
                        }
                        else
                        {
                            ((TextBox)tabdepartman.Controls["tb_kdv" + (i + 1)]).Text ="0";
                        }
                    }
                    catch (TimeoutException)
                    {
                        MessageBox.Show("TIMEOUT HATASI", "Vergi Okuma", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    catch
                    {
                        MessageBox.Show("İŞLEM BAŞARISIZ", "Vergi Okuma", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                }
            }


        }

        /// <summary>
        /// Reads departments 1 to 8 from the printer into tb_dep1..8 and selects their VAT items.
        /// Unlike the other read handlers, the first nonzero error code ends the loop with no
        /// message, so later departments keep their current values.
        /// </summary>
        private void btn_depoku_Click(object sender, EventArgs e)
        {
            string par = "";
            string kdvno = "";
            DialogResult result = MessageBox.Show("Departman bilgileri okusun mu?", "Okuma Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                for (int i = 0; i < 8; ++i)
                {
                    try
                    {
                        // GetDepartment takes the one-based department number i+1, while
                        // GetVATRate and GetLogo take the zero-based i.
                        CPResponse response = new CPResponse(Printer.GetDepartment(i + 1));

                        if (response.ErrorCode != 0)
                        {
                            break;
                        }

                        par = response.GetNextParam();
                        // An empty first parameter leaves the name box as it was; the VAT
                        // parameter is still read after it.
                        if (!string.IsNullOrEmpty(par))
                        {
                            par = par.Replace('\0', ' ').Trim();
                            ((TextBox)tabdepartman.Controls["tb_dep" + (i + 1)]).Text = par;
                        }

                        // The second parameter is the department's one-based VAT number, so the
                        // combo index is one less, as btn_depyaz sent it. A value outside the
                        // combo's items throws, and the catch stops the loop.
                        kdvno = response.GetNextParam();
                        if (!string.IsNullOrEmpty(kdvno))
                        {
                            kdvno = kdvno.Replace('\0', ' ').Trim();
                            ((ComboBox)tabdepartman.Controls["cb_kdv" + (i + 1)]).SelectedIndex = Convert.ToInt32(kdvno) - 1;
                        }
                    }
                    catch (TimeoutException)
                    {
                        MessageBox.Show("TIMEOUT HATASI", "Departman Okuma", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    catch
                    {
                        MessageBox.Show("İŞLEM BAŞARISIZ", "Departman Okuma", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends each tb_kdv box to the printer as an integer rate for slot i (0 to 7) and, when
        /// accepted, saves it in column kdv(i+1) of Vergi through vergiyaz. Text that is not a
        /// whole number, such as "8.5" or an empty box, throws in Convert.ToInt32, shows the
        /// failure message and stops the loop. Rates before it are already sent and saved.
        /// </summary>
        private void btn_kdvyaz_Click(object sender, EventArgs e)
        {
            // yazildi turns true after the first rate the printer accepts and decides whether the
            // combo lists are rebuilt after the loop.
            bool yazildi = false;

            DialogResult result = MessageBox.Show("Kdv bilgileri kasaya gönderilsin mi?", "Gönderme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                for (int i = 0; i < 8; ++i)
                {
                    try
                    {
                        int oran = Convert.ToInt32(((TextBox)tabdepartman.Controls["tb_kdv" + (i + 1)]).Text);

                        CPResponse response = new CPResponse(Printer.SetVATRate(i, oran));
                        Thread.Sleep(200);
                        if (response.ErrorCode == 0)
                        {
                            vergiyaz(i + 1, oran);
                            // The dialog caption is "KDV" followed by the printer's first reply
                            // parameter.
                            MessageBox.Show("İŞLEM BAŞARILI", "KDV" + response.GetNextParam(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        else
                        {
                            // A rate the device rejects is not saved, and the loop stops.
                            MessageBox.Show("İŞLEM BAŞARISIZ", "Vergi Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                        yazildi = true;
                    }
                    catch (TimeoutException)
                    {

                        MessageBox.Show("TIMEOUT HATASI", "Vergi Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    catch
                    {
                        MessageBox.Show("İŞLEM BAŞARISIZ", "Vergi Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                }

                // The combos are refilled from the boxes so they list the new rates; e.g. if
                // tb_kdv2 holds 10 and was accepted, item index 1 of every combo reads 10. The
                // refill copies all eight boxes, including any after the one that stopped the
                // loop. Items.Clear also drops each combo's selection, so a department send right
                // after this would pass VAT number 0 for every combo.
                if (yazildi)
                {

                    for (int i = 1; i < 9; ++i)
                    {
                        ((ComboBox)tabdepartman.Controls["cb_kdv" + i]).Items.Clear();
                    }
                    for (int i = 1; i < 9; ++i)
                    {
                        for (int j = 1; j < 9; ++j)
                            ((ComboBox)tabdepartman.Controls["cb_kdv" + i]).Items.Add(((TextBox)tabdepartman.Controls["tb_kdv" + j]).Text);
                    }
                }

            }
        }

        private void vergiyaz(int satir, int vergi)
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword + "";
            try
            {
                conn.Open();

                if (conn.State == ConnectionState.Open)
                {
                    SqlCommand com = new SqlCommand();
                    com.Connection = conn;
                    // Only the column name is built from satir; the rate itself goes in as a
                    // parameter.
                    com.CommandText = "UPDATE Vergi SET kdv" + satir.ToString() + "=@vergi";
                    com.Parameters.AddWithValue("@vergi", vergi);

                    com.Connection = conn;
                    com.ExecuteNonQuery();

                    conn.Close();
                }
                else
                {
                    //connection not avaible, show exception
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Sends departments 1 to 8 to the printer with their names and VAT numbers, then saves
        /// each one the printer accepts through departmanyaz. The VAT number is the combo's
        /// SelectedIndex plus one; e.g. a combo showing its third item (index 2) sends VAT number 3
        /// and stores 2. A combo with no selection has index -1, so VAT number 0 is sent. The first
        /// rejection, timeout or other exception stops the loop, and earlier departments stay sent
        /// and saved.
        /// </summary>
        private void btn_depyaz_Click(object sender, EventArgs e)
        {
          

            DialogResult result = MessageBox.Show("Departman bilgileri kasaya gönderilsin mi?", "Gönderme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                for (int i = 0; i < 8; ++i)
                {
                    try
                    {
                        int depno = i + 1;
                        string text = ((TextBox)tabdepartman.Controls["tb_dep" + (i + 1)]).Text;
                        int vatrateno = ((ComboBox)tabdepartman.Controls["cb_kdv" + (i + 1)]).SelectedIndex + 1;

                        CPResponse response = new CPResponse(Printer.SetDepartment(depno, text, vatrateno, 0, 0));

                        if (response.ErrorCode == 0)
                        {
                            // departmanyaz stores vatrateno-1, the zero-based combo index, which
                            // departmanoku later assigns straight back to SelectedIndex.
                            departmanyaz(depno,text,vatrateno-1);

                            string par= response.GetNextParam();
                            // Convert.ToString gives "" when the combo has no selection.
                            string kdv = Convert.ToString(((ComboBox)tabdepartman.Controls["cb_kdv" + (i + 1)]).SelectedItem);
                            MessageBox.Show("İŞLEM BAŞARILI", par + "  KDV %" + kdv, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("İŞLEM BAŞARISIZ", "Departman Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    catch (TimeoutException)
                    {
                        MessageBox.Show("TIMEOUT HATASI", "Departman Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    catch
                    {
                        MessageBox.Show("İŞLEM BAŞARISIZ", "Departman Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }


                }

            }
        }

        private void departmanyaz(int satir,string departman,int depkdvno)
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword + "";
            try
            {
                conn.Open();

                if (conn.State == ConnectionState.Open)
                {
                    SqlCommand com = new SqlCommand();
                    com.Connection = conn;
                    com.CommandText = "UPDATE Departman SET departman" + satir.ToString() + "=@departman,kdvno" + satir.ToString() + "=@depkdvno";
                    com.Parameters.AddWithValue("@departman", departman);
                    com.Parameters.AddWithValue("@depkdvno", depkdvno);

                    com.Connection = conn;
                    com.ExecuteNonQuery();

                    conn.Close();
                }
                else
                {
                    //connection not avaible, show exception
                        MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Toggles the cashier tab the same way btndepart_Click toggles the department tab. It
        /// hides the tab when it is showing and tbfirma is filled; otherwise it shows the tab alone
        /// and loads the five cashiers through kasiyeroku.
        /// </summary>
        private void btnkasiyer_Click(object sender, EventArgs e)
        {
            if (!satisaktif)
            {
                if (tabana.TabPages.Contains(tabkasiyer))
                {
                    if (tbfirma.Text != "")
                    {
                        tabana.TabPages.Remove(tabkasiyer);
                        tabana.Visible = false;
                    }
                }
                else
                {
                    tabana.TabPages.Remove(tabsatis);
                    tabana.TabPages.Remove(tabplu);
                    tabana.TabPages.Remove(tabkasap);
                    tabana.TabPages.Remove(tabdepartman);
                    tabana.TabPages.Remove(tabkasab);
                    tabana.TabPages.Remove(tabprogram);
                    tabana.Visible = true;
                    tabana.TabPages.Add(tabkasiyer);

                    kasiyeroku();
                }
            }
            else
            {
                durumbilgi("kasiyer tanımlamalarına", "Kasiyer Tanımlama Giriş");
            }
        }

        /// <summary>
        /// Loads five cashier names and passwords from the Kasiyer table into tb_ksy1..5 and
        /// tb_ksf1..5, each row read overwriting the boxes so the last row decides. Only
        /// SqlException is caught; other exceptions reach btnkasiyer_Click.
        /// </summary>
        private void kasiyeroku()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword + "";
            try
            {
                conn.Open();

                if (conn.State == ConnectionState.Open)
                {
                    SqlCommand com = new SqlCommand();
                    com.Connection = conn;
                    com.CommandText = "SELECT * FROM Kasiyer";

                    SqlDataReader dataReader = com.ExecuteReader();
                    while (dataReader.Read())
                    {
                        tb_ksy1.Text = dataReader["kasiyer1"].ToString();
                        tb_ksf1.Text = dataReader["sifre1"].ToString();
                        tb_ksy2.Text = dataReader["kasiyer2"].ToString();
                        tb_ksf2.Text = dataReader["sifre2"].ToString();
                        tb_ksy3.Text = dataReader["kasiyer3"].ToString();
                        tb_ksf3.Text = dataReader["sifre3"].ToString();
                        tb_ksy4.Text = dataReader["kasiyer4"].ToString();
                        tb_ksf4.Text = dataReader["sifre4"].ToString();
                        tb_ksy5.Text = dataReader["kasiyer5"].ToString();
                        tb_ksf5.Text = dataReader["sifre5"].ToString();
                    }
                    dataReader.Close();
                    conn.Close();
                }
                else
                {
                    //connection not avaible, show exception
                    MessageBox.Show("Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen Tekrar kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Reads cashier slots 0 to 4 from the printer and puts each name into tb_ksy(i+1).
        /// Passwords are not read, so the tb_ksf boxes keep whatever kasiyeroku loaded. A nonzero
        /// error code skips that slot, while any exception, timeouts included, shows one failure
        /// message and stops.
        /// </summary>
        private void btn_ksyoku_Click(object sender, EventArgs e)
        {

            DialogResult result = MessageBox.Show("Kasiyer bilgileri okunsun mu?", "Okuma Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                for (int i = 0; i < 5; ++i)
                {
                    try
                    {

                        CPResponse response = new CPResponse(Printer.GetCashier(i));

                        if (response.ErrorCode == 0)
                        {

                            // The Cashier object only holds the cleaned name before it goes into
                            // the box.
                            Cashier rs = new Cashier();
                            rs.Name = response.GetNextParam();
                            rs.Name = rs.Name.Replace('\0', ' ').Trim();

                            ((TextBox)tabkasiyer.Controls["tb_ksy" + (i + 1)]).Text = rs.Name;

                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("İŞLEM BAŞARISIZ", "Kasiyer Okuma", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends each of the five cashiers to the printer as slot i (0 to 4) with a trimmed name
        /// and password; a blank password box sends an empty string. When the printer accepts, the
        /// same values are saved through kasiyeryaz under the one-based number i+1, and a message
        /// shows that number with the name from the reply. A nonzero error code skips the cashier
        /// silently, and any exception shows a failure message and stops.
        /// </summary>
        private void btn_ksyyaz_Click(object sender, EventArgs e)
        {

            DialogResult result = MessageBox.Show("Kasiyer bilgileri kasaya gönderilsin mi?", "Gönderme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                for (int i = 0; i < 5; ++i)
                {
                    try
                    {
                        string text = ((TextBox)tabkasiyer.Controls["tb_ksy" + (i + 1)]).Text.Trim();
                        string sifre = string.Empty;

                        if (!string.IsNullOrEmpty(((TextBox)tabkasiyer.Controls["tb_ksf" + (i + 1)]).Text.Trim()))
                        {
                            sifre = ((TextBox)tabkasiyer.Controls["tb_ksf" + (i + 1)]).Text.Trim();
                        }

                        CPResponse response = new CPResponse(Printer.SaveCashier(i, text, sifre));
                        // Pauses 200 ms after each save command before the reply is checked.
                        Thread.Sleep(200);
                        if (response.ErrorCode == 0)
                        {
                            Cashier rs = new Cashier();
                            rs.Id = i +1;
                            rs.Name = response.GetNextParam();
                            // kasiyeryaz gets the trimmed name and password that were sent, not
                            // the name echoed back in the reply.
                            kasiyeryaz(i + 1,text,sifre);

                            MessageBox.Show("İŞLEM BAŞARILI", "Kasiyer:" + rs.Id.ToString() + " " + rs.Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("İŞLEM BAŞARISIZ", "Kasiyer Gönderme", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                }
            }
        }
    }
}
