/*
 * Translates a report-schema expression format into the matching UFN format by walking its value
 * tree and rebuilding each part with the UFN factories. The public entry point splits the format
 * into its kind and its break-symbol setting. Each nested union (kind, calendar, digit system,
 * negative style, currency position, enum default) is handled by a private overload of convert,
 * chosen by parameter type. Each union's variants are tested in a fixed order and the first match
 * builds the result; a variant with no branch ends in a thrown error, never a fallback. Leaf
 * values such as the currency, separators and enum keys are passed across unchanged.
 */
namespace genrap.ui.appLogic.helpers {
    public class ExprFormatRSToUFNMapper {
        /// <summary>
        /// Both halves are converted before the UFN value is created, so an unknown kind or break
        /// symbol throws and no partial format is returned.
        /// </summary>
        public static genrap.ufn.intf.types.ExprFormat convert(genrap.reportschema.document.ExprFormat exprFormat) {
            return genrap.ufn.intf.types.ExprFormat.create(convert(exprFormat.getKind()), convert(exprFormat.getBreakSymbol()));
        }
        
        /// <summary>
        /// Variants are tried in the order plain, datetime, number, percent, price, enum. For
        /// example, a price format fails four checks, then its currency, base number format and
        /// currency position are mapped and wrapped in a UFN price format.
        /// </summary>
        private static genrap.ufn.intf.types.ExprFormatKind convert(genrap.reportschema.document.ExprFormatKind exprFormat) {
            genrap.ufn.intf.types.ExprFormatKind a;
            if (exprFormat.isPlain()) {
                a = genrap.ufn.intf.types.ExprFormatKind.createPlain();
            }
            else {
                if (exprFormat.isDatetime()) {
                    // The datetime pattern value crosses as is, but its calendar and its digit
                    // system each go through their own overload below.
                    a = genrap.ufn.intf.types.ExprFormatKind.mkDatetime(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
                }
                else {
                    if (exprFormat.isNumber()) {
                        // Number and percent both carry a base number format, so both use the same
                        // overload.
                        a = genrap.ufn.intf.types.ExprFormatKind.createNumber(convert(exprFormat.asNumber()));
                    }
                    else {
                        if (exprFormat.isPercent()) {
                            a = genrap.ufn.intf.types.ExprFormatKind.createPercent(convert(exprFormat.asPercent()));
                        }
                        else {
                            if (exprFormat.isPrice()) {
                                a = genrap.ufn.intf.types.ExprFormatKind.createPrice(genrap.ufn.intf.types.PriceFormat.create(exprFormat.asPrice().getCurency(), convert(exprFormat.asPrice().getNumer()), convert(exprFormat.asPrice().getCurrencyPos())));
                            }
                            else {
                                if (exprFormat.isEnum()) {
                                    a = genrap.ufn.intf.types.ExprFormatKind.createEnum(convert(exprFormat.asEnum()));
                                }
                                else {
                                    // Reached for any kind outside the six handled ones; unlike
                                    // the other unions, no value is attached to this error.
                                    throw ocean.common.Err.err();
                                }

                            }

                        }

                    }

                }

            }

            return a;
        }
        
        /// <summary>
        /// Only before and after exist here; anything else throws with the value attached.
        /// </summary>
        private static genrap.ufn.intf.types.CurrencyPos convert(genrap.reportschema.document.CurrencyPos curencyPos) {
            genrap.ufn.intf.types.CurrencyPos a;
            if (curencyPos.isBefore()) {
                a = genrap.ufn.intf.types.CurrencyPos.createBefore();
            }
            else {
                if (curencyPos.isAfter()) {
                    a = genrap.ufn.intf.types.CurrencyPos.createAfter();
                }
                else {
                    throw ocean.common.Err.errM(curencyPos);
                }

            }

            return a;
        }
        
        /// <summary>
        /// None and default carry no data; only the defined variant passes its symbol through from
        /// asDefine.
        /// </summary>
        private static genrap.ufn.intf.types.BreakSymbolFormat convert(genrap.reportschema.document.BreakSymbolFormat format) {
            genrap.ufn.intf.types.BreakSymbolFormat a;
            if (format.isNone()) {
                a = genrap.ufn.intf.types.BreakSymbolFormat.createNone();
            }
            else {
                if (format.isDefault()) {
                    a = genrap.ufn.intf.types.BreakSymbolFormat.createDefault();
                }
                else {
                    if (format.isDefine()) {
                        a = genrap.ufn.intf.types.BreakSymbolFormat.createDefine(format.asDefine());
                    }
                    else {
                        throw ocean.common.Err.errM(format);
                    }

                }

            }

            return a;
        }
        
        /// <summary>
        /// Values and default are converted independently, so nothing here checks the default
        /// against the value list.
        /// </summary>
        private static genrap.ufn.intf.types.EnumFormat convert(genrap.reportschema.document.EnumFormat format) {
            return genrap.ufn.intf.types.EnumFormat.create(convert(format.getValues()), convert(format.getDefaultValue()));
        }
        
        /// <summary>
        /// None maps to none, and a value default keeps its content unchanged.
        /// </summary>
        private static genrap.ufn.intf.types.EnumDefault convert(genrap.reportschema.document.EnumDefault defaultValue) {
            genrap.ufn.intf.types.EnumDefault a;
            if (defaultValue.isNone()) {
                a = genrap.ufn.intf.types.EnumDefault.createNone();
            }
            else {
                if (defaultValue.isValue()) {
                    a = genrap.ufn.intf.types.EnumDefault.createValue(defaultValue.asValue());
                }
                else {
                    throw ocean.common.Err.errM(defaultValue);
                }

            }

            return a;
        }
        
        /// <summary>
        /// Builds the collection by starting from EMPTY and assigning back each put result, so
        /// elements are added in the order getAll yields them; an empty source gives EMPTY.
        /// </summary>
        private static genrap.ufn.intf.types.EnumValues convert(genrap.reportschema.document.EnumValues values) {
            genrap.ufn.intf.types.EnumValues a = genrap.ufn.intf.types.EnumValues.EMPTY;
            foreach (genrap.reportschema.document.EnumValue n in values.getAll()) {
                ocean.common.Err.errN(n);
                a = a.put(convert(n));
            }
            return a;
        }
        
        private static genrap.ufn.intf.types.EnumValue convert(genrap.reportschema.document.EnumValue val) {
            return genrap.ufn.intf.types.EnumValue.create(val.getKey(), val.getValue());
        }
        
        /// <summary>
        /// The digit separator and digits-after-separator values pass through; grouping, digit
        /// system and negative style are converted by their own overloads.
        /// </summary>
        private static genrap.ufn.intf.types.BaseNumberFormat convert(genrap.reportschema.document.BaseNumberFormat number) {
            return genrap.ufn.intf.types.BaseNumberFormat.create(number.getDigtSep(), number.getDigtsAfterSep(), convert(number.getGrouping()), convert(number.getNumberFormat()), convert(number.getNegFormat()));
        }
        
        /// <summary>
        /// Minus and parenthesis are the only negative styles mapped; any other value throws.
        /// </summary>
        private static genrap.ufn.intf.types.NegFormat convert(genrap.reportschema.document.NegFormat negFormat) {
            genrap.ufn.intf.types.NegFormat a;
            if (negFormat.isMinus()) {
                a = genrap.ufn.intf.types.NegFormat.createMinus();
            }
            else {
                if (negFormat.isParenthesis()) {
                    a = genrap.ufn.intf.types.NegFormat.createParenthesis();
                }
                else {
                    throw ocean.common.Err.errM(negFormat);
                }

            }

            return a;
        }
        
        /// <summary>
        /// Three digit systems are recognised, checked European first, then Arabic-Indic, then
        /// Eastern Arabic-Indic.
        /// </summary>
        private static genrap.ufn.intf.types.NumberFormat convert(genrap.reportschema.document.NumberFormat numberFormat) {
            genrap.ufn.intf.types.NumberFormat a;
            if (numberFormat.isEuropean()) {
                a = genrap.ufn.intf.types.NumberFormat.createEuropean();
            }
            else {
                if (numberFormat.isArabicIndic()) {
                    a = genrap.ufn.intf.types.NumberFormat.createArabicIndic();
                }
                else {
                    if (numberFormat.isEasternArabicIndic()) {
                        a = genrap.ufn.intf.types.NumberFormat.createEasternArabicIndic();
                    }
                    else {
                        throw ocean.common.Err.errM(numberFormat);
                    }

                }

            }

            return a;
        }
        
        /// <summary>
        /// Gregorian and Persian are the only calendars handled; any other throws with the value
        /// attached.
        /// </summary>
        private static genrap.ufn.intf.types.CalendarKind convert(genrap.reportschema.document.CalendarKind calendar) {
            genrap.ufn.intf.types.CalendarKind a;
            if (calendar.isGregorian()) {
                a = genrap.ufn.intf.types.CalendarKind.createGregorian();
            }
            else {
                if (calendar.isPersian()) {
                    a = genrap.ufn.intf.types.CalendarKind.createPersian();
                }
                else {
                    throw ocean.common.Err.errM(calendar);
                }

            }

            return a;
        }
        
        /// <summary>
        /// Both grouping values are copied without conversion.
        /// </summary>
        private static genrap.ufn.intf.types.GroupFormat convert(genrap.reportschema.document.GroupFormat format) {
            return genrap.ufn.intf.types.GroupFormat.create(format.getGroup(), format.getGroupSep());
        }
    }
}
