/*
 * Copies a plain string into a SecureString one character at a time and then locks it.
 */
using System;
using System.Linq;
using System.Security;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Converts the string to SecureString.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">password</exception>
        public static SecureString ConvertToSecureString(this string password)
        {
            // An empty string is accepted and gives an empty SecureString; only null is rejected.
            if (password == null)
            {
                throw new ArgumentNullException(nameof(password));
            }

            var securedPassword = new SecureString();

            password.ToCharArray().ToList().ForEach(securedPassword.AppendChar);
            // After MakeReadOnly any further AppendChar throws, so callers cannot alter the
            // returned instance.
            securedPassword.MakeReadOnly();

            return securedPassword;
        }
    }
}
