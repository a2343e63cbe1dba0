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
    /// Search and replace; an argument of Execute passed as Missing falls back to the property of this object.
    /// </summary>
    [TypeIdentifier, ComImport, Guid("000209B0-0000-0000-C000-000000000046")]
    public interface Find
    {
        [DispId(0x16)]
        string Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x19)]
        Replacement Replacement { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f6)]
        void ClearFormatting();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1bc)]
        bool Execute([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FindText, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchCase, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchWholeWord, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchWildcards, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchSoundsLike, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchAllWordForms, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Forward, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Wrap, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReplaceWith, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Replace, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchKashida, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchDiacritics, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchAlefHamza, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchControl);
    }
}
