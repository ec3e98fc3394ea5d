using System;
using java.math;
using java.sql;
using oracle.core.lmx;
using Array = System.Array;

namespace oracle.sql
{

public partial class NUMBER : Datum
{

/// <summary>
/// Largest and smallest long in internal form; toLong compares raw bytes against these bounds
/// before converting.
/// </summary>
internal static sbyte[] MAX_LONG = toBytes(long.MaxValue);
internal static sbyte[] MIN_LONG = toBytes(long.MinValue);
private const int CHARACTER_ZERO = 48;
private static readonly BigDecimal BIGDEC_NEGZERO = new BigDecimal("-0");
private static readonly BigDecimal BIGDEC_ZERO = BigDecimal.valueOf(0L);
private static readonly BigDecimal BIGDEC_ONE = BigDecimal.valueOf(1L);
private static readonly BigInteger BIGINT_ZERO = BigInteger.valueOf(0L);
private static readonly BigInteger BIGINT_HUND = BigInteger.valueOf(100L);
private const sbyte DIGEND = 21;
private const sbyte ODIGEND = 9;
private const int HUNDIGMAX = 66;
private const int BIGINTARRAYMAX = 54;
private const double BIGRATIO = 0.1505149978319906;
private const int BIGLENMAX = 22;
internal const sbyte LNXM_NUM = 22;
internal const int LNXSGNBT = 128;
internal const sbyte LNXDIGS = 20;
internal const sbyte LNXEXPBS = 64;
internal const double ORANUM_FBASE = 100d;
internal const int LNXBASE = 100;
internal const sbyte IEEE_DBL_DIG = 15;
private const sbyte IEEE_FLT_DIG = 6;
internal const int LNXEXPMX = 127;
internal const int LNXEXPMN = 0;
internal const int LNXMXOUT = 40;
internal const int LNXMXFMT = 64;
private const sbyte BYTE_MAX_VALUE = 127;
private const sbyte BYTE_MIN_VALUE = -128;
private const short SHORT_MAX_VALUE = 32767;
private const short SHORT_MIN_VALUE = -32768;

/* pi in internal format */
private static readonly sbyte[] PI = {
    -63, 4, 15, 16, 93, 66, 36, 90, 80, 33, 39,
    47, 27, 44, 39, 33, 80, 51, 29, 85, 21 };

/* e in internal format */
private static readonly sbyte[] E = {
    -63, 3, 72, 83, 82, 83, 85, 60, 5, 53, 36,
    37, 3, 88, 48, 14, 53, 67, 25, 98, 77 };

/* ln(10) in internal format */
private static readonly sbyte[] LN10 = {
    -63, 3, 31, 26, 86, 10, 30, 95, 5, 57, 85,
    2, 80, 92, 46, 47, 85, 37, 43, 8, 61 };

private static LnxLib _slnxlib;
private static LnxLib _thinlib = null;
private static int DBL_MAX = LNXMXOUT;
private static int INT_MAX = 15;
private static float FLOAT_MAX_INT = 2.1474836e+09f;
private static float FLOAT_MIN_INT = -2.1474836e+09f;
private static double DOUBLE_MAX_INT = 2.147483647e+09;
private static double DOUBLE_MIN_INT = -2.147483648e+09;
private static double DOUBLE_MAX_INT_2 = 2.147483649e+09;
private static double DOUBLE_MIN_INT_2 = -2.147483649e+09;
private static Object drvType = java.lang.System.getProperty("oracle.jserver.version");
private static String LANGID = "AMERICAN";


/*******************************************/
/* public NUMBER APIs                      */
/*******************************************/

