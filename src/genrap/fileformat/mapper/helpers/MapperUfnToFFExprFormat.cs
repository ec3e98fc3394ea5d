/*
 * Turns the UFN form of an expression format into file-format types as two separate results:
 * convertExprFormat produces the format kind and convertBreakSymbol produces the break symbol.
 * Each private convert overload handles one nested type, chosen by parameter type, and recurses
 * into its parts. A price, for example, becomes a PriceFormat whose number part becomes a
 * BaseNumberFormat with grouping, numeral and negative-sign parts. Variants are tested with
 * isX/asX in a fixed order, and an unmatched value throws through Err. Neither public method
 * checks its argument for null, so callers must handle null first.
 */
using Err = ocean.common.Err;
using BaseNumberFormat = genrap.fileformat.types.ufn.BaseNumberFormat;
using BreakSymbolFormat = genrap.fileformat.types.ufn.BreakSymbolFormat;
using CalendarKind = genrap.fileformat.types.ufn.CalendarKind;
using CurrencyPos = genrap.fileformat.types.ufn.CurrencyPos;
using EnumDefault = genrap.fileformat.types.ufn.EnumDefault;
using EnumFormat = genrap.fileformat.types.ufn.EnumFormat;
using EnumValue = genrap.fileformat.types.ufn.EnumValue;
using EnumValues = genrap.fileformat.types.ufn.EnumValues;
using ExprFormat = genrap.fileformat.types.ufn.ExprFormat;
using GroupFormat = genrap.fileformat.types.ufn.GroupFormat;
using NegFormat = genrap.fileformat.types.ufn.NegFormat;
using NewGroupFormat = genrap.fileformat.types.ufn.NewGroupFormat;
using NumberFormat = genrap.fileformat.types.ufn.NumberFormat;
using PriceFormat = genrap.fileformat.types.ufn.PriceFormat;

namespace genrap.fileformat.mapper.helpers
{
public class MapperUfnToFFExprFormat {
    public static ExprFormat convertExprFormat(genrap.ufn.intf.types.ExprFormat exprFormat) {
        return convert(exprFormat.getKind());
    }

    public static genrap.fileformat.types.ufn.BreakSymbolFormat convertBreakSymbol(genrap.ufn.intf.types.ExprFormat exprFormat) {                                                    
        return convert(exprFormat.getBreakSymbol());                                                                                                                                
    } 

    /// <summary>
    /// Kinds are checked in the order plain, datetime, number, percent, price, enum. Number and
    /// percent share the BaseNumberFormat converter. An unknown kind throws Err.err() with no
    /// argument, unlike the errM calls elsewhere.
    /// </summary>
    private static ExprFormat convert(genrap.ufn.intf.types.ExprFormatKind exprFormat) {
        if (exprFormat.isPlain()) {
            return ExprFormat.createPlain();
        } else if (exprFormat.isDatetime()) {
            // The datetime value is passed on unchanged; only its calendar and number formatting
            // are converted.
            return ExprFormat.mkDatetimeNew(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()) );
        } else if (exprFormat.isNumber()) {
            return ExprFormat.createNumber(convert(exprFormat.asNumber()));
        } else if (exprFormat.isPercent()) {
            return ExprFormat.createPercent(convert(exprFormat.asPercent()));
        } else if (exprFormat.isPrice()) {
            // The currency value is copied as is, while the number part and the currency position
            // are converted.
            genrap.ufn.intf.types.PriceFormat priceFormat= exprFormat.asPrice();
            return ExprFormat.createPrice(PriceFormat.create(
                priceFormat.getCurency(), 
                convert(priceFormat.getNumer()), 
                convert(priceFormat.getCurrencyPos())
            ));
        } else if (exprFormat.isEnum()) {
            return ExprFormat.createEnum(convert(exprFormat.asEnum()));
        }
        throw Err.err();
    }

    private static CurrencyPos convert(genrap.ufn.intf.types.CurrencyPos curencyPos) {
        if (curencyPos.isBefore()) {
            return CurrencyPos.createBefore();
        } else if (curencyPos.isAfter()) {
            return CurrencyPos.createAfter();
        } else {
            throw Err.errM(curencyPos);
        }
    }


    private static genrap.fileformat.types.ufn.EnumFormat convert(genrap.ufn.intf.types.EnumFormat format) {
        return EnumFormat.create(convert(format.getValues()), convert(format.getDefaultValue()));
    }
               
