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
    /// Word の文書(ブックマーク、表、目次、保存、閉じる、印刷プレビュー)。
    /// </summary>
    [TypeIdentifier, ComImport, Guid("0002096B-0000-0000-C000-000000000046")]
    public interface _Document
    {
        /// <summary>
        /// Name is the file name without folder.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        Bookmarks Bookmarks { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        Tables Tables { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10)]
        TablesOfContents TablesOfContents { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Path is the folder of the saved file, empty before the first save.
        /// </summary>
        [DispId(0x44)]
        string Path { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x451)]
        void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a8)]
        void PrintPreview();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c4)]
        void SaveAs2([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LockComments, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object EmbedTrueTypeFonts, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveNativePictureFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveFormsData, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveAsAOCELetter, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object InsertLineBreaks, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AllowSubstitutions, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LineEnding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddBiDiMarks, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CompatibilityMode);
    }
}