  /***********************************************************************
   *    public NUMBER (byte init)                                        *
   *    public NUMBER (double init)                                      *
   *    public NUMBER (float init)                                       *
   *    public NUMBER (int init)                                         *
   *    public NUMBER (long init)                                        *
   *    public NUMBER (String init,int scale)                            *
   *    public NUMBER (BigDecimal init)                                  *
   *    public NUMBER (BigInteger init)                                  *
   *    public NUMBER (boolean init)                                     *
   *    public NUMBER (short init)                                       *
   *    public NUMBER (Object init)                                      *
   ***********************************************************************/

public NUMBER() : base(_makeZero())
{
}

/** Creates a NUMBER from a java byte. */
public NUMBER(sbyte init) : base(NUMBER.toBytes(init))
{
}

/** Creates a NUMBER from a java double. */
public NUMBER(double init) : base(NUMBER.toBytes(init))
{
}

/** Creates a NUMBER from a java float. */
public NUMBER(float init) : base(NUMBER.toBytes(init))
{
}

/** Creates a NUMBER from a java int. */
public NUMBER(int init) : base(NUMBER.toBytes(init))
{
}

/** Creates a NUMBER from a java long. */
public NUMBER(long init) : base(NUMBER.toBytes(init))
{
}


/** Creates a NUMBER from a java Object.  Creates NUMBERS from
 * java long, double, float, int, BigInteger, BigDecimal, Boolean and
 * String values.
 * This method is deprecated, use the SQL datum types directly.  Will
 * be removed.  When initializing NUMBER to zero, use NUMBER.zero(). */
public NUMBER(Object init)
{
  // Dispatches on the boxed runtime type; unsupported types throw.
  if ((init is java.lang.Integer))
  {
     setShareBytes(NUMBER.toBytes(((java.lang.Integer) init).intValue()));

  }
  else if ((init is java.lang.Long))
  {
     setShareBytes(NUMBER.toBytes(((java.lang.Long) init).longValue()));

  }

  else if ((init is java.lang.Float))
  {
     setShareBytes(NUMBER.toBytes(((java.lang.Float) init).floatValue()));

  }

  else if ((init is java.lang.Double))
  {
     setShareBytes(NUMBER.toBytes(((java.lang.Double) init).doubleValue()));

  }

  else if ((init is BigInteger))
  {
     setShareBytes(NUMBER.toBytes((BigInteger) init));

  }

  else if ((init is BigDecimal))
  {
     setShareBytes(NUMBER.toBytes((BigDecimal) init));

  }

  else if ((init is java.lang.Boolean))
  {
     setShareBytes(NUMBER.toBytes(((java.lang.Boolean) init).booleanValue()));

  }

  else if ((init is string))
  {
     // Strings take the scale from the number of characters after the point.
     setShareBytes(stringToBytes((string) init));
  }

  else
  {
     SQLException exn = new SQLException("Initialization failed");
     throw exn;
  }
}


/** Creates a NUMBER from a string and a scale.*/
public NUMBER(string init, int scale) : base(NUMBER.toBytes(init, scale))
{
}


/** Creates a NUMBER from a java BigDecimal. */
public NUMBER(BigDecimal init) : base(NUMBER.toBytes(init))
{
}

/** Creates a NUMBER from a java BigInteger. */
public NUMBER(BigInteger init) : base(NUMBER.toBytes(init))
{
}

/** Creates a NUMBER from a java short. */
public NUMBER(short init) : base(NUMBER.toBytes(init))
{
}

/** Creates a NUMBER from a java boolean. */
public NUMBER(bool init) : base(NUMBER.toBytes(init))
{
}

/** Creates a NUMBER from an (oracle internal format) array of bytes. */
public NUMBER(sbyte[] number) : base(number)
{
}

/** Writes a base-100 digit as exactly two decimal characters
 * starting at position _p. Values outside 0..99 are written as "00". */
static void _byteTo2Chars(sbyte _ch, char[] _b, int _p)
{
    // Negative input writes "00" instead of throwing.
    if (_ch < 0)
    {
         _b[_p  ] = '0';
         _b[_p+1] = '0';

    }
    else if (_ch < 10)
    {
         _b[_p  ] = '0';
         _b[_p+1] = (char) ('0' + _ch);

    }
    else if (_ch < 100)
    {
         _b[_p  ] = (char) ('0' + _ch/10);
         _b[_p+1] = (char) ('0' + _ch%10);

    }

    else
    {
         _b[_p  ] = '0';
         _b[_p+1] = '0';

    }
}


/** The parameter is converted to a one, two, or three-byte
 * character string and placed in the buffer starting at position p.
 * Returns the number of characters written. */
static int _byteToChars(sbyte v, char[] b, int p)
{
    // Writes nothing for negative input; values 100 to 127 take three characters.
    if (v < 0)
    return (0);
    else if (v < 10)
    {
    b[p  ] = (char) ('0'+v);
    return (1);
    }
    else if (v < 100)
    {
    b[p  ] = (char) ('0'+v/10);
    b[p+1] = (char) ('0'+v%10);
    return (2);
    }
    else
    {
    b[p  ] = '1';
    b[p+1] = (char) ('0'+v/10-10);
    b[p+2] = (char) ('0'+v%10);
    return (3);
    }
}

/** This function converts an Oracle Native Data format number to an
 * exponent followed by its base-100 digits.
 * It is an error if the array has less than two bytes. */
internal static sbyte[] _fromLnxFmt(sbyte[] _array)
{
  int _l = _array.Length;
  sbyte[] _temp;

  if (_isPositive(_array))
  {
    _temp = new sbyte[_l];
    // Positive digits are stored as value+1 and the exponent is biased by 65 with the sign bit
    // set; e.g. byte 0xC1 with digit 2 gives exponent 0, digit 1, the value 1.
    _temp[0] = (sbyte) ((_array[0] & 0x7f) - 65);
    for (int i = 1; i < _l; i++)
      _temp[i] = (sbyte) (_array[i] - 0x01);
  }

  else
  {
    // A negative number with the full twenty digits has no 102 terminator byte unless its last
    // byte is 102, so only then is the length kept; otherwise the trailing terminator is dropped.
    if ((_l-1 == LNXDIGS) && (_array[_l-1] != 0x66))
    {
        _temp = new sbyte[_l];
        // Negative exponents are stored inverted, so the byte is complemented before removing the
        // sign bit and the 65 bias.
        _temp[0] = (sbyte) (((_array[0] ^ -1) & 0x7f) - 65);
    }
    else
    {
       _temp = new sbyte[_l-1];
       _temp[0] = (sbyte) (((_array[0] ^ -1) & 0x7f) - 65);
    }
    for (int i = 1; i < _temp.Length; i++)
       _temp[i] = (sbyte) (0x65 - _array[i]);
    
  }
   return _temp;
}
 
/** The NUMBER arithmetic library: the thin (pure managed) one, the server library needing the database's native code. */
static LnxLib _getLnxLib()
{
    if (_slnxlib == null)
    _slnxlib = _getThinLib();
    return _slnxlib;
}

/** Returns a reference to a LnxLib instance, creating one if neccessary. */
static LnxLib _getThinLib()
{
    if (_thinlib == null)
    _thinlib = new LnxLibThin();
    return _thinlib;
}

/** Returns true iff NUMBER represents infinity (sign + or -). */
internal static bool _isInf(sbyte[] bytes)
{
    // Positive infinity is the two bytes -1, 101; negative infinity is the single byte 0.
    if ((bytes.Length == 2 && bytes[0] == -1 && bytes[1] == 0x65) ||
    (bytes[0] == 0 && bytes.Length == 1))
    return true;
    return false;
}

/** Returns true iff n is an integer. */
static bool _isInt(sbyte[] bytes)
{
    if (_isZero(bytes))
    return true;
    if (_isInf(bytes))
    return false;
    sbyte[] _ip = _fromLnxFmt(bytes);
    int exp = (int) _ip[0];
    int len = (sbyte) (_ip.Length-1);
    // More digits than exponent+1 means some digits lie after the decimal point; e.g. exponent 0
    // with two digits is 1.5-like.
    if (len > (exp + 1))
    return false;
    return true;
}

/** Returns true iff NUMBER represents negative infinity. */
internal static bool _isNegInf(sbyte[] bytes)
{
    if (bytes[0] == 0 && bytes.Length == 1)
    return true;
    return false;
}

/** Returns true iff NUMBER represents positive infinity. */
internal static bool _isPosInf(sbyte[] bytes)
{
    if (bytes.Length == 2 && bytes[0] == -1 && bytes[1] == 0x65)
    return true;
    return false;
}

/** Returns true iff positive (not negative). */
internal static bool _isPositive(sbyte[] bytes)
{
    if ((bytes[0] & LNXSGNBT) != 0)
    return true;
    return false;
}

/** Returns true iff NUMBER represents zero. */
internal static bool _isZero(sbyte[] bytes)
{
    // Zero is the single byte -128, the sign bit with no digits.
    if (bytes[0] == -128 && bytes.Length == 1)
    return true;
    return false;
}


/** Makes a NUMBER representing negative infinity. */
internal static sbyte[] _makeNegInf()
{
    sbyte[] b = new sbyte[1];
    b[0] = 0;
    return b;
}

/** Makes a NUMBER representing positive infinity. */
internal static sbyte[] _makePosInf()
{
    sbyte[] b = new sbyte[2];
    b[0] = -1;
    b[1] = 0x65;
    return b;
}

/** Makes a NUMBER representing zero. */
internal static sbyte[] _makeZero()
{
    sbyte[] b = new sbyte[1];
    b[0] = -128;
    return b;
}

/** Prints a byte array. */
static void _printBytes(sbyte[] bytes)
{
    int dbg = bytes.Length;
    java.lang.System.@out.print(dbg + ": ");
    for (int i=0;i<dbg;++i)
      java.lang.System.@out.print(bytes[i] + " ");
    
    java.lang.System.@out.println();
}


/** This function converts an exponent followed by base-100 digits
 * into Oracle-Native Data format.
 * A negative number is represented in inverted form.  The sign bit
 * will be at b[0]; the base-100 "exponent" is stored in an
 * inverted representation. */
internal static sbyte[] _toLnxFmt(sbyte[] _array, bool pos)
{
    int _l = _array.Length;
    sbyte[] _temp;

    if (pos)
    {
      _temp = new sbyte[_l];

      // Join with the sign bit.
      _temp[0] = (sbyte) (_array[0] + LNXSGNBT + LNXMXFMT + 0x01);

      for (int i = 1; i < _l; i++)
      _temp[i] = (sbyte) (_array[i] + 0x01);
    }

    else
    {
      // Negative numbers shorter than twenty digits need one extra byte for the 102 terminator.
      if ((_l - 1) < LNXDIGS)
      _temp = new sbyte[_l + 1];
      else
      _temp = new sbyte[_l];

      // XOR with 0xff inverts the biased exponent so that negative values sort in reverse byte
      // order.
      _temp[0] = (sbyte) ((_array[0] + LNXSGNBT + LNXMXFMT + 0x01) ^ 0xff);

      int i;
      for (i = 1; i < _l; i++)
      _temp[i] = (sbyte) (0x65 - _array[i]);

      // Writes the terminator only when the array was grown for it, that is, fewer than twenty
      // digits.
      if (i <= 20)
      _temp[i] = (sbyte) 0x66;
    }

    return _temp;
}

/*******************************/
/** public instance methods   **/
/*******************************/

/* NUMBER Unary Functions. */

/** Takes the absolute value of n. */
public virtual NUMBER abs()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxabs(shareBytes()));
    return NUM;
}


/** The arc cosine, arguments between [-1,1], answer: 0 - pi radians. */
public virtual NUMBER acos()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxacos(shareBytes()));
    return NUM;
}



/* NUMBER Binary Functions. */
/** Adds two NUMBERS (this + rhs). */
public virtual NUMBER add(NUMBER rhs)
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxadd(shareBytes(), rhs.shareBytes()));
    return NUM;
}


/** The arc sine, arguemnts between [-1,1], answer: -pi/2 - pi/2 radians. */
public virtual NUMBER asin()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxasin(shareBytes()));
    return NUM;
}


/** The arc tangent, answer: -pi/2 - pi/2 radians. */
public virtual NUMBER atan()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxatan(shareBytes()));
    return NUM;
}


/** The arc tangent of (n1/n2). */
public virtual NUMBER atan2(NUMBER rhs)
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxatan2(shareBytes(), rhs.shareBytes()));
    return NUM;
}


/** Converts n to a BigDecimal value. */
public override BigDecimal bigDecimalValue()
{
    return NUMBER.toBigDecimal(shareBytes());
}


/** Converts n to a BigInteger value. */
public virtual BigInteger bigIntegerValue()
{
    return NUMBER.toBigInteger(shareBytes());
}


/*****************************************/
/* ORACLE native data convert functions  */
/*****************************************/

/** Converts n to a boolean value. Reverses the rules for converting
 * a boolean to a number: nonzero is true, zero is false. */
public override bool booleanValue()
{
    return NUMBER.toBoolean(shareBytes());
}



/** Converts n to a byte value. Throws a SQLException if the value
 * does not fit in a byte. */
public override sbyte byteValue()
{
    return NUMBER.toByte(shareBytes());
}

/** Returns the smallest integer not less than n. This integer will
 * not have a scale. */
