// Stand-in for the FP300 printer library's plumbing: the register stand-in and CompactPrinter
// share these types. One request and one answer per line, UTF-8, fields separated by tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Hugin.POS.CompactPrinter.FP300.Utility;

namespace Hugin.Common
{
    public enum IPProtocol { TCP, UDP }

    /// <summary>What the program tells the register about itself when it pairs.</summary>
    public class DeviceInfo
    {
        public string Brand { get; set; }
        public IPAddress IP { get; set; }
        public IPProtocol IPProtocol { get; set; }
        public string Model { get; set; }
        public int Port { get; set; }
        public string TerminalNo { get; set; }
        public string Version { get; set; }
        public string SerialNum { get; set; }
    }
}

namespace Hugin.POS.CompactPrinter.FP300.Utility
{
    /// <summary>Joins and splits the tab-separated fields of one line.</summary>
    public static class Fields
    {
        public static string Join(IEnumerable<string> fields)
        {
            return string.Join("\t", fields.Select(f => (f ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r")));
        }

        public static List<string> Split(string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '\t') { fields.Add(field.ToString()); field.Clear(); }
                else if (c == '\\' && i + 1 < line.Length)
                {
                    char n = line[++i];
                    field.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }
}

namespace Hugin.POS.CompactPrinter.FP300.Constants
{
    /// <summary>Register states and texts as the register reports them.</summary>
    public static class States
    {
        public const string Idle = "BEKLEMEDE";
        public const string InSale = "SATIŞ İÇİNDE";
        public const string Success = "İŞLEM BAŞARILI";
    }

    public static class ErrorCodes
    {
        public const int None = 0;
        public const int BadIndex = 1;
        public const int NoReceipt = 2;
        public const int ReceiptOpen = 3;
        public const int NotCovered = 4;
        public const int UnknownCommand = 99;
    }
}

namespace Hugin.POS.CompactPrinter.FP300.Commands
{
    /// <summary>One call to the register: a command name and its arguments.</summary>
    public class Request
    {
        public string Name { get; private set; }
        public List<string> Args { get; private set; }

        public Request(string name, params object[] args)
        {
            Name = name;
            Args = args.Select(a => Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture)).ToList();
        }

        public string ToLine()
        {
            return Fields.Join(new[] { Name }.Concat(Args));
        }

        public static Request Parse(string line)
        {
            var fields = Fields.Split(line);
            return new Request(fields[0], fields.Skip(1).Cast<object>().ToArray());
        }

        public int Int(int i) { return int.Parse(Args[i], System.Globalization.CultureInfo.InvariantCulture); }

        public decimal Dec(int i) { return decimal.Parse(Args[i], System.Globalization.CultureInfo.InvariantCulture); }
    }
}

namespace Hugin.POS.CompactPrinter
{
    /// <summary>Sends a request over the connected stream and reads the register's answer.</summary>
    public class Link
    {
        private readonly StreamReader reader;
        private readonly StreamWriter writer;

        public Link(Stream stream)
        {
            reader = new StreamReader(stream, new UTF8Encoding(false));
            writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
        }

        public List<string> Send(FP300.Commands.Request request)
        {
            string answer;
            try
            {
                writer.WriteLine(request.ToLine());
                answer = reader.ReadLine();
            }
            catch (IOException ex)
            {
                throw new TimeoutException("Kasa cevap vermedi.", ex);
            }
            if (answer == null)
                throw new IOException("Kasa bağlantısı kapandı.");
            return Fields.Split(answer);
        }
    }
}
