/*
 * Holds a password only in encrypted form in memory, encrypting it with Rijndael when set and
 * decrypting it on every read. Each instance has its own key.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace Torderel.PDFIntegration.PDFPrintmanager
{
    public sealed class PDFPassword
    {
        private RijndaelManaged rijndael;
        private string password = string.Empty;

        public PDFPassword()
        {
            // A new RijndaelManaged creates its own random key and IV, so stored text can be read
            // back only through the same instance.
            rijndael = new RijndaelManaged();
        }

        public PDFPassword(string password)
        {
            rijndael = new RijndaelManaged();
            this.Password = password;
        }

        /// <summary>
        /// Clears the key material when the object is finalised.
        /// </summary>
        ~PDFPassword() 
        {
            if (rijndael != null)
                rijndael.Clear();
        }

        public string Password 
        {
            get { return Decrypt(password); }
            set { password = Encrypt(value); }
        }

        /// <summary>
        /// Returns the Base64 ciphertext, or an empty string for empty input; a null value is
        /// rejected because Length is read first.
        /// </summary>
        private string Encrypt(string passwordSet)
        {
            CryptoStream cs = null;
            MemoryStream ms = new MemoryStream();

            string cryptPassword = string.Empty;

            try {
                if (passwordSet.Length > 0) {
                    cs = new CryptoStream(ms, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                
                    StreamWriter sw = new StreamWriter(cs);
                    sw.Write(passwordSet);
                    // Closing the writer flushes the final cipher block into ms, which must happen
                    // before ms.ToArray reads it.
                    sw.Close();

                    cryptPassword = Convert.ToBase64String(ms.ToArray());
                }
                return cryptPassword;
            }
            finally 
            {
                if (cs != null)
                    cs.Close();

                if (ms != null)
                    ms.Close();
            }
        }

        /// <summary>
        /// Decodes the Base64 text, writes it into ms, rewinds and reads it back through the
        /// decryptor; empty input returns an empty string.
        /// </summary>
        private string Decrypt(string cryptPassword)
        {
            CryptoStream cs = null;
            MemoryStream ms = new MemoryStream();
            string decryptPasswort = string.Empty;

            try {
                if (cryptPassword.Length > 0) {
                    cs = new CryptoStream(ms, rijndael.CreateDecryptor(), CryptoStreamMode.Read);
                    byte[] temp = Convert.FromBase64String(cryptPassword);

                    ms.Write(temp, 0, temp.Length);
                    // Rewinding is needed because the CryptoStream reads ms from its current
                    // position.
                    ms.Position = 0;
                    StreamReader sr = new StreamReader(cs);

                    decryptPasswort = sr.ReadToEnd();
                    sr.Close();
                }
                
                return decryptPasswort;
            }
            finally 
            {
                if (cs != null)
                    cs.Close();

                if (ms != null)
                    ms.Close();
            }
        }
    }
}