public virtual NUMBER ceil()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxceil(shareBytes()));
    return NUM;
}


/** Compares two NUMBERS and returns -1, 0, +1 depending onthe value of
 * n1 with respect to n2. Returns -1 if n1 <n2, 0 if n1 == n2, 1 if n1 >n2. */
public virtual int compareTo(NUMBER rhs)
{
    return Datum.compareBytes(shareBytes(), rhs.shareBytes());
}


/** The cosine of n in radians -- the value between [-1,1]. */
public virtual NUMBER cos()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxcos(shareBytes()));
    return NUM;
}


/** The hyperbolic cosine of n. */
public virtual NUMBER cosh()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxcsh(shareBytes()));
    return NUM;
}


/** Subtracts 1 from n. */
public virtual NUMBER decrement()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxdec(shareBytes()));
    return NUM;
}


/** Divides n1 by n2 and returns the quotient. */
public virtual NUMBER div(NUMBER rhs)
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxdiv(shareBytes(), rhs.shareBytes()));
    return NUM;
}


/** Converts n to a double value. This method may return an inexact
 * value, since the conversion to base 2 and then to base 10 is not
 * reliable. */
public override double doubleValue()
{
    return NUMBER.toDouble(shareBytes());
}

/** Returns the value e (the base of natural logarithms). */
public static NUMBER e()
{
    NUMBER returnValue = new NUMBER(E);
    return returnValue;
}


/** Raises e (the base of natural logarithms) to the n power. */
public virtual NUMBER exp()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxexp(shareBytes()));
    return NUM;
}

/** Converts n to a float value. */
public override float floatValue()
{
    return NUMBER.toFloat(shareBytes());
}


/** Returns the value of n rounded to the specified number of digits of
 * precision. */
public virtual NUMBER floatingPointRound(int precision)
{
   NUMBER NUM = new NUMBER(_getLnxLib().lnxfpr(shareBytes(), precision));
   return NUM;
}

/** Returns the largest integer not greater than x. */
public virtual NUMBER floor()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxflo(shareBytes()));
    return NUM;
}


/** Converts a string using format and NLS parameters
 * into an Oracle NUMBER value. */
public static NUMBER formattedTextToNumber(String intext, String picture,
                                           String NlsParam)
{
   NUMBER TempNum = new NUMBER(
                    _getLnxLib().lnxfcn(intext, picture, NlsParam));
   return TempNum;
} 

/* Arithmetic Contstructors/Conversions */
/** Adds 1 to n. */
public virtual NUMBER increment()
{
    NUMBER TempNum = new NUMBER(_getLnxLib().lnxinc(shareBytes()));
    return TempNum;
}


/** Converts n to an int value. Throws an SQLException if the value
 * overflows the representation. */
public override int intValue()
{
    return NUMBER.toInt(shareBytes());
}

public override bool isConvertibleTo(java.lang.Class clazz)
{
    String theName = clazz.getName();

    if (theName.CompareTo("java.lang.Integer") == 0  ||
        theName.CompareTo("java.lang.Long") == 0  ||
        theName.CompareTo("java.lang.Float") == 0  ||
        theName.CompareTo("java.lang.Double") == 0  ||
        theName.CompareTo("java.math.BigInteger") == 0  ||
        theName.CompareTo("java.math.BigDecimal") == 0  ||
        theName.CompareTo("java.lang.String") == 0  ||
        theName.CompareTo("java.lang.Boolean") == 0 )
      return (true);
    else
      return (false);
}

/** Returns true iff NUMBER represents infinity (sign + or -). */
public virtual bool isInf()
{
  return(_isInf(shareBytes()));
}


/** Returns true iff n has no scale. */
public virtual bool isInt()
{
  return (_isInt(shareBytes()));
}


/** Returns true iff NUMBER represents negative infinity. */
public virtual bool isNegInf()
{
  return(_isNegInf(shareBytes()));
}


/** Returns true iff NUMBER represents positive infinity. */
public virtual bool isPosInf() 
{
  return(_isPosInf(shareBytes()));
}


/** Checks if a byte array holds a legal internal-format number. */
public static bool isValid(sbyte[] number)
{
    // Length is cast to sbyte; arrays over 127 bytes wrap and are not measured correctly.
    int len = (sbyte) number.Length;

    if (_isPositive(number))
    {
      if (len == 1)
        return _isZero(number);
      // The positive infinity pattern is valid only as exactly those two bytes.
      if (number[0] == -1 && number[1] == 101)
        return (len == 2);
      if (len > 21)
        return false;
      // A leading or trailing digit byte of 1 is a zero digit; digits must be trimmed at both
      // ends.
      if ((number[1] < 2) || (number[len-1] < 2))
        return false;
      for (int i = 1; i < len; i++)
      {
        int digit = number[i];
        if ((digit < 1) || (digit > LNXBASE))
          return false;
      }
      return true;
    }

    // Short negative arrays are legal only as negative infinity.
    if (len < 3)
      return _isNegInf(number);
    if (len > 21)
      return false;
    // A missing 102 terminator is legal only when the number already has the full twenty digits.
    if (number[len-1] != 102)
    {
      if (len <= 20)
        return false;
    }
    else
      len = (sbyte) (len - 1);
    if ((number[1] > LNXBASE) || (number[len-1] > LNXBASE))
      return false;
    for (int i = 1; i < len; i++)
    {
      int digit = number[i];
      // Negative digit bytes lie in 2..101, the inverse of the positive range 1..100.
      if ((digit < 2) || (digit > 101))
        return false;
    }
    return true;
}


/** Returns true iff NUMBER is zero. */
public virtual bool isZero()
{
  return (_isZero(shareBytes()));
}


/** Returns the natural log of n. */
public virtual NUMBER ln()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxln(shareBytes()));
    return NUM;
}


/** Returns ln(10). */
public static NUMBER ln10()
{
    NUMBER returnValue = new NUMBER(LN10);
    return returnValue;
}

/** Returns the logarithm of n to the specified base. */
public virtual NUMBER log(NUMBER number2)
{
    return new NUMBER(_getLnxLib().lnxlog(shareBytes(), number2.shareBytes()));
} /* log */


/** Converts n to a long value. Throws a SQLException if the value
 * does not fit in a long. */
public override long longValue()
{
    return NUMBER.toLong(shareBytes());
}


/** Returns an array of BigDecimal of the given size. */
public override Object makeJdbcArray(int size)
{
  return new BigDecimal[size];
}

/** Divides n1 by n2 and returns the remainder. */
public virtual NUMBER mod(NUMBER rhs)
{
  NUMBER TempNum = new NUMBER(_getLnxLib().lnxmod(shareBytes(), rhs.shareBytes()));
  return TempNum;
} /* mod */


/** Multiplies n1 by n2 and returns the product. */
public virtual NUMBER mul(NUMBER rhs)
{
    NUMBER TempNum = new NUMBER(_getLnxLib().lnxmul(shareBytes(), rhs.shareBytes()));
    return TempNum;
}

/** Returns negative infinity. */
public static NUMBER negInf()
{
    NUMBER returnValue = new NUMBER(_makeNegInf());
    return returnValue;
}

/** Returns the negation of n */
public virtual NUMBER negate()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxneg(shareBytes()));
    return NUM;
}

/** Returns the value of pi. */
public static NUMBER pi()
{
    NUMBER TempNum = new NUMBER(PI);
    return TempNum;
}

/** Returns positive infinity. */
public static NUMBER posInf()
{
    NUMBER returnValue = new NUMBER(_makePosInf());
    return returnValue;
}

/** Raises n to the x power where x is an integer. */
public virtual NUMBER pow(int x)
{
    NUMBER TempNum = new NUMBER(_getLnxLib().lnxpow(shareBytes(), x));
    return TempNum;
}

/** Raises n to the x power. */
public virtual NUMBER pow(NUMBER x)
{
    return new NUMBER(_getLnxLib().lnxbex(shareBytes(), x.shareBytes()));
} /* pow */


/** Rounds n to the given precision. */
public virtual NUMBER round(int precision)
{
  NUMBER NUM = new NUMBER(_getLnxLib().lnxrou(shareBytes(), precision));
  return NUM;
} /* round */


/** Returns the value of n scaled to the specified precision and scale. */
public virtual NUMBER scale(int precision, int scale, bool[] result)
{
    NUMBER TempNum = new NUMBER(_getLnxLib().lnxsca(shareBytes(), precision,
                                                    scale, result));
    return TempNum;
}

