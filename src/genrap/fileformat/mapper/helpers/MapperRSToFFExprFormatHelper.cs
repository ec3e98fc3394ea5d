/*
 * Converts expression display formats from the genrap.reportschema.document model into the
 * file-format types. convertExprFormat and convertBreakSymbol each read only one part of a source
 * ExprFormat, the kind or the break symbol, so a caller needs both to carry a whole format across.
 * The private convert and map overloads each handle one nested part, such as calendar, number
 * system, grouping, negative sign, currency position or enum values. Each one tests the source
 * variant cases in order and throws for any it does not recognise.
 */
using genrap.fileformat.types.document;
using ocean.common;

namespace genrap.fileformat.mapper.helpers
{
	public class MapperRSToFFExprFormatHelper {
		
		public static ExprFormat convertExprFormat(global::genrap.reportschema.document.ExprFormat exprFormat)
		{
			return convert(exprFormat.getKind());
		}
		
		public static BreakSymbolFormat convertBreakSymbol(global::genrap.reportschema.document.ExprFormat exprFormat)
		{
			return convert(exprFormat.getBreakSymbol());
		}
		
		public static ExprFormat convert(global::genrap.reportschema.document.ExprFormatKind exprFormat)
		{
			ExprFormat ret;
			// Six kinds are recognised. An unknown kind throws Err.err() without the value,
			// whereas the nested converters pass the value to Err.errM.
			if (exprFormat.isPlain())
				ret = ExprFormat.createPlain();
			else if (exprFormat.isDatetime())
				ret = ExprFormat.mkDatetimeNew(
						exprFormat.asDatetime().getDatetime(), 
						convert(exprFormat.asDatetime().getCalendar()),
						convert(exprFormat.asDatetime().getNumberFormat()));
			else if (exprFormat.isNumber())
				ret = ExprFormat.createNumber(convert(exprFormat.asNumber()));
			else if (exprFormat.isPercent())
				ret = ExprFormat.createPercent(convert(exprFormat.asPercent()));
			else if (exprFormat.isPrice())
			{
				global::genrap.reportschema.document.PriceFormat pf = exprFormat.asPrice();
				// The currency text from getCurency is copied as read, while the numeric part and
				// the currency position are converted.
				ret = ExprFormat.createPrice(
						PriceFormat.create(
								pf.getCurency(),
								convert(pf.getNumer()),
								convert(pf.getCurrencyPos())));
			}
			else if (exprFormat.isEnum())
				ret = ExprFormat.createEnum(map(exprFormat.asEnum()));
			else
				throw Err.err();
			return ret;
		}

		private static CurrencyPos convert(global::genrap.reportschema.document.CurrencyPos curencyPos)
		{
			CurrencyPos ret;
			if (curencyPos.isBefore())
				ret = CurrencyPos.createBefore();
			else if (curencyPos.isAfter())
				ret = CurrencyPos.createAfter();
			else
				throw Err.errM(curencyPos);
			return ret;
		}
		
		private static EnumFormat map(global::genrap.reportschema.document.EnumFormat format)
		{
			return EnumFormat.create(map(format.getValues()), map(format.getDefaultValue()));
		}

		private static EnumDefault map(global::genrap.reportschema.document.EnumDefault defaultValue)
		{
			EnumDefault ret;
			// The default is either absent or a value, and that value is passed on without
			// conversion.
			if (defaultValue.isNone())
				ret = EnumDefault.createNone();
			else if (defaultValue.isValue())
				ret = EnumDefault.createValue(defaultValue.asValue());
			else
				throw Err.errM(defaultValue);
			return ret;
		}

		private static EnumValues map(global::genrap.reportschema.document.EnumValues values)
		{
			EnumValues ret = EnumValues.EMPTY;
			// Every value is passed to Err.errN before map reads it, which differs from the entity
			// parameter mapping in MapperRSToFF, where null entries are skipped.
			foreach (global::genrap.reportschema.document.EnumValue val in values.getAll())
			{
				Err.errN(val);
				ret = ret.put(map(val));
			}
			return ret;
		}

		private static EnumValue map(global::genrap.reportschema.document.EnumValue val)
		{
			return EnumValue.create(val.getKey(), val.getValue());
		}

		private static BreakSymbolFormat convert(global::genrap.reportschema.document.BreakSymbolFormat format)
		{
			BreakSymbolFormat ret;
			if (format.isNone())
				ret = BreakSymbolFormat.createNone();
			else if (format.isDefault())
				ret = BreakSymbolFormat.createDefault();
			else if (format.isDefine())
				ret = BreakSymbolFormat.createDefine(format.asDefine());
			else
				throw Err.errM(format);
			return ret;
		}

		private static BaseNumberFormat convert(global::genrap.reportschema.document.BaseNumberFormat numer)
		{
			// The digit separator and the digit count are copied as read, while grouping, number
			// system and negative format are converted.
			BaseNumberFormat ret = BaseNumberFormat.create(
					numer.getDigtSep(),
					numer.getDigtsAfterSep(),
					convert(numer.getGrouping()),
					convert(numer.getNumberFormat()),
					convert(numer.getNegFormat())
					);
			return ret;
		}

		private static NegFormat convert(global::genrap.reportschema.document.NegFormat negFormat)
		{
			NegFormat ret;
			if (negFormat.isMinus())
				ret = NegFormat.createMinus();
			else if (negFormat.isParenthesis())
				ret = NegFormat.createParenthesis();
			else
				throw Err.errM(negFormat);
			return ret;
		}
		
		private static NumberFormat convert(global::genrap.reportschema.document.NumberFormat numberFormat)
		{
			NumberFormat ret;
			if (numberFormat.isEuropean())
				ret = NumberFormat.createEuropean();
			else if (numberFormat.isArabicIndic())
				ret = NumberFormat.createArabicIndic();
			else if (numberFormat.isEasternArabicIndic())
				ret = NumberFormat.createEasternArabicIndic();
			else
				throw Err.errM(numberFormat);
			return ret;
		}

		private static CalendarKind convert(global::genrap.reportschema.document.CalendarKind calendar)
		{
			CalendarKind ret;
			if (calendar.isGregorian())
				ret = CalendarKind.createGregorian();
			else if (calendar.isPersian())
				ret = CalendarKind.createPersian();
			else
				throw Err.errM(calendar);
			return ret;
		}

		private static GroupFormat convert(global::genrap.reportschema.document.GroupFormat format)
		{
			GroupFormat ret;
			// A group size of 0 means no grouping whatever the separator is. Otherwise a single
			// space gives a plain group of that size, and any other separator is kept in a
			// NewGroup. For example, size 3 with "," gives NewGroup(3, ","), and size 3 with " "
			// gives createGroup(3). If the size is not 0, a null separator throws on Equals.
			if (format.getGroup() == 0)
				ret = GroupFormat.createNone();
			else if (format.getGroupSep().Equals(" "))
				ret = GroupFormat.createGroup(format.getGroup());
			else
				ret = GroupFormat.createNewGroup(NewGroup.create(format.getGroup(), format.getGroupSep()));
			return ret;
		}
	}
}
