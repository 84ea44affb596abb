/*
 * Fetches a single attribute of a given type from a reflected member.
 */
using System;
using System.Reflection;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class ReflectionExtensions
    {
        /// <summary>
        /// A generic extension method that aids in reflecting 
        /// and retrieving any attribute that is applied to an `Enum`.
        /// </summary>
        public static TAttribute GetCustomAttribute<TAttribute>(this MemberInfo objectItem, bool inherit = true)
            where TAttribute : Attribute
        {
            TAttribute attribute = default(TAttribute);

            var attributes = objectItem.GetCustomAttributes(typeof(TAttribute), inherit);
            // Zero matches, or more than one, leave the default, so callers get null and must
            // check for it.
            if (attributes.Length == 1)
            {
                attribute = (TAttribute)attributes[0];
            }

            return attribute;
        }
    }
}
