/*
 * Checks how the main hugin form starts, closes and is configured. Program.Main is reached through
 * reflection to test the licence check, while the Shop helper opens the form with or without
 * stored settings. The settings-tab tests save the connection settings, build the DorriBex schema
 * with btn_tbkur, and run the upgrade steps chosen in nu_utb. They then inspect sqlite_master and
 * the rows and columns those steps leave.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorriBex;
using Xunit;

public class StartTests
{
    [Fact]
    public void WithoutLicenceTheStartShowsTheMessageAndOpensNoForm()
    {
        // Main is static and non-public, so it is looked up with those binding flags and invoked
        // with no arguments.
        var main = typeof(hugin).Assembly.GetType("DorriBex.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        using (var d = new Dialogs())
        {
            main.Invoke(null, null);
            Assert.Contains("Lisans Durumu: Program lisansı alınmamış.", d.Seen);
        }
        // No hugin form remains open after the licence message.
        Assert.Empty(Application.OpenForms.OfType<hugin>());
    }

    [Fact]
    public void WithoutSettingsOnlyTheSettingsTabShowsAndTheMainButtonsAreOff()
    {
        using (var shop = new Shop(settings: false))
        {
            var tabs = shop.Get<TabControl>("tabana");
            // Without settings only the tabprogram page is left and the tab control is visible,
            // while each main button checked is disabled.
            Assert.Equal(new[] { "tabprogram" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.True(tabs.Visible);
            foreach (var b in new[] { "btnsatis", "btnplu", "btnkasiyer", "btndepart", "btnkasap", "btnkasab" })
                Assert.False(shop.Get<Button>(b).Enabled, b);
        }
    }

    [Fact]
    public void WithSettingsTheFormShowsTheAccountingDatabaseAndReadsMaxplu()
    {
        using (var shop = new Shop())
        {
            // The form reads Sonpluno when it opens, so the value is changed first and the form is
            // disposed and reopened to pick up 7 as maxplu.
            shop.Sql("DorriBex", "UPDATE PluNo SET Sonpluno=7");
            shop.Form.Dispose();
            shop.Form = Shop.Open();
            Assert.Equal(Shop.Accounting, shop.Get<TextBox>("tbfirma").Text);
            Assert.Equal(7, shop.Get<int>("maxplu"));
            Assert.False(shop.Get<TabControl>("tabana").Visible);
            Assert.True(shop.Get<Button>("btnsatis").Enabled);
            Assert.True(shop.Get<Button>("btnkasab").Enabled);
        }
    }

    [Fact]
    public void ClosingAsksAndIsRefusedDuringASale()
    {
        using (var shop = new Shop())
        {
            // Answering "No" to the exit question keeps the form open.
            using (var d = new Dialogs("No"))
            {
                shop.Form.Close();
                Assert.Contains("Çıkış Mesajı: Çıkmak İstediğinizden Emin misiniz?", d.Seen);
            }
            Assert.False(shop.Form.IsDisposed);
            shop.Set("satisaktif", true);
            using (var d = new Dialogs())
            {
                shop.Form.Close();
                Assert.Contains("Program Çıkışı: Aktif satış olduğunda programı kapatamazsınız.", d.Seen);
            }
            Assert.False(shop.Form.IsDisposed);
        }
    }

    [Fact]
    public void SavingTheSettingsWritesTheConfigWithACodedPasswordAndTurnsTheButtonsOn()
    {
        using (var shop = new Shop(settings: false))
        {
            shop.Get<TextBox>("tb_ip").Text = shop.Folder;
            shop.Get<ComboBox>("cmb_frm").Text = "Muhasebe";
            shop.Get<TextBox>("tb_ka").Text = "sa";
            shop.Get<TextBox>("tb_sf").Text = "gizli";
            using (var d = new Dialogs())
            {
                shop.Click("btn_akaydet");
                Assert.Contains("Kayıt Durumu: Ayarlar kayıt edildi.", d.Seen);
            }
            // The saved config keeps the server folder and database name as entered but stores the
            // password differently, while hugin.sqlpassword holds the plain value "gizli".
            var settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
            Assert.Equal(shop.Folder, settings["SQL_Server"].Value);
            Assert.Equal("Muhasebe", settings["SQL_Database"].Value);
            Assert.NotEqual("gizli", settings["SQL_Password"].Value);
            Assert.Equal("gizli", hugin.sqlpassword);
            Assert.Equal("Muhasebe", shop.Get<TextBox>("tbfirma").Text);
            Assert.True(shop.Get<Button>("btnplu").Enabled);
            Assert.False(shop.Get<TabControl>("tabana").Visible);
        }
    }

    [Fact]
    public void TheSettingsTabBuildsTheDatabaseOnceAndAppliesEachUpgradeStepOnce()
    {
        using (var shop = new Shop(settings: false))
        {
            shop.Get<TextBox>("tb_ip").Text = shop.Folder;
            shop.Get<ComboBox>("cmb_frm").Text = "Muhasebe";
            using (var d = new Dialogs())
            {
                shop.Click("btn_tbkur");
                Assert.Empty(d.Seen);
            }
            // One build creates twelve schema objects, including a Vergi row whose kdv4 is 8; a
            // second build reports error 1 instead of building again.
            var names = shop.Rows("DorriBex", "SELECT name FROM sqlite_master ORDER BY name").Select(r => (string)r[0]);
            Assert.Equal(new[] { "Departman", "Etiket", "FisBaslik", "Import", "IndexOdeme", "Kasiyer", "Odeme", "Plu", "PluNo", "Satis", "Satislar", "Vergi" }, names);
            Assert.Equal(8, Convert.ToInt32(shop.Rows("DorriBex", "SELECT kdv4 FROM Vergi")[0][0]));
            using (var d = new Dialogs())
            {
                shop.Click("btn_tbkur");
                Assert.Contains("Sunucu Ayarları: Hata No:1\nSunucu ayarları yanlış.\n\nLütfen Tekrar kontrol ediniz.", d.Seen);
            }

            // Drops Etiket, the index, both views and Plu, then recreates Plu without gbag and
            // tartili, so the upgrade steps have something to add back.
            shop.Sql("DorriBex", "DROP TABLE Etiket; DROP INDEX IndexOdeme; DROP VIEW Import; DROP VIEW Satislar; DROP TABLE Plu; CREATE TABLE Plu (Pid int, adi text, barkod text, fiyat real, vergi real, sbag int, kno INTEGER PRIMARY KEY)");
            using (var d = new Dialogs())
            {
                // Steps 1 to 3 run silently once each; running step 1 again produces exactly one
                // message, error 1.
                foreach (int step in new[] { 1, 2, 3 })
                {
                    shop.Get<NumericUpDown>("nu_utb").Value = step;
                    shop.Click("btn_tbgun");
                }
                Assert.Empty(d.Seen);
                shop.Get<NumericUpDown>("nu_utb").Value = 1;
                shop.Click("btn_tbgun");
                Assert.Single(d.Seen);
                Assert.Contains("Hata No:1", d.Seen[0]);
            }
            // After the steps, Etiket has one row and the index exists again. The final insert
            // into Plu succeeds only if gbag and tartili were added back.
            Assert.Single(shop.Rows("DorriBex", "SELECT * FROM Etiket"));
            Assert.Single(shop.Rows("DorriBex", "SELECT name FROM sqlite_master WHERE name='IndexOdeme'"));
            shop.Sql("DorriBex", "INSERT INTO Plu (Pid, gbag, tartili) VALUES (1, 3, 1)");
        }
    }
}
