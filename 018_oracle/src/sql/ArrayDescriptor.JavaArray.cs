// Java arrays for collection elements (written for the port): the array type ArrayDescriptor and OracleTypeCOLLECTION hand out for a given element type.
using System;

namespace oracle.sql
{
    public partial class ArrayDescriptor
    {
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
