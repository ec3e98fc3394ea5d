/*
 * Represents a year-month interval as a five-byte Datum and converts it to and from the text form
 * "years-months". The year count is offset by int.MinValue, which flips its sign bit, and is
 * stored big-endian in bytes 0–3 by the RIGHTSHIFT helpers. The month count plus 60 goes in byte
 * 4. toBytes(string) builds this layout from text, and toString(sbyte[]) reverses it with the
 * LEFTSHIFT helpers, so both must use the same offsets and shift widths. The static constructor
 * sets those values, which start at zero, before any member of the type is used.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
namespace oracle.sql {
public class INTERVALYM : Datum {
    [com.ms.vjsharp.cor.JavaFlags(8)]
    static INTERVALYM()
    {
        // Forces ObjectImpl's static initialization before this type's constants are assigned.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
        try {
            INTYM3BYTE=24;
            INTYM2BYTE=16;
            INTYM1BYTE=8;
            MASKVAL=255;
            // Adding int.MinValue flips only the top bit, so year 0 encodes as 0x80000000 and -1
            // as 0x7FFFFFFF; subtracting it in toString wraps back to the original year.
            INTYMYEAROFFSET=-2147483648;
            // Keeps byte 4 positive for months -11 through 11, e.g. month 2 stores as 62 and -2 as
            // 58.
            INTYMMONTHOFFSET=60;
            INTERVALYMMAXLENGTH=5;
            MAXYEARPREC=9;
            MAXMONTH=12;
        }
        catch(System.Exception exception) {
            // Any exception thrown during these assignments is wrapped and rethrown as an
            // ExceptionInInitializerError.
            java.lang.ExceptionInInitializerError.checkAndThrowException(ThrowableWrapper.wrapThrowable(exception));
        }
    }
    /// <summary>
    /// The default value is a zero interval: bytes 0x80, 0, 0, 0 and 60, built by _initIntervalYM.
    /// </summary>
    public INTERVALYM():base(_initIntervalYM()) { }
    public INTERVALYM(string s):base(toBytes(s)) { }
    /// <summary>
    /// The array goes to the base as is; its length and contents are not checked here.
    /// </summary>
    public INTERVALYM(sbyte[] bytes):base(bytes) { }
    /// <summary>
    /// Masks the signed byte to 0–255 before shifting, so -128 does not sign-extend; the byte lands
    /// in bits 24–31. The next two helpers do the same for bits 16–23 and 8–15.
    /// </summary>
    private static int LEFTSHIFTFIRSTNIBBLE(sbyte b) {
        int lSByte2Int;
        lSByte2Int=(b&255)<<INTYM3BYTE;
        return lSByte2Int;
    }

    private static int LEFTSHIFTSECONDNIBBLE(sbyte b) {
        int lSByte2Int;
        lSByte2Int=(b&255)<<INTYM2BYTE;
        return lSByte2Int;
    }

    private static int LEFTSHIFTTHIRDNIBBLE(sbyte b) {
        int lSByte2Int;
        lSByte2Int=(b&255)<<INTYM1BYTE;
        return lSByte2Int;
    }

    /// <summary>
    /// Takes bits 24–31 of the int. Values above 127 become negative sbytes, which the LEFTSHIFT
    /// helpers undo with the same 255 mask.
    /// </summary>
    private static sbyte RIGHTSHIFTFIRSTNIBBLE(int i) {
        int lInt2SByte;
        lInt2SByte=(sbyte)(i>>INTYM3BYTE&255);
        return (sbyte)lInt2SByte;
    }

    /// <summary>
    /// Takes the lowest byte without shifting.
    /// </summary>
    private static sbyte RIGHTSHIFTFOURTHNIBBLE(int i) {
        int lInt2SByte;
        lInt2SByte=(sbyte)(i&255);
        return (sbyte)lInt2SByte;
    }

    private static sbyte RIGHTSHIFTSECONDNIBBLE(int i) {
        int lInt2SByte;
        lInt2SByte=(sbyte)(i>>INTYM2BYTE&255);
        return (sbyte)lInt2SByte;
    }

    private static sbyte RIGHTSHIFTTHIRDNIBBLE(int i) {
        int lInt2SByte;
        lInt2SByte=(sbyte)(i>>INTYM1BYTE&255);
        return (sbyte)lInt2SByte;
    }

    /// <summary>
    /// Encodes year 0 and month 0 with the same steps as toBytes(string).
    /// </summary>
    private static sbyte[] _initIntervalYM() {
        sbyte[] lResult;
        lResult=new sbyte[INTERVALYMMAXLENGTH];
        int year=0;
        int month=0;
        year+=INTYMYEAROFFSET;
        lResult[0]=RIGHTSHIFTFIRSTNIBBLE(year);
        lResult[1]=RIGHTSHIFTSECONDNIBBLE(year);
        lResult[2]=RIGHTSHIFTTHIRDNIBBLE(year);
        lResult[3]=RIGHTSHIFTFOURTHNIBBLE(year);
        lResult[4]=(sbyte)(month+INTYMMONTHOFFSET);
        return lResult;
    }

    /// <summary>
    /// Only the class name is compared, so String is the sole target reported as convertible.
    /// </summary>
    public override bool isConvertibleTo(java.lang.Class jClass) {
        if(StringImpl.compareTo(jClass.getName(), "java.lang.String")==0)
            return true;
        return false;
    }

    /// <summary>
    /// A negative size throws NegativeArraySizeException. Otherwise the method returns an
    /// INTERVALYM array of that length with all elements null, and zero gives an empty array.
    /// </summary>
    public override object makeJdbcArray(int i) {
        int size=i;
        if(i<=-1)
            throw new java.lang.NegativeArraySizeException();
        INTERVALYM[] lINTERVALYM;
        lINTERVALYM=new INTERVALYM[size];
        return lINTERVALYM;
    }

    public virtual sbyte[] toBytes() {
        return this.getBytes();
    }

    /// <summary>
    /// Trims the text, then accepts an optional '+' or '-' followed by years, '-' and months. Trace
    /// "-1-2": the sign is dropped, the year is 1 and the month is 2, and both are negated to -1
    /// and -2. The year then encodes as 0x7F, 0xFF, 0xFF, 0xFF and the month as 58.
    /// </summary>
    public static sbyte[] toBytes(string lYMString) {
        sbyte[] p;
        p=new sbyte[INTERVALYMMAXLENGTH];
        string s=StringImpl.trim(lYMString);
        // Holds the code of the first character: 45 is '-' and 43 is '+'. It decides whether a
        // character is skipped and, later, whether both parts are negated.
        int signBytePosition=StringImpl.charAt(s, 0);
        int diff;
        if(signBytePosition==45||signBytePosition==43)
            diff=1;
        else
            diff=0;
        s=StringImpl.substring(s, diff);
        // The search runs after the sign is removed, so a leading '-' is not taken as the
        // separator.
        int j=StringImpl.indexOf(s, 45);
        string lStrYear=StringImpl.substring(s, 0, j);
        // Rejects more than nine year digits before parsing.
        if(StringImpl.length(lStrYear)>MAXYEARPREC) {
            java.lang.NumberFormatException y;
            y=new java.lang.NumberFormatException();
            throw y;
        }
        int lyear=java.lang.Integer.valueOf(lStrYear).intValue();
        string lStrMonth=StringImpl.substring(s, j+1);
        int lmonth=java.lang.Integer.valueOf(lStrMonth).intValue();
        // Only an upper bound is checked here; "1-12" throws NumberFormatException.
        if(lmonth>=MAXMONTH) {
            java.lang.NumberFormatException y;
            y=new java.lang.NumberFormatException();
            throw y;
        }
        // A leading '-' applies to both parts, so "-1-2" means minus one year and minus two
        // months.
        if(signBytePosition==45) {
            lyear=-1*lyear;
            lmonth=-1*lmonth;
        }
        lyear+=INTYMYEAROFFSET;
        p[0]=RIGHTSHIFTFIRSTNIBBLE(lyear);
        p[1]=RIGHTSHIFTSECONDNIBBLE(lyear);
        p[2]=RIGHTSHIFTTHIRDNIBBLE(lyear);
        p[3]=RIGHTSHIFTFOURTHNIBBLE(lyear);
        p[4]=(sbyte)(lmonth+INTYMMONTHOFFSET);
        return p;
    }

    public override object toJdbc() {
        return this;
    }

    public override string ToString() {
        return toString(this.getBytes());
    }

    /// <summary>
    /// Rebuilds the year from bytes 0–3, removes both offsets and prints absolute values with one
    /// leading '-' if either part is negative. Bytes 0x80, 0, 0, 1 and 62 give "1-2"; bytes 0x7F,
    /// 0xFF, 0xFF, 0xFF and 58 give "-1-2".
    /// </summary>
    public static string toString(sbyte[] bytes) {
        int positiveSign=1;
        int lyear=LEFTSHIFTFIRSTNIBBLE(bytes[0]);
        lyear|=LEFTSHIFTSECONDNIBBLE(bytes[1]);
        lyear|=LEFTSHIFTTHIRDNIBBLE(bytes[2]);
        lyear|=bytes[3]&255;
        lyear-=INTYMYEAROFFSET;
        // Byte 4 is read as a signed value, which matches the signed cast in toBytes.
        int lmonth=bytes[4]-INTYMMONTHOFFSET;
        if(lyear<0) {
            positiveSign=0;
            lyear=-lyear;
        }
        if(lmonth<0) {
            positiveSign=0;
            lmonth=-lmonth;
        }
        string return_String;
        if(positiveSign!=0)
            return_String=StringImpl.createString(new StringBuffer(StringImpl.valueOf(lyear)).append("-").append(lmonth).ToString());
        else
            return_String=StringImpl.createString(new StringBuffer("-").append(lyear).append("-").append(lmonth).ToString());
        return return_String;
    }

    /// <summary>
    /// These are assigned only by the static constructor.
    /// </summary>
    private static int INTYM3BYTE;
    private static int INTYM2BYTE;
    private static int INTYM1BYTE;
    private static int MASKVAL;
    private static int INTYMYEAROFFSET;
    private static int INTYMMONTHOFFSET;
    private static int INTERVALYMMAXLENGTH;
    private static int MAXYEARPREC;
    private static int MAXMONTH;
}
}