    private static genrap.fileformat.types.ufn.EnumDefault convert( genrap.ufn.intf.types.EnumDefault defaultValue) {
        if (defaultValue.isNone()) {
            return genrap.fileformat.types.ufn.EnumDefault.createNone();
        } else if (defaultValue.isValue()) {
            return genrap.fileformat.types.ufn.EnumDefault.createValue(defaultValue.asValue());
        }
        throw Err.errM(defaultValue);
    }
                     
    /// <summary>
    /// Each value is passed to Err.errN before it is converted, then put into a collection built up
    /// from EMPTY, with the result of put reassigned each time.
    /// </summary>
    private static genrap.fileformat.types.ufn.EnumValues convert(genrap.ufn.intf.types.EnumValues values) {   
        EnumValues newValues = EnumValues.EMPTY;                                                              
      foreach (genrap.ufn.intf.types.EnumValue value in values.getAll()) {   
       Err.errN(value);
        newValues = newValues.put(convert(value));       
      }      
      return newValues;                                                                   
    } 

    private static genrap.fileformat.types.ufn.EnumValue convert(genrap.ufn.intf.types.EnumValue val) {
        return EnumValue.create(val.getKey(), val.getValue());
    }


    private static genrap.fileformat.types.ufn.BreakSymbolFormat convert(genrap.ufn.intf.types.BreakSymbolFormat format) {               
        return format.isNone() ? BreakSymbolFormat.createNone()                                                 
            : format.isDefault() ? BreakSymbolFormat.createDefault()                                                    
            : format.isDefine() ? BreakSymbolFormat.createDefine(format.asDefine())                                         
            : throw Err.errM(format);                                                                            
    }                                                                                                                  
               
    /// <summary>
    /// The digit separator and the digits after it are copied unchanged; grouping, numeral system
    /// and negative format are converted.
    /// </summary>
    private static genrap.fileformat.types.ufn.BaseNumberFormat convert(genrap.ufn.intf.types.BaseNumberFormat number) {

        return BaseNumberFormat.create(         
            number.getDigtSep(),         
            number.getDigtsAfterSep(),          
            convert(number.getGrouping()),          
            convert(number.getNumberFormat()),          
            convert(number.getNegFormat())      
        );      
    }                                                           
               
    private static genrap.fileformat.types.ufn.NegFormat convert(genrap.ufn.intf.types.NegFormat negFormat) {
        // Negative numbers use either a minus sign or parentheses; any other variant throws.
        return negFormat.isMinus() ? NegFormat.createMinus() : negFormat.isParenthesis() ? NegFormat.createParenthesis() : throw Err.errM(negFormat);
    }                                          

    /// <summary>
    /// Three numeral systems are recognised (European, Arabic-Indic, Eastern Arabic-Indic);
    /// anything else throws.
    /// </summary>
    private static genrap.fileformat.types.ufn.NumberFormat convert(genrap.ufn.intf.types.NumberFormat numberFormat) {                
        return numberFormat.isEuropean() ? NumberFormat.createEuropean() 
            : numberFormat.isArabicIndic() ? NumberFormat.createArabicIndic() 
            : numberFormat.isEasternArabicIndic() ? NumberFormat.createEasternArabicIndic() : throw Err.errM(numberFormat);
    }

    private static genrap.fileformat.types.ufn.CalendarKind convert(genrap.ufn.intf.types.CalendarKind calendar) {
        return calendar.isGregorian() ? CalendarKind.createGregorian() : calendar.isPersian() ? CalendarKind.createPersian() : throw Err.errM(calendar);
    }

    /// <summary>
    /// A group size of 0 gives None whatever the separator, because the separator is not read in
    /// that case. Otherwise a single-space separator gives a plain group and any other separator is
    /// kept: size 3 with " " gives createGroup(3), and size 3 with "," gives createGroupWithSep
    /// with 3 and ",".
    /// </summary>
    private static genrap.fileformat.types.ufn.GroupFormat convert(genrap.ufn.intf.types.GroupFormat format) {
        return format.getGroup() == 0 ? GroupFormat.createNone()
            : format.getGroupSep().Equals(" ") ? GroupFormat.createGroup(format.getGroup())
            : GroupFormat.createGroupWithSep(NewGroupFormat.create(format.getGroup(), format.getGroupSep()));
        }
}
}
