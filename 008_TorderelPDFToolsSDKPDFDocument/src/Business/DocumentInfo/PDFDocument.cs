/*
 * Extracts basic facts from a PDF by scanning its raw bytes rather than building an object model.
 * ReadPdfDocument fixes the order. GetVersion finds the header within the first 1024 bytes,
 * ReadPdfLinearized parses the object after it, and StartXref takes the cross-reference offset
 * from the final 1024 bytes. A loop then reads each cross-reference section and trailer, following
 * Prev to older ones, and ReadObjIndirection uses the offsets gathered in pdfXRef.Dict to reach
 * the encryption dictionary, catalog, page tree and metadata. All nested helpers share this
 * document's single PDFStreamReader, so each read seeks first and the reader position is shared
 * state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.ComponentModel;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using System.Linq;
using Torderel.PDFToolsSDK.PDFDocument.Business.Tools;


namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentInfo
{
    /// <summary type="">
    /// PDF Dokument
    /// </summary>
    sealed class PDFDocument : IDisposable
    {
        /// <summary type="const">
        /// Max header size.
        /// </summary>
        private const int PDFHeaderMaxSize = 1024;

        /// <summary type="const">
        /// Max header pattern.
        /// </summary>
        private const string PDFHeaderPattern = @"^\%PDF-([0-9]+[\.,][0-9]+)";

        /// <summary>
        /// Base class for the object parsers below. It holds the PDF key names without the leading
        /// slash, because the key regexes capture the name after the slash, so every subclass can
        /// compare against them unqualified.
        /// </summary>
        private class PdfNames
        {
            /// <summary>
            /// Shared ASCII decoder that turns stream bytes into text for regex matching. Bytes
            /// above 0x7F decode to '?', so only ASCII markers such as key names and XMP tag names
            /// survive intact.
            /// </summary>
            public static System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            public static readonly string OBJ = "obj";
            public static readonly string ENDOBJ = "endobj";
            public static readonly string STREAM = "stream";
            public static readonly string INDEX = "Index";

            /// <summary>
            /// Several names here also appear as name values. The key regexes turn a name written
            /// as a value, such as /Linearized, /Catalog or /XRef, into a dictionary key of its
            /// own, so a ContainsKey test on it tells what kind of dictionary was parsed.
            /// </summary>
            public static readonly string LINEARIZED = "Linearized";

            public static readonly string TRAILER = "trailer";
            public static readonly string STARTXREF = "startxref";

            public static readonly string XREFUPPER = "XRef";
            public static readonly string XREF = "xref";
            public static readonly string LENGTH = "Length";
            public static readonly string COLUMNS = "Columns";
            public static readonly string PREDICTOR = "Predictor";
            public static readonly string METADATA = "Metadata";

            public static readonly string CATALOG = "Catalog";

            public static readonly string PAGES = "Pages";
            public static readonly string PARENT = "Parent";
            public static readonly string COUNT = "Count";
            public static readonly string PREV = "Prev";

            public static readonly string SIZE = "Size";
            public static readonly string INFO = "Info";
            public static readonly string ROOT = "Root";
            public static readonly string XREFSTM = "XRefStm";
            public static readonly string ENCRYPT = "Encrypt";

            public static readonly string ACROFORM = "AcroForm";
            public static readonly string SIGFLAGS = "SigFlags";

            public static readonly string FIRST = "First";
            public static readonly string ID = "ID";
            public static readonly string P = "P";

            public static readonly string O = "O";
            public static readonly string U = "U";
            public static readonly string N = "N";

            public static readonly string W = "W";
            public static readonly string R = "R";

            public static readonly string V = "V";

            /// <summary>
            /// Decompress consults only FLATEDECODE; the abbreviations and other filter names
            /// listed here are not checked by it.
            /// </summary>
            public static readonly string FLATEDECODE = "FlateDecode";
            public static readonly string Fl = "Fl";

            public static readonly string ASCIIHEXDECODE = "ASCIIHexDecode";
            public static readonly string AHx = "AHx";

            public static readonly string ASCII85DECODE = "ASCII85Decode";
            public static readonly string A85 = "A85";

            public static readonly string LZWDECODE = "LzwDecode";
            public static readonly string LZW = "LZW";

            public static readonly string RUNLENGTHDECODE = "RunLengthDecode";

            public static readonly string LASTMODIFIED = "LastModified";

            /// <summary>
            /// Separator between an object number and its body. Splitting "12 0
            /// obj&lt;&lt;/Type/Pages&gt;&gt;" on it yields "12", so only objects with generation
            /// number 0 are recognized this way.
            /// </summary>
            public static readonly string OBJ_SUFFIX = " 0 obj";

            public static readonly string[] OBJ_SUFFIX_ARR = new string[1] { OBJ_SUFFIX };

            /// <summary>
            /// Lazily spans from an "N 0 obj" header to the first "stream" or "endobj", so only the
            /// dictionary text is parsed and stream data is left out. ParseNamedObject compiles it
            /// with Singleline, so the span crosses lines.
            /// </summary>
            public static readonly string RegExEndObj = @"([0-9]+\s+0\s+obj).*?(stream|endobj)";

            /// <summary>
            /// The first alternative takes the text from "trailer" to the next "startxref" or
            /// "xref" for a classic table. The second takes an object header up to "stream" or
            /// "endobj", so a cross-reference stream's own dictionary is read as its trailer.
            /// </summary>
            public static readonly string RegXRefTrailer = @"(trailer).*?(startxref|xref)|([0-9]+\s+0\s+ob).*?(stream|endobj)";

            /// <summary>
            /// Splitting an ID value such as "[&lt;1A2B&gt;&lt;3C4D&gt;]" on these characters gives
            /// "", "", "1A2B", "", "3C4D", "", "", so the first identifier always lands at index 2,
            /// which ReadPdfEncryption relies on.
            /// </summary>
            public static readonly char[] DocIDSeparator = new char[] { '>', '<', ']', '[' };

            /// <summary>
            /// Three alternatives are tried in order: a name followed by an integer and an optional
            /// "0 R" (groups 1 to 3), a name followed by an optional [array] (groups 4 and 5), and
            /// a bare name (group 6). "/Pages 3 0 R" gives Pages = "3 0 R", "/ID [&lt;..&gt;]"
            /// keeps the bracketed array, and "/Type /Catalog" gives Type = "" and Catalog = "".
            /// </summary>
            public static readonly Regex RegexKeys = new Regex(@"/([a-zA-Z]+)\s+(\d+)(\s+0\s+R)*|/([a-zA-Z0-9]+)\s*(\[.*?\])*|/([a-zA-Z0-9]+)[/>]*",
                RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

            /// <summary>
            /// ParseMetadata requires more than one match, so an XMP packet needs a pdfaid:part and
            /// a pdfaid:conformance tag, or two of either, to set IsPDFA.
            /// </summary>
            public static readonly Regex RegExPdfAKey = new Regex(@"<\s*pdfaid\s*:\s*part|<\s*pdfaid\s*:\s*conformance", RegexOptions.Compiled | RegexOptions.CultureInvariant);

            /// <summary>
            ///     Salt for Password
            /// </summary>
            public static readonly byte[] salt = { 0x00, 0x00, 0x00, 0x00 };
        }

        /// <summary>
        /// Represents one indirect object located by Seek. ReadNamedObject reads header text from
        /// Seek and leaves Stream at the reader position after that text. It fills Dict with
        /// key/value strings and Position with match offsets. A new read does not clear Dict, so
        /// values accumulate and a later read overwrites same-named keys.
        /// </summary>
        private class PdfObject : PdfNames
        {
            /// <summary type="fld">
            /// Gets the PDF document.
            /// </summary>
            private PDFDocument pdfDocument;
            /// <summary type="fld">
            /// The seek position.
            /// </summary>
            private long seek;
            /// <summary>
            /// Reader position after the last line read by ReadNamedObject or ReadIndValue; it
            /// stays 0 until one of them runs.
            /// </summary>
            private long stream = 0;
            private string objId;
            /// <summary>
            /// Numeric form of objId; the ObjId setter fills it.
            /// </summary>
            private int objIndex;

            /// <summary>
            /// Back-reference to the owning document. As a nested class, PdfObject can reach the
            /// document's private reader and fields through it.
            /// </summary>
            public PDFDocument GetPDFDocument
            {
                get
                {
                    return pdfDocument;
                }
            }
            /// <summary>
            /// Absolute byte offset where reading starts; callers set it before ReadNamedObject or
            /// ReadIndValue.
            /// </summary>
            public long Seek
            {
                get
                {
                    return seek;
                }
                set
                {
                    seek = value;
                }
            }
            public long Stream
            {
                get
                {
                    return stream;
                }
                set
                {
                    stream = value;
                }
            }
            public string ObjId
            {
                get
                {
                    return objId;
                }
                set
                {
                    objId = value;
                    // Int32.TryParse assigns 0 when parsing fails, so a non-numeric id gives
                    // ObjIndex 0, while a null or empty id leaves the previous index.
                    if (!string.IsNullOrEmpty(value))
                        Int32.TryParse(value, out objIndex);
                }
            }

            public int ObjIndex
            {
                get
                {
                    return objIndex;
                }
                set
                {
                    objIndex = value;
                }
            }

            /// <summary>
            /// Per-instance patterns that default to the shared ones; the constructors swap in a
            /// subclass's key regex or limit pattern.
            /// </summary>
            private string strRegExEndObj = RegExEndObj;
            private Regex regexKeys = RegexKeys;
            private IDictionary<string, string> dict = new Dictionary<string, string>();
            private string strIndexedObject = string.Empty;
            /// <summary>
            /// Maps each key to the [offset, length] of its last match within the text parsed after
            /// the object header was removed.
            /// </summary>
            private IDictionary<string, long[]> position = new Dictionary<string, long[]>();

            public IDictionary<string, string> Dict
            {
                get
                {
                    return dict;
                }
            }

            public string StrIndexedObject
            {
                get
                {
                    return strIndexedObject;
                }
            }
            public IDictionary<string, long[]> Position
            {
                get
                {
                    return position;
                }
            }

            /// <summary>
            /// The ref parameter only passes the reference; the helper keeps it so it shares the
            /// document's reader.
            /// </summary>
            public PdfObject(ref PDFDocument pdfDocument)
            {
                this.pdfDocument = pdfDocument;
            }

            public PdfObject(ref PDFDocument pdfDocument, Regex regex)
            {
                this.pdfDocument = pdfDocument;
                this.regexKeys = regex;
            }
            
            public PdfObject(ref PDFDocument pdfDocument, Regex regex, string strRegExEndObj)
            {
                this.pdfDocument = pdfDocument;
                this.regexKeys = regex;
                this.strRegExEndObj = strRegExEndObj;
            }

            /// <summary>
            /// Converts the stored string with the TypeDescriptor converter for TValue. It returns
            /// false and leaves value untouched when the key is missing or conversion throws, so
            /// callers preset a default. For example, "-1028" converts to int -1028, while a
            /// reference value such as "5 0 R" fails and the default stays.
            /// </summary>
            public bool GetValueFromDict<TValue>(string key, ref TValue value)
            {
                bool retValue = false;

                TypeConverter tyconv = TypeDescriptor.GetConverter(typeof(TValue));

                try
                {
                    string sret;
                    if (dict.TryGetValue(key, out sret)) {
                        value = (TValue)tyconv.ConvertFrom(sret);
                        retValue = true;
                    }
                }
                catch (Exception)
                { }
                
                return retValue;
            }

            /// <summary type="mth">
            /// Decompresses the specified data.
            /// </summary>
            public virtual byte[] Decompress(byte[] data)
            {
                byte[] b = new byte[0];
                
                try
                {
                    if (Dict.ContainsKey(FLATEDECODE))
                    {
                        b = Tools.Decoder.FlateDecode(data);
                    }
                }
                catch (Exception)
                { }
                finally
                {
                    if (b == null)
                        b = Tools.Decoder.PasswordFlateDecode(data);
                }

                return b;
            }

            /// <summary>
            /// Returns the raw bytes inside a literal string value such as /O (...). It searches
            /// the span between Seek and Stream that ReadNamedObject already read, so it must
            /// follow that call. It returns null when the name is absent or anything throws.
            /// </summary>
            public byte[] GetByteStreamFormNamedObject(string namedObject)
            {
                byte[] bstrNamedObject = null;

                try
                {
                    // Stream minus Seek is the length of the span from the object start to the end
                    // of the header text.
                    int len = Convert.ToInt32(this.Stream - this.Seek);
                    byte[] stream = GetPDFDocument.pdfStreamReader.ReadBytes(Seek, len);
                    string contentStream = Encoding.ASCII.GetString(stream);
                    Regex namedObjectKeys = new Regex(string.Format("/{0}\\s*\\((.*?)\\)\\s*", namedObject), RegexOptions.Singleline);
                    Match am = namedObjectKeys.Match(contentStream);
                    if (am.Success)
                    {
                        // ASCII maps one byte to one character, so a character index in the
                        // decoded text is also a byte offset from Seek. A value found at index 13
                        // with Seek 1000 is read from byte 1013.
                        long seek = Seek + contentStream.IndexOf(am.Groups[1].Value);
                        len = am.Groups[1].Length;
                        bstrNamedObject = GetPDFDocument.pdfStreamReader.ReadBytes(seek, len);
                    }
                }
                catch (Exception)
                { }
                return bstrNamedObject;
            }


            /// <summary>
            /// Reads whole lines from Seek and appends them without line breaks until the text
            /// holds "endobj", "stream" or "xref". Each search starts at the previous length, so
            /// only the newly appended line is scanned. Since "startxref" contains "xref", a
            /// trailer read stops at its startxref line. Returns false when Seek is outside the
            /// file or the limit pattern finds no match.
            /// </summary>
            public virtual bool ReadNamedObject(string strObjId)
            {
                bool retValue = false;

                try
                {
                    if (seek > -1 && seek < GetPDFDocument.pdfStreamReader.Length)
                    {
                        GetPDFDocument.pdfStreamReader.Seek(seek, SeekOrigin.Begin);
                        string strIndirectedObject = string.Empty;
                        for (int pos = 0; !GetPDFDocument.pdfStreamReader.EndOfStream
                            && strIndirectedObject.IndexOf(ENDOBJ, pos) < 0
                            && strIndirectedObject.IndexOf(STREAM, pos) < 0
                            && strIndirectedObject.IndexOf(XREF, pos) < 0;
                           pos = strIndirectedObject.Length, strIndirectedObject += GetPDFDocument.pdfStreamReader.ReadLine())
                        {
                        }

                        // Records the reader position after the terminating line. DecodeXRef,
                        // DecodeIndirection and ParseMetadata start reading stream bytes there.
                        stream = GetPDFDocument.pdfStreamReader.Position;
                        retValue = ParseNamedObject(strRegExEndObj, strIndirectedObject);
                    }
                }
                catch (Exception)
                { }

                return retValue;
            }

            /// <summary>
            /// Reads a direct integer object such as "15 0 obj 3200 endobj"; ParseMetadata uses it
            /// when /Length is given as a reference. Returns false, with value -1, when no digits
            /// follow " obj".
            /// </summary>
            public virtual bool ReadIndValue(out int value)
            {
                bool retValue = false;
                value = -1;

                try
                {
                    if (seek > -1 && seek < GetPDFDocument.pdfStreamReader.Length)
                    {
                        GetPDFDocument.pdfStreamReader.Seek(seek, SeekOrigin.Begin);
                        string strIndirectedObject = string.Empty;
                        for (; !GetPDFDocument.pdfStreamReader.EndOfStream
                            && strIndirectedObject.LastIndexOf(ENDOBJ) < 0
                            && strIndirectedObject.LastIndexOf(STREAM) < 0
                            && strIndirectedObject.LastIndexOf(STARTXREF) < 0;
                           strIndirectedObject += GetPDFDocument.pdfStreamReader.ReadLine()) ;

                        stream = GetPDFDocument.pdfStreamReader.Position;
                        // Lines are joined without breaks, so "15 0 obj", "3200", "endobj" become
                        // "15 0 obj3200endobj". The lazy gap stops at the first digits after "
                        // obj", which gives 3200.
                        Regex namedObjectKeys = new Regex(@" obj.*?(\d+)", RegexOptions.Singleline);
                        Match am = namedObjectKeys.Match(strIndirectedObject);
                        if (am.Success)
                        {
                            retValue = Int32.TryParse(am.Groups[1].Value, out value);
                        }
                    }
                }
                catch (Exception)
                { }

                return retValue;
            }

            /// <summary>
            /// Cuts out the first match of strRegLimits from strObj and removes an "N 0 obj"
            /// prefix, recording ObjId. It then runs regexKeys over the rest and writes every key
            /// into Dict and Position, replacing earlier values. Returns true whenever the limit
            /// pattern matched, even if no key was found.
            /// </summary>
            public virtual bool ParseNamedObject(string strRegLimits, string strObj)
            {
                bool retValue = false;

                try
                {
                    string match_string = string.Empty;
                    Regex NamedObject = new Regex(strRegLimits, RegexOptions.Singleline);
                    Match am = NamedObject.Match(strObj);
                    if (am.Success)
                    {
                        match_string = am.Value;
                        int index;

                        if (match_string.IndexOf(OBJ_SUFFIX) > -1)
                        {
                            // For "12 0 obj<</Count 3>>" the split gives "12", and the removal
                            // drops the first 8 characters ("12" plus " 0 obj"), leaving "<</Count
                            // 3>>" for key matching.
                            string[] strSplit = match_string.Split(OBJ_SUFFIX_ARR, StringSplitOptions.RemoveEmptyEntries);
                            ObjId = strSplit[0];
                            match_string = match_string.Remove(0, ObjId.Length + OBJ_SUFFIX.Length);
                        }
                        
                        foreach (Match match in regexKeys.Matches(match_string))
                        {
                            // In every key regex used here, only the first two alternatives put a
                            // key in group 1, 3 or 4; a match from a later alternative gets index
                            // 0 and is skipped. The value is the next two groups joined, so "3"
                            // and " 0 R" give "3 0 R".
                            index = match.Groups[1].Success ? 1 : match.Groups[3].Success ? 3 : match.Groups[4].Success ? 4 : 0;
                            if (index > 0)
                            {
                                try
                                {
                                    if (dict.ContainsKey(match.Groups[index].Value))
                                    {
                                        dict[match.Groups[index].Value] = match.Groups[index + 1].Value + match.Groups[index + 2].Value;
                                    }
                                    else
                                    {
                                        dict.Add(match.Groups[index].Value, match.Groups[index + 1].Value + match.Groups[index + 2].Value);
                                    }
                                    // These offsets are relative to the text left after the object
                                    // header was removed, not to the file.
                                    if (position.ContainsKey(match.Groups[index].Value))
                                    {
                                        position[match.Groups[index].Value] = new long[] { match.Index, match.Length };
                                    }
                                    else
                                    {
                                        position.Add(match.Groups[index].Value, new long[] { match.Index, match.Length });
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // Success means the limit pattern matched; an object with no recognizable
                        // keys still returns true.
                        retValue = true;
                    }
                }
                catch (Exception)
                { }
                return retValue;
            }

        }

        /// <summary>
        /// Collects cross-reference data. Dict maps an object number, as text, to its byte offset,
        /// or to a value with a leading minus for an object held in an object stream. It also holds
        /// the name keys of the cross-reference stream dictionary read last. Object numbers are
        /// digits and key names are letters, so both kinds share one dictionary without collisions.
        /// Sections are read newest first, and the table and plain stream paths keep existing
        /// numbers, so the newest offset wins there.
        /// </summary>
        private sealed class PdfXRef : PdfObject
        {
            #region *** Fields ****

            private char[] xRefdelimiter = new char[] { ' ' };
            /// <summary>
            /// Byte widths of the three fields of each cross-reference stream entry. DecodeXRef
            /// takes them from /W before any row is decoded.
            /// </summary>
            private int[] PredictorWidth = new int[3];

            #endregion

            /// <summary>
            /// Maps the text of an entry's second field to the object ids and third-field values
            /// that ReadXRefEntry recorded under it; GetObjectStreamText walks it.
            /// </summary>
            private IDictionary<string, Dictionary<string, int>> ObjectStreamsDict{get;set;}
            #region *** Properties ****

            #endregion

            #region *** Constructors ****

            public PdfXRef(ref PDFDocument pdfDocument)
                : base(ref pdfDocument, PdfNames.RegexKeys)
            {

                this.ObjectStreamsDict = new Dictionary<string, Dictionary<string, int>>();
            }

            #endregion

            #region *** Private Methods ***

            /// <summary>
            /// Removes the per-section keys after a section is processed, so an older section
            /// lacking /Index or /Predictor does not inherit the newer section's value and send
            /// DecodeXRef down the wrong decoding path. Keys not listed, such as the filter name,
            /// persist.
            /// </summary>
            public void RemoveNamedObject()
            {
                base.Dict.Remove(PREV);
                base.Dict.Remove(COLUMNS);
                base.Dict.Remove(PREDICTOR);
                base.Dict.Remove(LENGTH);
                base.Dict.Remove(SIZE);
                base.Dict.Remove(W);
                base.Dict.Remove(XREFUPPER);
                base.Dict.Remove(ROOT);
                base.Dict.Remove(INDEX);
                base.Dict.Remove(INFO);
            }
            
            /// <summary>
            /// Undoes PNG row prediction on a decompressed cross-reference stream and hands each
            /// row to ReadXRefEntry. Each row is one filter-type byte followed by bytesPerRow data
            /// bytes, where bytesPerRow is /Columns. Returns the index in inp where decoding
            /// stopped.
            /// </summary>
            private int DecodePredictor(byte[] inp, int bytesPerRow)
            {
                int row_length = bytesPerRow;
                int ix = 1;
                int bpp = 8;
                int colors = ix * bpp / 8;
                // With one colour of 8 bits, (1 * columns * 8 + 7) / 8 equals columns, so 4 stays
                // 4. colors is 1, so "left" always means the previous byte.
                bytesPerRow = (ix * row_length * bpp + 7) / 8;
                byte[] prior_row = new byte[bytesPerRow];
                byte[] curr_row = new byte[bytesPerRow];
                string objId = string.Empty;
                MatchCollection indexKeys = null;

                // /Index holds pairs of a first object number and a count. With fewer than two
                // numbers the rows are numbered from 0 upward.
                bool index = Dict.TryGetValue(INDEX, out objId);
                if (index)
                {
                    Regex regexIndex = new Regex(@"\d+");
                    indexKeys = regexIndex.Matches(objId);
                    index = indexKeys.Count > 1;
                }
                int ii = 0;
                int objIdStart = 0;
                int objIdCount = 0;
                /* Loop through all the image scan lines */
                int i = 0;
                while (i < inp.Length)
                {
                    // objIdCount starts at 0, so the first row loads the first pair. With /Index
                    // [0 3 10 2], rows get ids 0, 1 and 2. The fourth row drops the count to 0,
                    // loads the next pair and gets id 10, and the fifth row gets 11.
                    if(index)
                    {
                        if(--objIdCount < 1)
                        {
                            objIdStart = int.Parse(indexKeys[ii++].Value);
                            objIdCount = int.Parse(indexKeys[ii++].Value);
                        }
                    }
                    int filterType = 0;
                    /* Read the filter type byte and a row of data */
                    try 
                    {
                        filterType = inp[i++];
                        if (filterType < 0) 
                        {
                            return i;
                        }
                        // Running past the end of inp throws inside this loop, and the catch
                        // returns the index reached, so a truncated last row ends decoding here.
                        for (int k = 0; k < bytesPerRow; curr_row[k++] = inp[i++]); 
                    }
                    catch 
                    {
                        return i;
                    }
                    // Each case rebuilds curr_row in place from the raw row and prior_row, which
                    // is all zeros before the first row. The filter-type constants come from
                    // PdfEncodings.
                    switch (filterType) 
                    {
                        case PdfEncodings.PNG_FILTER_SUB:
                            for (int k = colors; k < bytesPerRow; k++) 
                            {
                                curr_row[k] += curr_row[k - colors];
                            }
                            break;
                        case PdfEncodings.PNG_FILTER_UP:
                            for (int k = 0; k < bytesPerRow; k++) 
                            {
                                curr_row[k] += prior_row[k];
                            }
                            break;
                        case PdfEncodings.PNG_FILTER_AVERAGE:
                            for (int k = 0; k < colors; k++) 
                            {
                                // Average adds to each byte the integer mean of its left neighbour
                                // and the byte above, using byte arithmetic that wraps modulo 256.
                                // With no left neighbour it adds half the byte above.
                                curr_row[k] += (byte)(prior_row[k] / 2);
                            }
                            for (int k = colors; k < bytesPerRow; k++) 
                            {
                                curr_row[k] += (byte)(((curr_row[k - colors] & 0xff) + (prior_row[k] & 0xff)) / 2);
                            }
                            break;
                        case PdfEncodings.PNG_FILTER_PAETH:
                            for (int k = 0; k < colors; k++) 
                            {
                                curr_row[k] += prior_row[k];
                            }
                            for (int k = colors; k < bytesPerRow; k++) 
                            {
                                // Paeth predicts p = left + above - upper-left and adds whichever
                                // of the three is closest to p, preferring left, then above. With
                                // a = 10, b = 20 and c = 15, p is 15 and the distances are 5, 5
                                // and 0, so c is added.
                                int a = curr_row[k - colors] & 0xff;
                                int b = prior_row[k] & 0xff;
                                int c = prior_row[k - colors] & 0xff;
                                int p = a + b - c;
                                int pa = Math.Abs(p - a);
                                int pb = Math.Abs(p - b);
                                int pc = Math.Abs(p - c);
                                int ret;
                                if (pa <= pb && pa <= pc) 
                                {
                                    ret = a;
                                }
                                else if (pb <= pc) 
                                {
                                    ret = b;
                                }
                                else 
                                {
                                    ret = c;
                                }
                                curr_row[k] += (byte)ret;
                            }
                            break;
                        case PdfEncodings.PNG_FILTER_NONE:
                        default:
                            break;
                    }
                    
                    
                    // The decoded row is parsed before the buffers swap. After the swap, prior_row
                    // holds this row and curr_row is the old buffer that the next row overwrites.
                    ReadXRefEntry(curr_row, PredictorWidth, objIdStart.ToString());
                    objIdStart++;
                    byte[] tmp = prior_row;
                    prior_row = curr_row;
                    curr_row = tmp;
                }
                return i;
            }

            /// <summary>
            /// Reads one entry from a decoded row. Each field is big-endian over its /W width, and
            /// a zero type width leaves the type at 1. With widths [1 2 1] and bytes 01 00 1A 00,
            /// the type is 1 and f1 is 0x001A = 26.
            /// </summary>
            private void ReadXRefEntry(byte[] curr, int[] width, string objId)
            {
                int type = 1;
                int offCurr = 0;
                if (width[0] > 0)
                {
                    type = 0;
                    for (int j = 0; j < width[0]; j++)
                        type = (type << 8) + (curr[offCurr++] & 0xff);
                }
                try
                {
                    //f1 = xref
                    //f2 = objstm_obj_nr
                    //f3 = gen_nr or objstm_obj_index
                    int f1 = 0;
                    for (int j = 0; j < width[1]; j++)
                        f1 = (f1 << 8) + (curr[offCurr++] & 0xff);
                    // For a new object id, an in-file entry stores f1 and an object-stream entry
                    // stores the stream number f1 with a leading minus; an id already present came
                    // from a newer section and is kept. An object-stream entry also reads the third
                    // field into f2 and files objId in ObjectStreamsDict under f1. Other types, and
                    // any field read past the row end, are ignored.
                    switch (type)
                    {
                        //if(inuse) = in file
                        case PdfEncodings.XREF_IN_FILE:
                            if (!Dict.ContainsKey(objId))
                            {
                                Dict.Add(objId, f1.ToString());
                            }
                            break;

                        //if (objstm)
                        case PdfEncodings.XREF_IN_STREAM:
                            int f2 = 0;
                            for (int j = 0; j < width[2]; j++)
                                f2 = (f2 << 8) + (curr[offCurr++] & 0xff);
                            if (!Dict.ContainsKey(objId))
                            {
                                Dict.Add(objId, string.Concat("-", f1));
                            }
                            //if objstm 
                            if (this.ObjectStreamsDict.ContainsKey(f1.ToString()))
                            {
                                Dictionary<string, Int32> objList = this.ObjectStreamsDict[f1.ToString()];
                                if (objList.ContainsKey(objId))
                                {
                                    objList[objId] = f2;
                                }
                                else
                                {
                                    objList.Add(objId, f2);
                                }
                            }
                            else
                            {
                                this.ObjectStreamsDict.Add(f1.ToString(), new Dictionary<string, Int32> { {objId, f2} });
                            }
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                }


            }

            /// <summary>
            /// Decodes a cross-reference stream whose dictionary holds the XRef name key and a
            /// /Length. It reads Length bytes from Stream, inflates them, loads /W into
            /// PredictorWidth and picks the row-filtered or the plain decoder. Returns -1 when /W
            /// is missing or has fewer than three numbers, otherwise the decoder's result.
            /// </summary>
            private int DecodeXRef()
            {
                int lenPredictorIndex = -1;

                try
                {
                    string strLen;
                    if (Dict.ContainsKey(XREFUPPER) && Dict.TryGetValue(LENGTH, out strLen))
                    {
                        int len;
                        Int32.TryParse(strLen, out len);
                        // Caps the allocation at the bytes left in the file; a non-numeric length
                        // parses to 0 and reads nothing.
                        len = GetPDFDocument.LimitToRemaining(Stream, len);
                        
                        byte[] bData = new byte[len];

                        // Stream was recorded by ReadNamedObject; the seek is needed only if
                        // another read has moved the shared reader since.
                        if (GetPDFDocument.pdfStreamReader.Position != Stream)
                        {
                            GetPDFDocument.pdfStreamReader.Seek(Stream, SeekOrigin.Begin);
                        }

                        if (GetPDFDocument.pdfStreamReader.Read(bData, 0, len) > 0)
                        {
                            byte[] bXRef = Decompress(bData);
                            string strWidth = string.Empty;

                            MatchCollection widthKeys = null;

                            if (Dict.TryGetValue(W, out strWidth))
                            {
                                Regex regexIndex = new Regex(@"\d+");
                                widthKeys = regexIndex.Matches(strWidth);
                                if (widthKeys.Count < 3)
                                {
                                    return lenPredictorIndex;
                                }
                                else
                                {
                                    PredictorWidth[0] = Int32.Parse(widthKeys[0].Value);
                                    PredictorWidth[1] = Int32.Parse(widthKeys[1].Value);
                                    PredictorWidth[2] = Int32.Parse(widthKeys[2].Value);
                                }
                            }
                            else
                            {
                                return lenPredictorIndex;
                            }

                            int columns = 0;
                            // Without a usable /Columns, the row length is the sum of the widths,
                            // so /W [1 2 1] gives 4.
                            if (!Dict.TryGetValue(COLUMNS, out strWidth) || !Int32.TryParse(strWidth, out columns))
                            {
                                columns = PredictorWidth[0] + PredictorWidth[1] + PredictorWidth[2];
                            }

                            if (Dict.ContainsKey(PREDICTOR))
                            {
                                lenPredictorIndex = DecodePredictor(bXRef, columns);
                            }
                            else
                            {
                                lenPredictorIndex = DecodePredictor(bXRef);
                            }

                        }
                    }

                }
                catch (Exception)
                { }

                return lenPredictorIndex;
            }

            /// <summary>
            /// Yields the inflated text of each object stream listed in ObjectStreamsDict, looking
            /// up its offset in Dict and skipping numbers without a usable offset. Nothing runs
            /// until the sequence is enumerated. Each step moves the shared reader, so other reads
            /// must not be interleaved with the enumeration.
            /// </summary>
            public IEnumerable<string> GetObjectStreamText()
            {
                if (this.ObjectStreamsDict.Count <= 0)
                {
                    yield break;
                }
                foreach (KeyValuePair<string, Dictionary<string, Int32>> objDict in ObjectStreamsDict)
                {
                    string objId = objDict.Key;
                    long seek = 0;
                    if (GetValueFromDict<long>(objId, ref seek))
                    {
                        PDFDocument pdfDoc = GetPDFDocument;
                        PdfObject pdfObject = new PdfObject(ref pdfDoc)
                        {
                            Seek = seek
                        };
                        pdfObject.ReadNamedObject(string.Empty);
                        int stmLen = 0;
                        int objStmCount = 0;
                        pdfObject.GetValueFromDict<int>(PdfNames.LENGTH, ref stmLen);
                        pdfObject.GetValueFromDict<int>(PdfNames.N, ref objStmCount);
                        // The declared length is capped to the bytes left after the stream start
                        // before the buffer is allocated.
                        stmLen = pdfDoc.LimitToRemaining(pdfObject.Stream, stmLen);
                        byte[] objStm = new byte[stmLen];
                        pdfObject.GetPDFDocument.pdfStreamReader.Read(objStm, 0, stmLen);
                        string objStmText = Decompress(objStm).ToStringEx();
                        yield return objStmText;
                    }

                }
            }
            #endregion

            #region *** Private methods ***
            
            /// <summary>
            /// Decodes rows without predictor bytes, packed back to back at the /W widths. Entries
            /// are read only when the dictionary has /Index, whose pairs give a first object number
            /// and a count. Object-stream entries are stored as the second field with a leading
            /// minus, which GetDecodeIndirection later resolves. Dict.Add throws on an existing
            /// number and the catch skips it, so the newer section's entry stays. Returns how many
            /// keys were added.
            /// </summary>
            private int DecodePredictor(byte[] bytes)
            {
                int count = Dict.Count;
                try
                {
                    string objId;
                    if (Dict.TryGetValue(INDEX, out objId))
                    {
                        Regex regexIndex = new Regex(@"\d+");
                        MatchCollection keys = regexIndex.Matches(objId);
                        int k = 0;

                        for (int i = 0; i < keys.Count; i += 2)
                        {
                            int start = Int32.Parse(keys[i].Value);
                            int code = Int32.Parse(keys[i + 1].Value);
                            while (code-- > 0)
                            {
                                /* Identify the filter type for this row */
                                int type = 1;
                                if (PredictorWidth[0] > 0)
                                {
                                    type = 0;
                                    for (int j = 0; j < PredictorWidth[0]; j++)
                                        type = (type << 8) + (bytes[k++] & 0xff);
                                }
                                int field2 = 0;
                                for (int j = 0; j < PredictorWidth[1]; j++)
                                    field2 = (field2 << 8) + (bytes[k++] & 0xff);
                                int field3 = 0;
                                for (int j = 0; j < PredictorWidth[2]; j++)
                                    field3 = (field3 << 8) + (bytes[k++] & 0xff);
                                /* Output a value, a filterbyte, and data bytes */
                                try
                                {
                                    // With /Index [5 2], /W [1 2 1] and bytes 01 00 64 00 02 00 07
                                    // 03, object 5 maps to "100" and object 6 to "-7".
                                    switch (type)
                                    {
                                        /* If Not Free Entry, output Not Free type and object reference data */
                                        case PdfEncodings.XREF_IN_FILE:
                                            if (field2 > 0)
                                            {
                                                Dict.Add(start.ToString(), field2.ToString());
                                            }
                                            break;
                                        /* If Not Free Entry, output Not Free type and object reference stream data */
                                        case PdfEncodings.XREF_IN_STREAM:
                                            if (field2 > 0)
                                            {
                                                Dict.Add(start.ToString(), "-" + field2.ToString());
                                            }
                                            break;

                                        /* Free entries are ignored as they are not required */
                                        case PdfEncodings.XREF_FREE:
                                            break;
                                    }

                                }
                                catch (Exception)
                                {
                                }
                                start++;
                            }
                        }

                    }

                }
                catch (Exception)
                {
                }
                finally
                {
                    // The finally turns the starting count into the number of keys added, even
                    // when an exception ends the loop early.
                    count = Dict.Count - count;
                }

                return count;
            }

            #endregion

            #region *** Public Methods

            /// <summary>
            /// Reads one cross-reference section at seek. A line containing "obj" marks a
            /// cross-reference stream, which ReadNamedObject and DecodeXRef handle. Otherwise a
            /// line with "xref", or a first line holding the entry "0000000000 65535 f", starts a
            /// classic table. On return strRead holds the last line read, which the caller tests
            /// for "trailer" or "obj". For a table, seek then points at the line that ended it.
            /// </summary>
            public int ReadxRefs(ref long seek, ref string strRead)
            {
                int lenPredictorIndex = -1;
                int count = 0;

                this.Seek = seek;

                try
                {
                    // An offset outside the file returns -1 before anything is read, leaving
                    // strRead as the caller passed it.
                    if (seek < 0 || seek > GetPDFDocument.pdfStreamReader.Length)
                        return lenPredictorIndex;

                    GetPDFDocument.pdfStreamReader.Seek(seek, SeekOrigin.Begin);

                    // Blank lines before the section are skipped.
                    do
                    {
                        strRead = GetPDFDocument.pdfStreamReader.ReadLine().Trim();
                    } while (strRead.Length < 1);

                    if (strRead.IndexOf(OBJ) > -1)
                    {

                        if (this.ReadNamedObject(string.Empty))
                        {
                            lenPredictorIndex = DecodeXRef();
                        }
                        return lenPredictorIndex;
                    }

                    // Object numbers start at the first value of the subsection header; a table
                    // entered through its free-entry line starts at 0.
                    int ObjIdStart = 0;
                    if (strRead.IndexOf(XREF) > -1)
                    {
                        // The subsection header has the form "first count", such as "0 6"; entries
                        // are then read until a line starting with 't' or an empty line.
                        strRead = GetPDFDocument.pdfStreamReader.ReadLine();
                        string[] split = strRead.Split(xRefdelimiter);
                        int.TryParse(split[0], out ObjIdStart);
                        int.TryParse(split[1], out count);
                        Seek = seek = GetPDFDocument.pdfStreamReader.Position;
                        strRead = GetPDFDocument.pdfStreamReader.ReadLine().Trim();
                    }
                    else if (strRead.IndexOf("0000000000 65535 f") < 0)
                    {
                        return lenPredictorIndex;
                    }

                    string[] strXrefSplit = null;
                    string objId = string.Empty;
                    int lenIdx = strRead.Length;
                    // Each entry is "oooooooooo ggggg n" with the type letter at index 17, so
                    // "0000000017 00000 n" stores "0000000017", which GetValueFromDict later
                    // converts to 17. Free entries only advance the object number. A line with
                    // fewer than three parts, such as "10 3", restarts numbering at 10; a
                    // non-numeric one ends the table.
                    while (strRead.Length > 0 && strRead[0] != (int)'t')
                    {
                        if (lenIdx > 16 && strRead[17] == (int)'f')
                        { //Is xref free
                            ObjIdStart++;
                        }
                        else
                        {
                            strXrefSplit = strRead.Split(xRefdelimiter, 3);

                            if (strXrefSplit.Length == 3)
                            {
                                try
                                {
                                    objId = ObjIdStart++.ToString();
                                    // An object number already present came from a newer section,
                                    // so it is kept.
                                    if (!Dict.ContainsKey(objId))
                                    {
                                        Dict.Add(objId, strXrefSplit[0]);
                                    }
                                }
                                catch (Exception)
                                { }
                            }
                            else if (!int.TryParse(strXrefSplit[0], out ObjIdStart))
                            {
                                break;
                            }
                        }
                        
                        // seek is taken before each line is read. When the loop ends it holds the
                        // start of the line that stopped it, normally "trailer", and
                        // ReadPdfDocument parses the trailer from there.
                        seek = GetPDFDocument.pdfStreamReader.Position;
                        strRead = GetPDFDocument.pdfStreamReader.ReadLineNoLB(out lenIdx);
                    }

                    Seek = seek;
                    // For a table, the return value is the total number of keys in Dict, not just
                    // this section's.
                    lenPredictorIndex = Dict.Count;

                }
                catch (Exception)
                { }

                return lenPredictorIndex;
            }

            private static Regex regexXRefs = new Regex(
                @"(?<zahl1>[0-9]+)\s(?<zahl2>[0-9]+)\s[fn]|(?<zahl3>[0-9]+)\s[0-9]+",
                RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

            #endregion
            

        }

        /// <summary>
        /// Parses trailer dictionaries with RegXRefTrailer as the limit pattern. It reads either
        /// the text after "trailer" or, for a cross-reference stream, the stream object's own
        /// dictionary.
        /// </summary>
        private sealed class PdfTrailer : PdfObject
        {
            #region *** Contructors ***

            public PdfTrailer(ref PDFDocument pdfDocument)
                : base(ref pdfDocument, RegexKeys, PdfNames.RegXRefTrailer)
            { }

            #endregion

            #region *** Public Methods ***

            /// <summary>
            /// Drops per-section keys before the loop moves to the Prev section, so an older
            /// trailer without /Prev ends the loop instead of reusing the newer value. Root,
            /// Encrypt and ID are kept for ReadPdfRoot and ReadPdfEncryption.
            /// </summary>
            public void RemoveNamedObject()
            {
                base.Dict.Remove(PREV);
                base.Dict.Remove(COLUMNS);
                base.Dict.Remove(PREDICTOR);
                base.Dict.Remove(LENGTH);
                base.Dict.Remove(SIZE);
                base.Dict.Remove(W);
                base.Dict.Remove(XREFUPPER);
                base.Dict.Remove(INDEX);
                base.Dict.Remove(XREFSTM);
                base.Dict.Remove(INFO);
            }
            #endregion
        }

        /// <summary>
        /// Parses the encryption dictionary with its own key regex and hands its flags and numbers
        /// to the document.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        private sealed class PdfEncrypt : PdfObject
        {
            #region *** Fields ***
            /// <summary type="fld">
            /// The owner and user buffer.
            /// </summary>
            private byte[] ownerBuffer, userBuffer;
            #endregion

            #region *** Properties ***
            /// <summary type="prp">
            /// The owner and user buffer.
            /// </summary>
            public byte[] OwnerBuffer
            {
                get
                {
                    return ownerBuffer;
                }
                set
                {
                    ownerBuffer = value;
                }
            }
            /// <summary type="prp">
            /// The owner and user buffer.
            /// </summary>
            public byte[] UserBuffer
            {
                get
                {
                    return userBuffer;
                }
                set
                {
                    userBuffer = value;
                }
            }
            #endregion

            #region *** Construction ***

            /// <summary type="ctor">
            /// Initializes a new instance of the <see cref="PdfEncrypt"/> class.
            /// </summary>
            /// <param name="pdfDocument">The PDF document.</param>
            public PdfEncrypt(ref PDFDocument pdfDocument)
                : base(ref pdfDocument, RegexKeys)
            { }

            #endregion

            #region *** Public Methods ***
            /// <summary type="mth">
            /// Determines whether this instance is encrypted.
            /// </summary>
            /// <returns>
            /// 	<c>true</c> if this instance is encrypted; otherwise, <c>false</c>.
            /// </returns>
            public bool IsEncrypted()
            {
                using (Tracer.TraceMethod("IsEncrypted()"))
                {
                    bool retValue = false;

                    try
                    {
                        // With this class's key regex, a string value such as /O (...) yields key
                        // O with an empty value, so the presence of both the U and O keys is the
                        // whole test.
                        retValue = Dict.ContainsKey(U) && Dict.ContainsKey(O);
                    }
                    catch (Exception ex)
                    {
                        Tracer.ErrorException(ex);
                    }
                    Tracer.SetMethodReturnValue(retValue);
                    return retValue;
                }
            }

            /// <summary>
            /// Returns /V, or 0 when it is missing or not an integer.
            /// </summary>
            public int GetVersion()
            {
                int value = 0;
                try
                {
                    GetValueFromDict<int>(V, ref value);
                }
                catch (Exception)
                { }
                return value;
            }

            public int Permissions()
            {
                int value = 0;
                try
                {
                    long p = 0;
                    GetValueFromDict<long>(P, ref p);
                    // The stored value is ~(P + 3) of P's 32 bits, so P = -1028 and its unsigned spelling
                    // 4294966268 both give ~(-1025) = 1024, and a missing P leaves 0, which gives ~3 = -4.
                    value = ~((int)p + 3);
                }
                catch (Exception)
                { }
                
                return value;
            }
            /// <summary>
            /// Reads /R straight into the document's revision field, but only while that field is
            /// not above zero; otherwise the stored value is returned unchanged.
            /// </summary>
            public int Revision()
            {
                try
                {
                    if (base.GetPDFDocument.revision <= 0)
                        base.GetValueFromDict<int>(R, ref base.GetPDFDocument.revision);
                }
                catch (Exception)
                { }
                return base.GetPDFDocument.revision;
            }
            #endregion

            #region *** Keys for Regex objects ***

            /// <summary>
            /// Adds an alternative for a signed integer after a name (groups 4 and 5), so /P -1028
            /// keeps its minus sign. The first alternative needs a digit right after the
            /// whitespace.
            /// </summary>
            public static readonly Regex RegexKeys = new Regex(@"/([a-zA-Z]+)\s+(\d+)(\s+0\s+R)*|/([a-zA-Z0-9]+)\s*(-*[0-9]+)*|/([a-zA-Z0-9]+)\s*(\[.*?\])*|/([a-zA-Z0-9]+)[/>]*",
                RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

            #endregion


        }

        /// <summary>
        /// Reads the catalog's metadata stream and sets IsPDFA from the pdfaid tags in its bytes.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        private sealed class PdfMetaData : PdfObject
        {
            #region *** Constructors ***

            public PdfMetaData(ref PDFDocument pdfDocument)
                : base(ref pdfDocument)
            { }
            #endregion

            #region *** Public Methods ***

            /// <summary type="mth">
            /// Parses the metadata.
            /// </summary>
            public bool ParseMetadata()
            {
                bool retValue = false;
                try
                {
                    // Stream is the data start recorded when ReadObjIndirection read this object's
                    // dictionary.
                    GetPDFDocument.pdfStreamReader.Seek(Stream, SeekOrigin.Begin);
                    string strLen;
                    if (Dict.TryGetValue(LENGTH, out strLen))
                    {//Get lenght as streakm byte count
                        int len;
                        long seektemp = Stream;
                        // An indirect length such as "15 0 R" is resolved. Object 15 is looked up
                        // in the cross-reference and read with ReadIndValue, so "15 0 obj 3200
                        // endobj" gives 3200. The reader and Seek are then moved back to the data
                        // start.
                        if (!Int32.TryParse(strLen, out len))
                        {
                            long seek = 0;
                            strLen = strLen.Replace(" 0 R", string.Empty).Trim();
                            if (GetPDFDocument.pdfXRef.GetValueFromDict<long>(strLen, ref seek))
                            {//Getting value: use objId to get seek
                                Seek = seek;
                                ReadIndValue(out len);
                            }
                            GetPDFDocument.pdfStreamReader.Seek(seektemp, SeekOrigin.Begin);
                            Seek = seektemp;
                        }
                        // Also yields 0 when the length could not be resolved, which skips the
                        // read.
                        len = GetPDFDocument.LimitToRemaining(seektemp, len);
                        if (len > 0)
                        {
                            byte[] bMetadata = new byte[len];
                            if (GetPDFDocument.pdfStreamReader.Read(bMetadata, 0, len) > 0)
                            {
                                // The bytes are decoded exactly as stored, and the match result
                                // goes both to the return value and to the document's IsPDFA.
                                string strMetadata = encoding.GetString(bMetadata, 0, bMetadata.Length);
                                MatchCollection matches = RegExPdfAKey.Matches(strMetadata);
                                GetPDFDocument.IsPDFA = retValue = matches.Count > 1;
                            }
                        }
                    }
                }
                catch (Exception)
                { }
                return retValue;
            }

            #endregion
        }

        /// <summary>
        /// Holds the first object after the header. The file counts as linearized when that
        /// object's dictionary has a Linearized key.
        /// </summary>
        private sealed class PdfLinearized : PdfObject
        {
            #region *** Constuctors ****

            public PdfLinearized(ref PDFDocument pdfDocument)
                : base(ref pdfDocument)
            {

            }
            #endregion

            #region *** Public Methods ***

            public bool IsLinearized()
            {
                bool retValue = false;
                try
                {
                    if (base.Dict != null)
                    {
                        retValue = base.Dict.ContainsKey(LINEARIZED);
                    }
                }
                catch (Exception)
                {
                }

                return retValue;
            }

            #endregion
        }

        /// <summary>
        /// The first alternative takes a name with a literal string, so text inside the parentheses
        /// is not read as keys. The second takes a name with an optional "N 0 R" reference, giving
        /// Pages = "3 0 R" or, for /Type /Catalog, the keys Type and Catalog with empty values.
        /// </summary>
        private sealed class PdfCatalog : PdfObject
        {
            #region *** Private Constants ***

            public static readonly Regex RegexKeys = new Regex(@"/([a-zA-Z0-9]+)\s*\((.*?)\)\s*|/([a-zA-Z]+)\s*(\d+\s+0\s+R)*",
                RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

            public PdfCatalog(ref PDFDocument pdfDocument)
                : base(ref pdfDocument, RegexKeys)
            {
            }
            #endregion
        }




        #region *** Private Fields ***

        /// <summary type="fld">
        /// The PDF stream reader.
        /// </summary>
        private PDFStreamReader pdfStreamReader;
        /// <summary type="fld">
        /// The pdf xref.
        /// </summary>
        private PdfXRef pdfXRef;
        /// <summary type="fld">
        /// The PDF trailer.
        /// </summary>
        private PdfTrailer pdfTrailer;
        /// <summary type="fld">
        /// The PDF linearized.
        /// </summary>
        private PdfLinearized pdfLinearized;
        /// <summary type="fld">
        /// The PDF catalog.
        /// </summary>
        private PdfCatalog pdfCatalog;
        /// <summary type="fld">
        /// The PDF meta data.
        /// </summary>
        private PdfMetaData pdfMetaData;
        /// <summary type="fld">
        /// The PDF encrypt.
        /// </summary>
        private PdfEncrypt pdfEncrypt;
        /// <summary type="fld">
        /// The seek header.
        /// </summary>
        private long seekHeader;
        /// <summary type="fld">
        /// The PDF num pages.
        /// </summary>
        private int pdfNumPages;
        /// <summary type="fld">
        /// The permissions.
        /// </summary>
        private int permissions;
        /// <summary type="fld">
        /// The revision.
        /// </summary>
        private int revision;
        /// <summary type="fld">
        /// The PDF document.
        /// </summary>
        private PDFDocument pdfDocument;
        /// <summary type="fld">
        /// The PDF version.
        /// </summary>
        private string pdfVersion;
        /// <summary type="fld">
        /// The is PDFA.
        /// </summary>
        private bool isPDFA;
        /// <summary type="fld">
        /// The is encrypted.
        /// </summary>
        private bool isEncrypted;

        /// <summary type="fld">
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        private bool disposed = false;

        #endregion

        #region *** Constructors ***

        /// <summary type="ctor">
        /// Initializes a new instance of the<see cref="PDFDocument"/> class.
        /// </summary>
        public PDFDocument()
        {
            // The self-reference exists so that it can be passed by ref to the helper
            // constructors; Init sets it again for the other constructors.
            pdfDocument = this;
        }

        #endregion

        #region *** Properties ***

        /// <summary type="prp">
        /// Gets the PDF version.
        /// </summary>
        public string PdfVersion
        {
            get { return pdfVersion; }
        }

        /// <summary type="prp">
        /// Gets or sets the name of the PDF file.
        /// </summary>
        public string PdfFileName
        { get; private set; }

        /// <summary type="prp">
        /// Gets the PDF page count.
        /// </summary>
        public int PdfNumPages
        {
            get { return pdfNumPages; }
        }

        /// <summary type="prp">
        /// Gets the accsess permissions.
        /// </summary>
        public int Permissions
        {
            get { return permissions; }
            // A computed -1 is stored as 0.
            private set { permissions = value == -1 ? 0 : value; }
        }

        /// <summary type="prp">
        /// Gets the revision.
        /// </summary>
        public int Revision
        {
            get { return revision; }
            private set { revision = value; }
        }

        /// <summary type="prp">
        /// Gets a value indicating whether this instance is a PDF/A conform file.
        /// </summary>
        public bool IsPDFA
        {
            get { return isPDFA; }
            private set { isPDFA = value; }
        }

        /// <summary type="prp">
        /// Gets a value indicating whether PDF is encrypted.
        /// </summary>
        public bool IsEncrypted
        {
            get { return isEncrypted; }
        }

        /// <summary type="prp">
        /// Gets the document info error.
        /// </summary>
        public PDFDocumentInfoError DocumentInfoError
        { get; private set; }

        #endregion

        #region *** Private methods ***

        /// <summary type="mth">
        /// Gets the version.
        /// </summary>
        private bool GetVersion()
        {
            // Scans lines from the current reader position while it is within the first 1024
            // bytes, so a header after leading bytes is still found; seekHeader keeps the start of
            // the last line read. The version may use a dot or a comma, so "%PDF-1.7" gives "1.7"
            // and "%PDF-1,4" gives "1,4". On success the reader is left just after the header
            // line, where ReadPdfLinearized starts.
            using (Tracer.TraceMethod("GetVersion()"))
            {
                bool retValue = false;

                try
                {

                    while (!this.pdfStreamReader.EndOfStream && pdfStreamReader.Position < PDFHeaderMaxSize)
                    {
                        this.seekHeader = pdfStreamReader.Position;

                        string strRead = pdfStreamReader.ReadLine().Trim();
                        Regex regex = new Regex(PDFHeaderPattern, RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace);
                        Match match = regex.Match(strRead);
                        retValue = match.Success;
                        if (match.Success)
                        {
                            this.pdfVersion = match.Groups[1].Value.Trim();
                            retValue = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Tracer.ErrorException(ex);
                    DocumentInfoError = PDFDocumentInfoError.Unknown;
                }
                finally
                {
                    // Not finding the header, including when the loop ends early, marks the
                    // document Unknown.
                    if (!retValue)
                    {
                        DocumentInfoError = PDFDocumentInfoError.Unknown;
                    }
                }
                Tracer.SetMethodReturnValue(retValue);
                return retValue;
            }
        }

        /// <summary type="mth">
        /// Starts the X Ref table.
        /// </summary>
        /// <param name="xRefSeek">The X Ref seek.</param>
        private bool StartXref(out long xRefSeek)
        {
            // Reads the last min(length, 1024) bytes and takes the offset after the last
            // "startxref" found there, the newest section's. An offset of 14 or less is rejected.
            // Errors and a missing keyword set DocumentInfoError to Unknown.
            bool retValue = false;
            xRefSeek = 0;

            try
            {
                string strFooter;

                long len = pdfStreamReader.Length < PDFHeaderMaxSize ? pdfStreamReader.Length : PDFHeaderMaxSize;

                strFooter = pdfStreamReader.ReadString(pdfStreamReader.Length - len, (int)len);
                Regex footer = new Regex(@"startxref\s*(?<zahl>[0-9]+)", RegexOptions.RightToLeft);
                Match match = footer.Match(strFooter);
                if (match.Success)
                {
                    Int64.TryParse(match.Groups["zahl"].Value, out xRefSeek);
                    retValue = xRefSeek > 14;
                }
                else
                {
                    Tracer.WriteLine("Item 'startxref' not found!");
                    DocumentInfoError = PDFDocumentInfoError.Unknown;
                }
            }
            catch (Exception)
            {
                Tracer.WriteLine("Item 'startxref' not found!");
                DocumentInfoError = PDFDocumentInfoError.Unknown;
            }

            return retValue;
        }

        /// <summary>
        /// Used for an object held in a compressed object stream. It reads the stream at seekIndex,
        /// inflates it and splits the text at "&lt;&lt;". The first part with Count but no Parent,
        /// such as "/Type/Pages/Kids[4 0 R]/Count 12&gt;&gt;", is parsed, and its count becomes
        /// pdfNumPages. Returns the ReadNamedObject result unless a count is found.
        /// </summary>
        private bool DecodeIndirection(ref PdfObject pdfObject, long seekIndex)
        {
            bool retValue = false;

            try
            {
                string inp = string.Empty;
                pdfObject.Seek = seekIndex;
                retValue = pdfObject.ReadNamedObject(inp);
                if (pdfObject.Dict.TryGetValue(PdfNames.LENGTH, out inp))
                {
                    int nLen;
                    Int32.TryParse(inp, out nLen);
                    // The data starts at the reader position left by ReadNamedObject, and the
                    // length is capped to the bytes remaining after it.
                    nLen = LimitToRemaining(pdfStreamReader.Position, nLen);
                    byte[] bObject = new byte[nLen];
                    if (pdfStreamReader.Read(bObject, 0, nLen) > 0)
                    {
                        byte[] bb = pdfObject.Decompress(bObject);
                        if (bb != null && bb.Length != 0)
                        {
                            inp = PdfNames.encoding.GetString(bb, 0, bb.Length);
                            foreach (string s in inp.Split(new string[] { "<<" }, StringSplitOptions.None))
                            {
                                try
                                {
                                    if (s.IndexOf(PdfNames.PARENT) < 0 && s.IndexOf(PdfNames.COUNT) > -1)
                                    {
                                        retValue = pdfObject.ParseNamedObject(".*", s);

                                        // A value that holds digits but does not parse whole, such
                                        // as "12 0 R", makes Int32.Parse throw, and the catch
                                        // moves on to the next part.
                                        if (pdfObject.Dict.TryGetValue(PdfNames.COUNT, out inp) &&
                                            new Regex(@"\d+").Match(inp).Success)
                                        {
                                            pdfNumPages = Int32.Parse(inp);
                                            retValue = true;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception)
                                { }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            { }

            return retValue;
        }

        /// <summary>
        /// Caps a declared length to the bytes between start and the end of the file: a 1000-byte
        /// file with start 900 and len 500 gives 100. A non-positive length, or a start at or past
        /// the end, gives 0.
        /// </summary>
        private int LimitToRemaining(long start, int len)
        {
            long remaining = pdfStreamReader.Length - start;
            if (len <= 0 || remaining <= 0)
                return 0;
            return len > remaining ? (int)remaining : len;
        }

        /// <summary>
        /// A negative seekIndex marks an object-stream reference. Its absolute value is looked up
        /// as an object number, and the object at that offset is decoded with DecodeIndirection. A
        /// non-negative value is read directly as an offset; if that fails, it is retried as an
        /// object number and decoded through DecodeIndirection.
        /// </summary>
        private bool GetDecodeIndirection(string strObj, PdfObject pdfObject, long seekIndex)
        {
            bool retValue = false;
            try
            {
                if (seekIndex < 0)
                {
                    if (pdfXRef.GetValueFromDict<long>((seekIndex * -1).ToString(), ref seekIndex))
                    {
                        pdfObject.Seek = seekIndex;
                        retValue = DecodeIndirection(ref pdfObject, seekIndex);
                    }
                }
                else
                {
                    pdfObject.Seek = seekIndex;

                    retValue = pdfObject.ReadNamedObject(strObj);
                    if (!retValue && pdfXRef.GetValueFromDict<long>(seekIndex.ToString(), ref seekIndex))
                    {
                        pdfObject.Seek = seekIndex;
                        retValue = DecodeIndirection(ref pdfObject, seekIndex);
                    }
                }
            }
            catch (Exception)
            { }

            return retValue;
        }

        /// <summary>
        /// Strips " 0 R" from a reference, so "5 0 R" becomes "5", then looks up the object's value
        /// in the cross-reference and reads it. If that fails, the value is tried again with its
        /// sign flipped, so each object is tried both as a direct offset and as an object-stream
        /// reference.
        /// </summary>
        private bool ReadObjIndirection(string objString, PdfObject pdfObject)
        {
            bool retValue = false;
            try
            {
                long objIdSeek = 0;
                objString = objString.Replace(" 0 R", string.Empty).Trim();
                if (pdfXRef.GetValueFromDict<long>(objString, ref objIdSeek))
                {
                    retValue = GetDecodeIndirection(objString, pdfObject, objIdSeek);
                    if (!retValue)
                    {
                        objIdSeek = objIdSeek * -1;
                        retValue = GetDecodeIndirection(objString, pdfObject, objIdSeek);
                    }
                }
            }
            catch (Exception)
            { }

            return retValue;
        }

        #endregion

        #region *** Public Methods ***

        /// <summary>
        /// Reads from a stream the caller supplies. Exceptions are swallowed, leaving
        /// DocumentInfoError at the Unknown that Init set; no minimum-size check is made on this
        /// path.
        /// </summary>
        public PDFDocument(ref Stream fileStream)
        {
            Init(string.Empty);
            
            try
            {
                this.pdfStreamReader = new PDFStreamReader(ref fileStream);
                this.ReadPdfDocument();
            }
            catch
            {
            }
        }

        /// <summary type="mth">
        /// Initializes a new instance of the<see cref="PDFDocument"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public PDFDocument(string fileName)
        {
            // Files at or below PDFDocumentConstants.FileMinSize are rejected before opening. The
            // reader is closed in the finally, so every fact must be gathered inside
            // ReadPdfDocument; afterwards only the stored properties are usable.
            using (Tracer.TraceMethod("PDFDocument(string fileName)", fileName))
            {
                Init(fileName);

                if (File.Exists(PdfFileName))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(PdfFileName);
                    
                    if (fileInfo.Length <= PDFDocumentConstants.FileMinSize)
                    {
                        DocumentInfoError = PDFDocumentInfoError.Unknown;
                        Tracer.WriteLine("DocumentInfoError.Unknown: FileSize < PDFDocumentConstants.FileMinSize : {0} < {1}", fileInfo.Length, PDFDocumentConstants.FileMinSize);
                        return;
                    }

                    try
                    {
                        pdfStreamReader = new PDFStreamReader(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                        ReadPdfDocument();
                    }
                    catch (Exception ex)
                    {
                        Tracer.ErrorException(ex);
                    }
                    finally
                    {
                        if (pdfStreamReader != null)
                        {
                            pdfStreamReader.Close();
                        }
                    }
                }
                else
                {
                    Tracer.WriteLine("Error: File does not exists.");
                    DocumentInfoError = PDFDocumentInfoError.Unknown;
                }
            }
        }
        
        #endregion

        /// <summary type="mth">
        /// Inits the specified filename.
        /// </summary>
        /// <param name="filename">The filename.</param>
        private void Init(string filename)
        {
            // Needed here as well, because the stream and file constructors do not chain to the
            // parameterless one. DocumentInfoError starts as Unknown, and each helper receives
            // this document, so all of them read through the same reader once it exists.
            pdfDocument = this;

            PdfFileName = filename;
            DocumentInfoError = PDFDocumentInfoError.Unknown;
            pdfTrailer = new PdfTrailer(ref pdfDocument);
            pdfLinearized = new PdfLinearized(ref pdfDocument);
            pdfXRef = new PdfXRef(ref pdfDocument);
            pdfCatalog = new PdfCatalog(ref pdfDocument);
            pdfMetaData = new PdfMetaData(ref pdfDocument);
            pdfEncrypt = new PdfEncrypt(ref pdfDocument);

        }

        /// <summary type="mth">
        /// Reads the PDF document.
        /// </summary>
        private void ReadPdfDocument()
        {
            // The order matters. ReadPdfLinearized depends on the reader sitting just after the
            // header line, StartXref must come before the cross-reference loop, and encryption and
            // root are read only after all sections have filled pdfXRef. DocumentInfoError becomes
            // None only if every step runs without throwing; an early return leaves it Unknown.
            using (Tracer.TraceMethod("ReadPdfDocument()"))
            {
                try
                {
                    if (!GetVersion()) return;
                    ReadPdfLinearized();
                    long xRefSeek;
                    if (!StartXref(out xRefSeek)) return;
                    while (true) //Read all XRefs
                    {
                        string strRead = string.Empty;
                        pdfXRef.ReadxRefs(ref xRefSeek, ref strRead);
                        // Stops when the section read neither reached a trailer nor was a stream
                        // object, that is, when the offset did not lead to a cross-reference
                        // section.
                        if ((strRead.IndexOf(PdfNames.TRAILER) < 0 && strRead.IndexOf(PdfNames.OBJ) < 0))
                        {
                            break;
                        }
                        // For a table, xRefSeek now points at the "trailer" line; for a stream
                        // object it still points at the object, whose dictionary serves as the
                        // trailer.
                        this.pdfTrailer.Seek = xRefSeek;

                        this.pdfTrailer.ReadNamedObject(string.Empty);
                        long prev = 0;
                        // Prev is read before RemoveNamedObject clears it; no Prev means this is
                        // the oldest section.
                        if (!this.pdfTrailer.GetValueFromDict<long>(PdfNames.PREV, ref prev))
                        {
                            break;
                        }
                        this.pdfTrailer.RemoveNamedObject();
                        this.pdfXRef.RemoveNamedObject();

                        // Stops on a non-positive offset, or on a Prev pointing back at the
                        // current section, which would otherwise repeat forever.
                        if (prev <= 0 || xRefSeek == prev)
                        {
                            break;
                        }
                        xRefSeek = prev;
                    }


                    ReadPdfEncryption();
                    ReadPdfRoot();
                    Tracer.WriteLine("Setting DocumentInfoError to 'None'.");
                    DocumentInfoError = PDFDocumentInfoError.None;
                }
                catch (Exception ex)
                {
                    Tracer.ErrorException(ex);
                    DocumentInfoError = PDFDocumentInfoError.Unknown;
                }
            }
        }

        /// <summary>
        /// Root is stored as a reference such as "1 0 R". Page count and metadata are read only
        /// when the resolved object carries the Catalog key produced by /Type /Catalog.
        /// </summary>
        private void ReadPdfRoot()
        {
            string strObj;
            if (!pdfTrailer.Dict.TryGetValue(PdfNames.ROOT, out strObj)) return;
            if (ReadObjIndirection(strObj, pdfCatalog))
            {
                if (!pdfCatalog.Dict.ContainsKey(PdfNames.CATALOG)) return;
                ReadPageCount(out strObj);
                ReadMetaData(out strObj);
            }
        }

        private void ReadMetaData(out string strCatalog)
        {
            if (pdfCatalog.Dict.TryGetValue(PdfNames.METADATA, out strCatalog) && ReadObjIndirection(strCatalog, pdfMetaData))
            {
                pdfMetaData.ParseMetadata();
            }
        }
        /// <summary>
        /// Uses a fresh PdfObject so that no Count left in another helper's Dict is picked up. A
        /// Count found here replaces the value from the linearization dictionary; TryParse writes 0
        /// when the text is not a plain integer.
        /// </summary>
        private void ReadPageCount(out string strCatalog)
        {
            if (pdfCatalog.Dict.TryGetValue(PdfNames.PAGES, out strCatalog))
            {
                PdfObject pdfObject = new PdfObject(ref pdfDocument);

                if (ReadObjIndirection(strCatalog, pdfObject))
                {

                    if (pdfObject.Dict.TryGetValue(PdfNames.COUNT, out strCatalog))
                    {
                        Int32.TryParse(strCatalog, out pdfNumPages);
                    }
                }
            }
        }

        /// <summary type="mth">
        /// Reads the PDF encryption.
        /// </summary>
        private void ReadPdfEncryption()
        {
            // Runs only when the trailer has both /Encrypt and /ID. The first identifier's hex
            // digits are turned into bytes two at a time, so "1A2B" gives 0x1A and 0x2B. An odd
            // number of digits throws, and the exception reaches ReadPdfDocument, leaving
            // DocumentInfoError Unknown. The encryption values are set only when the Encrypt
            // reference resolves.
            string strObj;
            if (!pdfTrailer.Dict.TryGetValue(PdfNames.ENCRYPT, out strObj)) return;
            string strDocId;
            if (!pdfTrailer.Dict.TryGetValue(PdfNames.ID, out strDocId)) return;
            string[] strTabs = strDocId.Split(PdfNames.DocIDSeparator);
            if (strTabs.Length > 2)
            {
                int j = strTabs[2].Length;
                Byte[] docId = new Byte[j / 2];
                int k = 0;
                for (int i = 0; i < j; i++, i++)
                {
                    string one = string.Format("{0}{1}", strTabs[2][i], strTabs[2][i + 1]);
                    docId[k++] = Convert.ToByte(one, 16);
                }
                if (ReadObjIndirection(strObj, pdfEncrypt))
                {
                    this.Permissions = pdfEncrypt.Permissions();
                    this.isEncrypted = pdfEncrypt.IsEncrypted();
                    this.revision = pdfEncrypt.Revision();
                }
            }
        }

        /// <summary type="mth">
        /// Reads the PDF linearized.
        /// </summary>
        private void ReadPdfLinearized()
        {
            // The reader still sits just after the header line, so this reads the first object of
            // the file. Its N value becomes the initial page count, which ReadPageCount may later
            // replace.
            this.pdfLinearized.Seek = this.pdfStreamReader.Position;
            if (this.pdfLinearized.ReadNamedObject(string.Empty))
            {
                if (this.pdfLinearized.IsLinearized())
                    this.pdfLinearized.GetValueFromDict<Int32>(PdfNames.N, ref this.pdfNumPages);
            }
        }

        #region *** Dispose methods ***

        /// <summary type="mth">
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        private void Dispose(bool disposing)
        {
            // Only drops the references to the reader and helpers; no Close is called here, and
            // the file constructor has already closed its own reader. Repeated calls do nothing.
            if (disposed)
                return;

            if (disposing)
            {
                pdfStreamReader = null;
                pdfTrailer = null;
                pdfLinearized = null;
                pdfXRef = null;
                pdfCatalog = null;
                pdfMetaData = null;
                pdfEncrypt = null;
            }

            disposed = true;
        }

        /// <summary type="mth">
        /// Releases the resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
