/*
 * Translates a UFN expression format back into the report-schema form, mirroring the other mapper
 * branch for branch. The public convert splits the format into kind and break symbol. Each nested
 * union is resolved by a same-named overload chosen by parameter type; variants are tested in a
 * fixed order, and the method throws when none matches. Leaf values are passed through unchanged.
 * The two mapper classes must stay in step: a variant added to one side needs a branch in both, or
 * its conversion reaches the throw.
 */
namespace genrap.ui.appLogic.helpers {
    public class ExprFormatUFNToRSMapper {
        public static genrap.reportschema.document.ExprFormat convert(genrap.ufn.intf.types.ExprFormat exprFormat) {
            // Kind and break symbol are converted before the document value is built, so a failure
            // in either leaves nothing half-created.
            return genrap.reportschema.document.ExprFormat.create(convert(exprFormat.getKind()), convert(exprFormat.getBreakSymbol()));
        }
        
        /// <summary>
        /// Public, unlike the matching overload in the reverse mapper, so a caller can map a bare
        /// kind without a surrounding format. The checks run in the order plain, datetime, number,
        /// percent, price, enum, and the first true one decides.
        /// </summary>
        public static genrap.reportschema.document.ExprFormatKind convert(genrap.ufn.intf.types.ExprFormatKind exprFormat) {
            // Holds the price format so asPrice is read once and its currency, number format and
            // position all come from the same value.
            genrap.ufn.intf.types.PriceFormat a;
            genrap.reportschema.document.ExprFormatKind b;
            if (exprFormat.isPlain()) {
                b = genrap.reportschema.document.ExprFormatKind.createPlain();
            }
            else {
                if (exprFormat.isDatetime()) {
                    // The datetime pattern value crosses unchanged; its calendar and digit system
                    // are mapped by the overloads below.
                    b = genrap.reportschema.document.ExprFormatKind.mkDatetime(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
                }
                else {
                    if (exprFormat.isNumber()) {
                        // Number and percent both wrap a base number format and share one
                        // overload.
                        b = genrap.reportschema.document.ExprFormatKind.createNumber(convert(exprFormat.asNumber()));
                    }
                    else {
                        if (exprFormat.isPercent()) {
                            b = genrap.reportschema.document.ExprFormatKind.createPercent(convert(exprFormat.asPercent()));
                        }
                        else {
                            if (exprFormat.isPrice()) {
                                a = exprFormat.asPrice();
                                b = genrap.reportschema.document.ExprFormatKind.createPrice(genrap.reportschema.document.PriceFormat.create(a.getCurency(), convert(a.getNumer()), convert(a.getCurrencyPos())));
                            }
                            else {
                                if (exprFormat.isEnum()) {
                                    b = genrap.reportschema.document.ExprFormatKind.createEnum(convert(exprFormat.asEnum()));
                                }
                                else {
                                    // Reached for a kind outside the six handled ones; this error
                                    // carries no value.
                                    throw ocean.common.Err.err();
                                }

                            }

                        }

                    }

                }

            }

            return b;
        }
        
        /// <summary>
        /// Only before and after are mapped; any other position throws with the value attached.
        /// </summary>
        private static genrap.reportschema.document.CurrencyPos convert(genrap.ufn.intf.types.CurrencyPos curencyPos) {
            genrap.reportschema.document.CurrencyPos a;
            if (curencyPos.isBefore()) {
                a = genrap.reportschema.document.CurrencyPos.createBefore();
            }
            else {
                if (curencyPos.isAfter()) {
                    a = genrap.reportschema.document.CurrencyPos.createAfter();
                }
                else {
                    throw ocean.common.Err.errM(curencyPos);
                }

            }

            return a;
        }
        
        /// <summary>
        /// Only the defined variant carries data, the symbol from asDefine, which is copied as is.
        /// </summary>
        private static genrap.reportschema.document.BreakSymbolFormat convert(genrap.ufn.intf.types.BreakSymbolFormat format) {
            genrap.reportschema.document.BreakSymbolFormat a;
            if (format.isNone()) {
                a = genrap.reportschema.document.BreakSymbolFormat.createNone();
            }
            else {
                if (format.isDefault()) {
                    a = genrap.reportschema.document.BreakSymbolFormat.createDefault();
                }
                else {
                    if (format.isDefine()) {
                        a = genrap.reportschema.document.BreakSymbolFormat.createDefine(format.asDefine());
                    }
                    else {
                        throw ocean.common.Err.errM(format);
                    }

                }

            }

            return a;
        }
        
        /// <summary>
        /// Values and default are mapped separately; no check links the default to the list.
        /// </summary>
        private static genrap.reportschema.document.EnumFormat convert(genrap.ufn.intf.types.EnumFormat format) {
            return genrap.reportschema.document.EnumFormat.create(convert(format.getValues()), convert(format.getDefaultValue()));
        }
        
        /// <summary>
        /// None stays none, and a value default keeps its content.
        /// </summary>
        private static genrap.reportschema.document.EnumDefault convert(genrap.ufn.intf.types.EnumDefault defaultValue) {
            genrap.reportschema.document.EnumDefault a;
            if (defaultValue.isNone()) {
                a = genrap.reportschema.document.EnumDefault.createNone();
            }
            else {
                if (defaultValue.isValue()) {
                    a = genrap.reportschema.document.EnumDefault.createValue(defaultValue.asValue());
                }
                else {
                    throw ocean.common.Err.errM(defaultValue);
                }

            }

            return a;
        }
        
        /// <summary>
        /// Starts from EMPTY and assigns back each put result, keeping getAll order; an empty list
        /// yields EMPTY.
        /// </summary>
        private static genrap.reportschema.document.EnumValues convert(genrap.ufn.intf.types.EnumValues values) {
            genrap.reportschema.document.EnumValues a = genrap.reportschema.document.EnumValues.EMPTY;
            foreach (genrap.ufn.intf.types.EnumValue n in values.getAll()) {
                ocean.common.Err.errN(n);
                a = a.put(convert(n));
            }
            return a;
        }
        
        /// <summary>
        /// Key and value are copied unchanged.
        /// </summary>
        private static genrap.reportschema.document.EnumValue convert(genrap.ufn.intf.types.EnumValue val) {
            return genrap.reportschema.document.EnumValue.create(val.getKey(), val.getValue());
        }
        
        /// <summary>
        /// The two digit-separator values pass through; grouping, digit system and negative style
        /// use their own overloads.
        /// </summary>
        private static genrap.reportschema.document.BaseNumberFormat convert(genrap.ufn.intf.types.BaseNumberFormat number) {
            return genrap.reportschema.document.BaseNumberFormat.create(number.getDigtSep(), number.getDigtsAfterSep(), convert(number.getGrouping()), convert(number.getNumberFormat()), convert(number.getNegFormat()));
        }
        
        /// <summary>
        /// Minus and parenthesis are the two negative styles; anything else throws.
        /// </summary>
        private static genrap.reportschema.document.NegFormat convert(genrap.ufn.intf.types.NegFormat negFormat) {
            genrap.reportschema.document.NegFormat a;
            if (negFormat.isMinus()) {
                a = genrap.reportschema.document.NegFormat.createMinus();
            }
            else {
                if (negFormat.isParenthesis()) {
                    a = genrap.reportschema.document.NegFormat.createParenthesis();
                }
                else {
                    throw ocean.common.Err.errM(negFormat);
                }

            }

            return a;
        }
        
        /// <summary>
        /// European, Arabic-Indic and Eastern Arabic-Indic are checked in that order; an unknown
        /// system throws.
        /// </summary>
        private static genrap.reportschema.document.NumberFormat convert(genrap.ufn.intf.types.NumberFormat numberFormat) {
            genrap.reportschema.document.NumberFormat a;
            if (numberFormat.isEuropean()) {
                a = genrap.reportschema.document.NumberFormat.createEuropean();
            }
            else {
                if (numberFormat.isArabicIndic()) {
                    a = genrap.reportschema.document.NumberFormat.createArabicIndic();
                }
                else {
                    if (numberFormat.isEasternArabicIndic()) {
                        a = genrap.reportschema.document.NumberFormat.createEasternArabicIndic();
                    }
                    else {
                        throw ocean.common.Err.errM(numberFormat);
                    }

                }

            }

            return a;
        }
        
        /// <summary>
        /// Gregorian and Persian only; any other calendar throws with the value attached.
        /// </summary>
        private static genrap.reportschema.document.CalendarKind convert(genrap.ufn.intf.types.CalendarKind calendar) {
            genrap.reportschema.document.CalendarKind a;
            if (calendar.isGregorian()) {
                a = genrap.reportschema.document.CalendarKind.createGregorian();
            }
            else {
                if (calendar.isPersian()) {
                    a = genrap.reportschema.document.CalendarKind.createPersian();
                }
                else {
                    throw ocean.common.Err.errM(calendar);
                }

            }

            return a;
        }
        
        private static genrap.reportschema.document.GroupFormat convert(genrap.ufn.intf.types.GroupFormat format) {
            return genrap.reportschema.document.GroupFormat.create(format.getGroup(), format.getGroupSep());
        }
    }
}