/** Implements arithmetic left - and right + shift. */
public virtual NUMBER shift(int decimal_shift)
{
    NUMBER TempNum = new NUMBER(_getLnxLib().lnxshift(shareBytes(),decimal_shift));
    return TempNum;
}

/** Converts n to a short value. Throws an SQLException if the value
 * does not fit in a short. */
public virtual short shortValue()
{
    return NUMBER.toShort(shareBytes());
}

/** Returns the sign of n: -1 if n < zero, 0 if n == 0, 1 if n > 0 */
public virtual int sign()
{
   if (NUMBER._isZero(shareBytes()))
   return(0);
   else if (!NUMBER._isPositive(shareBytes()))
   return(-1);
   else
   return(1);
}
/** The sine of n in radians ... value is between [-1,1]. */
public virtual NUMBER sin()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxsin(shareBytes()));
    return NUM;
}


/** The hyperbolic sine of n. */
public virtual NUMBER sinh()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxsnh(shareBytes()));
    return NUM;
}

/** Returns the square root of n. */
public virtual NUMBER sqroot()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxsqr(shareBytes()));
    return NUM;
}

/** Converts a decimal string to internal format, using the number of
 * digits after the decimal point as the scale. */
private sbyte[] stringToBytes(string init)
{
    int scale = 0;
    init = init.Trim();
    if (init.IndexOf('.') >= 0)
      scale = init.Length - 1 - init.IndexOf('.');
    return NUMBER.toBytes(init, scale);
}

/** Returns a Java string representation of the contents of a NUMBER. */
public override String stringValue()
{
    return NUMBER.toString(shareBytes());
}

/** Subtracts n2 from n1 and returns the difference. */
public virtual NUMBER sub(NUMBER rhs)
{
    NUMBER TempNum = new NUMBER(_getLnxLib().lnxsub(shareBytes(), rhs.shareBytes())) ;
    return TempNum;
}

/** The tangent function: n in radians. */
public virtual NUMBER tan()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxtan(shareBytes()));
    return NUM;
}


/** The hyperbolic tangent of n. */
public virtual NUMBER tanh()
{
    NUMBER NUM = new NUMBER(_getLnxLib().lnxtnh(shareBytes()));
    return NUM;
}

/** Converts a string using format and NLS parameters
 * into an Oracle NUMBER value. */
public static NUMBER textToPrecisionNumber(String text, bool fmt_given,
      int precision, bool scale_given, int scale, String @params)
{
    NUMBER TempNum = new NUMBER(_getLnxLib().lnxcpn(text ,fmt_given ,
                   precision , scale_given , scale ,@params));
    return TempNum;
}

/** Converts an Oracle internal format array of bytes to a Java BigDecimal. */
public static BigDecimal toBigDecimal(sbyte[] number)
{
    int[] bigintarray = new int[10];
    int CINC = 9, wordlen = 1, datalen = 0;
    if (_isZero(number))
    return NUMBER.BIGDEC_ZERO;
    if (_isInf(number))
      throw new SQLException(CoreException.getMessage((sbyte) 3));
    bool pos = _isPositive(number);
    sbyte[] ip = _fromLnxFmt(number);
    int  NUMLEN = ip.Length - 1;
    int  vstrlen;
    int  orastr;
    int  i, j;
    sbyte[] value;
    BigInteger bigInt;
    BigDecimal bigDec;
      
    /* process the most significant digits */
    j = NUMLEN;
    // Base-100 digits are grouped two at a time into base-10000 words, so an odd count leaves one
    // digit to take alone first.
    if ((NUMLEN & 0x01) == 1)
    {
      /* number of base-100 digits is odd */
      bigintarray[CINC] = (int) ip[wordlen++];
      j--;
    }

    else
    {
      /* number of base-100 digits is even */
      bigintarray[CINC] = ip[wordlen]*100+ip[wordlen+1];
      wordlen += 2;
      j -= 2;
    }

    orastr = CINC;
    
    // Each pass multiplies the accumulated base-65536 words by 10000 and adds the next pair,
    // converting base 10000 to 16-bit words for BigInteger's big-endian magnitude.
    while (j != 0)
    {
      i = ip[wordlen]*100+ip[wordlen+1];
      for (CINC = 9; CINC >= orastr; CINC--)
      {
          i += bigintarray[CINC]*10000;
          bigintarray[CINC] = ((int) i & 0xffff);
          i = (int) (i>>16);
      }
      orastr--;
      bigintarray[orastr] = i;
      wordlen += 2;
      j -= 2;
    }


    // If the top word's high byte is zero, the magnitude needs one byte fewer.
    if (((bigintarray[orastr]>>8) & 0xff) > 0)
    {

      /* length in halfword bytes in the data array */
      vstrlen = (2*(9-orastr))+2;
    }

    else
    {

      /* length in halfword bytes in  the data array*/
      vstrlen = (2*(9-orastr))+1;
    }

    value = new sbyte[vstrlen];

    if ((vstrlen & 0x01) == 1)
    {
      value[datalen++] = (sbyte) (bigintarray[orastr]);
    }

    else
    {
      value[datalen++] = (sbyte) ((bigintarray[orastr]>>8) & 0xff);
      value[datalen++] = (sbyte) (bigintarray[orastr]  & 0xff);
    }

    for (orastr++;orastr <= 9; orastr++)
    {
      value[datalen]   = (sbyte) ((bigintarray[orastr]>>8) & 0xff);
      value[datalen+1] = (sbyte) (bigintarray[orastr]  & 0xff);
      datalen += 2;
    }
    
    bigInt = new BigInteger((pos)? 1:-1, value);
    bigDec = new BigDecimal(bigInt);
    // Power of 100 by which the integer digits must be shifted; e.g. exponent 0 with digits 1, 50
    // gives 150 shifted by -1 pair, i.e. 1.50.
    i = ip[0] - NUMLEN +1;
    bigDec = bigDec.movePointRight(i*2);
    // When the last digit ends in 0, the scale is cut by one so 1.50 becomes 1.5.
    if((i<0) && (ip[NUMLEN] % 10 == 0))
    {
      bigDec = bigDec.setScale(-(i*2+1));
    }
    return bigDec;  
}

/** Converts an Oracle internal format array of bytes to a Java BigInteger. */
public static BigInteger toBigInteger(sbyte[] number)
{
    int[] bigintarray = new int[10];
    int CINC = 9, wordlen = 1, datalen = 0;
    if (_isZero(number))
    return NUMBER.BIGINT_ZERO;
    if (_isInf(number))
      throw new SQLException(CoreException.getMessage((sbyte) 3));
    bool pos = _isPositive(number);
    sbyte[] ip = _fromLnxFmt(number);
    // A negative exponent means the magnitude is below one, so the integer part is zero.
    if (ip[0] < 0)
      return NUMBER.BIGINT_ZERO;
    
    // Only digits at or above the units position are used; fractional digits are dropped,
    // truncating toward zero.
    int  NUMLEN = Math.Min(ip[0]+1, ip.Length - 1);
    int  vstrlen;
    int  orastr;
    int  i, j;
    sbyte[] value;
    BigInteger bigInt;

   /* process the most significant digits */
    j = NUMLEN;
    if ((NUMLEN & 0x01) == 1)
    {
      /* number of base-100 digits is odd */
      bigintarray[CINC] = (int) ip[wordlen++];
      j--;
    }

    else
    {
      /* number of base-100 digits is even */
      bigintarray[CINC] = ip[wordlen]*100+ip[wordlen+1];
      wordlen += 2;
      j -= 2;
    }

    orastr = CINC;
    
    while (j != 0)
    {
      i = ip[wordlen]*100+ip[wordlen+1];
      for (CINC = 9; CINC >= orastr; CINC--)
      {
          i += bigintarray[CINC]*10000;
          bigintarray[CINC] = ((int) i & 0xffff);
          i = (int) (i>>16);
      }
      orastr--;
      bigintarray[orastr] = i;
      wordlen += 2;
      j -= 2;
    }

   
    if (((bigintarray[orastr]>>8) & 0xff) > 0)
    {

      /* length in halfword bytes in the data array */
      vstrlen = (2*(9-orastr))+2;
    }

    else
    {

      /* length in halfword bytes in  the data array*/
      vstrlen = (2*(9-orastr))+1;
    }
    value = new sbyte[vstrlen];

    if ((vstrlen & 0x01) == 1)
    {
      value[datalen++] = (sbyte) (bigintarray[orastr]);
    }

    else
    {
      value[datalen++] = (sbyte) ((bigintarray[orastr]>>8) & 0xff);
      value[datalen++] = (sbyte) (bigintarray[orastr]  & 0xff);
    }

    for (orastr++; orastr<=9; orastr++)
    {
      value[datalen]   = (sbyte) ((bigintarray[orastr]>>8) & 0xff);
      value[datalen+1] = (sbyte) (bigintarray[orastr]  & 0xff);
      datalen += 2;
    }
    
    bigInt = new BigInteger((pos)? 1:-1, value);
    i = ip[0] - (NUMLEN-1);
    // Restores trailing base-100 zeros that the format does not store; e.g. exponent 2 with one
    // digit 5 gives 5 * 100^2.
    return (bigInt.multiply(NUMBER.BIGINT_HUND.pow(i)));
}

