/*
 * Translates an expression format from the genrap.ufn.intf.types model into the matching
 * genrap.reportschema.document model. The public convert builds the top-level format from a
 * converted kind and a converted break-symbol setting. A family of private overloads walks each
 * nested part in turn: format kind, price, enum table, number layout, negative style, digit script
 * and calendar. Each variant overload tests the source with its is-predicates in a fixed order and
 * calls the matching create factory. A source that matches no branch throws through ManipErrors.
 * The helper keeps no state between calls.
 */
using BaseNumberFormat = genrap.reportschema.document.BaseNumberFormat;
using BreakSymbolFormat = genrap.reportschema.document.BreakSymbolFormat;
using CalendarKind = genrap.reportschema.document.CalendarKind;
using CurrencyPos = genrap.reportschema.document.CurrencyPos;
using EnumDefault = genrap.reportschema.document.EnumDefault;
using EnumFormat = genrap.reportschema.document.EnumFormat;
using EnumValue = genrap.reportschema.document.EnumValue;
using EnumValues = genrap.reportschema.document.EnumValues;
using ExprFormat = genrap.reportschema.document.ExprFormat;
using ExprFormatKind = genrap.reportschema.document.ExprFormatKind;
using GroupFormat = genrap.reportschema.document.GroupFormat;
using NegFormat = genrap.reportschema.document.NegFormat;
using NumberFormat = genrap.reportschema.document.NumberFormat;

using ManipErrors = genrap.manip.impl.err.ManipErrors;

namespace genrap.manip.impl.complex.text
{
    public class ExprManipHelper {

        /// <summary>
        /// Kind and break symbol are converted independently and then joined. An exception from
        /// either one aborts the whole call, so no partly converted format is ever returned.
        /// </summary>
        public static ExprFormat convert(genrap.ufn.intf.types.ExprFormat exprFormat) {
            return ExprFormat.create(convert(exprFormat.getKind()), convert(exprFormat.getBreakSymbol()));
        }

