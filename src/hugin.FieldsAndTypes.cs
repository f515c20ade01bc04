/*
 * Holds shared static state and two plain data types for the hugin form: a text encoding, a fixed
 * fiscal identifier, a printer reference that starts null, and Cashier and classurun records.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Hugin.POS.CompactPrinter.FP300;
using Hugin.POS.CompactPrinter.FP300.Constants;
using Microsoft.VisualBasic;

namespace DorriBex
{
    public partial class hugin : Form
    {
        /// <summary>
        /// Code page 1254 is Windows-1254. The field is public and not readonly, so any code may
        /// replace it.
        /// </summary>
        public static Encoding DefaultEncoding = Encoding.GetEncoding(1254);
        public class Cashier
        {
            /// <summary>
            /// Defaults of zero and empty strings keep a new Cashier free of null names or
            /// passwords.
            /// </summary>
            public int Id = 0;
            public String Name = "";
            public String Password = "";
        }

        static String fiscalId = "FP12345678";

        // Fields
        private static ICompactPrinter printer = null;

        public class classurun
        {
            public int pluno { get; set; }
            public string pluad { get; set; }
            public int depno { get; set; }
            public decimal fiyat { get; set; }
            public int tarti { get; set; }
            public string barkod { get; set; }
            public int kategory { get; set; }
        }
    }
}
