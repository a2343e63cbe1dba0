/*
 * Declares Word's Bookmarks collection as a COM interface whose only member is an enumerator, so
 * code can walk bookmarks with foreach.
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
    [Guid("00020967-0000-0000-C000-000000000046"), TypeIdentifier, ComImport, DefaultMember("Item")]
    public interface Bookmarks : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum ID; the custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator, which is what lets foreach iterate the collection.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