        /// <summary>
        /// Branches are tried in the order plain, datetime, number, percent, price, enum. Datetime
        /// keeps its datetime value unchanged and converts its calendar and digit script. Number
        /// and percent both go through the BaseNumberFormat overload.
        /// </summary>
        private static ExprFormatKind convert(genrap.ufn.intf.types.ExprFormatKind exprFormat) {
            ExprFormatKind result;
            if (exprFormat.isPlain()) {
                result = ExprFormatKind.createPlain();
            } else if (exprFormat.isDatetime()) {
                result = ExprFormatKind.mkDatetime(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
            } else if (exprFormat.isNumber()) {
                result = ExprFormatKind.createNumber(convert(exprFormat.asNumber()));
            } else if (exprFormat.isPercent()) {
                result = ExprFormatKind.createPercent(convert(exprFormat.asPercent()));
            } else if (exprFormat.isPrice()) {
                // Price has no overload of its own. The currency is copied as given, while the
                // number settings and the currency position are converted separately before
                // PriceFormat.create combines them.
                genrap.ufn.intf.types.PriceFormat price = exprFormat.asPrice();
                result = ExprFormatKind.createPrice(genrap.reportschema.document.PriceFormat.create(price.getCurency(), convert(price.getNumer()), convert(price.getCurrencyPos())));
            } else if (exprFormat.isEnum()) {
                result = ExprFormatKind.createEnum(convert(exprFormat.asEnum()));
            } else {
                // An unrecognised kind is reported as internalError, not as inconsistentSchema as
                // in the currency, enum-default and negative-format converters.
                throw ManipErrors.internalError();
            }
            return result;
        }

        /// <summary>
        /// Only the before and after positions are recognised; anything else throws
        /// inconsistentSchema.
        /// </summary>
        private static CurrencyPos convert(genrap.ufn.intf.types.CurrencyPos curencyPos) {
            CurrencyPos result;
            if (curencyPos.isBefore()) {
                result = CurrencyPos.createBefore();
            } else if (curencyPos.isAfter()) {
                result = CurrencyPos.createAfter();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// The define variant carries its own symbol, which is passed through from asDefine without
        /// conversion.
        /// </summary>
        private static BreakSymbolFormat convert(genrap.ufn.intf.types.BreakSymbolFormat format) {
            BreakSymbolFormat result;
            if (format.isNone()) {
                result = BreakSymbolFormat.createNone();
            } else if (format.isDefault()) {
                result = BreakSymbolFormat.createDefault();
            } else if (format.isDefine()) {
                result = BreakSymbolFormat.createDefine(format.asDefine());
            } else {
                throw ManipErrors.internalError();
            }
            return result;
        }

        /// <summary>
        /// The value table and the default are converted separately. Nothing here checks that a
        /// given default appears among the values.
        /// </summary>
        private static EnumFormat convert(genrap.ufn.intf.types.EnumFormat format) {
            return EnumFormat.create(convert(format.getValues()), convert(format.getDefaultValue()));
        }

        private static EnumDefault convert(genrap.ufn.intf.types.EnumDefault defaultValue) {
            EnumDefault result;
            if (defaultValue.isNone()) {
                result = EnumDefault.createNone();
            } else if (defaultValue.isValue()) {
                result = EnumDefault.createValue(defaultValue.asValue());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// Starts from EMPTY and folds each converted value in with put, keeping the returned map
        /// for the next step. A null entry throws internalError and stops the whole conversion.
        /// Casting to object makes the null test a plain reference comparison, which no overloaded
        /// == on the type can change.
        /// </summary>
        private static EnumValues convert(genrap.ufn.intf.types.EnumValues values) {
            EnumValues result = EnumValues.EMPTY;
            foreach (genrap.ufn.intf.types.EnumValue val in values.getAll()) {
                if ((object)val == null) {
                    throw ManipErrors.internalError();
                }
                result = result.put(convert(val));
            }
            return result;
        }

        private static EnumValue convert(genrap.ufn.intf.types.EnumValue val) {
            return EnumValue.create(val.getKey(), val.getValue());
        }

        /// <summary>
        /// The digit separator and the digits-after-separator count are copied as given. Grouping,
        /// digit script and negative style are converted by their overloads; the negative style
        /// goes through covert.
        /// </summary>
        private static BaseNumberFormat convert(genrap.ufn.intf.types.BaseNumberFormat number) {
            return BaseNumberFormat.create(number.getDigtSep(), number.getDigtsAfterSep(), convert(number.getGrouping()), convert(number.getNumberFormat()), covert(number.getNegFormat()));
        }

        /// <summary>
        /// Only the minus and parenthesis styles are recognised; anything else throws
        /// inconsistentSchema.
        /// </summary>
        private static NegFormat covert(genrap.ufn.intf.types.NegFormat negFormat) {
            NegFormat result;
            if (negFormat.isMinus()) {
                result = NegFormat.createMinus();
            } else if (negFormat.isParenthesis()) {
                result = NegFormat.createParenthesis();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// Maps the three supported digit scripts: European, Arabic-Indic and Eastern Arabic-Indic.
        /// Any other value is an internalError.
        /// </summary>
        private static NumberFormat convert(genrap.ufn.intf.types.NumberFormat numberFormat) {
            NumberFormat result;
            if (numberFormat.isEuropean()) {
                result = NumberFormat.createEuropean();
            } else if (numberFormat.isArabicIndic()) {
                result = NumberFormat.createArabicIndic();
            } else if (numberFormat.isEasternArabicIndic()) {
                result = NumberFormat.createEasternArabicIndic();
            } else {
                throw ManipErrors.internalError();
            }
            return result;
        }

        /// <summary>
        /// Only Gregorian and Persian calendars are mapped; any other value is an internalError.
        /// </summary>
        private static CalendarKind convert(genrap.ufn.intf.types.CalendarKind calendar) {
            CalendarKind result;
            if (calendar.isGregorian()) {
                result = CalendarKind.createGregorian();
            } else if (calendar.isPersian()) {
                result = CalendarKind.createPersian();
            } else {
                throw ManipErrors.internalError();
            }
            return result;
        }

        /// <summary>
        /// The grouping value and its separator are copied unchanged.
        /// </summary>
        private static GroupFormat convert(genrap.ufn.intf.types.GroupFormat format) {
            return GroupFormat.create(format.getGroup(), format.getGroupSep());
        }

    }
}