/** Converts OCINumber in Oracle Native Data format to boolean. */
public static bool toBoolean(sbyte[] number)
{
    if (NUMBER._isZero(number))
      return false;
    return (true);
}

/** Converts an Oracle internal format array of bytes to a Java byte value. */
public static sbyte toByte(sbyte[] number)
{
    long returnValue = 0;
    returnValue = NUMBER.toLong(number);
    if ( (returnValue > NUMBER.BYTE_MAX_VALUE) || (returnValue < NUMBER.BYTE_MIN_VALUE) )
    {
       SQLException exn = new SQLException(CoreException.getMessage((sbyte) 3));
       throw exn;
    }
    return (sbyte) returnValue;
}

/** Returns the internal byte representation of this NUMBER. */
public virtual sbyte[] toBytes()
{
    return (getBytes());
}

/** Converts a byte to its internal representation. */
public static sbyte[] toBytes(sbyte x)
{
    return ( NUMBER.toBytes((long)x) );
}

/** Converts a double to its internal representation. */
public static sbyte[] toBytes(double x)
{
    // NaN has no internal form and is rejected; both signed zeros map to the single zero byte.
    if (Double.IsNaN(x))
    {
       java.lang.IllegalArgumentException exn = new java.lang.IllegalArgumentException(CoreException.getMessage((sbyte) 11));
       throw exn;
    }

    else if ((x == 0) || (x == -0.0))
      return _makeZero();
    else if (x == Double.PositiveInfinity)
      return _makePosInf();
    else if (x == Double.NegativeInfinity)
      return _makeNegInf();
    else
      return _getThinLib().lnxren(x);
}

/** Converts an integer to its internal representation. */
public static sbyte[] toBytes(int x)
{
    return ( NUMBER.toBytes((long)x) );
}

/** Converts a long to its internal representation. */
public static sbyte[] toBytes(long x)
{
  return _getLnxLib().lnxmin(x);
}

/** Converts a string of decimal digits, with escale digits after the
 * decimal point, to its internal representation. Digits beyond the
 * supported length are rounded off. */
public static sbyte[] toBytes(string t, int escale)
{
    int ndigs = 0;
    int trailz = 0;
    int AGRLEN = BIGLENMAX;
    sbyte[] agr = new sbyte[AGRLEN];
    int agrlen = 0;
    int agrcnt = 0;
    bool pos = true;
    int prec = 0;
    int fraczeros = 0;
    int roundend = 0;
    int bigintprec = 0;
    int ltrail0 = 0;
    int BIGINTSCALE = LNXMXOUT;
    int t100 = 0;
    int stoffset=0;

    t = t.Trim();
    int len = t.Length;
    // Only a leading minus sign is handled; a plus sign is left in the digit text.
    if (t[0] == '-')
    {
    len--;
    pos = false;
    stoffset = 1;
    }

    int sloc = len;
    char[] tebcdic = new char[len];
    t.CopyTo(stoffset, tebcdic, 0, len);

    /* Trim front zeros */
    while ((ndigs < sloc) && (tebcdic[ndigs] == '0'))
    {
    ndigs++;
    ltrail0++;
    }

    /* Check for zero and return zero */
    if (ndigs == sloc)
      return(NUMBER._makeZero());

    /* Check for .0 case */
    if ((len >= 2) && (tebcdic[ndigs] == '.'))
    {
      while ((sloc > 0) && (tebcdic[sloc-1] == '0'))
        sloc--;
      ndigs++;
      if (ndigs == sloc)
        return(NUMBER._makeZero());
      trailz--;

      // Each pair of leading fractional zeros lowers the base-100 exponent by one; e.g. .0005
      // gives exponent -2 and digit 5 scaled to 50.
      while (((ndigs + 1) < (sloc)) &&
             ((tebcdic[ndigs] == '0') && (tebcdic[ndigs+1] == '0')))
      {
        ndigs += 2;
        trailz--;
        fraczeros += 2;
      }

      // Exponents of -65 or lower cannot be stored.
      if (trailz <= -65)
        throw new SQLException(CoreException.getMessage((sbyte) 2));

      // Keeps at most forty significant decimal digits, twenty base-100 digits, and marks the cut
      // point for rounding.
      if ((sloc - ndigs) > BIGINTSCALE)
      {
        /* need to truncate digits beyond the supported length */
        int ti100 = 2 + BIGINTSCALE;
        if (fraczeros > 0)
          ti100 += fraczeros;
        if (ti100 <= sloc)
          sloc = ti100;
        roundend = sloc;
        bigintprec = 1;
      }

      agrlen = (sloc - ndigs) >> 1;
      // An odd count of fractional digits pads the last digit with a zero, so .5 becomes digit 50.
      if (((sloc - ndigs) % 2) != 0)
      {
        agr[agrlen] = (sbyte) (java.lang.Integer.parseInt(new String(tebcdic, sloc-1, 1)) * 10);
        agrcnt++;
        sloc--;
      }

      while (sloc > ndigs)
      {
        agrlen--;
        agr[agrlen] = (sbyte) java.lang.Integer.parseInt(new String(tebcdic, sloc-2, 2));
        sloc -= 2;
        agrcnt++;
      }
    }

    else
    {
      // Trailing fractional zeros are dropped together with the scale they took up.
      while ((escale > 0) && (sloc > 0) && (tebcdic[sloc-1] == '0'))
      {
        sloc--;
        escale--;
      }

      if ((escale == 0) && (sloc > 1))
      {
        if (tebcdic[sloc-1] == '.')
          sloc--;
        if (ndigs == sloc)
          return(NUMBER._makeZero());
        // Trailing pairs of integer zeros are removed and counted in the exponent instead; e.g.
        // 1200 stores digit 12 with exponent 1.
        while ((sloc > 1) &&
               ((tebcdic[sloc-2] == '0') && (tebcdic[sloc-1] == '0')))
        {
          sloc -= 2;
          trailz++;
        }
      }

      // Exponent above 62 overflows the format.
      if (trailz > 62)
        throw new SQLException(CoreException.getMessage((sbyte) 3));

      int d1;
      for (d1 = 0; d1 < len; d1++)
      {
         if (tebcdic[d1] == '.')
         {
           t100 = 1;
           break;
         }
      }

      if ((sloc-ndigs - ((t100 == 0)?0:1)) > BIGINTSCALE)
      {
        /* need to truncate digits beyond the supported length */
        int ti100 = BIGINTSCALE + ((t100 == 0)?0:1);
        int ibandon = sloc - ti100;
        sloc = ti100;

        escale -= ibandon;

        if (escale < 0)
          escale = 0;

        /* round sloc value */
        bigintprec = 1;
        roundend = sloc;
      }

      int toffset = (escale != 0) ? (sloc - escale - 1) : (sloc - ndigs);

      if ((escale != 0) && (ltrail0 > 0))
          toffset -= ltrail0;

      // An odd number of integer digits puts the first digit alone so pairs line up on the decimal
      // point; e.g. 123 gives digits 1, 23.
      if ((toffset % 2) != 0)
      {
        /* Take care of the first digit if the number of digits
          before the decimal point is odd. */
        prec = java.lang.Integer.parseInt(new String(tebcdic, ndigs, 1));
        ndigs += 1;
        toffset -= 1;
        if ((sloc - 1) == BIGINTSCALE)
        {
          escale--;
          sloc--;
          bigintprec = 1;
          roundend = sloc;
        }
      }

      else
      {
         prec = java.lang.Integer.parseInt(new String(tebcdic, ndigs, 2));
         ndigs += 2;
         toffset -= 2;
      }

      agr[agrlen] = (sbyte) prec;
      agrlen++;
      agrcnt++;

      while (toffset > 0)
      {
        agr[agrlen] = (sbyte) java.lang.Integer.parseInt(new String(tebcdic, ndigs, 2));
        agrlen++;
        ndigs += 2;
        trailz++;
        toffset -= 2;
        agrcnt++;
      }

      if (ndigs < sloc)
      {
        // An odd scale means the last fraction digit stands alone and is padded to tens.
        if ((escale % 2) != 0)
        {
          agrlen += (escale / 2);
          agr[agrlen] = (sbyte) (java.lang.Integer.parseInt(new String(tebcdic, sloc-1, 1)) * 10);
          sloc--;
          escale--;
        }

        else
        {
          agrlen += (escale / 2) - 1;
          agr[agrlen] = (sbyte) java.lang.Integer.parseInt(new String(tebcdic, sloc-2, 2));
          sloc -= 2;
          escale -= 2;
        }
        agrcnt++;
        agrlen--;
      }

      while (escale > 0)
      {
        agr[agrlen] = (sbyte) java.lang.Integer.parseInt(new String(tebcdic, sloc-2, 2));
        agrlen--;
        sloc -= 2;
        escale -= 2;
        agrcnt++;
      }
    }

    /* rounding when digits were truncated */
    if (bigintprec != 0)
    {
      int rndloc = agrcnt;
      prec = java.lang.Integer.parseInt(new String(tebcdic, roundend, 1));
      // Rounds half up on the first dropped digit, carrying through digits that reach 100; a carry
      // out of the top digit raises the exponent and leaves digit 1.
      if (prec >= 5)
      {
        rndloc -= 1;
        agr[rndloc] += (sbyte) 0x01;
        while(agr[rndloc] == LNXBASE)
        {
          if (rndloc == 0)
          {
            trailz += 1;
            agr[rndloc] = 0x01;
            break;
          }

          else
          {
            agr[rndloc] = 0x00;
            rndloc -= 1;
            agr[rndloc] += (sbyte) 0x01;
          }
        }
        // Digits zeroed by the carry at the end are trimmed so no trailing zero digit is stored.
        for (int c1 = (agrcnt-1); c1 >= 0; c1--)
        {
          if (agr[c1] != 0x00)
          break;
          else
            agrcnt--;
        }
      }
    }

    sbyte[] newAgr = new sbyte[agrcnt+1];
    newAgr[0] = (sbyte) trailz;

    Array.Copy(agr, 0, newAgr, 1, agrcnt);

    return(NUMBER._toLnxFmt(newAgr, pos));
}

