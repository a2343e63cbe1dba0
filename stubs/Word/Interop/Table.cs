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
    /// A table; rows and columns are counted from 1.
    /// </summary>
    [TypeIdentifier, ComImport, Guid("00020951-0000-0000-C000-000000000046")]
    public interface Table
    {
        [DispId(100)]
        Rows Rows { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x65)]
        Columns Columns { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x44c)]
        Borders Borders { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44c)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44c)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        Cell Cell([In] int Row, [In] int Column);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x0c8)]
        void Delete();
    }
}
