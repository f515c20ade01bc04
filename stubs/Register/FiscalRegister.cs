// Stand-in for the FP300 cash register (a device). It keeps the register's memory, answers each
// request of the printer library from it and writes what a register prints to its output.
// Start: mono FP300Register.exe [port]   (listens on 127.0.0.1, default port 4444)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Hugin.POS.CompactPrinter.FP300.Commands;
using Hugin.POS.CompactPrinter.FP300.Constants;
using Hugin.POS.CompactPrinter.FP300.Utility;

namespace FP300Register
{
    public class FiscalRegister
    {
        private class Line { public string Name, Barcode; public decimal Quantity, Price, Amount; }

        private class Receipt
        {
            public int No;
            public DateTime Time = DateTime.Now;
            public List<Line> Lines = new List<Line>();
            public decimal Cash, Card;
            public decimal Total { get { return Lines.Sum(l => l.Amount); } }
        }

        /// <summary>A printed document kept in the electronic journal; a Z report has No 0.</summary>
        private class Entry { public int Z, No; public DateTime Date; public string Text; }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly TextWriter printout;
        private readonly object memory = new object();
        private TcpListener listener;

        private readonly string[] logo = Enumerable.Repeat("", 6).ToArray();
        private readonly int[] vat = new int[8];
        private readonly string[] deptName = Enumerable.Range(1, 8).Select(i => "DEPARTMAN " + i).ToArray();
        private readonly int[] deptVat = Enumerable.Repeat(1, 8).ToArray();
        private readonly string[] cashierName = new string[10];
        private int signedIn;
        private Receipt open, last;
        private int z = 1;
        private int receipts;
        private decimal cash, card;
        private readonly List<Line> sold = new List<Line>();
        private readonly List<Entry> journal = new List<Entry>();

