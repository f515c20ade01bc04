/*
 * Form handlers and helpers that drive a fiscal printer through the Hugin CompactPrinter library:
 * one sends an interrupt command, one prints a date-range report, and one writes the rows of the
 * satislar table to the printer as sale lines. Each printer action starts by calling SignInCashier
 * on Printer. The sale-writing path first checks kasadurum, then belgedurum, and falls back to the
 * printer's last log line before calling satisyap for every row. The Turkish upper-casing helper
 * is used so item names are upper-cased under Turkish rules rather than the thread's current
 * culture.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Hugin.POS.CompactPrinter.FP300;
using Hugin.POS.CompactPrinter;
using Microsoft.VisualBasic;
using System.Threading;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.Management;
using Hugin.Common;

namespace DorriBex
{
    public partial class hugin : Form
    {
        private void btn_res_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the printer unless the user answers Yes; any other answer leaves
            // the method without side effects.
            DialogResult dialogResult = MessageBox.Show("Kasa işlem durdurma yapılsın mı?", "İşlem Durdurma", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                try
                {
                    // The sign-in response is replaced by the next call's response, so only the
                    // InterruptReport error code decides which message is shown.
                    CPResponse response = new CPResponse(Printer.SignInCashier(9, "14710"));
                    Boolean mkasa = kasadurum();
                    // Both branches send InterruptReport and show the same messages, so the result
                    // of kasadurum does not change what reaches the printer.
                    if (mkasa == true)
                    {
                        response = new CPResponse(Printer.InterruptReport());
                        if (response.ErrorCode == 0)
                        {
                            MessageBox.Show("Kasa işlem durdurma yapıldı.", "İşlem Durdurma", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Kasa işlem durdurma yapılamadı.", "İşlem Durdurma", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        response = new CPResponse(Printer.InterruptReport());
                        if (response.ErrorCode == 0)
                        {
                            MessageBox.Show("Kasa işlem durdurma yapıldı.", "İşlem Durdurma", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Kasa işlem durdurma yapılamadı.", "İşlem Durdurma", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("İŞLEM BAŞARISIZ\r\nKasa işlem durdurma yapılamıyor.", "İşlem Durdurma", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btn_mrap_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Kasadan Mali Bellek Raporu alınsın mı?", "Rapor Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // The using block disposes the MaliRapor dialog after its zilk, zson and zdetay
                // values have been read, whether or not the user confirmed it.
                using (MaliRapor form = new MaliRapor())
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        DateTime zilk = form.zilk;
                        DateTime zson = form.zson;
                        Boolean zdetay = form.zdetay;

                        try
                        {
                            CPResponse response = new CPResponse(Printer.SignInCashier(9, "14710"));
                            // The report covers the range from zilk to zson taken from the dialog,
                            // and zdetay is passed straight through as the last argument.
                            response = new CPResponse(Printer.PrintPeriodicDateReport(zilk, zson, 3, zdetay));
                            // A non-zero error code is reported to the user, but an exception is
                            // handled separately by the catch below.
                            if (response.ErrorCode != 0)
                            {
                                MessageBox.Show("Mali Bellek Raporu alınamadı. Kasa mali değil.", "Mali Bellek Raporu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("İŞLEM BAŞARISIZ\r\nMali Bellek Raporu alınamıyor.", "Mali Bellek Raporu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Upper-cases text under the tr-TR culture and then puts back the thread's previous
        /// culture, so other code on this thread keeps its formatting. For example, "kiraz" becomes
        /// "KİRAZ" with a dotted capital İ, and "ılık" becomes "ILIK".
        /// </summary>
        private string FixTurkishUpperCase(string text)
        {
            System.Globalization.CultureInfo oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("tr-TR");
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            string result = text.ToUpper();
            System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
            return result;
        }

        /// <summary>
        /// Writes every row of satislar to the printer as a sale, but only when kasadurum is true
        /// and a document is found to be open. If no document is open, it shows an error and writes
        /// nothing.
        /// </summary>
        private void fissatiryaz()
        {
            decimal adet;
            decimal fiyat;
            String uadi;
            String barkod;
            Int32 gbag;
            Int32 tartli;

            Boolean belgebas = false;
            Boolean mkasa = kasadurum();
            if (mkasa == true)
            {
                belgebas = belgedurum();
                if (belgebas == false)
                {
                    Printer.CheckPrinterStatus();
                    // The log line is split on '|' and its third field is compared. A line with
                    // fewer than three fields throws IndexOutOfRangeException, which this method
                    // does not catch.
                    String[] s = printer.GetLastLog().Split('|');
                    if (s[2] == "SATIŞ İÇİNDE")
                    {
                        belgebas = true;
                    }
                    else
                    {
                        belgebas = false;
                    }
                }
                if (belgebas == true)
                {
                    foreach (DataRow deger in satislar.Rows)
                    {
                        // Values are read back through ToString and Convert, so numeric text is
                        // parsed with the thread's current culture, and a malformed or empty cell
                        // throws FormatException.
                        adet = Convert.ToDecimal(deger["adet"].ToString());
                        fiyat = Convert.ToDecimal(deger["fiyat"].ToString());
                        uadi = deger["uadi"].ToString();
                        barkod = deger["barkod"].ToString();
                        gbag = Convert.ToInt32(deger["gbag"].ToString());
                        tartli = Convert.ToInt32(deger["tartli"].ToString());
                        // Each row is passed to satisyap in table order, with its name upper-cased
                        // first by FixTurkishUpperCase.
                        satisyap(0, adet, fiyat, FixTurkishUpperCase(uadi), barkod, gbag, tartli);
                    }
                }
                else
                {
                    MessageBox.Show("Belge başlatılamadığından fiş yazılamıyor", "Belge Durumu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


            }
            else
            {
                MessageBox.Show("Kasa durumu satışa uygun değil.", "Kasa Durumu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
