/*
 * Tests the register link and the setup tabs of the main form. The first test talks to a
 * FiscalRegister directly through the Hugin library's TCPConnection and CompactPrinter, setting a
 * logo line and reading it back. The rest start a Shop and open the link with btn_gkd where the
 * register is needed. They then check the messages shown, the rows saved in the DorriBex database
 * and what is read back into the boxes. Pick, also used by PluTests, chooses a row in a product
 * list dialog.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DorriBex;
using Hugin.Common;
using Hugin.POS.CompactPrinter.FP300;
using Xunit;

public class RegisterTests
{
    [Fact]
    public void TheLinkWritesAndReadsTheRegistersMemory()
    {
        // Started on port 0; the link below uses the port read back from Register.Port.
        var register = new FP300Register.FiscalRegister(new System.IO.StringWriter());
        register.Start(0);
        var link = new TCPConnection("127.0.0.1", register.Port);
        link.Open();
        Assert.True(link.IsOpen);
        var printer = new CompactPrinter();
        Assert.True(printer.Connect(link.ToObject(), new DeviceInfo()));
        Assert.Equal(0, new CPResponse(printer.SetLogo(2, "DORRİ MARKET")).ErrorCode);
        var answer = new CPResponse(printer.GetLogo(2));
        // GetNextParam hands out the returned parameters one by one and gives null after the last,
        // so the logo line comes back as a single parameter.
        Assert.Equal("DORRİ MARKET", answer.GetNextParam());
        Assert.Null(answer.GetNextParam());
        Assert.NotEqual(0, new CPResponse(printer.GetLogo(6)).ErrorCode);
        Assert.Null(new CPResponse(printer.GetLogo(6)).ParamList);
        link.Close();
        register.Stop();
    }

    [Fact]
    public void TheLinkTabPairsSavesAndReportsABadPortOrNoRegister()
    {
        using (var shop = new Shop())
        {
            shop.Click("btnkasab");
            Assert.Equal("127.0.0.1", shop.Get<TextBox>("tb_kip").Text);
            Assert.Equal(shop.Register.Port.ToString(), shop.Get<TextBox>("tb_kp").Text);
            shop.Get<TextBox>("tb_ksn").Text = "5678";
            using (var d = new Dialogs())
            {
                shop.Click("btn_baglan");
                // Pairing shows the link result and then the save notice, in that order and
                // nothing else.
                Assert.Equal(new[] { "Kasa Bağlantısı: BAĞLANDI", "Kayıt Durumu: Ayarlar kayıt edildi." }, d.Seen);
            }
            Assert.Equal("5678", ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["Cash_Serial"].Value);
            // The pairing leaves the form's conn null, so no link stays open after btn_baglan.
            Assert.Null(shop.Get<IConnection>("conn"));

            var unused = new TcpListener(IPAddress.Loopback, 0);
            unused.Start();
            // The OS hands out a free port and the listener is stopped at once, so nothing accepts
            // connections there.
            int closedPort = ((IPEndPoint)unused.LocalEndpoint).Port;
            unused.Stop();
            // A port that is not a number and a port with no listener each end in a single
            // connection-error message.
            foreach (var port in new[] { "12a", closedPort.ToString() })
            {
                shop.Get<TextBox>("tb_kp").Text = port;
                using (var d = new Dialogs())
                {
                    shop.Click("btn_baglan");
                    Assert.Single(d.Seen);
                    Assert.StartsWith("Kasa Bağlantısı: İŞLEM BAŞARISIZ: BAĞLANTI HATASI: ", d.Seen[0]);
                }
            }
        }
    }

    [Fact]
    public void TheLinkButtonOpensSignsCashier9InAndClosesExceptOnTheSaleTab()
    {
        using (var shop = new Shop())
        {
            shop.Link();
            // Opening the link signs cashier 9 in on the register.
            Assert.Equal(9, shop.Register.SignedInCashier);
            shop.Click("btnsatis");
            using (var d = new Dialogs())
            {
                shop.Click("btn_gkd");
                Assert.Contains("Kasa Bağlantısı: Satış ekranında kasa bağlantısı kapatılamaz.", d.Seen);
            }
            Assert.Equal("Açık", shop.Get<Button>("btn_gkd").Text);
            // A second click on btnsatis comes first; btn_gkd then closes the link, setting its
            // text to Kapalı and conn to null.
            shop.Click("btnsatis");
            shop.Click("btn_gkd");
            Assert.Equal("Kapalı", shop.Get<Button>("btn_gkd").Text);
            Assert.Null(shop.Get<IConnection>("conn"));

            // The link tab's button closes the link this button opened; the button then only resets.
            shop.Link();
            shop.Click("btnkasab");
            using (var d = new Dialogs())
                shop.Click("btn_baglan");
            shop.Click("btnkasab");
            using (var d = new Dialogs())
            {
                shop.Click("btn_gkd");
                Assert.Empty(d.Seen);
            }
            Assert.Equal("Kapalı", shop.Get<Button>("btn_gkd").Text);
        }
    }

    [Fact]
    public void TheReceiptHeaderIsSavedSentAndReadBack()
    {
        using (var shop = new Shop())
        {
            shop.Link();
            shop.Click("btnkasap");
            // tb_fb1 starts as Satir1 in a fresh database.
            Assert.Equal("Satir1", shop.Get<TextBox>("tb_fb1").Text);
            for (int i = 1; i <= 6; i++)
                shop.Get<TextBox>("tb_fb" + i).Text = "BAŞLIK " + i;
            using (var d = new Dialogs())
            {
                shop.Click("btn_fbyaz");
                // Writing six header lines shows seven dialogs in all, each answered with Yes or
                // OK.
                Assert.Equal(7, d.Seen.Count);
            }
            // The header is also stored in FisBaslik, one column per line.
            Assert.Equal("BAŞLIK 6", shop.Rows("DorriBex", "SELECT satir6 FROM FisBaslik")[0][0]);
            for (int i = 1; i <= 6; i++)
                shop.Get<TextBox>("tb_fb" + i).Text = "";
            // With every box emptied, reading fills them again.
            using (var d = new Dialogs())
                shop.Click("btn_fboku");
            Assert.Equal("BAŞLIK 1", shop.Get<TextBox>("tb_fb1").Text);
            Assert.Equal("BAŞLIK 6", shop.Get<TextBox>("tb_fb6").Text);
        }
    }

    [Fact]
    public void AQuickSaleSlotIsPickedClearedSavedAndSold()
    {
        using (var shop = new Shop())
        {
            // Product 1 is written straight to Plu so the picker has a row to choose.
            shop.Sql("DorriBex", "INSERT INTO Plu (Pid, adi, barkod, fiyat, vergi, sbag, gbag, tartili) VALUES (1, 'EKMEK', '8690000000017', 5, 1, 20, 1, 0)");
            shop.Click("btnkasap");
            // An empty quick-sale slot shows a single space, not an empty string.
            Assert.Equal(" ", shop.Get<TextBox>("tb_eb1").Text);
            // The dialog btn_e1 opens holds the barcode in its ekodu column, which is what Pick
            // matches.
            using (var d = new Dialogs((Action<Form>)(f => Pick(f, "8690000000017"))))
                shop.Click("btn_e1");
            Assert.Equal("8690000000017", shop.Get<TextBox>("tb_eb1").Text);
            Assert.Equal("EKMEK", shop.Get<TextBox>("tb_eu1").Text);
            shop.Get<TextBox>("tb_eb2").Text = "123";
            // Delete in slot 2's name box also clears slot 2's barcode box.
            shop.Key("tb_eu2", Keys.Delete);
            Assert.Equal("", shop.Get<TextBox>("tb_eb2").Text);
            using (var d = new Dialogs())
            {
                shop.Click("btn_ekayit");
                Assert.Equal(new[] { "Etiket Kayıt: Etiketler kayıt edildi." }, d.Seen);
            }
            Assert.Equal("8690000000017", shop.Rows("DorriBex", "SELECT barkod1 FROM Etiket")[0][0]);
            shop.Click("btnkasap");
            shop.SignIn();
            Assert.Equal("EKMEK", shop.Get<Button>("btn_u1").Text);
            Assert.True(shop.Get<Button>("btn_u1").Enabled);
            // Slot 2 was cleared before saving, so its sale button is disabled while slot 1's
            // shows EKMEK.
            Assert.False(shop.Get<Button>("btn_u2").Enabled);
            shop.Click("btn_u1");
            // One bread at 5 makes the receipt total 5,00.
            Assert.Equal("5,00", shop.Get<TextBox>("tb_fistop").Text);
        }
    }

    /// <summary>Double-clicks the row of Urunliste whose code is given.</summary>
    internal static void Pick(Form list, string code)
    {
        var grid = Dialogs.Control<DataGridView>(list, "dgurun");
        var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ekodu"].Value.ToString() == code);
        // CurrentCell is moved to the row before the double-click is raised for its column 0, as a
        // user's double-click would leave it.
        grid.CurrentCell = row.Cells[0];
        Shop.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, row.Index));
    }

    [Fact]
    public void VatRatesAreSentSavedReadBackAndStopAtANonNumber()
    {
        using (var shop = new Shop())
        {
            shop.Link();
            shop.Click("btndepart");
            // A fresh database has 40 as the eighth rate, and cb_kdv1 offers all eight rates.
            Assert.Equal("40", shop.Get<TextBox>("tb_kdv8").Text);
            Assert.Equal(8, shop.Get<ComboBox>("cb_kdv1").Items.Count);
            shop.Get<TextBox>("tb_kdv8").Text = "20";
            using (var d = new Dialogs())
                shop.Click("btn_kdvyaz");
            Assert.Equal(20, Convert.ToInt32(shop.Rows("DorriBex", "SELECT kdv8 FROM Vergi")[0][0]));
            // Saving a rate also updates the rate texts in the department combos, here the eighth
            // item of cb_kdv3.
            Assert.Equal("20", shop.Get<ComboBox>("cb_kdv3").Items[7]);
            shop.Get<TextBox>("tb_kdv8").Text = "";
            using (var d = new Dialogs())
                shop.Click("btn_kdvoku");
            Assert.Equal("20", shop.Get<TextBox>("tb_kdv8").Text);

            shop.Get<TextBox>("tb_kdv2").Text = "7";
            shop.Get<TextBox>("tb_kdv3").Text = "x";
            shop.Get<TextBox>("tb_kdv4").Text = "9";
            using (var d = new Dialogs())
            {
                shop.Click("btn_kdvyaz");
                Assert.Equal("Vergi Gönderme: İŞLEM BAŞARISIZ", d.Seen.Last());
            }
            var saved = shop.Rows("DorriBex", "SELECT kdv2, kdv3, kdv4 FROM Vergi")[0].Select(Convert.ToInt32);
            // Rates are written in order and stop at the first box that is not a number: kdv2
            // becomes 7, while kdv3 and kdv4 keep 5 and 8, so the 9 typed into tb_kdv4 is never
            // saved.
            Assert.Equal(new[] { 7, 5, 8 }, saved);

            shop.Get<TextBox>("tb_kdv1").Text = "100";
            using (var d = new Dialogs())
            {
                shop.Click("btn_kdvyaz");
                Assert.Equal("Vergi Gönderme: İŞLEM BAŞARISIZ", d.Seen.Last());
            }
            // 100 is a number, yet the write fails too, and kdv1 keeps 0.
            Assert.Equal(0, Convert.ToInt32(shop.Rows("DorriBex", "SELECT kdv1 FROM Vergi")[0][0]));
        }
    }

    [Fact]
    public void DepartmentsAreSentWithTheirVatChoiceAndReadBackAsChosen()
    {
        using (var shop = new Shop())
        {
            shop.Link();
            shop.Click("btndepart");
            for (int i = 1; i <= 8; i++)
            {
                shop.Get<TextBox>("tb_dep" + i).Text = "REYON " + i;
                // i % 3 picks the VAT choice: departments 1, 4 and 7 get index 1, departments 2, 5
                // and 8 index 2, and departments 3 and 6 index 0.
                shop.Get<ComboBox>("cb_kdv" + i).SelectedIndex = i % 3;
            }
            using (var d = new Dialogs())
            {
                shop.Click("btn_depyaz");
                // Seen[0] is the confirmation, so Seen[3] is department 3's message, where choice
                // 0 reads KDV %0.
                Assert.Equal("REYON 3  KDV %0", d.Seen[3].Split(':')[0]);
            }
            var row = shop.Rows("DorriBex", "SELECT departman3, kdvno3, kdvno5 FROM Departman")[0];
            Assert.Equal("REYON 3", row[0]);
            // The stored kdvno values are the chosen combo indexes: 0 for department 3 and 2 for
            // department 5.
            Assert.Equal(new[] { 0, 2 }, new[] { Convert.ToInt32(row[1]), Convert.ToInt32(row[2]) });
            for (int i = 1; i <= 8; i++)
            {
                shop.Get<TextBox>("tb_dep" + i).Text = "";
                // Every box is blanked and every combo set to 7 first, so the read has to restore
                // both names and choices.
                shop.Get<ComboBox>("cb_kdv" + i).SelectedIndex = 7;
            }
            using (var d = new Dialogs())
                shop.Click("btn_depoku");
            Assert.Equal("REYON 5", shop.Get<TextBox>("tb_dep5").Text);
            Assert.Equal(2, shop.Get<ComboBox>("cb_kdv5").SelectedIndex);
            Assert.Equal(1, shop.Get<ComboBox>("cb_kdv1").SelectedIndex);

            // With department 1 left without a choice, the confirmation is followed only by the
            // failure, and no department is reported.
            shop.Get<ComboBox>("cb_kdv1").SelectedIndex = -1;
            using (var d = new Dialogs())
            {
                shop.Click("btn_depyaz");
                Assert.Equal(new[] { "Gönderme Onayı: Departman bilgileri kasaya gönderilsin mi?", "Departman Gönderme: İŞLEM BAŞARISIZ" }, d.Seen);
            }

            shop.Click("btndepart");
            // 9 lies past the last index, 7, of the eight-item combos; only the second btndepart
            // click is watched, and it reports the read as failed.
            shop.Sql("DorriBex", "UPDATE Departman SET kdvno2=9");
            using (var d = new Dialogs())
            {
                shop.Click("btndepart");
                Assert.Equal(new[] { "Departman Okuma: İŞLEM BAŞARISIZ" }, d.Seen);
            }
        }
    }

    [Fact]
    public void CashiersAreSentSavedReadBackAndTheirPasswordsMasked()
    {
        using (var shop = new Shop())
        {
            shop.Link();
            shop.Click("btnkasiyer");
            Assert.Equal("Kasiyer-1", shop.Get<TextBox>("tb_ksy1").Text);
            // 111111 is the password Shop.SignIn types for cashier 1.
            Assert.Equal("111111", shop.Get<TextBox>("tb_ksf1").Text);
            shop.Get<TextBox>("tb_ksy1").Text = "AYŞE";
            shop.Get<TextBox>("tb_ksf1").Text = "123";
            using (var d = new Dialogs())
            {
                shop.Click("btn_ksyyaz");
                Assert.Contains("Kasiyer:1 AYŞE: İŞLEM BAŞARILI", d.Seen);
            }
            var row = shop.Rows("DorriBex", "SELECT kasiyer1, sifre1 FROM Kasiyer")[0];
            Assert.Equal("AYŞE", row[0]);
            // The password is stored as the number 123.
            Assert.Equal(123, Convert.ToInt32(row[1]));
            shop.Get<TextBox>("tb_ksy1").Text = "";
            using (var d = new Dialogs())
                shop.Click("btn_ksyoku");
            Assert.Equal("AYŞE", shop.Get<TextBox>("tb_ksy1").Text);

            var box = shop.Get<TextBox>("tb_ksf1");
            bool masked = box.UseSystemPasswordChar;
            Shop.Raise(shop.Get<Label>("label55"), "OnClick", EventArgs.Empty);
            // A click on label55 flips the masking of tb_ksf1 only; tb_ksf5 keeps its setting.
            Assert.NotEqual(masked, box.UseSystemPasswordChar);
            Assert.Equal(masked, shop.Get<TextBox>("tb_ksf5").UseSystemPasswordChar);
            var letter = new KeyPressEventArgs('a');
            Shop.Raise(box, "OnKeyPress", letter);
            // A letter typed into the password box is marked handled, so the box never shows it.
            Assert.True(letter.Handled);
        }
    }
}
