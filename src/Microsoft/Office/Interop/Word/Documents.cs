/*
 * Declares Word's Documents collection with only Add, which creates a new document and returns it
 * as a Document interface.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [Guid("0002096C-0000-0000-C000-000000000046"), DefaultMember("Item"), ComImport, TypeIdentifier]
    public interface Documents : IEnumerable
    {
        /// <summary>
        /// All four arguments are optional ref objects marshaled as VARIANTs, so callers pass a
        /// template path, new-template flag, document type and visibility, or Type.Missing for any
        /// left out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        Document Add([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Template, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object NewTemplate, [MarshalAs(UnmanagedType.Struct), In, Optional] ref object DocumentType, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object Visible);
    }
}
