/*
 * Converts an expression display format from the ufn interface types into the equivalent
 * report-document types. The public entry converts the format kind and the break-symbol setting
 * separately and combines them, and the private overloads, chosen by parameter type, convert each
 * nested part. Every union-like input is tested against its variant predicates in a fixed order,
 * and a value matching none of them throws instead of falling back to a default. All methods are
 * static and keep no state.
 */
using System;
using genrap.reportschema.document;

namespace genrap.manip.impl.expr
{
	public class ExprFormatConverter
	{
		public static genrap.reportschema.document.ExprFormat convert(genrap.ufn.intf.types.ExprFormat exprFormat)
		{
			// The kind and the break symbol are independent branches of the format, so each is
			// converted on its own before the document format is built.
			return genrap.reportschema.document.ExprFormat.create(convert(exprFormat.getKind()), convert(exprFormat.getBreakSymbol()));
		}
		
		private static genrap.reportschema.document.BreakSymbolFormat convert(genrap.ufn.intf.types.BreakSymbolFormat breakSymbolFormat)
		{
			genrap.reportschema.document.BreakSymbolFormat res;
			// Exactly one of the default, none and define predicates is expected to hold; only the
			// define variant carries data, the symbol string, which is copied as is.
			if (breakSymbolFormat.isDefault())
			{
				res = genrap.reportschema.document.BreakSymbolFormat.createDefault();
			}
			else if (breakSymbolFormat.isNone())
			{
				res = genrap.reportschema.document.BreakSymbolFormat.createNone();
			}
			else if (breakSymbolFormat.isDefine())
			{
				System.String symbol = breakSymbolFormat.asDefine();
				res = genrap.reportschema.document.BreakSymbolFormat.createDefine(symbol);
			}
			else
			{
				// An input matching none of the three variants stops the whole conversion with an
				// error rather than yielding a partial format.
				throw ocean.common.Err.err();
			}
			return res;
		}
		
