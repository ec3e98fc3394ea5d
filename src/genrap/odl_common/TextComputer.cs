/*
 * Implements text functions for expressions: trimming, case changes, extracting text between two
 * occurrences of a delimiter, replacing, left and right padding, prefix, suffix, substring and
 * position search. The public methods that take StringNullOrError arguments first unwrap each one
 * with tryGetString. When that yields nothing, argumentError turns the argument into the returned
 * error, so a null argument becomes a null-argument error and an error argument is passed through.
 * Position handling goes through getNum and safeSubstring, which clamp indexes to the string's
 * bounds.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl_common.types;
using ocean.common;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.odl_common 
{

    public class TextComputer 
    {
        
        public static StringNullOrError computerTrim(String value) {
            return StringNullOrError.createString(StringHelper.trim(value));
        }
        
        public static StringNullOrError computeLower(String value) {
            return StringNullOrError.createString(StringHelper.toLowerCase(value));
        }
        
        public static StringNullOrError computeUpper(String value) {
            return StringNullOrError.createString(StringHelper.toUpperCase(value));
        }
        
        /// <summary>
        /// Returns the text between the first and second occurrences of v2 inside v1, or an empty
        /// string when either occurrence is missing. Example: v1 "a|bc|d", v2 "|": first index 1,
        /// v1 becomes "bc|d", second index 2, result "bc".
        /// </summary>
        public static StringOrError computeExtract(String v1, String v2) {
            int index = StringHelper.indexOf(v2, v1);
            if (index == -1)
                return StringOrError.createString("");
            
            // Skips past the whole first delimiter so the second search cannot find the same
            // occurrence again.
            v1 = StringImpl.substring(v1, index + StringImpl.length(v2));
            index = StringHelper.indexOf(v2, v1);
            if (index == -1)
                return StringOrError.createString("");
            
            return StringOrError.createString(StringImpl.substring(v1, 0, index));
        }

        /// <summary>
        /// Arguments are checked in the order pattern, replacement, source text. When several are
        /// null or errors, the first of these decides the returned error.
        /// </summary>
        public static StringNullOrError computeReplace(StringNullOrError arg0, StringNullOrError arg1, StringNullOrError arg2) 
        {
            String pattern = tryGetString(arg1);
            if (pattern == null) 
                return argumentError(arg1);
            
            String with = tryGetString(arg2);
            if (with == null) 
                return argumentError(arg2);
            
            String str = tryGetString(arg0);
            if (str == null) 
                return argumentError(arg0);
            
            str = StringHelper.replaceAll(str, pattern, with);
            return StringNullOrError.createString(str);
        }
        
        /// <summary>
        /// arg0 is the text, arg1 the padding text and arg2 the target length written as an integer
        /// string. A length that does not parse gives an incorrect-integer error before the text
        /// argument is looked at.
        /// </summary>
        public static StringNullOrError computeLpad(StringNullOrError arg0, StringNullOrError arg1, StringNullOrError arg2) {
            String what = tryGetString(arg1);
            if (what == null) 
                return argumentError(arg1);
            
            String value = tryGetString(arg2);
            if (value == null) 
                return argumentError(arg2);
            
            BigNum num = BigNum.tryParseInteger(value);
            if (num == null) 
                return StringNullOrError.createErr(ErrorHelper.mkIncorrectInteger(value));
            
            String str = tryGetString(arg0);
            if (str == null) 
                return argumentError(arg0);
            
            str = lpad(str, what, num.toLong());
            return StringNullOrError.createString(str);
        }
        
        /// <summary>
        /// Same checks and argument roles as computeLpad, but the padding goes after the text.
        /// </summary>
        public static StringNullOrError computeRpad(StringNullOrError arg0, StringNullOrError arg1, StringNullOrError arg2) 
        {
            String what = tryGetString(arg1);
            if (what == null) 
                return argumentError(arg1);
            
            String value = tryGetString(arg2);
            if (value == null) 
                return argumentError(arg2);
            
            BigNum num = BigNum.tryParseInteger(value);
            if (num == null) 
                return StringNullOrError.createErr(ErrorHelper.mkIncorrectInteger(value));
            
            String str = tryGetString(arg0);
            if (str == null) 
                return argumentError(arg0);
            
            str = rpad(str, what, num.toLong());
            return StringNullOrError.createString(str);
        }
        
        /// <summary>
        /// A negative length counts as zero. A length not above the value's length truncates the
        /// value to that length. An empty pad leaves a shorter value unchanged, since repeating it
        /// would never reach the length.
        /// </summary>
        private static String rpad(String value, String what, long len) 
        {
            if (len < 0)
                len = 0;
            if (len <= StringImpl.length(value)) {
                return StringImpl.substring(value, 0, (int)len);
            } else if (StringImpl.length(what) == 0) {
                return value;
            } else {
                // Appends enough copies to reach at least len, with the surplus cut off below.
                // Example: value "ab", what "xy", len 5: itr = 3/2+1 = 2, buffer "abxyxy", result
                // "abxyx".
                int itr = ((int)len - StringImpl.length(value)) / StringImpl.length(what) + 1;
                StringBuffer str = new StringBuffer((String)value);
                for (int i = 0; i < itr; i++) {
                    str.append(what);
                }
			
                return StringImpl.substring(str.ToString(), 0, (int)len);
            }
        }
        
        /// <summary>
        /// Mirrors rpad, but the padding goes before the value; when the value is truncated, its
        /// start is kept.
        /// </summary>
        private static String lpad(String value, String what, long len) {
            if (len < 0)
                len = 0;
            if (len <= StringImpl.length(value)) {
                return StringImpl.substring(value, 0, (int)len);
            } else if (StringImpl.length(what) == 0) {
                return value;
            } else {
                int itr = ((int)len - StringImpl.length(value)) / StringImpl.length(what) + 1;
                StringBuffer str = new StringBuffer((int)len);
                for (int i = 0; i < itr; i++) {
                    str.append(what);
                }
			
                // Only len minus the value's length characters of padding are kept, so the final
                // string is exactly len long. Example: value "ab", what "xy", len 5: padding
                // "xyxy" cut to "xyx", result "xyxab".
                String rest = StringImpl.substring(str.ToString(), 0, (int)len - StringImpl.length(value));
                return new StringBuffer(rest).append(value).ToString();
            }
        }

        /// <summary>
        /// Returns null both for a null and for an error argument, so callers can treat them
        /// together and let argumentError tell them apart. Any other variant throws.
        /// </summary>
        private static String tryGetString(StringNullOrError r) 
        {
            if (r.isString()) 
                return r.asString();
            else if (r.isNull()) 
                return null;
            else if (r.isErr()) 
                return null;
            else 
                throw Err.errM(r);
        }
        
        /// <summary>
        /// Meant for an argument that tryGetString rejected, so the string case throws. A null
        /// becomes the null-argument error and an error is returned unchanged.
        /// </summary>
        private static StringNullOrError argumentError(StringNullOrError r) 
        {
            if (r.isString()) 
                throw Err.err();
            else if (r.isNull()) 
                return StringNullOrError.createErr(ErrorHelper.NULL_ARGUMENT);
            else if (r.isErr()) 
                return StringNullOrError.createErr(r.asErr());
            else 
                throw Err.errM(r);
        }
        
        /// <summary>
        /// Returns the first strPos characters. Through safeSubstring, a count beyond the length
        /// gives the whole string and a negative count gives an empty string.
        /// </summary>
        public static StringOrError strPrefix(String str, String strPos) 
        {
            int pos = DataTypesTranslation.toInteger(strPos);
            return mkStr(safeSubstring(str, 0, pos));
        }
        
        /// <summary>
        /// Returns the last strPos characters by starting at length minus the count. Example:
        /// "hello" with 2 starts at 3 and gives "lo". A count above the length makes the start
        /// negative and yields the whole string; a negative count puts the start past the end and
        /// yields an empty string.
        /// </summary>
        public static StringOrError strSuffix(String str, String strPos) 
        {
            int pos = StringImpl.length(str) - DataTypesTranslation.toInteger(strPos);
            return mkStr(safeSubstring(str, pos, StringImpl.length(str)));
        }
        
        /// <summary>
        /// strFrom is a 1-based start and strTo a character count, not an end position. A null or
        /// error in either number is reported before the text is examined, so a null text with a
        /// bad number still gives an error. A null text with valid numbers gives null.
        /// </summary>
        public static StringNullOrError substring(StringOrNull str, StringNullOrError strFrom, StringNullOrError strTo) 
        {
            int from, to;
            if (strFrom.isString())
                from = DataTypesTranslation.toInteger(strFrom.asString());
            else if (strFrom.isNull())
                return StringNullOrError.createErr(ErrorHelper.NULL_ARGUMENT);
            else if (strFrom.isErr())
                return StringNullOrError.createErr(strFrom.asErr());
            else
                throw Err.errM(strFrom);
            
            if (strTo.isString())
                to = DataTypesTranslation.toInteger(strTo.asString());
            else if (strTo.isNull())
                return StringNullOrError.createErr(ErrorHelper.NULL_ARGUMENT);
            else if (strTo.isErr())
                return StringNullOrError.createErr(strTo.asErr());
            else
                throw Err.errM(strFrom);
            
            if (str.isString()) {
                String _str = str.asString();
                // Both ends are clamped to 1..length+1 and converted to 0-based, and the end uses
                // the unclamped start. Example: "hello", from 2, count 3: _from 2, _to 5,
                // substring(1, 4) = "ell". From 0 with count 3 gives _from 1, _to 3, so "he".
                int _from = getNum(from, 1, StringImpl.length(_str)+1);
                int _to = getNum(from+to, 1, StringImpl.length(_str)+1);
                return StringNullOrError.createString(safeSubstring(str.asString(), _from - 1, _to - 1));
            } else if (str.isNull())
                return StringNullOrError.createNull();
            else
                throw Err.errM(str);
        }
        
        private static int getNum(int value, int min, int max) {
            if (value < min)
                return min;
            else if (value > max)
                return max;
            else
                return value;
        }
        
        /// <summary>
        /// Clamps a negative start to 0 and an end past the string to its length, then returns an
        /// empty string when the start is past the end. As a result, StringImpl.substring only ever
        /// receives a valid range.
        /// </summary>
        private static String safeSubstring(String arg, int pos1, int pos2) {
            if (pos1 < 0) {
                return safeSubstring(arg, 0, pos2);
            } else if (pos2 > StringImpl.length(arg)) {
                return safeSubstring(arg, pos1, StringImpl.length(arg));
            } else if (pos1 > pos2) {
                return "";
            }
            return StringImpl.substring(arg, pos1, pos2);
        }
        
        private static StringOrError mkStr(String @string) 
        {
            return StringOrError.createString(@string);
        }
        
        /// <summary>
        /// Returns the 1-based position of the first occurrence of pattern in str as text. A
        /// not-found -1 from indexOf becomes 0, and an empty pattern also gives 0.
        /// </summary>
        public static StringOrError strPos(String pattern, String str) 
        {
            int index;
            if (StringImpl.length(pattern) == 0)
                index = 0;
            else
                index = StringHelper.indexOf(pattern, str) + 1;
            return mkStr(StringImpl.valueOf(index));
        }        
    }
}
