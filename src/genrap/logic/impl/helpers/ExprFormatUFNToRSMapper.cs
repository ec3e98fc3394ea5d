/*
 * Translates an expression format from the ufn types into the report-schema document types by
 * walking the variant tree from the top down. The public entry splits the format into its kind and
 * its break symbol. Each variant is found with its is...() test, unwrapped with as...(), and
 * rebuilt with the matching create factory. Nested parts such as number, calendar, currency
 * position and enum values are handled by recursing into their own overloads. No state is kept
 * between calls, and a variant that matches no test raises an error built by Err.
 */
using genrap.reportschema.document;
using PriceFormatRS = genrap.reportschema.document.PriceFormat;
using CurrencyPosRS = genrap.reportschema.document.CurrencyPos;
using PriceFormatUFN = genrap.ufn.intf.types.PriceFormat;
using CurrencyPosUFN = genrap.ufn.intf.types.CurrencyPos;
using ExprFormatKindUFN = genrap.ufn.intf.types.ExprFormatKind;
using ExprFormatUFN = genrap.ufn.intf.types.ExprFormat;

using ocean.common;

namespace genrap.logic.impl.helpers {
    public class ExprFormatUFNToRSMapper {
        
        /// <summary>
        /// The kind and the break symbol are converted separately by private overloads of the same
        /// name, chosen at compile time by each argument's static type, and then combined into one
        /// document ExprFormat.
        /// </summary>
        public static genrap.reportschema.document.ExprFormat convert
                (genrap.ufn.intf.types.ExprFormat exprFormat) {
            genrap.reportschema.document.ExprFormat result=
                genrap.reportschema.document.ExprFormat.create
                    (ExprFormatUFNToRSMapper.convert(exprFormat.getKind()),
                     ExprFormatUFNToRSMapper.convert(exprFormat.getBreakSymbol()));
            return result;
        }
        
        /// <summary>
        /// The variants are tested in the order plain, datetime, number, percent, price, enum, and
        /// the first true test wins. A kind that matches none of them throws Err.err(), which,
        /// unlike the other converters, is not given the value.
        /// </summary>
        private static genrap.reportschema.document.ExprFormatKind convert
                (genrap.ufn.intf.types.ExprFormatKind exprFormat) {
            genrap.reportschema.document.ExprFormatKind result;
            if ( exprFormat.isPlain()) {
                result= ExprFormatKind.createPlain();
            } else if ( exprFormat.isDatetime()) {
                // The datetime pattern value is passed through as is, while its calendar and its
                // digit-set number format go through their own overloads.
                result= ExprFormatKind.mkDatetime
                            (exprFormat.asDatetime().getDatetime(),
                             convert(exprFormat.asDatetime().getCalendar()),
                             convert(exprFormat.asDatetime().getNumberFormat()));
            } else if ( exprFormat.isNumber()) {
                result= ExprFormatKind.createNumber(convert(exprFormat.asNumber()));
            } else if ( exprFormat.isPercent()) {
                result= ExprFormatKind.createPercent(convert(exprFormat.asPercent()));
            } else if ( exprFormat.isPrice()) {
                // For example, a price whose currency position is after becomes PriceFormat.create
                // with the same currency value, the converted number format and
                // CurrencyPos.createAfter().
                PriceFormatUFN priceFormat= exprFormat.asPrice();
                result= ExprFormatKind.createPrice
                            (PriceFormat.create(priceFormat.getCurency(),
                                                ExprFormatUFNToRSMapper.convert(priceFormat.getNumer()),
                                                ExprFormatUFNToRSMapper.convert(priceFormat.getCurrencyPos())));
            } else if ( exprFormat.isEnum()) {
                // Enum parts go through the map overloads rather than convert; dispatch is still
                // by parameter type.
                result= ExprFormatKind.createEnum(ExprFormatUFNToRSMapper.map(exprFormat.asEnum()));
            } else {
                throw Err.err();
            }
            return result;
        }
        
        private static genrap.reportschema.document.CurrencyPos convert
                (genrap.ufn.intf.types.CurrencyPos curencyPos) {
            genrap.reportschema.document.CurrencyPos result;
            // Only before and after are recognised; any other position throws, with the value
            // handed to Err.errM.
            if ( curencyPos.isBefore()) {
                result= CurrencyPos.createBefore();
            } else if ( curencyPos.isAfter()) {
                result= CurrencyPos.createAfter();
            } else {
                throw Err.errM( curencyPos);
            }
            return result;
        }
        
        private static genrap.reportschema.document.BreakSymbolFormat convert
                (genrap.ufn.intf.types.BreakSymbolFormat format) {
            genrap.reportschema.document.BreakSymbolFormat result;
            if ( format.isNone()) {
                result= BreakSymbolFormat.createNone();
            } else if ( format.isDefault()) {
                result= BreakSymbolFormat.createDefault();
            } else if ( format.isDefine()) {
                // A defined break symbol carries its asDefine() payload across unchanged.
                result= BreakSymbolFormat.createDefine(format.asDefine());
            } else {
                throw Err.errM( format);
            }
            return result;
        }
        
