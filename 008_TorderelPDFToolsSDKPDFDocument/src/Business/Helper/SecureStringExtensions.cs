/*
 * Turns a SecureString back into a managed string by copying it to unmanaged memory and reading it
 * out.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class SecureStringExtensions
    {
        /// <summary>
        /// Converts a SecureString to unsecure string.
        /// </summary>
        /// <param name="securePassword">The secure password.</param>
        /// <returns></returns>
        public static string ConvertToUnsecureString(this SecureString securePassword)
        {
            // Null and empty both return string.Empty, so callers cannot tell them apart.
            if (securePassword == null || securePassword.Length == 0)
            {
                return string.Empty;
            }

            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                // Passing the length reads exactly that many UTF-16 characters from the buffer.
                return Marshal.PtrToStringUni(unmanagedString, securePassword.Length);
            }
            finally
            {
                // Zeroes the unmanaged copy before freeing it; the finally block runs after the
                // return value has been built.
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }
    }
}