/** Converts a BigDecimal to its internal representation. Values with
 * more than twenty base-100 digits are rounded. */
public static sbyte[] toBytes(BigDecimal bigDec)
{
    sbyte[] hundigs = new sbyte[HUNDIGMAX];
    long[] bigintarray = new long[BIGINTARRAYMAX];
    long[] BASE1DIG = new long[BIGLENMAX];
    int wordlen = 21, srccharidx = 0;
    int b100loc = 21;
    int hunloc = 0;
    int exp10 = 0, trailz = 0;
    int count = 0;
    int l = 0;

    BigDecimal newBigDec = bigDec.abs();

    if (bigDec.signum()== 0)
      return _makeZero();

    /* determine if BigDec is negative number */
    bool pos;
    if (bigDec.signum() == -1)
      pos = false;
    else pos = true;
    
    int dec_scale = bigDec.scale();
    // Counts decimal digits before or after the point to find the decimal magnitude l used for the
    // exponent later.
    int mO = newBigDec.compareTo(BIGDEC_ONE);
 
    if (mO == -1)
    {
      
      do
      {
        count = count + 1;
        bigDec = newBigDec.movePointRight(count);
      } while(bigDec.compareTo(NUMBER.BIGDEC_ONE) < 0);
      l = -count;
      
    } 
    else
    {
      do
      {
        count = count + 1;
        bigDec = newBigDec.movePointLeft(count);
      } while(bigDec.compareTo(NUMBER.BIGDEC_ONE) >= 0);
      l = count;
    }
    

    /* calculate the unscaled digits of input */
    sbyte[] strbytes = newBigDec.movePointRight(dec_scale).
                               toBigInteger().toByteArray();

    // Magnitudes over 54 bytes are rejected as overflow.
    if (strbytes.Length > BIGINTARRAYMAX)
      throw new SQLException(CoreException.getMessage((sbyte) 3));

    for (int m=0; m < strbytes.Length; m++)
    {
      if (strbytes[m] < 0)
      bigintarray[m] = strbytes[m]+256;
      else
      bigintarray[m] = strbytes[m];
    }

    int cnt = strbytes.Length;
    // The unscaled magnitude is read 24 bits at a time; the leading remainder of 1 or 2 bytes goes
    // first so the rest fall in full 3-byte groups.
    switch (cnt % 3)
    {
      case 2:
         BASE1DIG[wordlen] = (bigintarray[srccharidx  ]<<8) + bigintarray[srccharidx+1];
         srccharidx += 2;
         cnt -= 2;
         break;
      case 1:
         BASE1DIG[wordlen] = bigintarray[srccharidx];
         srccharidx += 1;
         cnt -= 1;
         break;
      default:
         long temp = (bigintarray[srccharidx  ]<<16) + (bigintarray[srccharidx+1]<<8) + bigintarray[srccharidx+2];
         BASE1DIG[wordlen] = temp % 1000000;
         BASE1DIG[wordlen-1] = temp / 1000000;
         b100loc -= (BASE1DIG[wordlen-1] == 0)?0:1;
         srccharidx += 3;
         cnt -= 3;
         break;
    }

    while (cnt != 0)
    {
      // Each 3-byte group is fed as two 12-bit halves, multiplying the base-1000000 words by 4096
      // each time.
      long temp = (bigintarray[srccharidx  ]<<4) + (bigintarray[srccharidx+1]>>4);

      for (wordlen = 21; wordlen >= b100loc; wordlen--)
      {
         temp += (BASE1DIG[wordlen] <<12);
         BASE1DIG[wordlen] = temp % 1000000;
         temp /= 1000000;
      }
      if (temp != 0)
      {
         b100loc -= 1;
         BASE1DIG[b100loc] = temp;
      }
      temp = ((bigintarray[srccharidx+1] & 0x0f)<<8) + bigintarray[srccharidx+2];
      for (wordlen =21; wordlen >= b100loc; wordlen--)
      {
        temp += (BASE1DIG[wordlen] << 12);
        BASE1DIG[wordlen] = temp % 1000000;
        temp /= 1000000;
      }
      if (temp != 0)
      {
         b100loc -= 1;
         BASE1DIG[b100loc] = temp;
      }
      srccharidx += 3;
      cnt -= 3;
    }
    
    // Splits each base-1000000 word into three base-100 digits, skipping leading zero digits in
    // the top word.
    int k = (sbyte) (BASE1DIG[b100loc] / 10000);
    hundigs[hunloc] = (sbyte) k;
    if (k != 0)
    {
      trailz = 3*(21-b100loc) + 3;
      hundigs[hunloc+1] = (sbyte) ((BASE1DIG[b100loc] % 10000)/100);
      hundigs[hunloc+2] = (sbyte) ((BASE1DIG[b100loc] % 100));
      hunloc += 3;
    }
    else
    {
      k = (sbyte) ((BASE1DIG[b100loc] % 10000)/100);
      hundigs[hunloc] = (sbyte) k;
      if (k != 0)
      {
        trailz = 3*(21-b100loc) + 2;
        hundigs[hunloc+1] = (sbyte) ((BASE1DIG[b100loc] % 100));
        hunloc += 2;
      }
      else
      {
        hundigs[hunloc] = (sbyte) (BASE1DIG[b100loc]);
        trailz = 3*(21-b100loc) + 1;
        hunloc++;
      }
    }
    for (wordlen = b100loc+1; wordlen <= 21; wordlen++)
    {
      hundigs[hunloc] = (sbyte) ((BASE1DIG[wordlen])/10000);
      hundigs[hunloc+1] = (sbyte) ((BASE1DIG[wordlen]%10000)/100);
      hundigs[hunloc+2] = (sbyte) ((BASE1DIG[wordlen]%100));
      hunloc += 3;
    }

    /* trimming trailing zeros here */
    for (int j = hunloc-1; j >= 0; j--)
    {
       if (hundigs[j] != 0)
         break;
       trailz -= 1;
    }

    // An odd scale leaves the integer digits misaligned by one decimal place against base 100, so
    // every digit is shifted by a tens position.
    if ((dec_scale > 0) && ((dec_scale &0x01) != 0))
    {
      /* odd scale: realign the decimal digits on base-100 boundaries */
      int newb100loc = trailz;
      sbyte[] zeroData = new sbyte[newb100loc+1];
      int i;

      if (hundigs[0] <= 0x09)
      {
        for (i = 0; i < newb100loc-1; i++)
        {
          zeroData[i] = (sbyte) ((hundigs[i])%10 * 10 + (hundigs[i+1]/10));
        }
        zeroData[i] = (sbyte) ((hundigs[i])%10*10);
        if (zeroData[newb100loc-1] == 0)
          trailz -= 1;
      }
      else
      {
        zeroData[newb100loc] = (sbyte) ((hundigs[newb100loc-1])%10*10);
           
        for (i = newb100loc-1; i > 0; i--)
        {
            zeroData[i] = (sbyte) ((hundigs[i])/10 + ((hundigs[i-1])%10 * 10));
        }
        zeroData[i] = (sbyte) ((hundigs[i])/10);
        if (zeroData[newb100loc] > 0)
          trailz += 1;
      }
       
      Array.Copy(zeroData, 0, hundigs, 0, trailz);
    }
    
    // More than twenty digits are rounded half up at the twenty-first digit, with carry and
    // trailing-zero trimming as in the string path.
    if (trailz > 20)
    {
      int decexp = 20;
      trailz = 20;
      if (hundigs[decexp] >= 50)
      {
        decexp -= 1;
        hundigs[decexp] += (sbyte) 0x01;
        while(hundigs[decexp] == LNXBASE)
        {
          if (decexp == 0)
          {
            l += 1;
            hundigs[decexp] = 1;
            break;
          }
          else
          {
             hundigs[decexp] = 0;
             decexp -= 1;
             hundigs[decexp] += (sbyte) 0x01;
          }
        }
        for (int idx = (trailz-1); idx >= 0; idx--)
        {
          if (hundigs[idx] != 0x00)
          break;
          else
            trailz -= 1;
        }
      }
    }
       
    /* calculate the exponent */

    if (l <= 0)
    {
      if (hundigs[0] < 10)
      {
        // Converts the decimal magnitude l into a base-100 exponent; e.g. 0.05 has l=-2 and a
        // leading digit under 10, giving exponent -1.
        exp10 = -(2-l)/2 + 1;
      }
      else
      {
        exp10 = -(2-l)/2;
      }
    }

    else
    {
      // For l decimal integer digits the exponent is (l-1)/2; e.g. 123 has l=3 and exponent 1.
      exp10 = (l-1)/2;
    }

    // Exponents outside -64..62 cannot be stored.
    if (exp10 > 62)
      throw new SQLException(CoreException.getMessage((sbyte) 3));
    
    if (exp10 <= -65)
      throw new SQLException(CoreException.getMessage((sbyte) 2));

    sbyte[] strdata = new sbyte[trailz+1];
    strdata[0] = (sbyte) exp10;

    Array.Copy(hundigs, 0, strdata, 1, trailz);

    return(_toLnxFmt(strdata, pos));
}

