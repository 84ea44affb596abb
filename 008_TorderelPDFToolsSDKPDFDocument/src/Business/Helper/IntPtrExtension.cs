/*
 * Converts through ToInt32, which throws OverflowException for 64-bit pointer values outside the
 * int range.
 */
using System;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class IntPtrExtension
    {
        internal static uint ToUInt32(this IntPtr ptr)
        {
            return (uint)ptr.ToInt32();
        }
    }
}
