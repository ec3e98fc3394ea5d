/*
 * Converts the expression formatting of the file format into report schema format kinds. The
 * top-level map on ExprFormat dispatches on the variant and descends through overloads for enum,
 * date, number, price and percent formats. Those overloads in turn map calendars, digit systems,
 * currency positions and negative formats. Each variant match maps known cases one to one, gives
 * an unknown variant a fixed default and raises any other case through Err.errM. Deprecated
 * datetime formats, stored as a bare string, are first wrapped into a file-format date format and
 * then mapped like new ones.
 */
using ocean.common;

using genrap.reportschema.document;



namespace genrap.fileformat.mapper.helpers
{
    /**
   * Mapper from File format 2006-07.10 to ReportSchema.
   */


    public class MapperRSFromFFExprFormatHelper
    {

        /// <summary>
        /// Number and percent formats both go through the base number format overload, and an
        /// unknown format variant becomes plain.
        /// </summary>
        public static ExprFormatKind map(genrap.fileformat.types.document.ExprFormat e)
        {
            ExprFormatKind result;
            if (e.isPlain())
            {
                result = ExprFormatKind.createPlain();
            }
            else if (e.isDatetimeNew())
            {
                result = ExprFormatKind.createDatetime(map(e.asDatetimeNew()));
            }
            else if (e.isDeprecatedDatetime())
            {
                // The inner map builds a file-format date format from the string with the
                // Gregorian calendar and European digits, and the outer map converts that into the
                // schema date format.
                result = ExprFormatKind.createDatetime(map(map(e.asDeprecatedDatetime())));
            }
            else if (e.isNumber())
            {
                result = ExprFormatKind.createNumber(map(e.asNumber()));
            }
            else if (e.isPrice())
            {
                result = ExprFormatKind.createPrice(map(e.asPrice()));
            }
            else if (e.isPercent())
            {
                result = ExprFormatKind.createPercent(map(e.asPercent()));
            }
            else if (e.isEnum())
            {
                result = ExprFormatKind.createEnum(map(e.asEnum()));
            }
            else if (e.isUnknownVariant())
            {
                result = ExprFormatKind.createPlain();
            }
            else
            {
                throw Err.errM(e);
            }
            return result;
        }

        /// <summary>
        /// None, default and defined symbols map one to one, with the defined text copied; an
        /// unknown variant becomes the default symbol, not none.
        /// </summary>
        public static BreakSymbolFormat map(genrap.fileformat.types.document.BreakSymbolFormat format)
        {
            BreakSymbolFormat result;
            if (format.isNone())
            {
                result = BreakSymbolFormat.createNone();
            }
            else if (format.isDefault())
            {
                result = BreakSymbolFormat.createDefault();
            }
            else if (format.isDefine())
            {
                result = BreakSymbolFormat.createDefine(format.asDefine());
            }
            else if (format.isUnknownVariant())
            {
                result = BreakSymbolFormat.createDefault();
            }
            else
            {
                throw Err.errM(format);
            }
            return result;
        }

        private static EnumFormat map(genrap.fileformat.types.document.EnumFormat format)
        {
            // The values and the default value are mapped separately; nothing here checks the
            // default against the values.
            return EnumFormat.create(map(format.getValues()), map(format.getDefaultValue()));
        }

        /// <summary>
        /// None and value map one to one with the value copied, and an unknown default variant
        /// becomes none.
        /// </summary>
        private static EnumDefault map(genrap.fileformat.types.document.EnumDefault defaultValue)
        {
            EnumDefault result;
            if (defaultValue.isNone())
            {
                result = EnumDefault.createNone();
            }
            else if (defaultValue.isValue())
            {
                result = EnumDefault.createValue(defaultValue.asValue());
            }
            else if (defaultValue.isUnknownVariant())
            {
                result = EnumDefault.createNone();
            }
            else
            {
                throw Err.errM(defaultValue);
            }
            return result;
        }

        /// <summary>
        /// Values are checked with Err.errN and put one by one in the order getAll returns them,
        /// carrying put's return value forward; an input with no values yields EnumValues.EMPTY.
        /// </summary>
        private static EnumValues map(genrap.fileformat.types.document.EnumValues values)
        {
            var rEmpty = genrap.reportschema.document.EnumValues.EMPTY;
            var result = rEmpty;
            foreach (genrap.fileformat.types.document.EnumValue value in values.getAll())
            {
                Err.errN(value);
                result = result.put(map(value));
            }
            return result;
        }

