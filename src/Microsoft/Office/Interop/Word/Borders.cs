/*
 * Declares Word's Borders COM interface with just the inside and outside line styles, so a table's
 * or cell's borders can be read and set.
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
    [TypeIdentifier, Guid("0002093C-0000-0000-C000-000000000046"), ComImport, DefaultMember("Item")]
    public interface Borders : IEnumerable
    {
        /// <summary>
        /// Line style drawn between cells inside the bordered range; the setter passes the value
        /// into Word.
        /// </summary>
        [DispId(6)]
        WdLineStyle InsideLineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        /// <summary>
        /// Line style for the outer edge of the bordered range, set or read through dispatch ID 7.
        /// </summary>
        [DispId(7)]
        WdLineStyle OutsideLineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }

    }
}
