/*
 * Declares a Word table Cell as a COM interface exposing its text Range, its Width and its
 * Borders.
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
    /// Range is the default member, so the cell's Range is what indexed or default access yields.
    /// </summary>
    [TypeIdentifier, DefaultMember("Range"), ComImport, Guid("0002094E-0000-0000-C000-000000000046")]
    public interface Cell
    {
        [DispId(0)]
        Range Range { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Width is a float in Word's units of points; setting it resizes the cell through dispatch
        /// ID 6.
        /// </summary>
        [DispId(6)]
        float Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        /// <summary>
        /// Gets or replaces the cell's Borders object, marshaled as a COM interface pointer in both
        /// directions.
        /// </summary>
        [DispId(0x44c)]
        Borders Borders { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44c)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44c)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

    }
}
