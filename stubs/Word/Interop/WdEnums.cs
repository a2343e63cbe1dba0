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
    /// Close: what to do with unsaved changes.
    /// </summary>
    [TypeIdentifier("00020905-0000-0000-C000-000000000046", "Microsoft.Office.Interop.Word.WdSaveOptions")]
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0,
    }

    /// <summary>
    /// Find.Execute: how many matches to replace.
    /// </summary>
    [TypeIdentifier("00020905-0000-0000-C000-000000000046", "Microsoft.Office.Interop.Word.WdReplace")]
    public enum WdReplace
    {
        wdReplaceNone = 0,
        wdReplaceAll = 2,
    }

    /// <summary>
    /// Built-in paragraph styles (negative numbers, as in Word).
    /// </summary>
    [TypeIdentifier("00020905-0000-0000-C000-000000000046", "Microsoft.Office.Interop.Word.WdBuiltinStyle")]
    public enum WdBuiltinStyle
    {
        wdStyleNormal = -1,
        wdStyleHeading1 = -2,
        wdStyleHeading2 = -3,
        wdStyleHeading3 = -4,
        wdStyleHeading4 = -5,
        wdStyleHeading5 = -6,
        wdStyleHeading6 = -7,
        wdStyleHeading7 = -8,
        wdStyleHeading8 = -9,
        wdStyleHeading9 = -10,
    }

    /// <summary>
    /// Border line styles (the two the stand-in reads and writes).
    /// </summary>
    [TypeIdentifier("00020905-0000-0000-C000-000000000046", "Microsoft.Office.Interop.Word.WdLineStyle")]
    public enum WdLineStyle
    {
        wdLineStyleNone = 0,
        wdLineStyleSingle = 1,
    }
}