		private static genrap.reportschema.document.ExprFormatKind convert(genrap.ufn.intf.types.ExprFormatKind exprFormat)
		{
			genrap.reportschema.document.ExprFormatKind res;
			if (exprFormat.isPlain())
			{
				res = genrap.reportschema.document.ExprFormatKind.createPlain();
			}
			else if (exprFormat.isDatetime())
			{
				// The datetime pattern is passed through unchanged, while its calendar and its
				// numeral system are converted by their own overloads.
				res = genrap.reportschema.document.ExprFormatKind.mkDatetime(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
			}
			else if (exprFormat.isNumber())
			{
				res = genrap.reportschema.document.ExprFormatKind.createNumber(convert(exprFormat.asNumber()));
			}
			else if (exprFormat.isPercent())
			{
				res = genrap.reportschema.document.ExprFormatKind.createPercent(convert(exprFormat.asPercent()));
			}
			else if (exprFormat.isPrice())
			{
				// The currency value is passed through unchanged; the underlying number format and
				// the currency position, before or after, are converted separately.
				res = genrap.reportschema.document.ExprFormatKind.createPrice(genrap.reportschema.document.PriceFormat.create(exprFormat.asPrice().getCurency(), convert(exprFormat.asPrice().getNumer()), convert(exprFormat.asPrice().getCurrencyPos())));
			}
			else if (exprFormat.isEnum())
			{
				// An enum format converts its key/value table and its fallback, which is either
				// none or a single value.
				res = genrap.reportschema.document.ExprFormatKind.createEnum(genrap.reportschema.document.EnumFormat.create(convert(exprFormat.asEnum().getValues()), convert(exprFormat.asEnum().getDefaultValue())));
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return res;
		}

		private static genrap.reportschema.document.EnumDefault convert(genrap.ufn.intf.types.EnumDefault format)
		{
			genrap.reportschema.document.EnumDefault res;
			if (format.isNone())
			{
				res = genrap.reportschema.document.EnumDefault.createNone();
			}
			else if (format.isValue())
			{
				res = genrap.reportschema.document.EnumDefault.createValue(format.asValue());
			}
			else
			{
				throw ocean.common.Err.errM(format);
			}
			return res;
		}

		private static genrap.reportschema.document.EnumValues convert(genrap.ufn.intf.types.EnumValues values)
		{
			genrap.ufn.intf.types.EnumValue[] all = values.getAll();
			// The document collection is built by reassigning the result of each put onto an
			// initially empty collection, so an input with no entries yields EMPTY.
			genrap.reportschema.document.EnumValues result = genrap.reportschema.document.EnumValues.EMPTY;
			for (int i = 0; i < all.Length; i++)
			{
				genrap.ufn.intf.types.EnumValue val = all[i];
				// Null slots in the source array are skipped; for example, an array holding a,
				// null and b produces a collection built from a and b only.
				if (val != null)
				{
					result = result.put(convert(val));
				}
			}
			return result;
		}

		private static genrap.reportschema.document.EnumValue convert(genrap.ufn.intf.types.EnumValue val)
		{
			return genrap.reportschema.document.EnumValue.create(val.getKey(), val.getValue());
		}

		private static genrap.reportschema.document.BaseNumberFormat convert(genrap.ufn.intf.types.BaseNumberFormat numer)
		{
			// The digit separator and the count of digits after it are copied directly; grouping,
			// numeral system and negative-number style go through their overloads.
			return genrap.reportschema.document.BaseNumberFormat.create(numer.getDigtSep(), numer.getDigtsAfterSep(), convert(numer.getGrouping()), convert(numer.getNumberFormat()), convert(numer.getNegFormat()));
		}

		private static genrap.reportschema.document.NegFormat convert(genrap.ufn.intf.types.NegFormat neg)
		{
			genrap.reportschema.document.NegFormat res;
			// Negative numbers are shown either with a minus sign or in parentheses; any other
			// variant throws with the offending value attached.
			if (neg.isMinus())
			{
				res = genrap.reportschema.document.NegFormat.createMinus();
			}
			else if (neg.isParenthesis())
			{
				res = genrap.reportschema.document.NegFormat.createParenthesis();
			}
			else
			{
				throw ocean.common.Err.errM(neg);
			}
			return res;
		}

		private static genrap.reportschema.document.CurrencyPos convert(genrap.ufn.intf.types.CurrencyPos currPos)
		{
			genrap.reportschema.document.CurrencyPos res;
			if (currPos.isBefore())
			{
				res = genrap.reportschema.document.CurrencyPos.createBefore();
			}
			else if (currPos.isAfter())
			{
				res = genrap.reportschema.document.CurrencyPos.createAfter();
			}
			else
			{
				throw ocean.common.Err.errM(currPos);
			}
			return res;
		}

		private static genrap.reportschema.document.NumberFormat convert(genrap.ufn.intf.types.NumberFormat numberFormat)
		{
			genrap.reportschema.document.NumberFormat res;
			// The three supported numeral systems map one to one onto the document's numeral
			// systems.
			if (numberFormat.isEuropean())
			{
				res = genrap.reportschema.document.NumberFormat.createEuropean();
			}
			else if (numberFormat.isArabicIndic())
			{
				res = genrap.reportschema.document.NumberFormat.createArabicIndic();
			}
			else if (numberFormat.isEasternArabicIndic())
			{
				res = genrap.reportschema.document.NumberFormat.createEasternArabicIndic();
			}
			else
			{
				throw ocean.common.Err.errM(numberFormat);
			}
			return res;
		}

		private static genrap.reportschema.document.CalendarKind convert(genrap.ufn.intf.types.CalendarKind calendar)
		{
			genrap.reportschema.document.CalendarKind calendarKind;
			// Only Gregorian and Persian calendars are supported; any other calendar throws with
			// the value attached.
			if (calendar.isGregorian())
			{
				calendarKind = genrap.reportschema.document.CalendarKind.createGregorian();
			}
			else if (calendar.isPersian())
			{
				calendarKind = genrap.reportschema.document.CalendarKind.createPersian();
			}
			else
			{
				throw ocean.common.Err.errM(calendar);
			}
			return calendarKind;
		}
		private static genrap.reportschema.document.GroupFormat convert(genrap.ufn.intf.types.GroupFormat format)
		{
			// The group size and group separator are copied without conversion.
			return genrap.reportschema.document.GroupFormat.create(format.getGroup(), format.getGroupSep());
		}
	}
}
