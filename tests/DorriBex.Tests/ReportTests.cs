/*
 * Checks the register's report functions against a shop that has sold one Bread line paid in cash.
 * Each test clicks a report button inside a Dialogs scope. The Seen list records the messages
 * shown, and the constructor arguments answer the prompts in the order they appear. The test then
 * inspects either those messages or the text collected in shop.Printout. The Z report tests take a
 * Z first, because the old-Z and fiscal memory reports are checked against Z number 1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ReportTests
{
    /// <summary>
    /// One Bread scan at price 5, paid with btn_nakit, gives a single receipt with 5.00 cash and
    /// 0.00 card, which are the totals the drawer test expects.
    /// </summary>
    private static Shop SoldOnce()
    {
        var shop = SaleTests.Stocked();
        shop.SignIn();
        shop.Scan(SaleTests.Bread);
        SaleTests.Pay(shop, "btn_nakit");
        return shop;
    }

    /// <summary>
    /// Builds a dialog answer that types the text into the form's first TextBox and presses its
    /// button captioned OK; Answer("") leaves the box empty.
    /// </summary>
    private static Action<Form> Answer(string text)
    {
        return f =>
        {
            f.Controls.OfType<TextBox>().First().Text = text;
            f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        };
    }

    [Fact]
    public void TheDrawerShowsTheTotalsSinceTheLastZ()
    {
        using (var shop = SoldOnce())
        using (var d = new Dialogs())
        {
            shop.Click("btn_cekmece");
            var shown = d.Seen.Last();
            Assert.Contains("TOPLAM FİŞ SAYISI   : 1 ADET", shown);
            Assert.Contains("TOPLAM NAKİT ÖDEME TUTARI           : 5.00 TL", shown);
            Assert.Contains("TOPLAM KREDİ KARTLI ÖDEME TUTARI    : 0.00 TL", shown);
        }
    }

    [Fact]
    public void TheReportButtonsPrintOnTheRegister()
    {
        using (var shop = SoldOnce())
        {
            using (var d = new Dialogs())
            {
                // All four buttons are clicked in one Dialogs scope; only the stop message is
                // asserted here, and the printed text is checked after the scope ends.
                foreach (var b in new[] { "btn_xrap", "btn_ftr", "btn_xplu", "btn_res" })
                    shop.Click(b);
                Assert.Contains("İşlem Durdurma: Kasa işlem durdurma yapıldı.", d.Seen);
            }
            string printed = shop.Printout.ToString();
            Assert.Contains("X RAPORU", printed);
            Assert.Contains("FİŞ TOPLAMLARI RAPORU", printed);
            // Carriage returns are removed so the expected text can use a bare "\n" whatever line
            // ending the printout uses.
            Assert.Contains("X PLU RAPORU 1-1\nEKMEK 1 5.00", printed.Replace("\r", ""));
            Assert.Contains("RAPOR DURDURULDU", printed);
        }
    }

    [Fact]
    public void TheZReportStartsTheNextZAndAnOldOneIsPrintedByNumber()
    {
        using (var shop = SoldOnce())
        {
            using (var d = new Dialogs())
                shop.Click("btn_zrap");
            Assert.Contains("Z RAPORU\nZ NO: 1", shop.Printout.ToString().Replace("\r", ""));
            using (var d = new Dialogs())
                shop.Click("btn_cekmece");
            // Reading the receipt info after the Z report and a drawer click shows the Z counter
            // has moved from 1 to 2.
            shop.Call("fisbilgial");
            Assert.Equal("2", shop.Get<TextBox>("tb_zno").Text);

            int printed = shop.Printout.ToString().Length;
            // Each btn_czrap click takes one "Yes" and one Answer. The answers "abc" and the empty
            // string must print nothing, so the printout length stays at its earlier value. The
            // answer "1" prints Z number 1 again under the EKÜ heading.
            using (var d = new Dialogs("Yes", Answer("abc"), "Yes", Answer(""), "Yes", Answer("1")))
            {
                shop.Click("btn_czrap");
                shop.Click("btn_czrap");
                Assert.Equal(printed, shop.Printout.ToString().Length);
                shop.Click("btn_czrap");
            }
            Assert.Contains("EKÜ RAPORU\nZ RAPORU\nZ NO: 1", shop.Printout.ToString().Replace("\r", ""));
            using (var d = new Dialogs("Yes", Answer("7")))
            {
                // Z number 7 was never taken, so the register refuses it with the asserted
                // message.
                shop.Click("btn_czrap");
                Assert.Contains("Eski Z Raporu: Eski Z Raporu alınamadı. Kasiyer yetkisi yetersiz olabilir", d.Seen);
            }
        }
    }

    [Fact]
    public void TheFiscalMemoryAndReceiptReportsTakeTheirDialogsValues()
    {
        using (var shop = SoldOnce())
        {
            using (var d = new Dialogs())
                shop.Click("btn_zrap");
            // Picks yesterday as the first date and ticks cb_dty before pressing the dialog's
            // report button. The expected header spans yesterday to today and counts the single Z
            // taken above.
            Action<Form> range = f =>
            {
                Dialogs.Control<DateTimePicker>(f, "dt_ilkz").Value = DateTime.Today.AddDays(-1);
                Dialogs.Control<CheckBox>(f, "cb_dty").Checked = true;
                Dialogs.Control<Button>(f, "btn_mrap").PerformClick();
            };
            using (var d = new Dialogs("Yes", range))
                shop.Click("btn_mrap");
            string printed = shop.Printout.ToString().Replace("\r", "");
            Assert.Contains("MALİ BELLEK RAPORU " + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + " - " + DateTime.Today.ToString("yyyy-MM-dd") + "\nZ SAYISI: 1\nZ RAPORU", printed);

            Action<Form> receipt = f => Dialogs.Control<Button>(f, "btn_fisrap").PerformClick();
            using (var d = new Dialogs(receipt))
                shop.Click("btn_fisrap");
            // Only the text added after the fiscal memory report is searched, so the match must
            // come from the receipt report.
            Assert.Contains("EKÜ RAPORU\n", shop.Printout.ToString().Replace("\r", "").Substring(printed.Length));
            Assert.Contains("FİŞ NO: 1", shop.Printout.ToString().Substring(printed.Length));

            // Receipts 5 to 9 do not exist after a single sale, so the report fails; the form is
            // closed explicitly after the click.
            Action<Form> missing = f =>
            {
                Dialogs.Control<NumericUpDown>(f, "nu_ilkfis").Value = 5;
                Dialogs.Control<NumericUpDown>(f, "nu_sonfis").Value = 9;
                Dialogs.Control<Button>(f, "btn_fisrap").PerformClick();
                f.Close();
            };
            using (var d = new Dialogs(missing))
            {
                shop.Click("btn_fisrap");
                Assert.Contains("Fiş Raporu: Fiş Raporu alınamadı. Kasiyer yetkisi yetersiz olabilir", d.Seen);
            }
        }
    }
}
