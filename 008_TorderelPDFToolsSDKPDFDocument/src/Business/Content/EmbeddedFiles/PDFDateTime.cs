/*
 * Holds a date-time and an optional UTC offset, and converts them to and from the PDF date string
 * form D:YYYYMMDDHHmmSSOHH'mm'. Parsing first checks the whole string against a pattern, fills
 * missing trailing fields with defaults, and maps any out-of-range number to PDFParseException.
 * Formatting always writes all six date fields, followed by nothing, Z or a signed offset
 * depending on the offset. Equality is decided by comparing the formatted strings.
 */
using Torderel.PDFToolsSDK.PDFException;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.EmbeddedFiles
{
    internal class PDFDateTime
    {
        #region member

        private DateTime dateTime;
        /// <summary>
        /// Null means the string had no offset part; zero means Z or an explicit zero offset;
        /// otherwise it is a signed hours-and-minutes offset.
        /// </summary>
        private TimeSpan? timeSpan;
        /// <summary>
        /// Each group is nested in the one before, so a field can appear only if all earlier ones
        /// do. The order is a four-digit year, then optional two-digit month, day, hour, minute and
        /// second, then Z, + or -, then optional offset hours and optional minutes written as 'mm'.
        /// The D: prefix is optional.
        /// </summary>
        private readonly Regex regex = new Regex(@"^(D:)?(\d{4})((\d{2})((\d{2})((\d{2})((\d{2})((\d{2})([Z\+\-]((\d{2})(\'(\d{2})\')?)?)?)?)?)?)?)?$");
        #endregion

        #region properties

        /// <summary>
        /// Gets the date and time represented by this object
        /// </summary>
        public DateTime DateTime
        {
            get { return dateTime; }
        }

        /// <summary>
        /// Gets the time offset of the current time related to UTC (GMT) time. This value will be null, if the PDF has the "UTC" representation. (not recommended)
        /// </summary>
        /// <remarks>Each pdf date and time saved in the PDF contains a desciption of the timezone (component O). The UTC (Universal Coordinated Time, abbreviated UTC) representation is not recommended in PDF. A UTC has a separate character (Z) in the date and time format.</remarks>
        public TimeSpan? TimeSpan
        {
            get { return timeSpan; }
        }

        #endregion 

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PDFDateTime"/> class.
        /// </summary>
        /// <remarks>
        /// TimeSpan is Null which results in "D:yyyyMMddHHmmss"
        /// </remarks>
        /// <param name="dateTime">The date time.</param>
        public PDFDateTime(DateTime dateTime)
        {
            this.dateTime = dateTime;
            this.timeSpan = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PDFDateTime"/> class.
        /// </summary>
        /// <remarks>
        /// Timespan (offset to UTC) will be added to "D:yyyyMMddHHmmss"-String
        /// </remarks>
        /// <param name="dateTime">The date time.</param>
        /// <param name="timeSpan">The time span.</param>
        public PDFDateTime(DateTime dateTime, TimeSpan timeSpan)
        {
            // Offsets carrying days, seconds or milliseconds are refused; hours and minutes within
            // one day pass.
            CheckTimeSpan(timeSpan);

            this.dateTime = dateTime;
            this.timeSpan = timeSpan;
        }

        /// <summary>
        /// Checks the time span.
        /// </summary>
        /// <param name="currentTimeSpan">The current time span.</param>
        /// <exception cref="PDFParseException">The given time offset is invalid. Only hours and minutes can be set.</exception>
        private void CheckTimeSpan(TimeSpan currentTimeSpan)
        {
            // Only hours and minutes are supported
            if (currentTimeSpan.Days != 0 || currentTimeSpan.Seconds != 0 || currentTimeSpan.Milliseconds != 0)
            {
                throw new PDFParseException("The given time offset is invalid. Only hours and minutes can be set.");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PDFDateTime"/> class from a string in PDF-format.
        /// </summary>
        /// <param name="dateTimeAsString">The date and time as string.</param>
        /// <exception cref="PDFParseException">The date has an invalid format</exception>
        internal PDFDateTime(string dateTimeAsString)
        {
            if (string.IsNullOrEmpty(dateTimeAsString))
                throw new PDFParseException("The date is not set");

            // The pattern check comes first, so the Substring and int.Parse calls below only see
            // digit runs of the expected lengths.
            if (!regex.IsMatch(dateTimeAsString))
                throw new PDFParseException("The date has an invalid format");

            try
            {
                if (dateTimeAsString.StartsWith("D:"))
                    dateTimeAsString = dateTimeAsString.Substring(2);

                // Fields missing from a shorter string keep these defaults: month and day 1, time
                // 00:00:00. Example: a string holding only the four year digits yields midnight on
                // the first of January of that year.
                var month = 1;
                var day = 1;
                var hours = 0;
                var minutes = 0;
                var seconds = 0;
                var offsetHours = 0;
                var offsetMinutes = 0;
                var year = int.Parse(dateTimeAsString.Substring(0, 4));

                if (dateTimeAsString.Length >= 6)
                {
                    month = int.Parse(dateTimeAsString.Substring(4, 2));
                    if (dateTimeAsString.Length >= 8)
                    {
                        day = int.Parse(dateTimeAsString.Substring(6, 2));
                        if (dateTimeAsString.Length >= 10)
                        {
                            hours = int.Parse(dateTimeAsString.Substring(8, 2));
                            if (dateTimeAsString.Length >= 12)
                            {
                                minutes = int.Parse(dateTimeAsString.Substring(10, 2));
                                if (dateTimeAsString.Length >= 14)
                                {
                                    seconds = int.Parse(dateTimeAsString.Substring(12, 2));
                                }
                            }
                        }
                    }
                }

                // Once the D: prefix is removed, indexes 0 to 13 hold the date fields and index 14
                // the offset character. A length of 14 or less therefore means no offset and a
                // null TimeSpan.
                if (dateTimeAsString.Length <= 14)
                {
                    this.dateTime = new DateTime(year, month, day, hours, minutes, seconds);
                    this.timeSpan = null;
                }
                else
                {
                    // Offset layout after index 14: hours at 15-16, an apostrophe at 17, minutes
                    // at 18-19. Example: +05'30' gives 5 h 30 min, and with - the span is negated
                    // to -5 h 30 min. A sign with no digits gives a zero offset.
                    var offsetChar = dateTimeAsString[14];
                    // Z sets a zero offset; the general path below then assigns the same values
                    // again, because offsetHours and offsetMinutes stay 0.
                    if (offsetChar == 'Z')
                    {
                        this.dateTime = new DateTime(year, month, day, hours, minutes, seconds);
                        this.timeSpan = new TimeSpan(0, 0, 0, 0, 0);
                    }

                    if (dateTimeAsString.Length >= 17)
                    {
                        offsetHours = int.Parse(dateTimeAsString.Substring(15, 2));
                        // Offset hours above 23 and offset minutes above 59 are turned into
                        // PDFParseException by the catch below.
                        if (offsetHours > 23)
                            throw new ArgumentOutOfRangeException();
                        if (dateTimeAsString.Length >= 20)
                        {
                            offsetMinutes = int.Parse(dateTimeAsString.Substring(18, 2));
                            if (offsetMinutes > 59)
                                throw new ArgumentOutOfRangeException();
                        }
                    }

                    var timeSpan = new TimeSpan(offsetHours, offsetMinutes, 0);
                    if (offsetChar == '-')
                        timeSpan = timeSpan.Negate();

                    // The DateTime has Kind Unspecified; the offset is kept apart in TimeSpan and
                    // is not applied to the clock time.
                    this.dateTime = new DateTime(year, month, day, hours, minutes, seconds);
                    this.timeSpan = timeSpan;
                }
            }
            catch (Exception ex)
            {
                // Only format and range failures are wrapped as PDFParseException, keeping the
                // inner exception; anything else is rethrown unchanged. Range failures also
                // include impossible calendar values such as month 13, rejected by the DateTime
                // constructor.
                if (ex is FormatException || ex is ArgumentOutOfRangeException)
                    throw new PDFParseException(ex, "The date has an invalid format");
                throw;
            }
        }

        /// <summary>
        /// Gets the PDF date and time as string.
        /// </summary>
        /// <returns>The date and time as string in PDF-dateformat</returns>
        internal string GetPdfDateTimeAsString()
        {
            // All fourteen digits are always written, so a parsed year-only string comes back with
            // month, day and time filled in.
            var formatString = new StringBuilder();
            formatString.Append("D:");
            formatString.Append(this.dateTime.Year.ToString("D4"));
            formatString.Append(this.dateTime.Month.ToString("D2"));
            formatString.Append(this.dateTime.Day.ToString("D2"));
            formatString.Append(this.dateTime.Hour.ToString("D2"));
            formatString.Append(this.dateTime.Minute.ToString("D2"));
            formatString.Append(this.dateTime.Second.ToString("D2"));

            if (!this.timeSpan.HasValue)
                return formatString.ToString();

            // A zero offset is written as Z, so an explicit +00'00' does not survive a round trip
            // in that form.
            if (this.timeSpan.Value.CompareTo(System.TimeSpan.Zero) == 0)
            {
                formatString.Append('Z');
                return formatString.ToString();
            }

            if (this.timeSpan.Value.CompareTo(System.TimeSpan.Zero) < 0)
                formatString.Append('-');
            else if (this.timeSpan.Value.CompareTo(System.TimeSpan.Zero) > 0)
                formatString.Append('+');
            // Hours and minutes are written without a sign, since the sign is already appended.
            // Example: an offset of -5 h 30 min gives -05'30'. CheckTimeSpan and the parser keep
            // Days at 0, so hours stay at 23 or less.
            formatString.Append(Math.Abs(this.timeSpan.Value.Hours).ToString("D2"));
            formatString.Append('\'');
            formatString.Append(Math.Abs(this.timeSpan.Value.Minutes).ToString("D2"));
            formatString.Append('\'');
            return formatString.ToString();
        }
        #endregion

        #region IEquatable<PDFDateTime> Members

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means an instance of a derived type is never equal to a
            // PDFDateTime.
            if (obj.GetType() != typeof(PDFDateTime)) return false;
            return Equals((PDFDateTime)obj);
        }

        public bool Equals(PDFDateTime other)
        {
            // other == null goes through operator ==, which calls object.Equals. That returns
            // false as soon as one side is null, without calling back into this method.
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Equality compares the PDF strings, so values that differ only below whole seconds or
            // in DateTime.Kind count as equal.
            return this.GetPdfDateTimeAsString() == other.GetPdfDateTimeAsString();
        }

        public override int GetHashCode()
        {
            return this.GetPdfDateTimeAsString().GetHashCode();
        }

        public static bool operator ==(PDFDateTime left, PDFDateTime right)
        {
            // object.Equals handles null on either side and then calls the Equals(object)
            // override.
            return Equals(left, right);
        }

        public static bool operator !=(PDFDateTime left, PDFDateTime right)
        {
            return !Equals(left, right);
        }


        #endregion
    }
}
