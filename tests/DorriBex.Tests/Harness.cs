/*
 * Drives the DorriBex main form from tests with nobody at the screen. Dialogs polls the open forms
 * on a WinForms timer and answers each new modal one: message boxes by button text, other dialogs
 * by queued actions. It also records what each dialog showed. Shop makes a temporary folder with
 * the accounting database, writes the seven connection and register keys into the test host's
 * config and starts a FiscalRegister on the loopback. It then opens the hugin form and reaches its
 * private fields, methods and buttons by reflection. The assembly attribute runs tests one at a
 * time, so Shops never overlap on that config file or the form's static conn field.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorriBex;
using FP300Register;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Answers the modal dialogs a test opens: message boxes with Yes/OK (or the queued "No",
/// "Cancel"), the program's own dialogs with the queued actions. Every text shown is kept.
/// </summary>
public sealed class Dialogs : IDisposable
{
    /// <summary>
    /// Entries are caption, ": " and text for message boxes, and the form's type name for other
    /// dialogs, in the order they appeared.
    /// </summary>
    public readonly List<string> Seen = new List<string>();
    /// <summary>
    /// Strings name a message-box button to press, and Action&lt;Form&gt; items handle any other
    /// dialog; both are taken from the front as dialogs appear, so their order must match the order
    /// the code under test opens them.
    /// </summary>
    private readonly Queue<object> answers;
    /// <summary>
    /// A dialog stays open until its delayed answer lands, so later ticks see it again; this set
    /// keeps it from being answered twice.
    /// </summary>
    private readonly HashSet<Form> handled = new HashSet<Form>();
    /// <summary>
    /// A Forms timer ticks on the UI thread, and a shown dialog's modal loop keeps pumping
    /// messages, so Tick runs while the test's click is still blocked inside that dialog.
    /// </summary>
    private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 40 };

    public Dialogs(params object[] answers)
    {
        this.answers = new Queue<object>(answers);
        timer.Tick += Tick;
        timer.Start();
    }

    private void Tick(object sender, EventArgs e)
    {
        // Copied to a list because answering closes forms and so changes Application.OpenForms.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!f.Modal || !f.Visible || handled.Contains(f))
                continue;
            handled.Add(f);
            Action act;
            // Any form type with a private instance field named msgbox_text is handled as a
            // message box, and that field's value is the text recorded.
            var box = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (box != null)
            {
                Seen.Add(f.Text + ": " + box.GetValue(f));
                var buttons = f.Controls.OfType<Button>().ToList();
                // A string at the head of the queue wins, so a queued "No" presses No; otherwise
                // Yes is pressed when present, else OK. An Action at the head is left for the next
                // non-message dialog, and if no button carries the wanted text, First throws
                // inside the tick.
                string want = answers.Count > 0 && answers.Peek() is string ? (string)answers.Dequeue() : buttons.Any(b => b.Text == "Yes") ? "Yes" : "OK";
                var button = buttons.First(b => b.Text == want);
                act = () => button.PerformClick();
            }
            else
            {
                Seen.Add(f.GetType().Name);
                // Any other modal form needs an Action<Form> at the head: a string there makes the
                // cast throw, and an empty queue makes Dequeue throw.
                var action = (Action<Form>)answers.Dequeue();
                act = () => action(f);
            }
            // The answer waits 60 ms on a spare thread and then runs on the UI thread through
            // BeginInvoke, so Tick returns at once.
            new Thread(() => { Thread.Sleep(60); f.BeginInvoke(act); }).Start();
        }
    }

    public bool Saw(string part) { return Seen.Any(s => s.Contains(part)); }

    public void Dispose()
    {
        timer.Stop();
        timer.Dispose();
    }

    /// <summary>
    /// Searches child controls at every depth; First throws when no control has that name.
    /// </summary>
    public static T Control<T>(Form f, string name) where T : Control
    {
        return (T)f.Controls.Find(name, true).First();
    }
}

/// <summary>
/// A shop for one test: a fresh folder holding the DorriBex database (made by huginTb) and the
/// accounting database stand-in with sample rows, the settings pointing at them, the register
/// stand-in on a free loopback port, and the main form shown.
/// </summary>
public sealed class Shop : IDisposable
{
    public const string Accounting = "Muhasebe";
    /// <summary>
    /// A new Guid per Shop, so no two tests share a database file.
    /// </summary>
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "dorribex-" + Guid.NewGuid().ToString("N"));
    public readonly StringWriter Printout = new StringWriter();
    public readonly FiscalRegister Register;
    public hugin Form;

    public Shop(bool settings = true)
    {
        Directory.CreateDirectory(Folder);
        Register = new FiscalRegister(Printout);
        Register.Start(0);
        if (!settings)
        {
            // Without settings every key is blanked, no database is written and huginTb is not
            // called; the form opens with no Dialogs answering it.
            Configure("", "", "", "", "", "", "");
            Form = Open();
            return;
        }
        string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        // Schema and sample rows go in one batch straight through SQLite, so this SQL is never
        // passed through SqlCommand.Translate.
        Sql(Accounting, File.ReadAllText(Path.Combine(root, "stubs/accounting.sql")) + File.ReadAllText(Path.Combine(root, "tests/DorriBex.Tests/data/sample.sql")));
        // SQL_Server is the test folder, so Muhasebe.db in it becomes the accounting database;
        // Cash_Port is the port the register actually bound after Start(0).
        Configure(Folder, Accounting, "sa", "c2E=", "127.0.0.1", Register.Port.ToString(), "1234");
        using (new Dialogs())
            Form = Open();
        Call("huginTb");
    }

    public static void Configure(string server, string database, string user, string password, string ip, string port, string serial)
    {
        // Each of the seven keys must already exist in the test host's config: Settings[key] is
        // null for a missing one, and setting Value on it then throws.
        var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        var values = new[] { server, database, user, password, ip, port, serial };
        var keys = new[] { "SQL_Server", "SQL_Database", "SQL_User", "SQL_Password", "Cash_IpAdress", "Cash_Port", "Cash_Serial" };
        for (int i = 0; i < keys.Length; i++)
            config.AppSettings.Settings[keys[i]].Value = values[i];
        config.Save(ConfigurationSaveMode.Modified);
        // Without the refresh, ConfigurationManager.AppSettings could keep serving the values
        // cached before the save.
        ConfigurationManager.RefreshSection("appSettings");
    }

    public static hugin Open()
    {
        var form = new hugin();
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static FieldInfo FieldOf(string name)
    {
        // Static is included so the static conn field is found too; GetValue ignores the instance
        // for it. A name that matches nothing gives null, and Get or Set then throw.
        return typeof(hugin).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
    }

    public T Get<T>(string name) { return (T)FieldOf(name).GetValue(Form); }

    public void Set(string name, object value) { FieldOf(name).SetValue(Form, value); }

    public object Call(string method, params object[] args)
    {
        return typeof(hugin).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
    }

    /// <summary>
    /// PerformClick is looked up on the runtime type, since Control itself has none; a control
    /// without that method makes this throw.
    /// </summary>
    public void Click(string button) { Get<Control>(button).GetType().GetMethod("PerformClick").Invoke(Get<Control>(button), null); }

    /// <summary>Raises a protected On... event method of a control, as the user's key or focus would.</summary>
    public static void Raise(Control control, string method, object args)
    {
        // The overload is picked by the exact runtime type of args: a KeyEventArgs finds
        // OnKeyDown(KeyEventArgs), and an args object of any other type finds nothing, so Invoke
        // throws.
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new[] { args });
    }

    public void Key(string control, Keys key) { Raise(Get<Control>(control), "OnKeyDown", new KeyEventArgs(key)); }

    public void Sql(string database, string sql)
    {
        // Opens its own connection to <database>.db for each call, without going through the
        // SqlClient classes, so the SQL must already be SQLite's.
        using (var c = new SqliteConnection("Data Source=" + Path.Combine(Folder, database + ".db")))
        {
            c.Open();
            var command = c.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Values come as SQLite returns them, so whole numbers arrive as long, which the tests' 1L
    /// comparisons rely on.
    /// </summary>
    public List<object[]> Rows(string database, string sql)
    {
        var rows = new List<object[]>();
        using (var c = new SqliteConnection("Data Source=" + Path.Combine(Folder, database + ".db")))
        {
            c.Open();
            var command = c.CreateCommand();
            command.CommandText = sql;
            using (var r = command.ExecuteReader())
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
        }
        return rows;
    }

    /// <summary>Opens the register link as btn_gkd does.</summary>
    public void Link()
    {
        using (var d = new Dialogs())
            Click("btn_gkd");
        Assert.Equal("Açık", Get<Button>("btn_gkd").Text);
    }

    /// <summary>Opens the sale tab and signs cashier 1 in with the password from the cashier tab.</summary>
    public void SignIn()
    {
        Link();
        Click("btnsatis");
        // 111111 is the password the cashier tab shows for cashier 1 in a fresh database.
        Get<TextBox>("tb_ksysf").Text = "111111";
        using (var d = new Dialogs())
            Click("btn_ksysec");
    }

    /// <summary>Scans a barcode into the sale.</summary>
    public void Scan(string barcode)
    {
        Get<TextBox>("tb_barkod").Text = barcode;
        Key("tb_barkod", Keys.Enter);
    }

    public void Dispose()
    {
        // conn is read with a null instance, so it is a static field of hugin; it is closed and
        // cleared so the next Shop's form finds no link left from this one.
        var conn = (IConnection)FieldOf("conn").GetValue(null);
        if (conn != null)
            conn.Close();
        FieldOf("conn").SetValue(null, null);
        Form.Dispose();
        Register.Stop();
        // A file still held open can make the delete fail; that IOException is ignored and the
        // folder stays behind.
        try { Directory.Delete(Folder, true); } catch (IOException) { }
    }
}
