// Java arrays for collection elements (written for the port): the array type ArrayDescriptor and OracleTypeCOLLECTION hand out for a given element type.
using System;

namespace oracle.sql
{
    public partial class ArrayDescriptor
    {
        /// <summary>
        /// Elements beginIdx (1-based) onwards, count of them (-1: all), as a primitive array:
        /// arrayType 4 int[], 5 double[], 6 float[], 7 long[], 8 short[]. NULL elements become 0;
        /// any other arrayType raises error 23.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        internal virtual object toNumericArray(Datum[] datums, long beginIdx, int count, int arrayType)
        {
            int available = (int)(datums.Length - beginIdx + 1);
            int len = (available <= 0) ? 0 : ((count == -1) ? available : System.Math.Min(available, count));
            int first = (int)beginIdx - 1;
            switch (arrayType)
            {
                case 4:
                    {
                        int[] values = new int[len];
                        for (int i = 0; i < len; i++)
                            values[i] = (datums[first + i] == null) ? 0 : NUMBER.toInt(datums[first + i].shareBytes());
                        return values;
                    }
                case 5:
                    {
                        double[] values = new double[len];
                        for (int i = 0; i < len; i++)
                            values[i] = (datums[first + i] == null) ? 0.0 : NUMBER.toDouble(datums[first + i].shareBytes());
                        return values;
                    }
                case 6:
                    {
                        float[] values = new float[len];
                        for (int i = 0; i < len; i++)
                            values[i] = (datums[first + i] == null) ? 0.0f : NUMBER.toFloat(datums[first + i].shareBytes());
                        return values;
                    }
                case 7:
                    {
                        long[] values = new long[len];
                        for (int i = 0; i < len; i++)
                            values[i] = (datums[first + i] == null) ? 0L : NUMBER.toLong(datums[first + i].shareBytes());
                        return values;
                    }
                case 8:
                    {
                        short[] values = new short[len];
                        for (int i = 0; i < len; i++)
                            values[i] = (datums[first + i] == null) ? (short)0 : NUMBER.toShort(datums[first + i].shareBytes());
                        return values;
                    }
                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(23);
                    return null;
            }
        }

        /// <summary>
        /// The same for a collection the server keeps behind a locator: the elements are fetched
        /// first, then converted.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        internal virtual object toNumericArrayFromLocator(sbyte[] locator, long beginIdx, int count, int arrayType)
        {
            Datum[] datums = toOracleArrayFromLocator(locator, beginIdx, count, null);
            return toNumericArray(datums, 1L, -1, arrayType);
        }

        /// <summary>
        /// An array of length elements typed as the JDBC values of that element type (String for
        /// character types, BigDecimal for numbers, Timestamp for dates and times, byte arrays
        /// for RAW, the java.sql LOB/ARRAY/REF interfaces, BFILE); other types get object[]. A
        /// length below zero gives an empty array.
        /// </summary>
        public static object[] makeJavaArray(int length, int baseType)
        {
            if (length < 0)
                length = 0;
            switch (baseType)
            {
                case 1:
                case 12:
                case -1:
                case 999:
                    return new string[length];
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case -5:
                case -6:
                    return new java.math.BigDecimal[length];
                case 91:
                case 92:
                case 93:
                    return new java.sql.Timestamp[length];
                case -2:
                case -3:
                case -4:
                    return new sbyte[length][];
                case 2004:
                    return new java.sql.Blob[length];
                case 2005:
                    return new java.sql.Clob[length];
                case -13:
                    return new BFILE[length];
                case 2003:
                    return new java.sql.Array[length];
                case 2006:
                    return new java.sql.Ref[length];
                default:
                    return new object[length];
            }
        }
    }
}
