/*
 * Converts an attribute's stored display format and break symbol format into their interface
 * counterparts, starting at map(FExprFormat, FBreakSymbolFormat). The format kind is split by
 * variant, and dates, numbers, prices, percents and enums each go to their own overload. Every
 * variant mapper maps each known variant directly, replaces an unknown variant with a fixed
 * fallback and throws through Err.errM for anything else. The fallbacks differ by type: plain
 * kind, default break symbol, no enum default, European digits, Gregorian calendar, currency
 * after, parenthesised negatives and no grouping.
 */
using genrap.ufn.intf.types;
using ocean.common;
using FBaseNumberFormat = genrap.fileformat.types.ufn.BaseNumberFormat;
using FBreakSymbolFormat = genrap.fileformat.types.ufn.BreakSymbolFormat;
using FCalendarKind = genrap.fileformat.types.ufn.CalendarKind;
using FCurrencyPos = genrap.fileformat.types.ufn.CurrencyPos;
using FDateFormat = genrap.fileformat.types.ufn.DateFormat;
using FEnumDefault = genrap.fileformat.types.ufn.EnumDefault;
using FEnumFormat = genrap.fileformat.types.ufn.EnumFormat;
using FEnumValue = genrap.fileformat.types.ufn.EnumValue;
using FEnumValues = genrap.fileformat.types.ufn.EnumValues;
using FExprFormat = genrap.fileformat.types.ufn.ExprFormat;
using FGroupFormat = genrap.fileformat.types.ufn.GroupFormat;
using FNegFormat = genrap.fileformat.types.ufn.NegFormat;
using FNumberFormat = genrap.fileformat.types.ufn.NumberFormat;
using FPriceFormat = genrap.fileformat.types.ufn.PriceFormat;
namespace genrap.fileformat.mapper.helpers
{
    public class MapperUfnFromFFExprFormatHelper
    {
        public static ExprFormat map(FExprFormat e, FBreakSymbolFormat bsf)
        {
            return ExprFormat.create(map(e), map(bsf));
        }
        /// <summary>
        /// Never returns null. An unknown format kind degrades to plain.
        /// </summary>
        private static ExprFormatKind map(FExprFormat e)
        {
            ExprFormatKind kind;
            if (e.isPlain()) {
                kind = ExprFormatKind.createPlain();
            } else if (e.isDatetimeNew()) {
                kind = ExprFormatKind.createDatetime(map(e.asDatetimeNew()));
            } else if (e.isDeprecatedDatetime()) {
                // A deprecated datetime is stored only as a pattern string. It is first wrapped
                // into a new-style date format with Gregorian and European defaults, then mapped
                // the same way as a new datetime.
                kind = ExprFormatKind.createDatetime(map(map(e.asDeprecatedDatetime())));
            } else if (e.isNumber()) {
                kind = ExprFormatKind.createNumber(map(e.asNumber()));
            } else if (e.isPrice()) {
                kind = ExprFormatKind.createPrice(map(e.asPrice()));
            } else if (e.isPercent()) {
                kind = ExprFormatKind.createPercent(map(e.asPercent()));
            } else if (e.isEnum()) {
                kind = ExprFormatKind.createEnum(map(e.asEnum()));
            } else {
                if (!e.isUnknownVariant()) throw Err.errM(e);
                kind = ExprFormatKind.createPlain();
            }
            return kind;
        }
        /// <summary>
        /// An unknown break symbol variant falls back to Default, not None.
        /// </summary>
        private static BreakSymbolFormat map(FBreakSymbolFormat format)
        {
            BreakSymbolFormat bs;
            if (format.isNone()) {
                bs = BreakSymbolFormat.createNone();
            } else if (format.isDefault()) {
                bs = BreakSymbolFormat.createDefault();
            } else if (format.isDefine()) {
                bs = BreakSymbolFormat.createDefine(format.asDefine());
            } else {
                if (!format.isUnknownVariant()) throw Err.errM(format);
                bs = BreakSymbolFormat.createDefault();
            }
            return bs;
        }
        private static EnumFormat map(FEnumFormat format)
        {
            return EnumFormat.create(map(format.getValues()), map(format.getDefaultValue()));
        }
        /// <summary>
        /// An unknown default becomes None, so the enum has no default value.
        /// </summary>
        private static EnumDefault map(FEnumDefault defaultValue)
        {
            EnumDefault enumDefault;
            if (defaultValue.isNone()) {
                enumDefault = EnumDefault.createNone();
            } else if (defaultValue.isValue()) {
                enumDefault = EnumDefault.createValue(defaultValue.asValue());
            } else {
                if (!defaultValue.isUnknownVariant()) throw Err.errM(defaultValue);
                enumDefault = EnumDefault.createNone();
            }
            return enumDefault;
        }
        /// <summary>
        /// Values are collected with put starting from EMPTY, and the returned collection is
        /// assigned back each time. An empty source gives EMPTY.
        /// </summary>
        private static EnumValues map(FEnumValues values)
        {
            EnumValues newValues = EnumValues.EMPTY;
            foreach (FEnumValue val in values.getAll()) {
                Err.errN(val);
                newValues = newValues.put(map(val));
            }
            return newValues;
        }
        private static EnumValue map(FEnumValue val)
        {
            return EnumValue.create(val.getKey(), val.getValue());
        }
        /// <summary>
        /// Supplies the calendar and digit defaults that the deprecated string form has no way to
        /// store.
        /// </summary>
        private static FDateFormat map(string datetimeString)
        {
            return FDateFormat.create(datetimeString, FCalendarKind.createGregorian(), FNumberFormat.createEuropean());
        }
        private static DateFormat map(FDateFormat format)
        {
            return DateFormat.create(format.getDatetime(), map(format.getCalendar()), map(format.getNumberFormat()));
        }
        /// <summary>
        /// European is both the first variant and the fallback for an unknown one.
        /// </summary>
        private static NumberFormat map(FNumberFormat numberFormat)
        {
            NumberFormat numberFormatResult;
            if (numberFormat.isEuropean()) {
                numberFormatResult = NumberFormat.createEuropean();
            } else if (numberFormat.isArabicIndic()) {
                numberFormatResult = NumberFormat.createArabicIndic();
            } else if (numberFormat.isEasternArabicIndic()) {
                numberFormatResult = NumberFormat.createEasternArabicIndic();
            } else {
                if (!numberFormat.isUnknownVariant()) throw Err.errM(numberFormat);
                numberFormatResult = NumberFormat.createEuropean();
            }
            return numberFormatResult;
        }
        private static CalendarKind map(FCalendarKind calendar)
        {
            CalendarKind calendarKind;
            if (calendar.isGregorian()) {
                calendarKind = CalendarKind.createGregorian();
            } else if (calendar.isPersian()) {
                calendarKind = CalendarKind.createPersian();
            } else {
                if (!calendar.isUnknownVariant()) throw Err.errM(calendar);
                calendarKind = CalendarKind.createGregorian();
            }
            return calendarKind;
        }
        /// <summary>
        /// Percent formats reuse the same base number mapping as prices, which only add the
        /// currency text and its position.
        /// </summary>
        private static PriceFormat map(FPriceFormat p)
        {
            return PriceFormat.create(p.getCurency(), map(p.getNumer()), map(p.getCurrencyPos()));
        }
        private static CurrencyPos map(FCurrencyPos curencyPos)
        {
            CurrencyPos currencyPos;
            if (curencyPos.isBefore()) {
                currencyPos = CurrencyPos.createBefore();
            } else if (curencyPos.isAfter()) {
                currencyPos = CurrencyPos.createAfter();
            } else {
                if (!curencyPos.isUnknownVariant()) throw Err.errM(curencyPos);
                currencyPos = CurrencyPos.createAfter();
            }
            return currencyPos;
        }
        /// <summary>
        /// Separator, digits after the separator, grouping, digit style and negative style are
        /// mapped in the order that BaseNumberFormat.create takes them.
        /// </summary>
        private static BaseNumberFormat map(FBaseNumberFormat b)
        {
            return BaseNumberFormat.create(b.getDigtSep(), b.getDigtsAfterSep(), map(b.getGrouping()), map(b.getNumberFormat()), map(b.getNegFormat()));
        }
        /// <summary>
        /// An unknown negative format falls back to parentheses, not a minus sign.
        /// </summary>
        private static NegFormat map(FNegFormat negFormat)
        {
            NegFormat negFormat2;
            if (negFormat.isMinus()) {
                negFormat2 = NegFormat.createMinus();
            } else if (negFormat.isParenthesis()) {
                negFormat2 = NegFormat.createParenthesis();
            } else {
                if (!negFormat.isUnknownVariant()) throw Err.errM(negFormat);
                negFormat2 = NegFormat.createParenthesis();
            }
            return negFormat2;
        }
        /// <summary>
        /// Unlike the other mappers, this one tests for an unknown variant before the last known
        /// one, so GroupWithSep is checked last and anything left after it throws. None and unknown
        /// both give group size 0 with an empty separator. A plain group size uses a space, so a
        /// stored size of 3 becomes (3, " "). GroupWithSep keeps its own separator.
        /// </summary>
        private static GroupFormat map(FGroupFormat g)
        {
            GroupFormat groupFormat;
            if (g.isNone()) {
                groupFormat = GroupFormat.create(0, string.Intern(string.Empty));
            } else if (g.isGroup()) {
                groupFormat = GroupFormat.create(g.asGroup(), " ");
            } else if (g.isUnknownVariant()) {
                groupFormat = GroupFormat.create(0, string.Intern(string.Empty));
            } else {
                if (!g.isGroupWithSep()) throw Err.errM(g);
                groupFormat = GroupFormat.create(g.asGroupWithSep().getGroup(), g.asGroupWithSep().getGroupSep());
            }
            return groupFormat;
        }
    }
}
