/*
 * Declares Word's table Columns collection with only its Count.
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
    [DefaultMember("Item"), TypeIdentifier, Guid("0002094B-0000-0000-C000-000000000046"), ComImport]
    public interface Columns : IEnumerable
    {
        /// <summary>
        /// Number of columns read through dispatch ID 2, usable to size row data.
        /// </summary>
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

    }
}
