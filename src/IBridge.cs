/*
 * Describes a host that exposes a settable connection, two logging overloads and an FP300 compact
 * printer.
 */
using Hugin.POS.CompactPrinter.FP300;

namespace DorriBex
{
    internal interface IBridge
    {
        IConnection Connection { get; set; }

        void Log(string log);

        void Log();

        ICompactPrinter Printer { get; }
    }
}
