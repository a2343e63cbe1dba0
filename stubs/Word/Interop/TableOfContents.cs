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
    /// One table of contents.
    /// </summary>
    [TypeIdentifier, ComImport, Guid("00020913-0000-0000-C000-000000000046")]
    public interface TableOfContents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x64)]
        void Update();
    }
}
