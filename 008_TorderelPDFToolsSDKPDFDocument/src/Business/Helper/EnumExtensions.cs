/*
 * Extension helpers for enum values: an instance form of Enum.IsDefined, and a formatter that
 * writes each named flag together with its numeric value.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    /// <summary>
    /// Extension helper methods for <see cref="Enum"/>
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Determines whether a constant with a specific value exists in a specified enumeration.
        /// </summary>
        /// <returns>
        /// true if a constant in enumType has a value equal to value; otherwise, false.
        /// </returns>
        public static bool IsDefined(this Enum value)
        {
            // A combined flags value such as Read | Write is not itself a declared constant, so
            // this returns false for it.
            return Enum.IsDefined(value.GetType(), value);
        }

        /// <summary>
        /// Returns the string representation for a enumeration object (e.g. with flags).
        /// </summary>
        /// <typeparam name="T">type of the enum</typeparam>
        /// <param name="permissions">The permissions.</param>
        /// <returns>string representation</returns>
        public static string ToStringEx<T>(this T permissions)
            where T : struct
        {
            // For flags, ToString gives comma-separated names, and each name is parsed back to its
            // value. Read = 1 and Write = 2 set together give "Read, Write", which becomes
            // "Read(1), Write(2)". A value with no named match prints as digits such as "8";
            // Enum.Parse accepts that, giving "8(8)".
            var values = permissions.ToString().Split(',').Select(f => Enum.Parse(typeof(T), f.Trim())).ToList();

            var strValue = new StringBuilder();
            foreach (dynamic value in values)
            {
                // Every entry, the last one included, gets a trailing separator, which the Remove
                // below trims.
                strValue.Append(string.Format("{0}({1}){2}", value, (int)value, ", "));
            }

            // An enum's ToString is never empty, so values holds at least one entry and the
            // trailing ", " is always there to remove.
            strValue.Remove(strValue.Length - ", ".Length, ", ".Length);

            return strValue.ToString();
        }
    }
}
