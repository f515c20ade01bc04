/*
 * Declares minimal COM interop views of Excel's Sheets, Workbooks and Range interfaces as
 * embedded, type-equivalent local types. Each interface carries Excel's GUID so the runtime can
 * match it to the real COM interface, and members are called by DispId. Only sheet lookup, adding
 * a workbook and reading or writing cell values are available.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [TypeIdentifier]
    [Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// DispId 0 is the COM default member, so this indexer maps to the collection's default
        /// item lookup.
        /// </summary>
        [IndexerName("_Default")]
        object this[[In] [MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [DefaultMember("_Default")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(1) makes the runtime pass a locale ID as the second unmanaged argument;
        /// Template may be omitted.
        /// </summary>
        [DispId(181)]
        [LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Template);
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Range : IEnumerable
    {
        [IndexerName("_Default")]
        object this[[In] [Optional] [MarshalAs(UnmanagedType.Struct)] object RowIndex, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            // PreserveSig on both accessors keeps the raw COM signature rather than the usual
            // HRESULT-to-exception conversion.
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(0)]
            [param: In]
            [param: Optional]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Value2 reads or writes the cell value through DispId 1388.
        /// </summary>
        object Value2
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(1388)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(1388)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
