/*
 * Enumerates content kinds, with NONE as the zero default.
 */
namespace DorriBex
{
    internal enum ContentType
    {
        NONE = 0,
        REPORT = 1,
        FILE = 2,
    }
}