        private static genrap.reportschema.document.EnumFormat map
                (genrap.ufn.intf.types.EnumFormat format) {
            // The value list and the default are mapped independently and then paired in
            // EnumFormat.create.
            genrap.reportschema.document.EnumFormat result=
                genrap.reportschema.document.EnumFormat.create
                    (ExprFormatUFNToRSMapper.map(format.getValues()),
                     ExprFormatUFNToRSMapper.map(format.getDefaultValue()));
            return result;
        }
        
        private static genrap.reportschema.document.EnumDefault map
                (genrap.ufn.intf.types.EnumDefault defaultValue) {
            genrap.reportschema.document.EnumDefault result;
            if ( defaultValue.isNone()) {
                result= EnumDefault.createNone();
            } else if ( defaultValue.isValue()) {
                result= EnumDefault.createValue(defaultValue.asValue());
            } else {
                throw Err.errM( defaultValue);
            }
            return result;
        }
        
        private static genrap.reportschema.document.EnumValues map
                (genrap.ufn.intf.types.EnumValues values) {
            // The code starts from EnumValues.EMPTY and reassigns the result of each put, so put
            // is used as returning the collection to build on. An empty input list therefore
            // returns EMPTY itself.
            genrap.reportschema.document.EnumValues result= EnumValues.EMPTY;
            foreach (genrap.ufn.intf.types.EnumValue val in values.getAll()) {
                // Each value is passed to Err.errN before it is mapped.
                Err.errN( val);
                result= result.put(ExprFormatUFNToRSMapper.map(val));
            }
            return result;
        }
        
        private static genrap.reportschema.document.EnumValue map
                (genrap.ufn.intf.types.EnumValue val) {
            genrap.reportschema.document.EnumValue result=
                genrap.reportschema.document.EnumValue.create(val.getKey(), val.getValue());
            return result;
        }
        
        private static genrap.reportschema.document.BaseNumberFormat convert
                (genrap.ufn.intf.types.BaseNumberFormat number) {
            // The separator and the digits-after-separator values pass straight through. Grouping,
            // digit set and negative style are converted by their own overloads and given in the
            // order BaseNumberFormat.create takes them.
            genrap.reportschema.document.BaseNumberFormat result=
                genrap.reportschema.document.BaseNumberFormat.create
                    (number.getDigtSep(), number.getDigtsAfterSep(),
                     ExprFormatUFNToRSMapper.convert(number.getGrouping()),
                     ExprFormatUFNToRSMapper.convert(number.getNumberFormat()),
                     ExprFormatUFNToRSMapper.convert(number.getNegFormat()));
            return result;
        }
        
        private static genrap.reportschema.document.NegFormat convert
                (genrap.ufn.intf.types.NegFormat negFormat) {
            genrap.reportschema.document.NegFormat result;
            // A negative number maps to either the minus form or the parenthesis form; any other
            // variant throws, with the value attached.
            if ( negFormat.isMinus()) {
                result= NegFormat.createMinus();
            } else if ( negFormat.isParenthesis()) {
                result= NegFormat.createParenthesis();
            } else {
                throw Err.errM( negFormat);
            }
            return result;
        }
        
        private static genrap.reportschema.document.NumberFormat convert
                (genrap.ufn.intf.types.NumberFormat numberFormat) {
            genrap.reportschema.document.NumberFormat result;
            // Three digit sets are recognised: European, Arabic-Indic and Eastern Arabic-Indic.
            // Anything else throws.
            if ( numberFormat.isEuropean()) {
                result= NumberFormat.createEuropean();
            } else if ( numberFormat.isArabicIndic()) {
                result= NumberFormat.createArabicIndic();
            } else if ( numberFormat.isEasternArabicIndic()) {
                result= NumberFormat.createEasternArabicIndic();
            } else {
                throw Err.errM( numberFormat);
            }
            return result;
        }
        
        private static genrap.reportschema.document.CalendarKind convert
                (genrap.ufn.intf.types.CalendarKind calendar) {
            genrap.reportschema.document.CalendarKind result;
            // Gregorian and Persian are the only calendars recognised; any other kind throws.
            if ( calendar.isGregorian()) {
                result= CalendarKind.createGregorian();
            } else if ( calendar.isPersian()) {
                result= CalendarKind.createPersian();
            } else {
                throw Err.errM( calendar);
            }
            return result;
        }
        
        private static genrap.reportschema.document.GroupFormat convert
                (genrap.ufn.intf.types.GroupFormat g) {
            // The group size and the group separator pass through unchanged.
            genrap.reportschema.document.GroupFormat result=
                genrap.reportschema.document.GroupFormat.create
                    (g.getGroup(), g.getGroupSep());
            return result;
        }
        
    }
    
}