/** Converts a BigInteger to its internal representation. Values with
 * more than twenty base-100 digits are rounded. */
public static sbyte[] toBytes(BigInteger bigInt)
{
    sbyte[] hundigs = new sbyte[HUNDIGMAX];
    long[] bigintarray = new long[BIGINTARRAYMAX];
    long[] BASE1DIG = new long[BIGLENMAX];
    int wordlen = 21, srccharidx = 0;
    int b100loc = 21;
    int hunloc = 0;
    int trailz = 0;
    int count;

    BigInteger newBigInt;
    
    if (bigInt.signum()== 0)
      return _makeZero();
    
    sbyte[] strbytes;

    /* determine if BigInt is negative number */
    bool pos = true;

    if (bigInt.signum() == -1)
    {
      newBigInt = bigInt.abs();
      pos = false;     
      strbytes = newBigInt.toByteArray();
      // log10(2)/2 estimates the base-100 digit count from the bit length; the next comparison
      // corrects an overestimate by one.
      count = (int) Math.Floor(newBigInt.bitLength()*BIGRATIO);
      
    }
    else
    {
      strbytes = bigInt.toByteArray();
      count = (int) Math.Floor(bigInt.bitLength()*BIGRATIO);

    }
    if (bigInt.abs().compareTo(NUMBER.BIGINT_HUND.pow(count)) < 0)
     count -= 1;


    if (strbytes.Length > BIGINTARRAYMAX)
      throw new SQLException(CoreException.getMessage((sbyte) 3));

    for (int m=0; m < strbytes.Length; m++)
    {
      if (strbytes[m] < 0)
      bigintarray[m] = strbytes[m]+256;
      else
      bigintarray[m] = strbytes[m];
    }

    int cnt = strbytes.Length;
    switch (cnt % 3)
    {
      case 2:
         BASE1DIG[wordlen] = (bigintarray[srccharidx  ]<<8) + bigintarray[srccharidx+1];
         srccharidx += 2;
         cnt -= 2;
         break;
      case 1:
         BASE1DIG[wordlen] = bigintarray[srccharidx];
         srccharidx += 1;
         cnt -= 1;
         break;
      default:
         long temp = (bigintarray[srccharidx  ]<<16) + (bigintarray[srccharidx+1]<<8) + bigintarray[srccharidx+2];
         BASE1DIG[wordlen] = temp % 1000000;
         BASE1DIG[wordlen-1] = temp / 1000000;
         b100loc -= (BASE1DIG[wordlen-1] == 0)?0:1;
         srccharidx += 3;
         cnt -= 3;
         break;
    }

    while (cnt != 0)
    {
      long temp = (bigintarray[srccharidx  ]<<4) + (bigintarray[srccharidx+1]>>4);

      for (wordlen = 21; wordlen >= b100loc; wordlen--)
      {
         temp += (BASE1DIG[wordlen] <<12);
         BASE1DIG[wordlen] = temp % 1000000;
         temp /= 1000000;
      }
      if (temp != 0)
      {
         b100loc -= 1;
         BASE1DIG[b100loc] = temp;
      }
      temp = ((bigintarray[srccharidx+1] & 0x0f)<<8) + bigintarray[srccharidx+2];
      for (wordlen =21; wordlen >= b100loc; wordlen--)
      {
        temp += (BASE1DIG[wordlen] << 12);
        BASE1DIG[wordlen] = temp % 1000000;
        temp /= 1000000;
      }
      if (temp != 0)
      {
         b100loc -= 1;
         BASE1DIG[b100loc] = temp;
      }
      srccharidx += 3;
      cnt -= 3;
    }
    
    int k = (sbyte) (BASE1DIG[b100loc] / 10000);
    hundigs[hunloc] = (sbyte) k;
    if (k != 0)
    {
      trailz = 3*(21-b100loc) + 3;
      hundigs[hunloc+1] = (sbyte) ((BASE1DIG[b100loc] % 10000)/100);
      hundigs[hunloc+2] = (sbyte) ((BASE1DIG[b100loc] % 100));
      hunloc += 3;
    }
    else
    {
      k = (sbyte) ((BASE1DIG[b100loc] % 10000)/100);
      hundigs[hunloc] = (sbyte) k;
      if (k != 0)
      {
        trailz = 3*(21-b100loc) + 2;
        hundigs[hunloc+1] = (sbyte) ((BASE1DIG[b100loc] % 100));
        hunloc += 2;
      }
      else
      {
        hundigs[hunloc] = (sbyte) (BASE1DIG[b100loc]);
        trailz = 3*(21-b100loc) + 1;
        hunloc++;
      }
    }
    for (wordlen = b100loc+1; wordlen <= 21; wordlen++)
    {
      hundigs[hunloc] = (sbyte) ((BASE1DIG[wordlen])/10000);
      hundigs[hunloc+1] = (sbyte) ((BASE1DIG[wordlen]%10000)/100);
      hundigs[hunloc+2] = (sbyte) ((BASE1DIG[wordlen]%100));
      hunloc += 3;
    }

    /* trimming trailing zeros here */
    for (int j = hunloc-1; j >= 0; j--)
    {
      if (hundigs[j] != 0)
      break;
      else
       trailz -= 1;
    }

    // BigInteger results keep at most twenty digits; the twenty-first digit decides rounding.
    if (trailz > 20)
    {
      int decexp = 20;
      trailz = 20;
      if (hundigs[decexp] >= 50)
      {
        decexp -= 1;
        hundigs[decexp] += (sbyte) 0x01;
        while(hundigs[decexp] == LNXBASE)
        {
          if (decexp == 0)
          {
            count += 1;
            hundigs[decexp] = 1;
            break;
          }
          else
          {
             hundigs[decexp] = 0;
             decexp -= 1;
             hundigs[decexp] += (sbyte) 0x01;
          }
        }
        for (int idx = (trailz-1); idx >= 0; idx--)
        {
          if (hundigs[idx] != 0x00)
          break;
          else
            trailz -= 1;
        }
      }
    }
       
    // Only overflow is checked here, since an integer never has a negative exponent.
    if (count > 62)
      throw new SQLException(CoreException.getMessage((sbyte) 3));
   
    sbyte[] strdata = new sbyte[trailz+1];
    strdata[0] = (sbyte) count;

    Array.Copy(hundigs, 0, strdata, 1, trailz);

    return(_toLnxFmt(strdata, pos));
} 

