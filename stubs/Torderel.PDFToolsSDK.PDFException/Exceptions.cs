// Stand-in for the maker's library Torderel.PDFToolsSDK.PDFException: the exceptions that 007 and 008 throw,
// with the constructors they call.
using System;

namespace Torderel.PDFToolsSDK.PDFException
{
    /// <summary>Wrong password, wrong open mode or an action the document's permissions forbid.</summary>
    public class PDFSecurityException : Exception
    {
        public PDFSecurityException(string message) : base(message) { }

        public PDFSecurityException(Exception innerException, string message) : base(message, innerException) { }
    }

    /// <summary>The input is not a valid PDF or a value in it can't be read.</summary>
    public class PDFParseException : Exception
    {
        public PDFParseException(string message) : base(message) { }

        public PDFParseException(Exception innerException, string message) : base(message, innerException) { }
    }

    /// <summary>An action needs an open document and none is open.</summary>
    public class PDFNotOpenedException : Exception
    {
        public PDFNotOpenedException(string message) : base(message) { }
    }
}

namespace Torderel.PDFToolsSDK.PDFException.Exceptions
{
    /// <summary>Any other failure of the PDF control (COMExceptionHandler hands it out).</summary>
    public class PDFGeneralException : Exception
    {
        public PDFGeneralException(Exception innerException, string message) : base(message, innerException) { }
    }
}
