/*
 * Converts between text such as "12,5 cm" and Length values, in both directions. Parsing trims the
 * text, detects a unit suffix, and falls back to a default unit when there is none. The number is
 * then read with the caller's decimal separator and normalised. Millimetres, metres and inches are
 * stored as centimetres, pixels as pixels, and points as points. Printing converts a Length into
 * the wanted unit and rounds it to two decimals. It then strips trailing zeros, restores the
 * caller's decimal separator and appends the unit suffix.
 */
namespace genrap.ui.appLogic.helpers {
    using System;
    using com.ms.vjsharp.lang;
    using genrap.reportschema.@base;
    using genrap.ui.appLogic.helpers.types;
    using ocean.common;
    using LengthUnit = genrap.ui.appLogic.helpers.types.LengthUnit;
    
    
    public class LengthInterpreter {
        private const string POINTS_UNIT = "pt";
        private const string PIXELS_UNIT = "px";
        private const string CENTIMETERS_UNIT = "cm";
        private const string MILIMETERS_UNIT = "mm";
        private const string METERS_UNIT = "m";
        private const string INCH_UNIT = "in";
        /// <summary>
        /// Used by the overloads that take no unit. Text without a suffix is read as centimetres,
        /// and print without a unit writes centimetres.
        /// </summary>
        private static readonly LengthUnit DEFAULT_UNIT = LengthUnit.createCentimiter();
        
        public LengthInterpreter() {
        }
        
        public static string print(Length length, char decimalPoint) {
            return print(length, DEFAULT_UNIT, decimalPoint);
        }
        
        /// <summary>
        /// Returns null when the number part cannot be parsed. For example, with ',' as the
        /// separator, "12,5 cm" is trimmed and detected as cm, and the suffix is cut to give
        /// "12,5". That becomes "12.5", which is parsed to 12.5 and stored as 12.5 cm. Unit
        /// detection lowercases only a copy, so "5 CM" also works, because cutUnit removes
        /// characters by count.
        /// </summary>
        public static Length tryParse(string data, LengthUnit defUnit, char decimalPoint) {
            data = StringImpl.trim(data);
            LengthUnit unit = tryParseUnit(data);
            string valueString = data;
            if (unit == null) {
                unit = defUnit;
            }
            else {
                valueString = StringImpl.trim(cutUnit(data, unit));
            }
            java.lang.Double value = tryParseDouble(valueString, decimalPoint);
            if (value == null) {
                return null;
            }
            return createLength(value.doubleValue(), unit);
        }
        
        public static Length tryParse(string data, char decimalPoint) {
            return tryParse(data, DEFAULT_UNIT, decimalPoint);
        }
        
        /// <summary>
        /// Returns null both for unparseable text and for any length whose comparison with zero is
        /// below 1. A value equal to zero is therefore rejected along with lower ones.
        /// </summary>
        public static Length tryParsePositive(string data, char decimalPoint) {
            Length rerturn = tryParse(data, decimalPoint);
            if (rerturn == null) {
                return null;
            }
            if (LengthHelper.cmp(rerturn, LengthHelper.createZero()) < 1) {
                return null;
            }
            return rerturn;
        }
        
        /// <summary>
        /// Rounds to two decimals and prints the result, trimming trailing zeros through
        /// getLastSignificant. For example, 1.234 becomes 123.4, then round gives 123, and dividing
        /// gives 1.23, printed as "1.23". A value of 2.0 prints as "2.0" and is trimmed to "2".
        /// </summary>
        private static string round(double val) {
            double rv = java.lang.Math.round(val * 100.0) / 100.0;
            string strV = java.lang.Double.toString(rv);
            int i = StringImpl.indexOf(strV, 46);
            if (i == -1) {
                return strV;
            }
            return StringImpl.substring(strV, 0, getLastSignificant(strV));
        }
        
        /// <summary>
        /// Scans the text from its end. It returns the length up to the last non-zero character, or
        /// cuts just before the '.' when every digit after it is zero, keeping at least one
        /// character. For "2.50" it returns 3, giving "2.5". For "2.0" it stops at '.', giving 1
        /// and so "2".
        /// </summary>
        private static int getLastSignificant(string strV) {
            Err.ensure(StringImpl.indexOf(strV, 46) != -1);
            for (int i = StringImpl.length(strV); i >= 1; --i) {
                char ch = StringImpl.charAt(strV, i - 1);
                if (ch == '.') {
                    return System.Math.Max(1, i - 1);
                }
                if (ch != '0') {
                    return i;
                }
            }
            throw Err.err();
        }
        
        /// <summary>
        /// The caller's separator is first mapped to '.'. If the text still contains character 44
        /// afterwards, null is returned before DoubleHelper.tryParse ever sees it.
        /// </summary>
        private static java.lang.Double tryParseDouble(string value, char decimalPoint) {
            value = StringImpl.replace(value, decimalPoint, '.');
            if (StringImpl.indexOf(value, 44) != -1) {
                return null;
            }
            return ocean.common.DoubleHelper.tryParse(value);
        }
        
