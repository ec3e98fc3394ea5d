/*
 * Turns the raw text of a report value into its displayed form for a report-schema format kind.
 * Info and error values, blank text and plain formats pass through unchanged, and enum formats map
 * the raw text through a lookup. Date-time, number, price and percent formats first classify the
 * text with parseValue as a date, an exact decimal, a double or a plain string. Number-like values
 * are turned into sign-free digits, split by Decimal, grouped and padded, then given a sign and
 * currency. Dates go through a pattern tokenizer that swaps tokens for date fields, and any value
 * that does not fit its kind becomes WRONG_FORMAT.
 */
namespace genrap.geom.exprformatter
{
	using DataString	= genrap.geom.exprformatter.types.DataString;
	using Date			= genrap.geom.exprformatter.impl.types.Date;
	using Decimal		= genrap.geom.exprformatter.impl.Decimal;
	using DateFormat	= genrap.reportschema.document.DateFormat;
	using EnumDefault	= genrap.reportschema.document.EnumDefault;
	using EnumFormat	= genrap.reportschema.document.EnumFormat;
	using NumberFormatter	= genrap.geom.exprformatter.impl.NumberFormatter;
	using CalendarConverter	= genrap.geom.exprformatter.impl.calendar.CalendarConverter;
	using FormatToken	= genrap.geom.exprformatter.impl.types.FormatToken;
	using NumberDescr	= genrap.geom.exprformatter.impl.types.NumberDescr;
	using ParseRes	= genrap.geom.exprformatter.impl.types.ParseRes;
	using ValidToken	= genrap.geom.exprformatter.impl.types.ValidToken;
	using ValidTokens	= genrap.geom.exprformatter.impl.types.ValidTokens;
	using ValueKind	= genrap.geom.exprformatter.impl.types.ValueKind;
	using GroupFormat	= genrap.reportschema.document.GroupFormat;
	using NegFormat	= genrap.reportschema.document.NegFormat;
	using NumberFormat	= genrap.reportschema.document.NumberFormat;
	using PriceFormat	= genrap.reportschema.document.PriceFormat;
	using CurrencyPos	= genrap.reportschema.document.CurrencyPos;
	using EnumValue	= genrap.reportschema.document.EnumValue;
	using ExprFormatKind	= genrap.reportschema.document.ExprFormatKind;
	using StringBuffer			= java.lang.StringBuffer;
	using StringImpl			= com.ms.vjsharp.lang.StringImpl;
	using BigNum				= ocean.common.BigNum;
	using DoubleHelper			= ocean.common.DoubleHelper;
	using Err					= ocean.common.Err;
	using IntegerHelper			= ocean.common.IntegerHelper;
	using StringHelper			= ocean.common.StringHelper;
	
	
	
	public class ExprFormatter
	{
		/// <summary>
		/// True when every date-time token is one repeated character, which lets tryGetNextToken
		/// split runs where the character changes, so 'yyyymmdd' gives 'yyyy', 'mm', 'dd'. It
		/// builds its own token set because static initializers run in textual order and
		/// DATE_TIME_TOKENS is still unset here.
		/// </summary>
		private static readonly bool PLAIN_DATE_TIME_TOKENS = checkPlainTokens(createDateTimeTokens());
		private static readonly ValidTokens DATE_TIME_TOKENS = createDateTimeTokens();
		/// <summary>
		/// Returned by format when the value cannot take the requested kind, e.g. text given a
		/// number format or a date whose calendar conversion fails.
		/// </summary>
		private const string WRONG_FORMAT = "####";
		private readonly bool showFormulas;
		
