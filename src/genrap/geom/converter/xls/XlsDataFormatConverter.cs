/*
 * Turns an ExprFormat into the number-format string of an XLS cell. convert branches on the format
 * kind and hands each kind to its own private builder. Price and percent formats reuse
 * convertNumberFormat for their numeric part. Date patterns are split into tokens by
 * tryGetNextToken, and isSep decides where the tokens break. No state is kept between calls.
 */
using java.lang;
namespace genrap.geom.converter.xls
{
using genrap.geom.intf.types;
using genrap.reportschema.document;
using System;
using ocean.common;
public class XlsDataFormatConverter
    {
        /// <summary>
        /// Plain and enum kinds both give FORMAT_PLAIN, so enum values are written as plain
        /// content. A kind matching none of the tests ends in the exception built by Err.errM.
        /// </summary>
        public static System.String convert(ExprFormat exprFormat)
        {
            ExprFormatKind kind = exprFormat.getKind();
            System.String result;
            if (kind.isPlain())
            {
                result = XlsDataFormatConsts.FORMAT_PLAIN;
            }
            else if (kind.isDatetime())
            {
                result = convertDateFormat(kind.asDatetime());
            }
            else if (kind.isNumber())
            {
                result = convertNumberFormat(kind.asNumber());
            }
            else if (kind.isPrice())
            {
                result = convertPriceFormat(kind.asPrice());
            }
            else if (kind.isPercent())
            {
                result = convertPercentFormat(kind.asPercent());
            }
            else if (kind.isEnum())
            {
                result = XlsDataFormatConsts.FORMAT_PLAIN;
            }
            else
            {
                throw Err.errM(kind);
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the pattern token by token and replaces only whole tokens equal to the rrrr or
        /// rr constants, so a longer run that merely contains them is copied unchanged. The result
        /// always ends in ";@", so an empty pattern gives just ";@".
        /// </summary>
        private static System.String convertDateFormat(DateFormat f)
        {
            System.String sourceString = f.getDatetime();
            StringBuffer buff = new StringBuffer();
            // An empty token at position 0 lets the first tryGetNextToken call start reading from
            // the beginning of the pattern.
            FormatToken token = FormatToken.create("", 0);
            token = tryGetNextToken(sourceString, token);
            while (token != null)
            {
                if (token.getVal().Equals(XlsDataFormatConsts.rrrr))
                {
                    buff.append(XlsDataFormatConsts.yyyy);
                }
                else if (token.getVal().Equals(XlsDataFormatConsts.rr))
                {
                    buff.append(XlsDataFormatConsts.yy);
                }
                else
                {
                    buff.append(token.getVal());
                }
                // Each call resumes at the lastPos of the previous token, and the loop stops when
                // it returns null at the end of the pattern.
                token = tryGetNextToken(sourceString, token);
            }
            System.String fnlResult = buff.ToString() + ";@";
            return fnlResult;
        }
        /// <summary>
        /// Returns either one separator character or a maximal run of non-separator characters. For
        /// "dd.mm.rrrr" the calls give "dd", ".", "mm", ".", "rrrr" and then null. The returned
        /// lastPos is the index just after the token.
        /// </summary>
        private static FormatToken tryGetNextToken(System.String string_Renamed, FormatToken lastToken)
        {
            int len = string_Renamed.Length;
            FormatToken fnlResult;
            // A position at or past the end, or a negative one, ends the scan; an empty string
            // therefore yields no tokens at all.
            if (lastToken.getLastPos() >= len || lastToken.getLastPos() < 0)
            {
                return null;
            }
            StringBuffer buff = new StringBuffer();
            int lastPos = lastToken.getLastPos();
            char c = string_Renamed[lastPos];
            lastPos++;
            buff.append(c);
            // A separator is returned alone, so each separator becomes its own token and is copied
            // through unchanged.
            if (!isSep(c))
            {
                while (lastPos < len)
                {
                    c = string_Renamed[lastPos];
                    //obsluga separatorow.
                    if (isSep(c))
                    {
                        break;
                    }
                    buff.append(c);
                    lastPos++;
                }
            }
            fnlResult = FormatToken.create(buff.ToString(), lastPos);
            return fnlResult;
        }
        /// <summary>
        /// Lists the characters that end a date token: space, tab, slash, colon, dot, comma,
        /// semicolon, backtick, apostrophe, vertical bar and hyphen.
        /// </summary>
        private static System.Boolean isSep(char c)
        {
            if (c == ' ' || c == '\u0009' || c == '/' || c == ':' || c == '.' || c == ',' || c == ';' || c == '`' || c == '\'' || c == '|' || c == '-' )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds the pattern from the grouping symbol (only when the group size is positive), one
        /// "0" and, when there are decimals, the separator and that many zeros. Grouping on with 2
        /// decimals gives GROUPING_SYMBOL + "0" + DIGIT_SEPARATOR_SYMBOL + "00". Zero or negative
        /// digit counts give no decimal part.
        /// </summary>
        private static System.String convertNumberFormat(BaseNumberFormat f)
        {
            System.String result = "";
            GroupFormat gf = f.getGrouping();
            if (gf.getGroup() > 0)
            {
                result += XlsDataFormatConsts.GROUPING_SYMBOL;
            }
            result += "0";
            int digitsAfter = f.getDigtsAfterSep();
            if (digitsAfter > 0)
            {
                result += XlsDataFormatConsts.DIGIT_SEPARATOR_SYMBOL;
                for (int i = 0; i < digitsAfter; i++)
                {
                    result += "0";
                }
            }
            return result;
        }
        /// <summary>
        /// Puts the currency in a "[$...]" block, separated from the number by one space and placed
        /// before or after it according to the currency position. Any other position ends in
        /// Err.errM.
        /// </summary>
        private static System.String convertPriceFormat(PriceFormat f)
        {
            CurrencyPos cp = f.getCurrencyPos();
            System.String result;
            if (cp.isBefore())
            {
                result = "[$" + f.getCurency() + "]" + " " + convertNumberFormat(f.getNumer());
            }
            else if (cp.isAfter())
            {
                result = convertNumberFormat(f.getNumer()) + " [$" + f.getCurency() + "]";
            }
            else
            {
                throw Err.errM(cp);
            }
            return result;
        }

        /// <summary>
        /// Adds " %" to the plain number pattern.
        /// </summary>
        private static System.String convertPercentFormat(BaseNumberFormat f)
        {
            return convertNumberFormat(f) + " %";
        }
        public XlsDataFormatConverter()
        {
        }
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
// Calls the runtime's ObjectImpl.clone before the shallow base copy that is actually returned.
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
        }
    }
}
