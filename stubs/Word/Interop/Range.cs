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
    /// A span of the document (a bookmark, a cell, ...). The style setter takes its value by reference, so it
    /// is the method set_Style, as in Word.
    /// </summary>
    [TypeIdentifier, ComImport, Guid("0002095E-0000-0000-C000-000000000046"), DefaultMember("Text")]
    public interface Range
    {
        /// <summary>
        /// Text of the range; a cell range ends with "\r\a".
        /// </summary>
        [DispId(0)]
        string Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5)]
        Font Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(50)]
        Tables Tables { [MethodImpl(MethodImplOptions.InternalCall), DispId(50)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x13c)]
        Rows Rows { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13c)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x13f)]
        InlineShapes InlineShapes { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x97)]
        void set_Style([In, MarshalAs(UnmanagedType.Struct)] ref object prop);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x69)]
        Range Previous([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Count);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        void InsertBefore([In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa0)]
        void InsertParagraphBefore();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7f)]
        int Delete([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Count);
    }
}
