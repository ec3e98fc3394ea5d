/*
 * Validates and completes EAN-8 and EAN-13 barcode data. tryParse trims the text and returns it
 * only if it is all digits and has the length of either the data part or the full code.
 * tryChecksum takes such a string and either appends the computed check digit or verifies the one
 * already given. Both return null on rejection and raise ocean.common.Err for any other barcode
 * type.
 */
namespace genrap.geom.data.expr {
    public class BarcodeInterpreter {
        public static string tryParse(string text, genrap.reportschema.document.RSBarcodeType type) {
            string result;
            if (type.isEan8()) {
                result = tryParseEan8(text);
            }
            else if (type.isEan13()) {
                result = tryParseEan13(text);
            }
            else {
                throw ocean.common.Err.errM((object)type);
            }
            
            return result;
        }
        
        private static string tryParseEan8(string text) {
            text = com.ms.vjsharp.lang.StringImpl.trim(text);
            string result;
            // EAN-8 accepts 7 digits, where the check digit is still to be added, or 8 digits,
            // where it is included; other lengths give null.
            if (com.ms.vjsharp.lang.StringImpl.length(text) != 7 && com.ms.vjsharp.lang.StringImpl.length(text) != 8) {
                result = null;
            }
            else {
                // The trimmed text is what gets returned, so surrounding spaces are dropped from
                // the result.
                text = tryParseNumeric(text);
                if (text == null) {
                    result = null;
                }
                else {
                    result = text;
                }
            }
            
            return result;
        }
        
        private static string tryParseEan13(string text) {
            text = com.ms.vjsharp.lang.StringImpl.trim(text);
            string result;
            // Same rule for EAN-13, with 12 or 13 digits.
            if (com.ms.vjsharp.lang.StringImpl.length(text) != 12 && com.ms.vjsharp.lang.StringImpl.length(text) != 13) {
                result = null;
            }
            else {
                text = tryParseNumeric(text);
                if (text == null) {
                    result = null;
                }
                else {
                    result = text;
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// Returns the text unchanged if every character passes java.lang.Character.isDigit,
        /// otherwise null; an empty string passes.
        /// </summary>
        private static string tryParseNumeric(string text) {
            int index;
            for (index = 0; index < com.ms.vjsharp.lang.StringImpl.length(text); index++) {
                if (!java.lang.Character.isDigit(com.ms.vjsharp.lang.StringImpl.charAt(text, index))) {
                    return null;
                }
            }
            
            return text;
        }
        
        /// <summary>
        /// Expects data that tryParse accepted for the same type. Digits are read with
        /// Integer.parseInt and substring, so other characters or a shorter string raise an
        /// exception there instead of returning null.
        /// </summary>
        public static string tryChecksum(string data, genrap.reportschema.document.RSBarcodeType type) {
            string result;
            if (type.isEan8()) {
                result = tryChecksumEan8(data);
            }
            else if (type.isEan13()) {
                result = tryChecksumEan13(data);
            }
            else {
                throw ocean.common.Err.errM((object)type);
            }
            
            return result;
        }
        
        private static string tryChecksumEan8(string data) {
            int sum = 0;
            int index;
            int digit;
            // Only the first 7 digits enter the sum: even positions 0, 2, 4 and 6 weigh 3, and odd
            // positions weigh 1. Example: "1234567" gives 3*(1+3+5+7) + (2+4+6) = 48 + 12 = 60.
            for (index = 6; index >= 0; index += -1) {
                digit = java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(data, index, index + 1));
                if (index % 2 == 0) {
                    sum += 3 * digit;
                }
                else {
                    sum += digit;
                }
            }
            
            // The outer modulo maps a sum ending in 0 to a check digit of 0 rather than 10; for 60
            // the check is (10 - 0) % 10 = 0.
            int check = (10 - sum % 10) % 10;
            string result;
            // With 8 digits, the last digit must equal the computed check or null is returned.
            // With 7 digits, the check is appended, so "1234567" becomes "12345670".
            if (com.ms.vjsharp.lang.StringImpl.length(data) == 8) {
                if (java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(data, 7)) == check) {
                    result = data;
                }
                else {
                    result = null;
                }
            }
            else {
                result = new java.lang.StringBuffer().append(data).append(com.ms.vjsharp.lang.StringImpl.valueOf(check)).ToString();
            }
            
            return result;
        }
        
        private static string tryChecksumEan13(string data) {
            int sum = 0;
            int index;
            int digit;
            // The first 12 digits are summed with even positions weighing 1 and odd positions
            // weighing 3, the reverse of the EAN-8 weights. Example: "400638133393" gives
            // (4+0+3+1+3+9) + 3*(0+6+8+3+3+3) = 20 + 69 = 89.
            for (index = 11; index >= 0; index += -1) {
                digit = java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(data, index, index + 1));
                if (index % 2 == 0) {
                    sum += digit;
                }
                else {
                    sum += 3 * digit;
                }
            }
            
            // For 89 the check is (10 - 9) % 10 = 1.
            int check = (10 - sum % 10) % 10;
            string result;
            // A 13-digit input is returned only if its last digit matches the check. A 12-digit
            // input gets the check appended, so the example above becomes "4006381333931".
            if (com.ms.vjsharp.lang.StringImpl.length(data) == 13) {
                if (java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(data, 12)) == check) {
                    result = data;
                }
                else {
                    result = null;
                }
            }
            else {
                result = new java.lang.StringBuffer().append(data).append(com.ms.vjsharp.lang.StringImpl.valueOf(check)).ToString();
            }
            
            return result;
        }
        
        public BarcodeInterpreter() {
        }
        
        /// <summary>
        /// Runs ObjectImpl.clone on this, then returns the shallow copy from base.MemberwiseClone.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Delegates the text form to ObjectImpl.jloToString.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
