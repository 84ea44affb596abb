// Stand-in for the maker's library Torderel.PDFToolsSDK.PDFException: turns the PDF control's COM errors
// (HRESULTs) into the library's exceptions.
using System;
using System.Runtime.InteropServices;
using Torderel.PDFToolsSDK.PDFException.Exceptions;

namespace Torderel.PDFToolsSDK.PDFException
{
    public static class COMExceptionHandler
    {
        // Wrong password, rejected by the document's security, missing rights (the codes 007, 008 and 009 check).
        private static readonly int[] SecurityErrors = { -2147220918, -2147220968, -2147220970, -2147220938, -2147220975, -2147220980 };

        // Not a PDF or a format/file name the control can't read.
        private static readonly int[] ParseErrors = { -2147220823, -2147220824, -2147220948 };

        public static Exception GetWrappingException(COMException exception)
        {
            return GetWrappingException(exception, null);
        }

        public static Exception GetWrappingException(COMException exception, string message)
        {
            if (Array.IndexOf(SecurityErrors, exception.ErrorCode) >= 0)
                return new PDFSecurityException(exception, message ?? "Wrong password or wrong User/Owner open mode.");
            if (Array.IndexOf(ParseErrors, exception.ErrorCode) >= 0)
                return new PDFParseException(exception, message ?? "The given file is not a PDF document.");
            return new PDFGeneralException(exception, message ?? exception.Message);
        }
    }
}
