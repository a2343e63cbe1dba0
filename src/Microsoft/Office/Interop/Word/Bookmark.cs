/*
 * Declares the Word Bookmark COM interface locally, with only its name, its Range and Delete; each
 * call is dispatched by the given DispId.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The Guid and TypeIdentifier let this declaration be treated as the same type as Word's
    /// Bookmark, and Name is the default member.
    /// </summary>
    [TypeIdentifier, ComImport, Guid("00020968-0000-0000-C000-000000000046"), DefaultMember("Name")]
    public interface Bookmark
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        Range Range { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Removes the bookmark through dispatch ID 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Delete();

    }
}
