// Declaration of a Word type-library type that ClsWordObject uses and src/Microsoft/Office/Interop/Word lacks,
// written in the style of the six embedded interop types there (compiled into TelroVia.exe). There is no Word
// here: the managed stand-in in stubs/Word implements it (Mono calls such ComImport interfaces on managed
// objects). The GUID is the Word interface ID; the DispIds matter only against a real Word.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The rows of a table (or the row of a cell).
    /// </summary>
    [TypeIdentifier, ComImport, Guid("0002094C-0000-0000-C000-000000000046"), DefaultMember("Item")]
    public interface Rows : IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        /// <summary>
        /// HeadingFormat is True (-1) when the rows repeat as table header, False (0) when not.
        /// </summary>
        [DispId(5)]
        int HeadingFormat { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
        /// <summary>
        /// LeftIndent is in points.
        /// </summary>
        [DispId(7)]
        float LeftIndent { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        Row Add([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object BeforeRow);
    }
}
