// Stand-in for stdole.IEnumVARIANT of the OLE Automation type library, which Mono does not ship:
// the COM enumeration interface as the interop classes of 003 and 010 implement it.
using System.Collections;
using System.Runtime.InteropServices;

namespace stdole
{
    [ComImport]
    [Guid("00020404-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumVARIANT
    {
        void Next(uint celt, ref object rgvar, out uint pceltFetched);

        void Skip(uint celt);

        void Reset();

        void Clone(out IEnumerator ppenum);
    }
}
