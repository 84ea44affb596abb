/*
 * Wraps a seekable stream to read raw PDF bytes, either as fixed-size blocks at an absolute offset
 * or as lines split on CR, LF or CRLF, decoded as ASCII. Every read moves the wrapped stream's
 * position, so ReadLine and ReadLineNoLB continue from wherever the previous read or Seek left it.
 * Read errors are swallowed and come back as an empty string or a zero-filled array. Close closes
 * the stream, while Dispose closes only a stream opened from a path and drops the references.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentInfo
{
    [Serializable, ExcludeFromCodeCoverage]
    internal class PDFStreamReader : IDisposable
    {
        /// <summary>
        /// Size of the window ReadLineNoLB scans for a line break; a line longer than this yields
        /// an empty result.
        /// </summary>
        private static Int32 intBuffer = 1024;
        private const Char CarriageReturn = '\r';
        private const Char LineFeed = '\n';
        /// <summary>
        /// Stream position where the current ReadLineNoLB call began; the position after the line
        /// break is computed from it.
        /// </summary>
        private long seek;
        private Stream baseStream;
        /// <summary>
        /// ASCIIEncoding turns bytes above 127 into '?', so decoded text is 7-bit only.
        /// </summary>
        private Encoding encoding = new ASCIIEncoding();
        private bool disposed = false;
        private bool ownsStream = false;

        #region Constructors

        public PDFStreamReader(string path, FileMode mode, FileAccess access, FileShare share)
        {
            baseStream = new FileStream(path, mode, access, share);
            ownsStream = true;
            baseStream.Position = 0;
        }

        /// <summary>
        /// The caller's stream is used directly and rewound to the start, so it must support
        /// seeking; most reads here also set its position.
        /// </summary>
        public PDFStreamReader(ref Stream stream)
        {
            baseStream = stream;
            baseStream.Position = 0;
        }
        #endregion

        public virtual Encoding CurrentEncoding
        {
            get { return this.encoding; }
        }

        public bool EndOfStream
        {
            get { return this.baseStream.Position >= this.baseStream.Length; }
        }

        /// <summary>
        /// Decodes exactly size bytes from seekPos; if fewer bytes remain, the unread tail stays
        /// zero and is decoded as NUL characters.
        /// </summary>
        public virtual string ReadString(long seekPos, int size)
        {
            string ret = string.Empty;
            try
            {
                Byte[] buffer = new Byte[size];
                this.baseStream.Seek(seekPos, SeekOrigin.Begin);
                this.baseStream.Read(buffer, 0, size);
                ret = encoding.GetString(buffer);
            }
            catch { }
            return ret;

        }

        public virtual byte[] ReadBytes(long seekPos, int size)
        {
            byte[] ret = new Byte[size];
            try
            {
                this.baseStream.Seek(seekPos, SeekOrigin.Begin);
                this.baseStream.Read(ret, 0, size);
            }
            catch { }
            return ret;

        }

        /// <summary>
        /// Returns the next line without its break and without trailing spaces, sets length to the
        /// trimmed byte count and leaves the position just after the break. Example: at position 0
        /// the bytes '%PDF-1.4', two spaces, CR, LF put the CR at index 10, so the position becomes
        /// 12 and length is trimmed from 10 to 8.
        /// </summary>
        public virtual string ReadLineNoLB(out int length)
        {
            length = 0;
            try
            {
                seek = baseStream.Position;
                byte[] buffer = new byte[intBuffer];
                baseStream.Read(buffer, 0, intBuffer);
                while (length < intBuffer)
                {
                    if (buffer[length] == CarriageReturn)
                    {
                        // CRLF counts as one break, so both bytes are skipped; a lone CR skips
                        // only one.
                        if ((length + 1 < intBuffer) ? buffer[length + 1] == LineFeed : baseStream.ReadByte() == LineFeed)
                        {
                            baseStream.Position = seek + length + 2;
                        }
                        else
                        {
                            baseStream.Position = seek + length + 1;
                        }
                        if (length > 0)
                        {
                            // 32 is the space byte; trailing spaces are left out of the returned
                            // text.
                            while (buffer[length - 1] == 32)
                            {
                                length--;
                                if (length <= 0)
                                {
                                    break;
                                }
                            }
                        }
                        return encoding.GetString(buffer, 0, length);
                    }
                    else if (buffer[length] == LineFeed)
                    {
                        baseStream.Position = seek + length + 1;
                        while (buffer[length - 1] == 32)
                        {
                            length--;
                        }
                        return encoding.GetString(buffer, 0, length);
                    }
                    length++;
                }
            }
            catch { }
            // Reached when no break appears within the window or a read fails; the stream position
            // then stays wherever the Read call left it.
            return string.Empty;
        }

        /// <summary>
        /// Unlike ReadLineNoLB, returns the line with its break, and each byte becomes the char of
        /// the same code rather than passing through ASCIIEncoding.
        /// </summary>
        public virtual String ReadLine()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                while (!EndOfStream)
                {
                    Char cur = (Char)this.baseStream.ReadByte();
                    sb.Append(cur);
                    if (cur == LineFeed)
                        break;
                    if (cur == CarriageReturn)
                    {
                        int next = this.baseStream.ReadByte();
                        cur = (Char)next;
                        if (cur == LineFeed)
                        {
                            sb.Append(cur);
                            break;
                        }
                        // A lone CR is returned as CR followed by LF, and the byte read after it
                        // is pushed back by stepping the position back one.
                        sb.Append(LineFeed);
                        if (next != -1)
                        {
                            this.baseStream.Position--;
                        }
                        break;
                    }
                }
                return sb.ToString();
            }
            catch { }
            return string.Empty;
        }

        public void Flush()
        {
            this.baseStream.Flush();
        }

        public long Length
        {
            get { return this.baseStream.Length; }
        }
        public long Position
        {
            get { return this.baseStream.Position; }
            set { this.baseStream.Position = value; }
        }
        public int Read(byte[] buffer, int offset, int count)
        {
            return this.baseStream.Read(buffer, offset, count);
        }

        public long Seek(long offset, SeekOrigin origin)
        {
            return this.baseStream.Seek(offset, origin);
        }

        public void SetLength(long value)
        {
            this.baseStream.SetLength(value);
        }

        public void Close()
        {
            // The wrapped stream is closed whatever its length.
            if (this.baseStream != null)
            {
                this.baseStream.Close();
            }
        }

        /// <summary>
        /// Drops the references, first closing the stream only when it was opened from a path; a
        /// caller's stream still needs Close.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            if (disposing)
            {
                if (this.ownsStream && this.baseStream != null)
                {
                    this.baseStream.Close();
                }
                this.baseStream = null;
                this.encoding = null;
            }
            disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
