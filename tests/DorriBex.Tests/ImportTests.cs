/*
 * Checks the Importislem form, which moves a day's register sales into the accounting database.
 * Sold rings up two paid receipts in a fresh shop. The form is then opened either through the main
 * form's button1 or directly. The tests read its Z list, sales grid and totals, post an import and
 * read the accounting tables back, try the import a second time, and catch the exported Excel
 * file's path from the console.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorriBex;
using Xunit;

public class ImportTests
{
    /// <summary>Two receipts of Z 1 today; SÜT is then dropped from Plu so the import names it.</summary>
    private static Shop Sold()
    {
        var shop = SaleTests.Stocked();
        shop.SignIn();
        shop.Scan(SaleTests.Bread);
        shop.Scan(SaleTests.Bread);
        SaleTests.Pay(shop, "btn_nakit");
        shop.Scan(SaleTests.Milk);
        SaleTests.Pay(shop, "btn_kart");
        shop.Sql("DorriBex", "DELETE FROM Plu WHERE Pid=2");
        return shop;
    }

    private static Importislem Open()
    {
        var form = new Importislem();
        form.Show();
        return form;
    }

    private static T C<T>(Form f, string name) where T : Control { return Dialogs.Control<T>(f, name); }

    [Fact]
    public void TheImportButtonOpensTheFormWithTheDaysZNumbers()
    {
        using (var shop = Sold())
        {
            string[] zs = null;
            // The Action receives the Importislem dialog, copies the Z numbers from cb_zno and
            // closes it so the click returns.
            using (var d = new Dialogs((Action<Form>)(f => { zs = C<ComboBox>(f, "cb_zno").Items.Cast<string>().ToArray(); f.Close(); })))
                shop.Click("button1");
            Assert.Equal(new[] { "1" }, zs);
        }
    }

    [Fact]
    public void TheZsSalesAreListedWithNamesFromTheAccountingDatabaseAndTheirTotals()
    {
        using (var shop = Sold())
        using (var form = Open())
        {
            C<Button>(form, "btn_satislar").PerformClick();
            var grid = C<DataGridView>(form, "gv_import");
            Assert.Equal(new[] { "EKMEK", "SÜT" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
            // The second cell of SÜT's row is its VAT rate, 8, the same value the Excel export
            // writes under Kdv.
            Assert.Equal(8m, Convert.ToDecimal(grid.Rows[1].Cells[1].Value));
            // 22,50 is the day's total: two breads at 5,00 paid in cash make 10,00, and the milk's
            // 12,50 went on card; the texts use a comma as decimal separator.
            Assert.Equal(new[] { "22,50", "10,00", "12,50" }, new[] { "tb_stop", "tb_ntop", "tb_ktop" }.Select(n => C<TextBox>(form, n).Text));
            Assert.True(C<Button>(form, "btn_impyap").Enabled);
            // A day with no sales empties the grid and disables both the Z list and the import
            // button.
            C<DateTimePicker>(form, "dt_import").Value = DateTime.Today.AddDays(-1);
            Assert.Equal(0, grid.Rows.Count);
            Assert.False(C<ComboBox>(form, "cb_zno").Enabled);
            Assert.False(C<Button>(form, "btn_impyap").Enabled);
        }
    }

    [Fact]
    public void TheImportPostsLinesAndHeaderOnceAndCreatesTheAccount()
    {
        using (var shop = Sold())
        {
            using (var form = Open())
            {
                C<Button>(form, "btn_satislar").PerformClick();
                using (var d = new Dialogs())
                {
                    C<Button>(form, "btn_impyap").PerformClick();
                    Assert.Contains("Import İşlemi: Import işlemi tamamlandı.", d.Seen);
                }
                Assert.False(form.Visible);
            }
            // Z1, then month and day without zero padding, then 1; with Month 3 and Day 5 it reads
            // Z1351.
            string evrak = "Z1" + DateTime.Today.Month + DateTime.Today.Day + "1";
            Assert.Equal(new object[] { 1L, "HG-SATIS" }, shop.Rows(Shop.Accounting, "SELECT csira, ckodu FROM cari")[0]);
            var lines = shop.Rows(Shop.Accounting, "SELECT evrakno, crbag, miktar, fiyat, tutar, vergi, vergitut, irs, girsira, aybag FROM ehareket ORDER BY girsira");
            Assert.Equal(2, lines.Count);
            Assert.Equal(evrak, lines[0][0]);
            // The bread line is stored net of its 1% VAT: 10 / 1.01 ≈ 9.90 with 0.10 tax, so the
            // unit price is 4.95.
            Assert.Equal(new[] { 1m, 2m, 4.95m, 9.90m, 1m, 0.10m }, lines[0].Skip(1).Take(6).Select(v => Math.Round(Convert.ToDecimal(v), 2)));
            Assert.Equal(new object[] { "*", 1L, 20L }, lines[0].Skip(7));
            Assert.Equal(new object[] { " ", 2L, 30L }, lines[1].Skip(7));
            var header = shop.Rows(Shop.Accounting, "SELECT evrakno, tutar, verg2, verg4, verg1 FROM chareket").Single();
            Assert.Equal(evrak, header[0]);
            // The header keeps the gross 22.50; verg2 holds the bread's 0.10 and verg4 the milk's
            // 8% tax, 12.50 − 12.50 / 1.08 ≈ 0.93.
            Assert.Equal(new[] { 22.5m, 0.10m, 0.93m, 0m }, header.Skip(1).Select(v => Math.Round(Convert.ToDecimal(v), 2)));

            using (var form = Open())
            using (var d = new Dialogs())
            {
                C<Button>(form, "btn_satislar").PerformClick();
                C<Button>(form, "btn_impyap").PerformClick();
                // Importing the same Z again is refused with a message, and chareket still holds
                // its single header.
                Assert.Contains("import yapılmış", d.Seen.Last());
            }
            Assert.Single(shop.Rows(Shop.Accounting, "SELECT * FROM chareket"));
        }
    }

    [Fact]
    public void TheExcelExportWritesTheHeaderAndTheListedLines()
    {
        using (var shop = Sold())
        using (var form = Open())
        {
            C<Button>(form, "btn_satislar").PerformClick();
            var output = Console.Out;
            var captured = new StringWriter();
            // The form writes a line starting "Excel: " with the file's path to the console;
            // Console.Out is restored in finally even if the click throws.
            Console.SetOut(captured);
            try
            {
                C<Button>(form, "btn_excel").PerformClick();
            }
            finally
            {
                Console.SetOut(output);
            }
            string file = captured.ToString().Split('\n').First(l => l.StartsWith("Excel: ")).Substring(7).Trim();
            var rows = File.ReadAllLines(file);
            // The header line plus one line for each of the two listed sales.
            Assert.Equal(3, rows.Length);
            Assert.Equal("Ürün Adı;Kdv", rows[0].Substring(0, 12).TrimStart('\uFEFF'));
            Assert.StartsWith("EKMEK;1;2", rows[1]);
            Assert.StartsWith("SÜT;8;1", rows[2]);
            File.Delete(file);
        }
    }
}
