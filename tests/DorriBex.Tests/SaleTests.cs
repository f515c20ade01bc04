/*
 * Drives the sale screen through scanning, cancelling lines and receipts, and payment, and
 * provides the Stocked and Pay helpers that ReportTests reuses. Stocked writes Bread priced 5 and
 * Milk priced 12.5 into the DorriBex database, and every total below follows from those prices.
 * Each test signs in before scanning and works through keys raised on the form or buttons clicked.
 * It then checks the on-screen text boxes, the satislar table held by the form, and the Satis and
 * Odeme rows written on payment. Totals on screen use a comma ("47,50") while the printout uses a
 * dot ("5.00").
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class SaleTests
{
    /// <summary>
    /// These are the barcodes passed to Scan; any other barcode, such as "123", is reported as not
    /// found.
    /// </summary>
    public const string Bread = "8690000000017", Milk = "8690000000024";

    /// <summary>A shop with two register products, the first in quick-sale slot 1.</summary>
    internal static Shop Stocked()
    {
        var shop = new Shop();
        shop.Sql("DorriBex", "INSERT INTO Plu (Pid, adi, barkod, fiyat, vergi, sbag, gbag, tartili) VALUES (1, 'EKMEK', '" + Bread + "', 5, 1, 20, 1, 0), (2, 'SÜT', '" + Milk + "', 12.5, 8, 30, 1, 0)");
        shop.Sql("DorriBex", "UPDATE Etiket SET barkod1='" + Bread + "', urun1='EKMEK'");
        return shop;
    }

    /// <summary>
    /// Clicks a payment button and confirms the payment form that opens by pressing its btn_tamam;
    /// the cast selects the Dialogs constructor that takes a form action.
    /// </summary>
    internal static void Pay(Shop shop, string button)
    {
        using (var d = new Dialogs((Action<Form>)(f => Dialogs.Control<Button>(f, "btn_tamam").PerformClick())))
            shop.Click(button);
    }

    /// <summary>
    /// Raises OnKeyDown on the form itself through reflection, so shortcuts are tested without any
    /// control needing focus.
    /// </summary>
    private static void FormKey(Shop shop, Keys key) { Shop.Raise(shop.Form, "OnKeyDown", new KeyEventArgs(key)); }

    [Fact]
    public void TheSaleStaysLockedWithoutTheLinkAndTheCashierSignInChecksThePassword()
    {
        using (var shop = Stocked())
        {
            using (var d = new Dialogs())
            {
                // Without shop.Link the receipt info check fails and the register stays locked:
                // the barcode box and the cash button remain disabled.
                shop.Click("btnsatis");
                Assert.StartsWith("Kasa Fiş Bilgi Kontolü: İŞLEM BAŞARISIZ", d.Seen.Single());
            }
            Assert.False(shop.Get<TextBox>("tb_barkod").Enabled);
            Assert.False(shop.Get<Button>("btn_nakit").Enabled);
            shop.Click("btnsatis");
            shop.Link();
            shop.Click("btnsatis");
            // After linking, the cashier list offers five cashiers.
            Assert.Equal(new[] { "Kasiyer-1", "Kasiyer-2", "Kasiyer-3", "Kasiyer-4", "Kasiyer-5" }, shop.Get<ComboBox>("cmb_ksysec").Items.Cast<string>());
            shop.Get<TextBox>("tb_ksysf").Text = "999";
            using (var d = new Dialogs())
            {
                // A wrong password leaves the sale locked; "111111" signs in cashier 1 with no
                // message.
                shop.Click("btn_ksysec");
                Assert.Equal(new[] { "Kasiyer Girişi: Geçersiz kasiyer şifresi." }, d.Seen);
            }
            Assert.False(shop.Get<TextBox>("tb_barkod").Enabled);
            shop.Get<TextBox>("tb_ksysf").Text = "111111";
            using (var d = new Dialogs())
            {
                shop.Click("btn_ksysec");
                Assert.Empty(d.Seen);
            }
            Assert.True(shop.Get<TextBox>("tb_barkod").Enabled);
            Assert.Equal(1, shop.Get<int>("kasiyerno"));
            // The quoted slashes make the format emit "/" whatever the current culture's date
            // separator is; a fresh register shows receipt 0 and Z 1.
            Assert.Equal(new[] { "0", "1", DateTime.Now.ToString("dd'/'MM'/'yyyy") }, new[] { "tb_fisno", "tb_zno", "tb_tarih" }.Select(n => shop.Get<TextBox>(n).Text));
        }
    }

    [Fact]
    public void ScanningSellsAddsCancelsAndKeepsTheTotal()
    {
        using (var shop = Stocked())
        {
            shop.SignIn();
            shop.Scan(Bread);
            shop.Scan(Bread);
            // The quantity applies to the next scan only and then resets to 1. Worked example: two
            // Bread scans merge into one line of 2 (10.00), Milk at quantity 3 gives 37.50, and
            // the total is 47,50.
            shop.Get<NumericUpDown>("nu_miktar").Value = 3;
            shop.Scan(Milk);
            var lines = shop.Get<DataTable>("satislar");
            Assert.Equal(new[] { 2m, 3m }, lines.Rows.Cast<DataRow>().Select(r => (decimal)r["adet"]));
            Assert.Equal("47,50", shop.Get<TextBox>("tb_fistop").Text);
            Assert.True(shop.Get<bool>("satisaktif"));
            Assert.Equal(1m, shop.Get<NumericUpDown>("nu_miktar").Value);
            using (var d = new Dialogs())
            {
                shop.Scan("123");
                Assert.Equal(new[] { "Ürün Seçimi: 123 BARKODLU ÜRÜN BULUNAMADI." }, d.Seen);
            }

            // With chk_stip ticked by I, the next Bread scan takes the Bread line off, so one line
            // remains and the total drops from 47,50 to 37,50.
            FormKey(shop, Keys.I);
            Assert.True(shop.Get<CheckBox>("chk_stip").Checked);
            FormKey(shop, Keys.Add);
            shop.Scan(Bread);
            Assert.Single(lines.Rows);
            Assert.Equal("37,50", shop.Get<TextBox>("tb_fistop").Text);
            FormKey(shop, Keys.I);
            FormKey(shop, Keys.S);
            Assert.False(shop.Get<CheckBox>("chk_stip").Checked);

            // Ctrl+1 sells the quick-sale slot 1 product, Bread, which adds 5 to 37,50 for a total
            // of 42,50.
            FormKey(shop, Keys.Control | Keys.D1);
            Assert.Equal("42,50", shop.Get<TextBox>("tb_fistop").Text);
            // Subtract at quantity 1 and Add at 1000 both leave the value unchanged, which covers
            // both ends of the quantity range.
            FormKey(shop, Keys.Subtract);
            Assert.Equal(1m, shop.Get<NumericUpDown>("nu_miktar").Value);
            shop.Get<NumericUpDown>("nu_miktar").Value = 1000;
            FormKey(shop, Keys.Add);
            Assert.Equal(1000m, shop.Get<NumericUpDown>("nu_miktar").Value);
        }
    }

    [Fact]
    public void LinesAndReceiptsAreCancelledOnlyWhenThereIsASale()
    {
        using (var shop = Stocked())
        {
            shop.SignIn();
            using (var d = new Dialogs())
            {
                // With nothing scanned, both cancel buttons refuse with a message and change
                // nothing.
                shop.Click("btn_siptal");
                shop.Click("btn_fiptal");
                Assert.Equal(new[] { "Satır İptal: Hiç satış yok satır iptali yapılamaz.", "Fiş İptal Durumu: Hiç satış yapılmadığında fiş iptali yapılamaz." }, d.Seen);
            }
            shop.Scan(Bread);
            shop.Scan(Milk);
            using (var d = new Dialogs())
                shop.Click("btn_siptal");
            Assert.Equal("5,00", shop.Get<TextBox>("tb_fistop").Text);
            using (var d = new Dialogs())
                FormKey(shop, Keys.F10);
            Assert.Equal(0, shop.Get<DataTable>("satislar").Rows.Count);
            Assert.Equal("0,00", shop.Get<TextBox>("tb_fistop").Text);
            Assert.False(shop.Get<bool>("satisaktif"));
            shop.Scan(Bread);
            // Ctrl+W pressed in the cashier password box also clears an open sale.
            shop.Key("tb_ksysf", Keys.Control | Keys.W);
            Assert.Equal(0, shop.Get<DataTable>("satislar").Rows.Count);
            Assert.False(shop.Get<bool>("satisaktif"));
        }
    }

    [Fact]
    public void PaymentsPrintTheReceiptAndWriteSatisAndOdeme()
    {
        using (var shop = Stocked())
        {
            shop.SignIn();
            using (var d = new Dialogs())
            {
                // A receipt with a zero total cannot be paid.
                shop.Click("btn_nakit");
                Assert.Equal(new[] { "Nakit Ödeme Durumu: Sıfır tutarlı fişe nakit ödeme alınamaz." }, d.Seen);
            }
            shop.Scan(Bread);
            shop.Scan(Bread);
            Pay(shop, "btn_nakit");
            Assert.Contains("FİŞ NO: 1", shop.Printout.ToString());
            Assert.Contains("2 X 5.00  EKMEK  10.00", shop.Printout.ToString());
            Assert.Equal("0,00", shop.Get<TextBox>("tb_fistop").Text);
            Assert.Equal(0, shop.Get<DataTable>("satislar").Rows.Count);

            shop.Scan(Milk);
            Pay(shop, "btn_kart");
            shop.Scan(Bread);
            shop.Scan(Milk);
            // Bread plus Milk is 17,50; validating the cash box at 10,00 fills the card box with
            // the remainder, 7,50.
            shop.Get<TextBox>("tb_nakit").Text = "10,00";
            Shop.Raise(shop.Get<TextBox>("tb_nakit"), "OnValidating", new System.ComponentModel.CancelEventArgs());
            Assert.Equal("7,50", shop.Get<TextBox>("tb_kart").Text);
            shop.Get<TextBox>("tb_kart").Text = "1,00";
            // With the card set to 1,00, cash plus card is 11,00 rather than 17,50, so the split
            // payment is refused. Validating the card box then recomputes cash as 16,50.
            using (var d = new Dialogs())
            {
                shop.Click("btn_nk");
                Assert.Equal(new[] { "Ödeme Durumu: Nakit ve Kredi kartlı ödeme tutarı fiş toplamı kadar olmadığından ödeme alınamaz." }, d.Seen);
            }
            Shop.Raise(shop.Get<TextBox>("tb_kart"), "OnValidating", new System.ComponentModel.CancelEventArgs());
            Assert.Equal("16,50", shop.Get<TextBox>("tb_nakit").Text);
            Pay(shop, "btn_nk");

            // Every column is converted to decimal so integer and real SQLite values compare
            // alike. The rows are receipt 1 cash 10, receipt 2 card 12.5, and receipt 3 split 16.5
            // + 1 = 17.5, all under Z 1.
            var odeme = shop.Rows("DorriBex", "SELECT fisno, nakit, kart, toplam, zno FROM Odeme ORDER BY kno").Select(r => r.Select(Convert.ToDecimal).ToArray()).ToList();
            Assert.Equal(new[] { 1m, 10m, 0m, 10m, 1m }, odeme[0]);
            Assert.Equal(new[] { 2m, 0m, 12.5m, 12.5m, 1m }, odeme[1]);
            Assert.Equal(new[] { 3m, 16.5m, 1m, 17.5m, 1m }, odeme[2]);
            var satis = shop.Rows("DorriBex", "SELECT fisno, barkod, adet, tutar, kasiyerno FROM Satis ORDER BY kno");
            // Receipts 1 and 2 write one Satis row each and receipt 3 writes two, making four
            // rows; the first row is the Bread line of 2 for 10.
            Assert.Equal(4, satis.Count);
            Assert.Equal(new object[] { 1m, Bread, 2m, 10m, 1m }, satis[0].Select(v => v is string ? v : (object)Convert.ToDecimal(v)));

            // A cleared card box counts as zero when it is left, a cleared cash box when paying.
            shop.Scan(Bread);
            shop.Get<TextBox>("tb_kart").Text = "";
            Shop.Raise(shop.Get<TextBox>("tb_kart"), "OnValidating", new System.ComponentModel.CancelEventArgs());
            Assert.Equal(new[] { "5,00", "0,00" }, new[] { "tb_nakit", "tb_kart" }.Select(n => shop.Get<TextBox>(n).Text));
            shop.Get<TextBox>("tb_nakit").Text = "";
            shop.Get<TextBox>("tb_kart").Text = "5,00";
            Pay(shop, "btn_nk");
            var last = shop.Rows("DorriBex", "SELECT fisno, nakit, kart FROM Odeme ORDER BY kno DESC")[0].Select(Convert.ToDecimal);
            Assert.Equal(new[] { 4m, 0m, 5m }, last);

            // A receipt the register closed but the database refused stays on screen, unstored.
            shop.Sql("DorriBex", "CREATE TRIGGER kilit BEFORE INSERT ON Satis BEGIN SELECT RAISE(ABORT, 'kilitli'); END");
            // The trigger aborts every Satis insert, yet the receipt still prints as number 5. The
            // sale stays open with its line, and no fifth Odeme row is written.
            shop.Scan(Milk);
            Pay(shop, "btn_nakit");
            Assert.Contains("FİŞ NO: 5", shop.Printout.ToString());
            Assert.Equal(1, shop.Get<DataTable>("satislar").Rows.Count);
            Assert.True(shop.Get<bool>("satisaktif"));
            Assert.Equal(4, shop.Rows("DorriBex", "SELECT * FROM Odeme").Count);
        }
    }
}