        /// <summary>
        /// The order of checks matters, because "cm" and "mm" both end with "m". Metres are tested
        /// only after those two, so "5cm" is read as centimetres and not as metres. Returns null
        /// when no known suffix ends the text.
        /// </summary>
        private static LengthUnit tryParseUnit(string data) {
            data = StringImpl.toLowerCase(data);
            if (StringImpl.endsWith(data, POINTS_UNIT)) {
                return LengthUnit.createPoint();
            }
            if (StringImpl.endsWith(data, PIXELS_UNIT)) {
                return LengthUnit.createPixel();
            }
            if (StringImpl.endsWith(data, CENTIMETERS_UNIT)) {
                return LengthUnit.createCentimiter();
            }
            if (StringImpl.endsWith(data, MILIMETERS_UNIT)) {
                return LengthUnit.createMilimeter();
            }
            if (StringImpl.endsWith(data, METERS_UNIT)) {
                return LengthUnit.createMeter();
            }
            if (StringImpl.endsWith(data, INCH_UNIT)) {
                return LengthUnit.createInch();
            }
            return null;
        }
        
        /// <summary>
        /// Worked conversions: 15 mm becomes 1.5 cm, 0.5 m becomes 50 cm, and 2 in becomes 5.08 cm.
        /// A pixel value is converted to a long through doubleToLong before createPx, and any unit
        /// not handled throws.
        /// </summary>
        private static Length createLength(double value, LengthUnit unit) {
            if (unit.isMilimeter()) {
                return LengthHelper.createCm(value / 10.0);
            }
            if (unit.isCentimiter()) {
                return LengthHelper.createCm(value);
            }
            if (unit.isMeter()) {
                return LengthHelper.createCm(value * 100.0);
            }
            if (unit.isPixel()) {
                return LengthHelper.createPx(com.ms.vjsharp.util.Utilities.doubleToLong(value));
            }
            if (unit.isPoint()) {
                return LengthHelper.createPt(value);
            }
            if (unit.isInch()) {
                return LengthHelper.createCm(value * 2.54);
            }
            throw Err.errM(unit);
        }
        
        /// <summary>
        /// Removes exactly as many trailing characters as the suffix of the detected unit. It
        /// relies on tryParseUnit having already confirmed that the text ends with that suffix.
        /// </summary>
        private static string cutUnit(string data, LengthUnit unit) {
            int length;
            if (unit.isMilimeter()) {
                length = StringImpl.length(MILIMETERS_UNIT);
            }
            else if (unit.isCentimiter()) {
                length = StringImpl.length(CENTIMETERS_UNIT);
            }
            else if (unit.isMeter()) {
                length = StringImpl.length(METERS_UNIT);
            }
            else if (unit.isPixel()) {
                length = StringImpl.length(PIXELS_UNIT);
            }
            else if (unit.isPoint()) {
                length = StringImpl.length(POINTS_UNIT);
            }
            else {
                if (!unit.isInch()) {
                    throw Err.errM(unit);
                }
                length = StringImpl.length(INCH_UNIT);
            }
            return StringImpl.substring(data, 0, StringImpl.length(data) - length);
        }
        
        public static string printUnit(LengthUnit unit) {
            if (unit.isMilimeter()) {
                return MILIMETERS_UNIT;
            }
            if (unit.isCentimiter()) {
                return CENTIMETERS_UNIT;
            }
            if (unit.isMeter()) {
                return METERS_UNIT;
            }
            if (unit.isPixel()) {
                return PIXELS_UNIT;
            }
            if (unit.isPoint()) {
                return POINTS_UNIT;
            }
            if (unit.isInch()) {
                return INCH_UNIT;
            }
            throw Err.errM(unit);
        }
        
        /// <summary>
        /// Every unit except pixels goes through round. Pixels print the value of calcPx directly,
        /// without rounding or zero-trimming. Points pass the fixed factor 65536.0 to calcPt. The
        /// separator swap is applied last, so 12.5 cm with ',' prints "12,5".
        /// </summary>
        public static string printWithoutUnit(Length length, LengthUnit wantedUnit, char decimalPoint) {
            string rpr;
            if (wantedUnit.isMilimeter()) {
                rpr = "" + round(LengthHelper.calcCm(length) * 10.0);
            }
            else if (wantedUnit.isCentimiter()) {
                rpr = "" + round(LengthHelper.calcCm(length));
            }
            else if (wantedUnit.isMeter()) {
                rpr = "" + round(LengthHelper.calcCm(length) / 100.0);
            }
            else if (wantedUnit.isPixel()) {
                rpr = "" + LengthHelper.calcPx(length);
            }
            else if (wantedUnit.isPoint()) {
                rpr = "" + round(LengthHelper.calcPt(length, 65536.0));
            }
            else {
                if (!wantedUnit.isInch()) {
                    throw Err.errM(wantedUnit);
                }
                rpr = "" + round(LengthHelper.calcCm(length) / 2.54);
            }
            return StringImpl.replace(rpr, '.', decimalPoint);
        }
        
        /// <summary>
        /// The number and suffix are joined by one space, for example "12,5 cm". tryParse trims
        /// that space away again when reading the text back.
        /// </summary>
        public static string print(Length length, LengthUnit wantedUnit, char decimalPoint) {
            return printWithoutUnit(length, wantedUnit, decimalPoint) + " " + printUnit(wantedUnit);
        }
    }
}
