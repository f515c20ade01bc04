/*
 * Exercises the main form's PLU tab, which lists products from the accounting database into the
 * form's urunler table. The ticked products are written to the Plu table, which can then be read
 * back or deleted. Each test clicks btnplu first, drives the tab's buttons, and checks the table,
 * the grid and the DorriBex rows written.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class PluTests
{
    /// <summary>
    /// The table returned is the form's own urunler object, so edits a test makes to its rows are
    /// what btn_pluyaz reads next.
    /// </summary>
    private static DataTable List(Shop shop, string prefix)
    {
        shop.Get<TextBox>("tb_ukody").Text = prefix;
        shop.Click("btn_uliste");
        return shop.Get<DataTable>("urunler");
    }

    [Fact]
    public void ThePluTabFillsTheCodeRangeAndPicksABound()
    {
        using (var shop = new Shop())
        {
            shop.Click("btnplu");
            // The range boxes start at the first and last product codes of the sample data.
            Assert.Equal("A100", shop.Get<TextBox>("tb_uilk").Text);
            Assert.Equal("C100", shop.Get<TextBox>("tb_uson").Text);
            using (var d = new Dialogs((Action<Form>)(f => RegisterTests.Pick(f, "A200"))))
                shop.Click("btn_sonk");
            Assert.Equal("A200", shop.Get<TextBox>("tb_uson").Text);
        }
    }

    [Fact]
    public void ListingTakesRangeAndPrefixAndTheTickButtonToggles()
    {
        using (var shop = new Shop())
        {
            shop.Click("btnplu");
            var list = List(shop, "");
            Assert.Equal(new[] { "A100", "A200", "B100", "C100" }, list.Rows.Cast<DataRow>().Select(r => r["ekodu"].ToString()));
            // pluid numbers the listed products 1 to 4 in code order.
            Assert.Equal(new[] { 1, 2, 3, 4 }, list.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["pluid"])));
            Assert.False(shop.Get<DataGridView>("dgstoklar").Columns[8].Visible);
            Assert.Equal(new[] { "A100", "A200" }, List(shop, "A").Rows.Cast<DataRow>().Select(r => r["ekodu"].ToString()));
            list.Rows[0]["chk"] = 0;
            shop.Click("btn_chk");
            // btn_chk does not invert each row: with row 0 unticked and three ticked, one click
            // unticks all four and the next ticks all four.
            Assert.All(list.Rows.Cast<DataRow>(), r => Assert.Equal(0, Convert.ToInt32(r["chk"])));
            shop.Click("btn_chk");
            Assert.All(list.Rows.Cast<DataRow>(), r => Assert.Equal(1, Convert.ToInt32(r["chk"])));
        }
    }

    [Fact]
    public void WritingRaisesSonplunoAndRewritesPluFromTheList()
    {
        using (var shop = new Shop())
        {
            shop.Click("btnplu");
            var list = List(shop, "");
            list.Rows[3]["chk"] = 0;
            using (var d = new Dialogs())
            {
                shop.Click("btn_pluyaz");
                Assert.Contains("Kasa Stok Güncelleme: Stoklar başarıyla güncellendi.", d.Seen);
            }
            // With C100 unticked, only three products are written, so Sonpluno and the form's
            // maxplu both become 3.
            Assert.Equal(3, Convert.ToInt32(shop.Rows("DorriBex", "SELECT Sonpluno FROM PluNo")[0][0]));
            Assert.Equal(3, shop.Get<int>("maxplu"));
            var plu = shop.Rows("DorriBex", "SELECT Pid, adi, sbag, vergi, gbag FROM Plu ORDER BY Pid");
            Assert.Equal(new[] { "EKMEK", "SÜT", "SABUN" }, plu.Select(r => (string)r[1]));
            Assert.Equal(new[] { 20, 1, 1 }, new[] { plu[0][2], plu[0][3], plu[0][4] }.Select(Convert.ToInt32));

            list.Rows[3]["chk"] = 1;
            using (var d = new Dialogs())
                shop.Click("btn_pluyaz");
            // Writing again with row 3 ticked rewrites Plu with product 4 included, and its
            // tartili is 1.
            Assert.Equal(1, Convert.ToInt32(shop.Rows("DorriBex", "SELECT tartili FROM Plu WHERE Pid=4")[0][0]));

            // All four are ticked at this point, so btn_chk unticks them and the write finds
            // nothing selected.
            shop.Click("btn_chk");
            using (var d = new Dialogs())
            {
                shop.Click("btn_pluyaz");
                Assert.Contains("Kasa Stok Güncelleme: Güncelleme için hiç stok seçimi yapılmamış.!", d.Seen);
            }
            list.Clear();
            using (var d = new Dialogs())
            {
                shop.Click("btn_pluyaz");
                Assert.Contains("Kasa Stok Güncelleme: Güncelleme için listede hiç ürün bulunmuyor.!", d.Seen);
            }
            // Neither refused write touched Plu, which still holds the four rows from the last
            // successful write.
            Assert.Equal(4, shop.Rows("DorriBex", "SELECT * FROM Plu").Count);

            // A cleared price cell stops the update before Plu is rewritten.
            list = List(shop, "");
            list.Rows[0]["sfiyat1"] = DBNull.Value;
            using (var d = new Dialogs())
            {
                shop.Click("btn_pluyaz");
                Assert.Contains("Kasa Stok Güncelleme: Güncelleme hatası.!", d.Seen);
                Assert.DoesNotContain("Kasa Stok Güncelleme: Stoklar başarıyla güncellendi.", d.Seen);
            }
            Assert.Equal(4, shop.Rows("DorriBex", "SELECT * FROM Plu").Count);
        }
    }

    [Fact]
    public void TheRegisterListJoinsTheAccountingDataAndDeletingEmptiesIt()
    {
        using (var shop = new Shop())
        {
            shop.Click("btnplu");
            List(shop, "");
            using (var d = new Dialogs())
                shop.Click("btn_pluyaz");
            // Emptied first, so the rows seen next can only come from btn_pluoku.
            shop.Get<DataTable>("urunler").Clear();
            using (var d = new Dialogs())
                shop.Click("btn_pluoku");
            var list = shop.Get<DataTable>("urunler");
            Assert.Equal(new[] { "A100", "A200", "B100", "C100" }, list.Rows.Cast<DataRow>().Select(r => r["ekodu"].ToString()));
            // B100's gadi reads TEMIZLIK, a group name joined in from the accounting database.
            Assert.Equal("TEMIZLIK", list.Rows[2]["gadi"]);
            using (var d = new Dialogs())
                shop.Click("btn_plusil");
            Assert.Empty(shop.Rows("DorriBex", "SELECT * FROM Plu"));
            // Deleting leaves Plu empty and Sonpluno at 1, not 0.
            Assert.Equal(1, Convert.ToInt32(shop.Rows("DorriBex", "SELECT Sonpluno FROM PluNo")[0][0]));
            Assert.Equal(0, list.Rows.Count);
            using (var d = new Dialogs())
            {
                shop.Click("btn_pluoku");
                Assert.Contains("Kasadan Ürün Okuma: Kasada tanımlı hiç ürün bulunmuyor.", d.Seen);
            }

            // A new form lists a Plu table that has no product 1.
            shop.Sql("DorriBex", "INSERT INTO Plu (Pid, adi, barkod, fiyat, vergi, sbag, gbag, tartili) VALUES (2, 'SÜT', '8690000000024', 12.5, 8, 30, 1, 0)");
            shop.Form.Dispose();
            shop.Form = Shop.Open();
            shop.Click("btnplu");
            using (var d = new Dialogs())
                shop.Click("btn_pluoku");
            // The only Plu row has Pid 2, and the list shows A200 alone, the product written
            // second.
            Assert.Equal("A200", shop.Get<DataTable>("urunler").Rows.Cast<DataRow>().Single()["ekodu"]);
        }
    }
}