        private static EnumValue map(genrap.fileformat.types.document.EnumValue val)
        {
            return EnumValue.create(val.getKey(), val.getValue());
        }

        /// <summary>
        /// Takes the pattern text of a deprecated datetime format and adds fixed Gregorian and
        /// European settings, since the string alone holds neither a calendar nor a digit system.
        /// </summary>
        private static genrap.fileformat.types.document.DateFormat map(string @string)
        {
            return genrap.fileformat.types.document.DateFormat.create(@string, genrap.fileformat.types.document.CalendarKind.createGregorian(), genrap.fileformat.types.document.NumberFormat.createEuropean());
        }

        /// <summary>
        /// An unknown calendar variant falls back to Gregorian, the same calendar that deprecated
        /// formats receive.
        /// </summary>
        private static CalendarKind map(genrap.fileformat.types.document.CalendarKind calendar)
        {
            CalendarKind result;
            if (calendar.isGregorian())
            {
                result = CalendarKind.createGregorian();
            }
            else if (calendar.isPersian())
            {
                result = CalendarKind.createPersian();
            }
            else if (calendar.isUnknownVariant())
            {
                result = CalendarKind.createGregorian();
            }
            else
            {
                throw Err.errM(calendar);
            }
            return result;
        }

        /// <summary>
        /// An unknown digit system falls back to European, matching the digits given to deprecated
        /// date formats.
        /// </summary>
        private static NumberFormat map(genrap.fileformat.types.document.NumberFormat numberFormat)
        {
            NumberFormat result;
            if (numberFormat.isEuropean())
            {
                result = NumberFormat.createEuropean();
            }
            else if (numberFormat.isArabicIndic())
            {
                result = NumberFormat.createArabicIndic();
            }
            else if (numberFormat.isEasternArabicIndic())
            {
                result = NumberFormat.createEasternArabicIndic();
            }
            else if (numberFormat.isUnknownVariant())
            {
                result = NumberFormat.createEuropean();
            }
            else
            {
                throw Err.errM(numberFormat);
            }
            return result;
        }

        private static DateFormat map(genrap.fileformat.types.document.DateFormat format)
        {
            // The pattern string is copied unchanged, while the calendar and digit system go
            // through their own overloads.
            return DateFormat.create(format.getDatetime(), map(format.getCalendar()), map(format.getNumberFormat()));
        }

        private static PriceFormat map(genrap.fileformat.types.document.PriceFormat p)
        {
            // The currency text is copied, the numeric part uses the base number format overload,
            // and the currency position uses its own overload.
            return PriceFormat.create(p.getCurency(), map(p.getNumer()), map(p.getCurrencyPos()));
        }

        /// <summary>
        /// Before and after map one to one, and an unknown position falls back to after the amount.
        /// </summary>
        private static CurrencyPos map(genrap.fileformat.types.document.CurrencyPos curencyPos)
        {
            CurrencyPos result;
            if (curencyPos.isBefore())
            {
                result = CurrencyPos.createBefore();
            }
            else if (curencyPos.isAfter())
            {
                result = CurrencyPos.createAfter();
            }
            else if (curencyPos.isUnknownVariant())
            {
                result = CurrencyPos.createAfter();
            }
            else
            {
                throw Err.errM(curencyPos);
            }
            return result;
        }

        private static BaseNumberFormat map(genrap.fileformat.types.document.BaseNumberFormat b)
        {
            // The digit separator and the count of digits after it are copied as they are;
            // grouping is mapped by the second helper mapper.
            return BaseNumberFormat.create(b.getDigtSep(), b.getDigtsAfterSep(), MapperRSFromFFHelperTwo.map(b.getGrouping()), map(b.getNumberFormat()), map(b.getNegFormat()));
        }

        /// <summary>
        /// Unlike most fallbacks in this file, an unknown negative format maps to the second listed
        /// case, parenthesis, rather than the first.
        /// </summary>
        private static NegFormat map(genrap.fileformat.types.document.NegFormat negFormat)
        {
            NegFormat result;
            if (negFormat.isMinus())
            {
                result = NegFormat.createMinus();
            }
            else if (negFormat.isParenthesis())
            {
                result = NegFormat.createParenthesis();
            }
            else if (negFormat.isUnknownVariant())
            {
                result = NegFormat.createParenthesis();
            }
            else
            {
                throw Err.errM(negFormat);
            }
            return result;
        }
    }
}