        public FiscalRegister(TextWriter printout)
        {
            this.printout = printout;
            for (int i = 0; i < 10; i++) cashierName[i] = "KASİYER " + (i + 1);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public int SignedInCashier { get { lock (memory) return signedIn; } }

        public static void Main(string[] args)
        {
            var register = new FiscalRegister(Console.Out);
            register.Start(args.Length > 0 ? int.Parse(args[0]) : 4444);
            Console.WriteLine("FP300 kasa stand-in: 127.0.0.1:" + register.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Listens on the loopback port (0 picks a free one) and serves each connection.</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Stop(); }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, new UTF8Encoding(false));
                var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                        writer.WriteLine(Fields.Join(Answer(Request.Parse(line))));
                }
                catch (IOException) { }
            }
        }

        /// <summary>The answer to one request: error code, register state, then the fields.</summary>
        public List<string> Answer(Request r)
        {
            lock (memory)
            {
                List<string> fields;
                int error;
                try
                {
                    error = Handle(r, out fields);
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentOutOfRangeException)
                {
                    error = ErrorCodes.BadIndex;
                    fields = new List<string>();
                }
                var answer = new List<string> { error.ToString(Inv), open != null ? States.InSale : States.Idle };
                if (error == ErrorCodes.None) answer.AddRange(fields);
                return answer;
            }
        }

        private static bool In(int value, int first, int last) { return value >= first && value <= last; }

        private static string Money(decimal value) { return value.ToString("0.00", Inv); }

        private int Handle(Request r, out List<string> f)
        {
            f = new List<string>();
            switch (r.Name)
            {
                case "Connect":
                case "CheckPrinterStatus":
                    return ErrorCodes.None;
                case "GetLogo":
                    if (!In(r.Int(0), 0, 5)) return ErrorCodes.BadIndex;
                    f.Add(logo[r.Int(0)]);
                    return ErrorCodes.None;
                case "SetLogo":
                    if (!In(r.Int(0), 0, 5)) return ErrorCodes.BadIndex;
                    logo[r.Int(0)] = r.Args[1];
                    f.Add(r.Args[1]);
                    return ErrorCodes.None;
                case "GetVATRate":
                    if (!In(r.Int(0), 0, 7)) return ErrorCodes.BadIndex;
                    f.Add(vat[r.Int(0)].ToString(Inv));
                    return ErrorCodes.None;
                case "SetVATRate":
                    if (!In(r.Int(0), 0, 7) || !In(r.Int(1), 0, 99)) return ErrorCodes.BadIndex;
                    vat[r.Int(0)] = r.Int(1);
                    f.Add((r.Int(0) + 1).ToString(Inv));
                    return ErrorCodes.None;
                case "GetDepartment":
                    if (!In(r.Int(0), 1, 8)) return ErrorCodes.BadIndex;
                    f.Add(deptName[r.Int(0) - 1]);
                    f.Add(deptVat[r.Int(0) - 1].ToString(Inv));
                    return ErrorCodes.None;
                case "SetDepartment":
                    if (!In(r.Int(0), 1, 8) || !In(r.Int(2), 1, 8)) return ErrorCodes.BadIndex;
                    deptName[r.Int(0) - 1] = r.Args[1];
                    deptVat[r.Int(0) - 1] = r.Int(2);
                    f.Add(r.Args[1]);
                    return ErrorCodes.None;
                case "GetCashier":
                    if (!In(r.Int(0), 0, 9)) return ErrorCodes.BadIndex;
                    f.Add(cashierName[r.Int(0)]);
                    return ErrorCodes.None;
                case "SaveCashier":
                    if (!In(r.Int(0), 0, 9)) return ErrorCodes.BadIndex;
                    cashierName[r.Int(0)] = r.Args[1];
                    f.Add(r.Args[1]);
                    return ErrorCodes.None;
                case "SignInCashier":
                    if (!In(r.Int(0), 1, 10)) return ErrorCodes.BadIndex;
                    signedIn = r.Int(0);
                    return ErrorCodes.None;
                case "GetDrawerInfo":
                    decimal total = cash + card;
                    f.AddRange(new[] { receipts.ToString(Inv), Money(total), receipts.ToString(Inv), Money(total), "0", "0.00", "0", "0.00", "0", Money(cash), "0", "0.00", Money(card) });
                    return ErrorCodes.None;
                case "GetLastDocumentInfo":
                    var doc = open ?? last ?? new Receipt();
                    f.AddRange(new[] { doc.No.ToString(Inv), z.ToString(Inv), "1", Money(doc.Total), doc.Time.ToString("yyyy-MM-dd", Inv), doc.Time.ToString("HH:mm", Inv) });
                    return ErrorCodes.None;
                case "PrintDocumentHeader":
                    if (open != null) return ErrorCodes.ReceiptOpen;
                    open = new Receipt { No = receipts + 1 };
                    return ErrorCodes.None;
                case "PrintItem":
                    if (open == null) return ErrorCodes.NoReceipt;
                    if (!In(r.Int(5), 1, 8)) return ErrorCodes.BadIndex;
                    open.Lines.Add(new Line { Quantity = r.Dec(1), Price = r.Dec(2), Name = r.Args[3], Barcode = r.Args[4], Amount = Math.Round(r.Dec(1) * r.Dec(2), 2) });
                    return ErrorCodes.None;
                case "Void":
                    if (open == null) return ErrorCodes.NoReceipt;
                    var voided = open.Lines.LastOrDefault(l => l.Quantity > 0);
                    if (voided == null) return ErrorCodes.BadIndex;
                    open.Lines.Add(new Line { Quantity = -r.Dec(1), Price = voided.Price, Name = voided.Name, Barcode = voided.Barcode, Amount = -Math.Round(r.Dec(1) * voided.Price, 2) });
                    return ErrorCodes.None;
                case "PrintPayment":
                    if (open == null) return ErrorCodes.NoReceipt;
                    if (r.Int(0) == 0) open.Cash += r.Dec(2);
                    else if (r.Int(0) == 1) open.Card += r.Dec(2);
                    else return ErrorCodes.BadIndex;
                    return ErrorCodes.None;
                case "CloseReceipt":
                    if (open == null) return ErrorCodes.NoReceipt;
                    if (open.Cash + open.Card < open.Total) return ErrorCodes.NotCovered;
                    CloseReceipt();
                    return ErrorCodes.None;
                case "PrintXReport":
                    Print(Report("X RAPORU"));
                    return ErrorCodes.None;
                case "PrintZReport":
                    string zText = Report("Z RAPORU");
                    journal.Add(new Entry { Z = z, No = 0, Date = DateTime.Today, Text = zText });
                    Print(zText);
                    z++;
                    receipts = 0;
                    cash = card = 0;
                    sold.Clear();
                    return ErrorCodes.None;
                case "PrintReceiptTotalReport":
                    Print("FİŞ TOPLAMLARI RAPORU\nZ NO: " + z + "\nFİŞ SAYISI: " + receipts + "\nTOPLAM: " + Money(cash + card));
                    return ErrorCodes.None;
                case "PrintXPluReport":
                    if (r.Int(0) < 1 || r.Int(1) < r.Int(0)) return ErrorCodes.BadIndex;
                    Print("X PLU RAPORU " + r.Int(0) + "-" + r.Int(1) + "\n" + string.Join("\n", sold.GroupBy(l => l.Name).Select(g => g.Key + " " + g.Sum(l => l.Quantity).ToString(Inv) + " " + Money(g.Sum(l => l.Amount)))));
                    return ErrorCodes.None;
                case "PrintEJPeriodic":
                    int firstZ = r.Int(0), firstDoc = r.Int(1), lastZ = r.Int(2), lastDoc = r.Int(3);
                    var entries = journal.Where(e => (e.Z > firstZ || e.Z == firstZ && e.No >= firstDoc) && (e.Z < lastZ || e.Z == lastZ && e.No <= lastDoc)).ToList();
                    if (firstZ < 1 || lastZ > z || entries.Count == 0) return ErrorCodes.BadIndex;
                    Print("EKÜ RAPORU\n" + string.Join("\n", entries.Select(e => e.Text)));
                    return ErrorCodes.None;
                case "PrintPeriodicDateReport":
                    DateTime first = DateTime.ParseExact(r.Args[0], "yyyy-MM-dd", Inv), lastDay = DateTime.ParseExact(r.Args[1], "yyyy-MM-dd", Inv);
                    if (first > lastDay) return ErrorCodes.BadIndex;
                    var zs = journal.Where(e => e.No == 0 && e.Date >= first && e.Date <= lastDay).ToList();
                    Print("MALİ BELLEK RAPORU " + r.Args[0] + " - " + r.Args[1] + "\nZ SAYISI: " + zs.Count + (r.Args[3] == "True" ? "\n" + string.Join("\n", zs.Select(e => e.Text)) : ""));
                    return ErrorCodes.None;
                case "InterruptReport":
                    Print("RAPOR DURDURULDU");
                    return ErrorCodes.None;
                default:
                    return ErrorCodes.UnknownCommand;
            }
        }

        private void CloseReceipt()
        {
            decimal change = open.Cash + open.Card - open.Total;
            receipts = open.No;
            cash += open.Cash - change;
            card += open.Card;
            sold.AddRange(open.Lines);
            var text = new StringBuilder();
            foreach (var line in logo.Where(l => l != "")) text.AppendLine(line);
            text.AppendLine(open.Time.ToString("dd/MM/yyyy HH:mm", Inv) + "  FİŞ NO: " + open.No + "  Z NO: " + z);
            foreach (var line in open.Lines)
                text.AppendLine(line.Quantity.ToString(Inv) + " X " + Money(line.Price) + "  " + line.Name + "  " + Money(line.Amount));
            text.AppendLine("TOPLAM " + Money(open.Total));
            if (open.Cash > 0) text.AppendLine("NAKİT " + Money(open.Cash));
            if (open.Card > 0) text.AppendLine("KREDİ KARTI " + Money(open.Card));
            if (change > 0) text.AppendLine("PARA ÜSTÜ " + Money(change));
            text.Append("KASİYER " + signedIn);
            journal.Add(new Entry { Z = z, No = open.No, Date = open.Time.Date, Text = text.ToString() });
            Print(text.ToString());
            last = open;
            open = null;
        }

        private string Report(string title)
        {
            return title + "\nZ NO: " + z + "\nFİŞ SAYISI: " + receipts + "\nNAKİT: " + Money(cash) + "\nKREDİ KARTI: " + Money(card) + "\nTOPLAM: " + Money(cash + card);
        }

        private void Print(string text)
        {
            lock (printout)
            {
                printout.WriteLine(text);
                printout.WriteLine("----------------------------------------");
                printout.Flush();
            }
        }
    }
}
