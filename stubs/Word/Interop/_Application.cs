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
    /// Word のアプリケーション(表示、文書コレクション、選択範囲、終了)。
    /// </summary>
    [TypeIdentifier, ComImport, Guid("00020970-0000-0000-C000-000000000046")]
    public interface _Application
    {
        [DispId(6)]
        Documents Documents { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        Selection Selection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Visible shows or hides the Word window.
        /// </summary>
        [DispId(0x17)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12c)]
        void Activate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x451)]
        void Quit([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
    }
}
