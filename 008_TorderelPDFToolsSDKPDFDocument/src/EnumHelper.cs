/*
 * Turns enum values into display text: GetDescription returns the text of a DescriptionAttribute
 * on the value's field, or the value's name when there is none, and ToList pairs every value of an
 * enum type with that text, in Enum.GetValues order, as KeyValuePair items in an ArrayList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.PDFToolsSDK.PDFDocument
{
    [SuppressMessage("Microsoft.Style", "CA1050:DeclareTypesInNamespaces", Justification = "Reviewed.")]
    public static class EnumHelper
    {
        public static string GetDescription(Enum value)
        {
            if (value == null) throw new ArgumentNullException("value");
            
            // The name from ToString also serves as the field name for the reflection lookup
            // below.
            string description = value.ToString();
            var fieldInfo = value.GetType().GetField(description);
            var attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof (DescriptionAttribute), false);

            if ((attributes != null) && (attributes.Length > 0)) description = attributes[0].Description;
            return description;
        }

        public static IList ToList(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");

            var list = new ArrayList();
            var enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                list.Add(new KeyValuePair<Enum, string>(value, GetDescription(value)));
            }
            
            return list;
        }
    }
}
