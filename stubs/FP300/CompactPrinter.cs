// Stand-in for the FP300 printer library: the calls the program makes, each sent as one request
// to the register (stubs/Register) over the link that TCPConnection opened.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Hugin.Common;
using Hugin.POS.CompactPrinter.FP300.Commands;
using Hugin.POS.CompactPrinter.FP300.Constants;
using Hugin.POS.CompactPrinter.FP300.Utility;

namespace Hugin.POS.CompactPrinter.FP300
{
    public interface ICompactPrinter
    {
        string FiscalRegisterNo { get; set; }
        bool Connect(object connection, DeviceInfo info);
        string GetLastLog();
        string GetLogo(int index);
        string SetLogo(int index, string line);
        string GetVATRate(int index);
        string SetVATRate(int index, int rate);
        string GetDepartment(int id);
        string SetDepartment(int id, string name, int vatId, decimal price, int weighable);
        string GetCashier(int index);
        string SaveCashier(int index, string name, string password);
        string SignInCashier(int id, string password);
        string GetDrawerInfo();
        string GetLastDocumentInfo(bool lastZ);
        string CheckPrinterStatus();
        string PrintDocumentHeader();
        string PrintItem(int pluNo, decimal quantity, decimal price, string name, string barcode, int deptId, int weighable);
        string Void(int pluNo, decimal quantity);
        string PrintPayment(int paymentType, int index, decimal amount);
        string CloseReceipt(bool slipCopy);
        string PrintXReport(int copy);
        string PrintZReport();
        string PrintReceiptTotalReport(int copy);
        string PrintXPluReport(int firstPlu, int lastPlu, int copy);
        string PrintEJPeriodic(int firstZ, int firstDoc, int lastZ, int lastDoc, int copy);
        string PrintPeriodicDateReport(DateTime first, DateTime last, int copy, bool detail);
        string InterruptReport();
    }

    /// <summary>
    /// The register's answer: an error code, then the fields. ParamList is null when the answer
    /// has no fields; GetNextParam gives them in order and null past the last.
    /// </summary>
    public class CPResponse
    {
        private int next;

        public int ErrorCode { get; private set; }
        public List<string> ParamList { get; private set; }

        public CPResponse(string response)
        {
            var fields = Fields.Split(response);
            ErrorCode = int.Parse(fields[0]);
            ParamList = fields.Count > 1 ? fields.Skip(1).ToList() : null;
        }

        public string GetNextParam()
        {
            return ParamList != null && next < ParamList.Count ? ParamList[next++] : null;
        }
    }

    public class CompactPrinter : ICompactPrinter
    {
        private Link link;
        private string lastLog = "";

        public string FiscalRegisterNo { get; set; }

        public bool Connect(object connection, DeviceInfo info)
        {
            link = new Link((Stream)connection);
            var answer = new CPResponse(Call("Connect", FiscalRegisterNo, info.Brand, info.IP, info.IPProtocol, info.Model, info.Port, info.TerminalNo, info.Version, info.SerialNum));
            return answer.ErrorCode == ErrorCodes.None;
        }

        /// <summary>The last exchange: time|command|register state|error code|result text.</summary>
        public string GetLastLog() { return lastLog; }

        private string Call(string command, params object[] args)
        {
            if (link == null)
                throw new InvalidOperationException("Kasa ile eşleme yapılmamış.");
            var fields = link.Send(new Request(command, args));
            string error = fields[0], state = fields.Count > 1 ? fields[1] : "";
            lastLog = string.Join("|", DateTime.Now.ToString("HH:mm:ss"), command, state, error, error == "0" ? States.Success : "HATA " + error);
            return Fields.Join(new[] { error }.Concat(fields.Skip(2)));
        }

        public string GetLogo(int index) { return Call("GetLogo", index); }
        public string SetLogo(int index, string line) { return Call("SetLogo", index, line); }
        public string GetVATRate(int index) { return Call("GetVATRate", index); }
        public string SetVATRate(int index, int rate) { return Call("SetVATRate", index, rate); }
        public string GetDepartment(int id) { return Call("GetDepartment", id); }
        public string SetDepartment(int id, string name, int vatId, decimal price, int weighable) { return Call("SetDepartment", id, name, vatId, price, weighable); }
        public string GetCashier(int index) { return Call("GetCashier", index); }
        public string SaveCashier(int index, string name, string password) { return Call("SaveCashier", index, name, password); }
        public string SignInCashier(int id, string password) { return Call("SignInCashier", id, password); }
        public string GetDrawerInfo() { return Call("GetDrawerInfo"); }
        public string GetLastDocumentInfo(bool lastZ) { return Call("GetLastDocumentInfo", lastZ); }
        public string CheckPrinterStatus() { return Call("CheckPrinterStatus"); }
        public string PrintDocumentHeader() { return Call("PrintDocumentHeader"); }
        public string PrintItem(int pluNo, decimal quantity, decimal price, string name, string barcode, int deptId, int weighable) { return Call("PrintItem", pluNo, quantity, price, name, barcode, deptId, weighable); }
        public string Void(int pluNo, decimal quantity) { return Call("Void", pluNo, quantity); }
        public string PrintPayment(int paymentType, int index, decimal amount) { return Call("PrintPayment", paymentType, index, amount); }
        public string CloseReceipt(bool slipCopy) { return Call("CloseReceipt", slipCopy); }
        public string PrintXReport(int copy) { return Call("PrintXReport", copy); }
        public string PrintZReport() { return Call("PrintZReport"); }
        public string PrintReceiptTotalReport(int copy) { return Call("PrintReceiptTotalReport", copy); }
        public string PrintXPluReport(int firstPlu, int lastPlu, int copy) { return Call("PrintXPluReport", firstPlu, lastPlu, copy); }
        public string PrintEJPeriodic(int firstZ, int firstDoc, int lastZ, int lastDoc, int copy) { return Call("PrintEJPeriodic", firstZ, firstDoc, lastZ, lastDoc, copy); }
        public string PrintPeriodicDateReport(DateTime first, DateTime last, int copy, bool detail) { return Call("PrintPeriodicDateReport", first.ToString("yyyy-MM-dd"), last.ToString("yyyy-MM-dd"), copy, detail); }
        public string InterruptReport() { return Call("InterruptReport"); }
    }
}