/** Converts a short to its internal representation. */
public static sbyte[] toBytes(short x)
{
    return ( NUMBER.toBytes((long)x) );
}

/** Converts a boolean to its internal representation: true is 1,
 * false is 0. */
public static sbyte[] toBytes(bool x)
{
    if (x)
      return NUMBER.toBytes(1L);
    return NUMBER.toBytes(0L);
}

/** Converts an Oracle internal format array of bytes to a Java double value; the infinities map to the double infinities. */
public static double toDouble(sbyte[] number)
{
    if (_isPosInf(number))
      return System.Double.PositiveInfinity;
    if (_isNegInf(number))
      return System.Double.NegativeInfinity;
    return NUMBER.toBigDecimal(number).doubleValue();
}

/** Converts an Oracle internal format array of bytes to a Java float value. */
public static float toFloat(sbyte[] number)
{
    return (float) NUMBER.toDouble(number);
}

public virtual String toFormattedText(String fmt, String NLSparam)
{
    String TempStr = _getLnxLib().lnxnfn(shareBytes(), fmt, NLSparam);
    return TempStr;
}

/** Converts an Oracle internal format array of bytes to a Java int value.
 * Throws a SQLException if the value does not fit in an int. */
public static int toInt(sbyte[] number)
{
    if (_isInf(number))
      throw new SQLException(CoreException.getMessage((sbyte) 3));

    String text;
    // With no server version property the conversion runs without a language; otherwise AMERICAN
    // is passed.
    if (drvType == null)
      text = _slnxlib.lnxnuc(number, INT_MAX, null);
    else
      text = _slnxlib.lnxnuc(number, INT_MAX, LANGID);

    double value = java.lang.Double.valueOf(text).doubleValue();

    // First range test in float precision rejects anything well outside int range before the finer
    // double checks.
    if (((float) value > FLOAT_MAX_INT) || ((float) value < FLOAT_MIN_INT))
      throw new SQLException(CoreException.getMessage((sbyte) 3));
    // A float cast rounds values just above int range down to about 2^31, so the float check
    // misses them; this window catches values up to 2147483649 that still exceed Int32.MaxValue.
    if ((value > DOUBLE_MAX_INT) && (value <= DOUBLE_MAX_INT_2))
      throw new SQLException(CoreException.getMessage((sbyte) 3));
    // Same float rounding gap on the negative side: values down to -2147483649 pass the float
    // check but are below Int32.MinValue.
    if ((value < DOUBLE_MIN_INT) && (value >= DOUBLE_MIN_INT_2))
      throw new SQLException(CoreException.getMessage((sbyte) 3));

    // Clamping keeps the cast in range; any fractional part is dropped by the cast.
    return (int) Math.Max(Int32.MinValue, Math.Min(Int32.MaxValue, value));
}

/** Returns the value as a BigDecimal; if the conversion fails, the
 * failure is returned as a SQLException object. */
public override Object toJdbc()
{
    // Conversion failure is returned as a new exception object, not thrown.
    try
    {
      return bigDecimalValue();
    }
    catch (SQLException ex)
    {
      SQLException exn = new SQLException(ex.getMessage());
      return exn;
    }
}

/** Converts an Oracle internal format array of bytes to a Java long value.
 * Throws a SQLException if the value does not fit in a long. */
public static long toLong(sbyte[] number)
{
    if (_isZero(number))
      return 0L;
    // Byte order matches numeric order, so comparing with the encoded limits rejects out-of-range
    // values before the conversion.
    if (_isInf(number) || (Datum.compareBytes(number, MAX_LONG) > 0) ||
        (Datum.compareBytes(number, MIN_LONG) < 0))
    {
       SQLException exn = new SQLException(CoreException.getMessage((sbyte) 3));
       throw exn;
    }
    return _getLnxLib().lnxsni(number);
}

/** Converts an Oracle internal format array of bytes to a Java short value. */
public static short toShort(sbyte[] number)
{
    long returnValue = 0;
    returnValue = NUMBER.toLong(number);
    if ( (returnValue > NUMBER.SHORT_MAX_VALUE) || (returnValue < NUMBER.SHORT_MIN_VALUE) )
    {
       SQLException exn = new SQLException(CoreException.getMessage((sbyte) 3));
       throw exn;
    }
    return (short) returnValue;
}

/** Converts an Oracle internal format array of bytes to a Java string. */
public static String toString(sbyte[] number)
{
    if (_isZero(number))
      return "0";
    if (_isPosInf(number))
      return java.lang.Double.toString(Double.PositiveInfinity);
    if (_isNegInf(number))
      return java.lang.Double.toString(Double.NegativeInfinity);

    sbyte[] ip = _fromLnxFmt(number);
    int exp = ip[0];
    int len = ip.Length - 1;
    int shift = exp - (len - 1);
    int size;
    int pos = 0;
    int j, k;

    // Buffer size covers sign, digits and point; e.g. exponent 1 with one digit 12 gives 1200,
    // five characters with sign.
    if (shift >= 0)
      size = 2 * (exp + 1) + 1;
    else if (exp >= 0)
      size = 2 * (len + 1);
    else
      size = 2 * (len - exp) + 3;

    char[] chars = new char[size];

    if (!_isPositive(number))
      chars[pos++] = '-';

    if (shift >= 0)
    {
      /* integer value */
      pos += _byteToChars(ip[1], chars, pos);
      for (j = 2; j <= len; j++)
      {
        _byteTo2Chars(ip[j], chars, pos);
        pos += 2;
        exp--;
      }
      // Base-100 zero digits not stored are written as "00" for each remaining exponent step.
      while (exp > 0)
      {
        chars[pos++] = '0';
        chars[pos++] = '0';
        exp--;
      }
    }
    else
    {
      k = len + shift;
      if (k > 0)
      {
        /* value with integer and fractional part */
        pos += _byteToChars(ip[1], chars, pos);
        if (k == 1)
          chars[pos++] = '.';
        for (j = 2; j < len; j++)
        {
          _byteTo2Chars(ip[j], chars, pos);
          pos += 2;
          if (k == j)
            chars[pos++] = '.';
        }
        // A last fraction digit ending in 0 drops that zero so 1.50 prints as 1.5.
        if (ip[j] % 10 == 0)
          pos += _byteToChars((sbyte) (ip[j] / 10), chars, pos);
        else
        {
          _byteTo2Chars(ip[j], chars, pos);
          pos += 2;
        }
      }
      else
      {
        /* value below one */
        chars[pos++] = '0';
        chars[pos++] = '.';
        // Each negative exponent step below the first digit adds two leading fraction zeros.
        for (; k < 0; k++)
        {
          chars[pos++] = '0';
          chars[pos++] = '0';
        }
        for (j = 1; j < len; j++)
        {
          _byteTo2Chars(ip[j], chars, pos);
          pos += 2;
        }
        if (ip[j] % 10 == 0)
          pos += _byteToChars((sbyte) (ip[j] / 10), chars, pos);
        else
        {
          _byteTo2Chars(ip[j], chars, pos);
          pos += 2;
        }
      }
    }

    return new String(chars, 0, pos);
}

/** Converts a NUMBER into a character string. */
public virtual String toText(int lenNeeded, String CharacterSet)
{
    String TempStr = _getLnxLib().lnxnuc(shareBytes(), lenNeeded, CharacterSet);
    return TempStr;
}

/** Truncates n to the given precision. */
public virtual NUMBER truncate(int precision)
{
    NUMBER TempNum = new NUMBER(_getLnxLib().lnxtru(shareBytes(), precision));
    return TempNum;
}

/** Returns zero. */
public static NUMBER zero()
{
    NUMBER returnValue = new NUMBER(_makeZero());
    return returnValue;
}

}
}
