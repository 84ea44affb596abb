/*
 * Maps flag values of one enum type onto another through registered pairs, with each type's empty
 * value held separately. Pairs must be added before Convert runs. Convert splits the input into
 * its flags, ORs together the mapped counterpart of each known one, and falls back to the
 * counterpart of the empty value when none is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
	internal class EnumFlagsConverter<TFrom, TResult>
		where TFrom : struct
		where TResult : struct
	{
		private readonly TFrom nullValueA;
		private readonly TResult nullValueB;
		private readonly Dictionary<TFrom, TResult> map = new Dictionary<TFrom, TResult>();
		private readonly Dictionary<TResult, TFrom> reverseMap = new Dictionary<TResult, TFrom>(); 

		public EnumFlagsConverter(TFrom nullValueA, TResult nullValueB)
		{
			// The generic constraints only require value types, so the enum check happens at
			// runtime.
			if (typeof(TFrom).BaseType != typeof(Enum) || typeof(TResult).BaseType != typeof(Enum))
			{
				throw new ArgumentException("T must be of type System.Enum");
			}
			this.nullValueA = nullValueA;
			this.nullValueB = nullValueB;
		}

		public void AddPair(TFrom a, TResult b)
		{
			// Adding a value that is already present on either side throws from Dictionary.Add.
			map.Add(a, b);
			reverseMap.Add(b, a);
		}

		public TFrom Convert(TResult item)
		{
            // dynamic lets the |= below combine enum values whose type is only known at runtime.
            dynamic dynamicResult = nullValueA;
			// For a Flags enum, ToString joins names with commas, e.g. "A, B", and each part is
			// trimmed and parsed back separately.
			var items = item.ToString().Split(',');
			List<TResult> parsedItems = new List<TResult>();
			parsedItems.AddRange(items.Select(str => (TResult)Enum.Parse(typeof(TResult), str.Trim())));
			bool convertedOneValue = false;
			foreach (var values in parsedItems)
			{
				if (reverseMap.ContainsKey(values))
				{
					dynamicResult |= reverseMap[values];
					convertedOneValue = true;
				}
			}

			if (!convertedOneValue)
			{
				// This lookup throws if the pair for the empty value was never added.
				dynamicResult = reverseMap[nullValueB];
			}

			return dynamicResult;
		}
	}
}