		private ExprFormatter(bool showFormulas)
		{
			this.showFormulas = showFormulas;
		}
		/// <summary>
		/// Normal values are checked in a fixed order, so empty text wins over showFormulas and
		/// both win over the format kind. An unknown value kind or format kind throws via Err.errM.
		/// </summary>
		public virtual System.String format(DataString ds, ExprFormatKind format)
		{
		    ExprFormatter _this = this;
		    {
		        genrap.geom.exprformatter.types.DataStringKind kind = ds.getKind();
		        System.String val = ds.getVal();
		        if (kind.isNormal())
		        {
		            if (com.ms.vjsharp.lang.StringImpl.equals(val, ""))
		            {
		                return val;
		            }
		            else if (showFormulas)
		            {
		                return val;
		            }
		            else if (format.isPlain())
		            {
		                return val;
		            }
		            else if (format.isDatetime())
		            {
		                // Commas become dots before parsing, so a seconds fraction written with a
		                // comma still meets the '.' that tryParseDate expects before the
		                // milliseconds.
		                System.String dt = _this.tryFormatDateTime(_this.parseValue(ocean.common.StringHelper.replace(',', '.', val)), format.asDatetime());
		                if (dt == null)return WRONG_FORMAT;
		                // The finished date text still passes through NumberFormatter.format with
		                // the date format's number format, as the numeric kinds do.
		                return NumberFormatter.format(dt, format.asDatetime().getNumberFormat());
		            }
		            else if (format.isNumber())
		            {
		                System.String num = _this.tryFormatNumber(_this.parseValue(val), format.asNumber());
		                if (num != null)
		                {
		                    return NumberFormatter.format(num, format.asNumber().getNumberFormat());
		                }
		                return WRONG_FORMAT;
		            }
		            else if (format.isPrice())
		            {
		                System.String num = _this.tryFormatPrice(_this.parseValue(val), format.asPrice());
		                if (num != null)
		                {
		                    return NumberFormatter.format(num, format.asPrice().getNumer().getNumberFormat());
		                }
		                return WRONG_FORMAT;
		            }
		            else if (format.isPercent())
		            {
		                System.String num = _this.tryFormatPercent(_this.parseValue(val), format.asPercent());
		                if (num != null)
		                {
		                    return NumberFormatter.format(num, format.asPercent().getNumberFormat());
		                }
		                return WRONG_FORMAT;
		            }
		            else if (format.isEnum())
		            {
		                // Enum formats skip parseValue, so the raw text itself is the lookup key.
		                return _this.formatEnum(val, format.asEnum());
		            }
		            else
		                throw Err.errM(format);
		        }
		        else if (kind.isInfo() || kind.isErr())
		        {
		            return val;
		        }
		        throw Err.errM(kind);
		    }
		}
		/// <summary>
		/// A key found in the format's value table gives its mapped text; otherwise the enum's
		/// default rule decides.
		/// </summary>
		private System.String formatEnum(System.String value_Renamed, EnumFormat format)
		{
		    ExprFormatter _this = this;
		    {
		        EnumValue result = format.getValues().tryGet(value_Renamed);
		        if (result != null)
		        {
		            return result.getValue();
		        }
		        return _this.getDefault(value_Renamed, format.getDefaultValue());
		    }
		}
		/// <summary>
		/// A None default shows the unmapped value itself, a Value default replaces it with the
		/// configured text, and any other default kind throws.
		/// </summary>
		private System.String getDefault(System.String value_Renamed, EnumDefault defaultValue)
		{
		    if (defaultValue.isNone())
		    {
		        return value_Renamed;
		    }
		    else if (defaultValue.isValue())
		    {
		        return defaultValue.asValue();
		    }
		    throw Err.errM(defaultValue);
		}
		/// <summary>
		/// Percent reuses the currency path: the value is scaled by 100 and '%' goes after it with
		/// formatCurrency's space, so a scaled 12.5 with one fraction digit and '.' separator ends
		/// as '12.5 %'.
		/// </summary>
		private System.String tryFormatPercent(ValueKind valueKind, genrap.reportschema.document.BaseNumberFormat format)
		{
		    ExprFormatter _this = this;
		    {
		        return _this.tryFormatNumber(valueKind, format, 100, "%", genrap.reportschema.document.CurrencyPos.createAfter());
		    }
		}
		private System.String tryFormatPrice(ValueKind valueKind, PriceFormat format)
		{
		    ExprFormatter _this = this;
		    {
		        return _this.tryFormatNumber(valueKind, format.getNumer(), 1, format.getCurency(), format.getCurrencyPos());
		    }
		}
		/// <summary>
		/// Joins currency and value with one space, currency first or last according to pos; any
		/// other position kind throws.
		/// </summary>
		private System.String formatCurrency(System.String value_Renamed, System.String currentcy, CurrencyPos pos)
		{
		    if (pos.isBefore())
		    {
		        return new StringBuffer().append(currentcy).append(" ").append(value_Renamed).ToString();
		    }
		    else if (pos.isAfter())
		    {
		        return new StringBuffer().append(value_Renamed).append(" ").append(currentcy).ToString();
		    }
		    throw Err.errM(pos);
		}
		private System.String tryFormatNumber(ValueKind valueKind, genrap.reportschema.document.BaseNumberFormat format)
		{
		    ExprFormatter _this = this;
		    {
		        return _this.tryFormatNumber(valueKind, format, 1, null, null);
		    }
		}
		/// <summary>
		/// Double fallback: scales by mulFactor, moves the sign into the flag and renders the
		/// magnitude with StringBuffer.append(double). Nothing is rounded here; applyZeros later
		/// cuts extra fraction digits, and large or tiny values can come out in exponent form such
		/// as '1.0E10', which Decimal unpacks.
		/// </summary>
		private NumberDescr getNumberDescr(genrap.reportschema.document.BaseNumberFormat format, int mulFactor, double val)
		{
		    bool neg = false;
		    if (mulFactor != 1)
		    {
		        val *= mulFactor;
		    }
		    if (val < 0)
		    {
		        neg = true;
		        val = -val;
		    }
		    System.String str = new StringBuffer().append("").append(val).ToString();
		    return NumberDescr.create(str, neg);
		}
		private static java.lang.Double tryAsDouble(System.String value_Renamed)
		{
		    java.lang.Double doubleVal = DoubleHelper.tryParse(value_Renamed);
		    return doubleVal;
		}
		/// <summary>
		/// Exact path for decimal text: the value is parsed as a BigNum, scaled, made non-negative
		/// and rounded to the format's fraction digits. If parsing or rounding fails it falls back
		/// to the double path from the original text; null means neither parse succeeded.
		/// </summary>
		private NumberDescr tryGetNumberDescr(genrap.reportschema.document.BaseNumberFormat format, int mulFactor, System.String stringVal)
		{
		    ExprFormatter _this = this;
		    {
		        bool neg = false;
		        BigNum bigNumVal = BigNum.tryParseDecimal(stringVal);
		        if (bigNumVal == null)
		        {
		            java.lang.Double tmp_doubleVal = tryAsDouble(stringVal);
		            if (tmp_doubleVal == null)
		            {
		                return null;
		            }
		            return _this.getNumberDescr(format, mulFactor, tmp_doubleVal.doubleValue());
		        }
		        if (mulFactor != 1)
		        {
		            bigNumVal = BigNum.mul(bigNumVal, BigNum.fromInt(mulFactor));
		        }
		        // The sign is carried separately so grouping and padding only see digits and a
		        // separator.
		        if (BigNum.cmp(bigNumVal, BigNum.ZERO) < 0)
		        {
		            bigNumVal = BigNum.neg(bigNumVal);
		            neg = true;
		        }
		        // Rounding comes after scaling, so a percent rounds on the shown value. The
		        // fallback below restarts from stringVal, so the discarded product is not scaled
		        // twice.
		        bigNumVal = BigNum.tryRound(bigNumVal, format.getDigtsAfterSep());
		        if (bigNumVal == null)
		        {
		            java.lang.Double tmp_doubleVal = tryAsDouble(stringVal);
		            if (tmp_doubleVal == null)
		            {
		                return null;
		            }
		            return _this.getNumberDescr(format, mulFactor, tmp_doubleVal.doubleValue());
		        }
		        System.String str = BigNum.toStringDecimal(bigNumVal);
		        return NumberDescr.create(str, neg);
		    }
		}
		/// <summary>
		/// Shared by number (factor 1), price (factor 1 plus currency) and percent (factor 100).
		/// Date and string values give null, which format turns into WRONG_FORMAT. Grouping is
		/// applied to the integer digits before the fraction is attached.
		/// </summary>
		private System.String tryFormatNumber(ValueKind valueKind, genrap.reportschema.document.BaseNumberFormat format, int mulFactor, System.String currentcyOrNull, CurrencyPos posOrNull)
		{
		    ExprFormatter _this = this;
		    {
		        NumberDescr nd;
		        if (valueKind.isDouble())
		        {
		            double doubleVal = valueKind.asDouble();
		            nd = _this.getNumberDescr(format, mulFactor, doubleVal);
		        }
		        else if (valueKind.isBigNum())
		        {
		            System.String bigNumVal = valueKind.asBigNum();
		            nd = _this.tryGetNumberDescr(format, mulFactor, bigNumVal);
		            if (nd == null)
		                return null;
		        }
		        else if (valueKind.isDate() || valueKind.isString())
		        {
		            return null;
		        }
		        else {
                    throw Err.errM(valueKind);
                }
		        Decimal dcmVal = new Decimal(nd.getStrFormat());
		        System.String mainPart = dcmVal.getMainPart();
		        System.String restPart = dcmVal.getRest();
		        mainPart = _this.applyGroups(mainPart, format.getGrouping());
		        System.String num = _this.applyZeros(mainPart, restPart, format.getDigtsAfterSep(), format.getDigtSep());
		        num = _this.postformat(format, currentcyOrNull, posOrNull, num, nd.getIsNeg());
		        return num;
		    }
		}
		/// <summary>
		/// Currency handling applies only when both currency text and position are given; plain
		/// numbers pass null for both.
		/// </summary>
		private System.String postformat(genrap.reportschema.document.BaseNumberFormat format, System.String currentcyOrNull, CurrencyPos posOrNull, System.String value, bool neg)
		{
		    ExprFormatter _this = this;
		    {
		        if (currentcyOrNull != null && posOrNull != null)
		        {
		            return _this.postFormatWithCurrency(format, currentcyOrNull, posOrNull, value, neg);
		        }
		        else {
                    return _this.postFormatWithoutCurrency(format, value, neg);
                }
		    }
		}
		/// <summary>
		/// Only negative values change here: a leading minus or enclosing parentheses; an unknown
		/// negative style throws.
		/// </summary>
		private System.String postFormatWithoutCurrency(genrap.reportschema.document.BaseNumberFormat format, System.String value_Renamed, bool neg)
		{
		    ExprFormatter _this = this;
		    {
		        if (neg)
		        {
		            NegFormat negFmt = format.getNegFormat();
		            if (negFmt.isMinus())
		            {
		                value_Renamed = _this.formatMinus(value_Renamed);
		            }
		            else if (negFmt.isParenthesis())
		            {
		                value_Renamed = _this.formatPerenthesis(value_Renamed);
		            }
		            else
		                throw Err.errM(negFmt);
		        }
		        return value_Renamed;
		    }
		}
		/// <summary>
		/// Sign and currency are ordered per negative style: a minus sits next to the digits inside
		/// the currency, as 'USD -5' or '-5 USD', while parentheses also enclose the currency, as
		/// '(USD 5)' or '(5 USD)'.
		/// </summary>
		private System.String postFormatWithCurrency(genrap.reportschema.document.BaseNumberFormat format, System.String currentcy, CurrencyPos pos, System.String value_Renamed, bool neg)
		{
		    ExprFormatter _this = this;
		    {
		        if (neg)
		        {
		            NegFormat negFmt = format.getNegFormat();
		            if (negFmt.isMinus())
		            {
		                value_Renamed = _this.formatMinus(value_Renamed);
		                value_Renamed = _this.formatCurrency(value_Renamed, currentcy, pos);
		            }
		            else if (negFmt.isParenthesis())
		            {
		                value_Renamed = _this.formatCurrency(value_Renamed, currentcy, pos);
		                value_Renamed = _this.formatPerenthesis(value_Renamed);
		            }
		            else
		                throw Err.errM(negFmt);
		        }
		        else
		        {
		            value_Renamed = _this.formatCurrency(value_Renamed, currentcy, pos);
		        }
		        return value_Renamed;
		    }
		}
		private System.String formatPerenthesis(System.String value_Renamed)
		{
		    return new StringBuffer().append("(").append(value_Renamed).append(")").ToString();
		}
		private System.String formatMinus(System.String value_Renamed)
		{
		    return new StringBuffer().append("-").append(value_Renamed).ToString();
		}
		/// <summary>
		/// A non-positive digit count returns the integer part alone, dropping the fraction.
		/// Otherwise the fraction is zero-padded or cut, not rounded, to exactly digtsAfterSep
		/// digits: with two digits and '.', fraction '3' gives '1.30' and '2345' gives '1.23'.
		/// </summary>
		private System.String applyZeros(System.String s, System.String digts, int digtsAfterSep, System.String separator)
		{
		    ExprFormatter _this = this;
		    {
		        if (digtsAfterSep <= 0)
		        {
		            return s;
		        }
		        if (digtsAfterSep > com.ms.vjsharp.lang.StringImpl.length(digts))
		        {
		            digts = _this.fillZeros(digts, digtsAfterSep, false);
		        }
		        else if (digtsAfterSep < com.ms.vjsharp.lang.StringImpl.length(digts))
		        {
		            digts = com.ms.vjsharp.lang.StringImpl.substring(digts, 0, digtsAfterSep);
		        }
		        return new StringBuffer().append(s).append(separator).append(digts).ToString();
		    }
		}
		/// <summary>
		/// Inserts the separator every grp digits from the right: the first length % grp characters
		/// form a short lead, then a separator precedes each further group. '1234567' with grp 3
		/// gives '1,234,567'; in '123456' the lead is empty and the i &gt; 0 test avoids a leading
		/// separator. Non-positive grp leaves s unchanged.
		/// </summary>
		private System.String applyGroups(System.String s, GroupFormat grouping)
		{
		    int grp = grouping.getGroup();
		    if (grp <= 0)
		    {
		        return s;
		    }
		    int length = com.ms.vjsharp.lang.StringImpl.length(s);
		    int mainPart = length % grp;
		    StringBuffer sb = new StringBuffer();
		    int grpCount = 0;
		    int i;
		    for (i = 0; i < mainPart; i++)
		    {
		        sb.append(com.ms.vjsharp.lang.StringImpl.charAt(s, i));
		    }
		    System.String sep = grouping.getGroupSep();
		    while (i < length)
		    {
		        if (grpCount % grp == 0 && i > 0)
		        {
		            sb.append(sep);
		        }
		        sb.append(com.ms.vjsharp.lang.StringImpl.charAt(s, i));
		        i++;
		        grpCount++;
		    }
		    return sb.ToString();
		}
		/// <summary>
		/// Scans the pattern token by token; tokens in the set become date fields, while separators
		/// and unrecognized runs are copied as written. 'dd.mm.yyyy' yields 'dd', '.', 'mm', '.',
		/// 'yyyy'. The empty seed token ending at 0 makes the first token start at the first
		/// character.
		/// </summary>
		private System.String format(Date dateVal, System.String string_Renamed, ValidTokens tokens)
		{
		    ExprFormatter _this = this;
		    {
		        StringBuffer tmpString = new StringBuffer();
		        FormatToken token = FormatToken.create("", 0);
		        token = _this.tryGetNextToken(string_Renamed, token, PLAIN_DATE_TIME_TOKENS);
		        while (token != null)
		        {
		            if (tokens.hasKey(token.getVal()))
		            {
		                tmpString.append(_this.getVal(token.getVal(), dateVal));
		            }
		            else
		            {
		                tmpString.append(token.getVal());
		            }
		            token = _this.tryGetNextToken(string_Renamed, token, PLAIN_DATE_TIME_TOKENS);
		        }
		        return tmpString.ToString();
		    }
		}
		/// <summary>
		/// True only for a non-empty string of one repeated character, such as 'yyyy'.
		/// </summary>
		private static bool isPlain(System.String str)
		{
		    int len = com.ms.vjsharp.lang.StringImpl.length(str);
		    if (len == 0)
		    {
		        return false;
		    }
		    int i = 0;
		    char c = com.ms.vjsharp.lang.StringImpl.charAt(str, i);
		    char currChar = c;
		    for (; i < len; i++)
		    {
		        c = com.ms.vjsharp.lang.StringImpl.charAt(str, i);
		        if (c != currChar)
		        {
		            return false;
		        }
		    }
		    return true;
		}
		private static bool checkPlainTokens(ValidTokens tokens)
		{
		    foreach (ValidToken token in tokens.getAll())
		    {
		        ocean.common.Err.errN(token);
		        if (!isPlain(token.getToken()))
		        {
		            return false;
		        }
		    }
		    return true;
		}
		/// <summary>
		/// Lowercase 'mm' is month and uppercase 'MM' minutes; 'rrrr'/'yyyy' and 'rr'/'yy' are year
		/// synonyms and 'GG'/'HH' both mean hour.
		/// </summary>
		private static ValidTokens createDateTimeTokens()
		{
		    ValidTokens tokens = ValidTokens.EMPTY;
		    tokens = tokens.put(ValidToken.create("rrrr"));
		    tokens = tokens.put(ValidToken.create("yyyy"));
		    tokens = tokens.put(ValidToken.create("rr"));
		    tokens = tokens.put(ValidToken.create("yy"));
		    tokens = tokens.put(ValidToken.create("mm"));
		    tokens = tokens.put(ValidToken.create("dd"));
		    tokens = tokens.put(ValidToken.create("GG"));
		    tokens = tokens.put(ValidToken.create("HH"));
		    tokens = tokens.put(ValidToken.create("MM"));
		    tokens = tokens.put(ValidToken.create("SS"));
		    tokens = tokens.put(ValidToken.create("SSS"));
		    return tokens;
		}
		private System.String formatDateTime(Date date, System.String string_Renamed)
		{
		    ExprFormatter _this = this;
		    {
		        return _this.format(date, string_Renamed, DATE_TIME_TOKENS);
		    }
		}
		/// <summary>
		/// Only a parsed date qualifies; it is first converted to the format's calendar, and a
		/// failed conversion or any non-date value gives null.
		/// </summary>
		private System.String tryFormatDateTime(ValueKind valueKind, DateFormat format)
		{
		    ExprFormatter _this = this;
		    {
		        if (valueKind.isDate())
		        {
		            Date dateVal = valueKind.asDate();
		            Date converted = CalendarConverter.tryConvert(dateVal, format.getCalendar());
		            if (converted == null)
		                return null;
		            return _this.formatDateTime(converted, format.getDatetime());
		        }
		        else if (valueKind.isBigNum() || valueKind.isString() || valueKind.isDouble())
		        {
		            return null;
		        }
		        else {
                    throw Err.errM(valueKind);
                }
		    }
		}
		/// <summary>
		/// Four-digit year tokens print the year unpadded; two-digit ones pad year % 100, so a year
		/// ending in 07 shows '07'. Milliseconds pad to three digits (7 gives '007'), other fields
		/// to two. An unrecognized token gives an empty string.
		/// </summary>
		private System.String getVal(System.String val, Date dateVal)
		{
		    ExprFormatter _this = this;
		    {
		        if (com.ms.vjsharp.lang.StringImpl.equals(val, "rrrr") || com.ms.vjsharp.lang.StringImpl.equals(val, "yyyy"))
		        {
		            return new StringBuffer().append("").append(dateVal.getYear()).ToString();
		        }
		        else if (com.ms.vjsharp.lang.StringImpl.equals(val, "rr") || com.ms.vjsharp.lang.StringImpl.equals(val, "yy"))
		        {
		            return new StringBuffer().append("").append(_this.fillZeros(dateVal.getYear() % 100, 2, true)).ToString();
		        }
		        else if (com.ms.vjsharp.lang.StringImpl.equals(val, "mm"))
		        {
		            return new StringBuffer().append("").append(_this.fillZeros(dateVal.getMonth(), 2, true)).ToString();
		        }
		        else if (com.ms.vjsharp.lang.StringImpl.equals(val, "dd"))
		        {
		            return new StringBuffer().append("").append(_this.fillZeros(dateVal.getDay(), 2, true)).ToString();
		        }
		        else if (com.ms.vjsharp.lang.StringImpl.equals(val, "GG") || com.ms.vjsharp.lang.StringImpl.equals(val, "HH"))
		        {
		            return new StringBuffer().append("").append(_this.fillZeros(dateVal.getHour(), 2, true)).ToString();
		        }
		        else if (com.ms.vjsharp.lang.StringImpl.equals(val, "MM"))
		        {
		            return new StringBuffer().append("").append(_this.fillZeros(dateVal.getMin(), 2, true)).ToString();
		        }
		        else if (com.ms.vjsharp.lang.StringImpl.equals(val, "SS"))
		        {
		            return new StringBuffer().append("").append(_this.fillZeros(dateVal.getSec(), 2, true)).ToString();
		        }
		        else if (com.ms.vjsharp.lang.StringImpl.equals(val, "SSS"))
		        {
		            return new StringBuffer().append("").append(_this.fillZeros(dateVal.getMsec(), 3, true)).ToString();
		        }
		        return "";
		    }
		}
		private System.String fillZeros(int val, int len, bool addFront)
		{
		    ExprFormatter _this = this;
		    {
		        return _this.fillZeros(new StringBuffer().append("").append(val).ToString(), len, addFront);
		    }
		}
		/// <summary>
		/// Pads with zeros to len characters, in front when addFront is set, otherwise behind;
		/// longer input is returned uncut. ('7', 3, true) gives '007', ('5', 3, false) gives '500'.
		/// </summary>
		private System.String fillZeros(System.String val, int len, bool addFront)
		{
		    System.String value_Renamed = val;
		    len -= com.ms.vjsharp.lang.StringImpl.length(value_Renamed);
		    StringBuffer zeros = new StringBuffer();
		    for (int i = 0; i < len; i++)
		    {
		        zeros.append("0");
		    }
		    if (addFront)
		    {
		        return new StringBuffer().append(zeros.ToString()).append(value_Renamed).ToString();
		    }
		    else {
                return new StringBuffer().append(value_Renamed).append(zeros.ToString()).ToString();
            }
		}
		/// <summary>
		/// Returns the token at lastToken's end position with the position after it, or null past
		/// the end. A separator is always a one-character token; other runs extend until a
		/// separator or, with plainTokens, until the character changes, so 'HHMM' splits into 'HH'
		/// and 'MM'.
		/// </summary>
		private FormatToken tryGetNextToken(System.String string_Renamed, FormatToken lastToken, bool plainTokens)
		{
		    ExprFormatter _this = this;
		    {
		        int strLength = com.ms.vjsharp.lang.StringImpl.length(string_Renamed);
		        if (lastToken.getLastPos() < 0 || lastToken.getLastPos() >= strLength)
		        {
		            return null;
		        }
		        StringBuffer token = new StringBuffer();
		        int pos = lastToken.getLastPos();
		        char c = com.ms.vjsharp.lang.StringImpl.charAt(string_Renamed, pos);
		        pos++;
		        token.append(c);
		        char prevChar = c;
		        if (!_this.isSep(c))
		        {
		            for (; pos < strLength; pos++)
		            {
		                c = com.ms.vjsharp.lang.StringImpl.charAt(string_Renamed, pos);
		                if (_this.isSep(c) || (plainTokens && c != prevChar))
		                {
		                    break;
		                }
		                token.append(c);
		            }
		        }
		        return FormatToken.create(token.ToString(), pos);
		    }
		}
		private bool isSep(char c)
		{
		    switch (c)
		    {
		        case ' ': 
		        case '\t': 
		        case '/': 
		        case ':': 
		        case '.': 
		        case ',': 
		        case ';': 
		        case '`': 
		        case '\'': 
		        case '|':
		        case '-': 
		            return true;
		        
		        default: 
		            break;
		    }
		    return false;
		}
		/// <summary>
		/// Tries a full date first, then an exact decimal, then a double, else a plain string; the
		/// BigNum kind keeps the original text. Negative numbers are never taken as dates because
		/// the year field before the first '-' would be empty.
		/// </summary>
		private ValueKind parseValue(System.String value_Renamed)
		{
		    ExprFormatter _this = this;
		    {
		        Date dv = _this.tryParseDate(value_Renamed);
		        if (dv != null)
		        {
		            return ValueKind.createDate(dv);
		        }
		        BigNum bindNumVal = BigNum.tryParseDecimal(value_Renamed);
		        if (bindNumVal != null)
		        {
		            return ValueKind.createBigNum(value_Renamed);
		        }
		        java.lang.Double tmp_doubleVal = tryAsDouble(value_Renamed);
		        if (tmp_doubleVal == null)
		        {
		            return ValueKind.createString(value_Renamed);
		        }
		        return ValueKind.createDouble(tmp_doubleVal.doubleValue());
		    }
		}
		/// <summary>
		/// Accepts only the shape year-month-day hour:minute:second.fraction, every field required
		/// and an integer, else null. Text without '.' gets '.0' appended so it parses with 0
		/// milliseconds. No range check on the fields happens here.
		/// </summary>
		private Date tryParseDate(System.String value_Renamed)
		{
		    ExprFormatter _this = this;
		    {
		        value_Renamed = ocean.common.StringHelper.trim(value_Renamed);
		        if (ocean.common.StringHelper.indexOf('.', value_Renamed) == - 1)
		        {
		            value_Renamed = new StringBuffer().append(value_Renamed).append(".0").ToString();
		        }
		        int pos = 0;
		        ParseRes year = _this.tryGetVal(value_Renamed, pos, '-');
		        if (year == null)
		            return null;
		        int yearVal = year.getVal();
		        pos = year.getLastPos();
		        ParseRes month = _this.tryGetVal(value_Renamed, pos, '-');
		        if (month == null)
		            return null;
		        int monthVal = month.getVal();
		        pos = month.getLastPos();
		        ParseRes day = _this.tryGetVal(value_Renamed, pos, ' ');
		        if (day == null)
		            return null;
		        int dayVal = day.getVal();
		        pos = day.getLastPos();
		        ParseRes hour = _this.tryGetVal(value_Renamed, pos, ':');
		        if (hour == null)
		            return null;
		        int hourVal = hour.getVal();
		        pos = hour.getLastPos();
		        ParseRes min = _this.tryGetVal(value_Renamed, pos, ':');
		        if (min == null)
		            return null;
		        int minVal = min.getVal();
		        pos = min.getLastPos();
		        ParseRes sec = _this.tryGetVal(value_Renamed, pos, '.');
		        if (sec == null)
		            return null;
		        int secVal = sec.getVal();
		        pos = sec.getLastPos();
		        // The fraction is zero-padded behind to three digits, so '.5' means 500 ms and
		        // '.25' means 250 ms.
		        ParseRes msec = _this.tryGetVal(value_Renamed, pos, 3);
		        if (msec == null)
		            return null;
		        int msecVal = msec.getVal();
		        return Date.create(msecVal, secVal, minVal, hourVal, dayVal, monthVal, yearVal);
		    }
		}
		/// <summary>
		/// Reads everything from lastPos as the final field, padded behind to desLen characters;
		/// the position -1 marks that nothing follows.
		/// </summary>
		private ParseRes tryGetVal(System.String value_Renamed, int lastPos, int desLen)
		{
		    ExprFormatter _this = this;
		    {
		        if (lastPos < 0 || lastPos >= com.ms.vjsharp.lang.StringImpl.length(value_Renamed))
		        {
		            return null;
		        }
		        System.String tmp = com.ms.vjsharp.lang.StringImpl.substring(value_Renamed, lastPos);
		        tmp = _this.fillZeros(tmp, desLen, false);
		        java.lang.Integer tmp_intVal = IntegerHelper.tryParse(ocean.common.StringHelper.trim(tmp));
		        if (tmp_intVal == null)
		            return null;
		        return ParseRes.create(tmp_intVal.intValue(), - 1);
		    }
		}
		/// <summary>
		/// Parses the trimmed integer between lastPos and the next c and returns it with the
		/// position after c. Null when lastPos is out of range, c is absent, the field is empty or
		/// it is not an integer.
		/// </summary>
		private ParseRes tryGetVal(System.String value_Renamed, int lastPos, char c)
		{
		    if (lastPos < 0 || lastPos >= com.ms.vjsharp.lang.StringImpl.length(value_Renamed))
		    {
		        return null;
		    }
		    int separator = ocean.common.StringHelper.indexOf(c, lastPos, value_Renamed);
		    if (separator == - 1 || separator - 1 < lastPos)
		    {
		        return null;
		    }
		    System.String tmp = ocean.common.StringHelper.trim(com.ms.vjsharp.lang.StringImpl.substring(value_Renamed, lastPos, separator));
		    java.lang.Integer tmp_intVal = IntegerHelper.tryParse(tmp);
		    if (tmp_intVal == null)
		        return null;
		    lastPos = separator + 1;
		    return ParseRes.create(tmp_intVal.intValue(), lastPos);
		}
		/// <summary>
		/// The only way to build an instance, as the constructor is private.
		/// </summary>
		public static ExprFormatter create(bool showFormulas)
		{
		    return new ExprFormatter(showFormulas);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
		    com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
		    {
		        return base.MemberwiseClone();
		    }
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
		    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
