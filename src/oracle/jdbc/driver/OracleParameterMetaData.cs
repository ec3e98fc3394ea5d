/*
 * Parameter-metadata object whose every query method calls
 * DBError.throwUnsupportedFeatureSqlException before returning a fixed value, so callers reach the
 * driver's unsupported-feature SQLException path. The integer fields hold nullability and mode
 * codes set by the constructor, and no method in the class reads them.
 */
using java.sql;
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.driver
{
    [JavaInterfaces("1;oracle/jdbc/OracleParameterMetaData;")]
    public class OracleParameterMetaData : oracle.jdbc.OracleParameterMetaData
    {
        /// <summary>
        /// parameterNoNulls and parameterModeUnknown are never assigned and keep the default 0.
        /// </summary>
        [JavaFlags(0x0)]
        internal int parameterNoNulls;
        [JavaFlags(0x0)]
        internal int parameterNullable;
        [JavaFlags(0x0)]
        internal int parameterNullableUnknown;
        [JavaFlags(0x0)]
        internal int parameterModeUnknown;
        [JavaFlags(0x0)]
        internal int parameterModeIn;
        [JavaFlags(0x0)]
        internal int parameterModeInOut;
        [JavaFlags(0x0)]
        internal int parameterModeOut;

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getParameterCount()
        {
            DBError.throwUnsupportedFeatureSqlException();
            return 0;
        }

        /// <summary>
        /// The fallback 2 equals the value held in parameterNullableUnknown.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int isNullable(int paramInt)
        {
            DBError.throwUnsupportedFeatureSqlException();
            return 2;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool isSigned(int paramInt)
        {
            DBError.throwUnsupportedFeatureSqlException();
            return false;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getPrecision(int paramInt)
        {
            DBError.throwUnsupportedFeatureSqlException();
            return -1;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getScale(int paramInt)
        {
            DBError.throwUnsupportedFeatureSqlException();
            return -1;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getParameterType(int paramInt)
        {
            DBError.throwUnsupportedFeatureSqlException();
            return 9999;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getParameterTypeName(int paramInt)
        {
            DBError.throwUnsupportedFeatureSqlException();
            return null;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getParameterClassName(int paramInt)
        {
            DBError.throwUnsupportedFeatureSqlException();
            return null;
        }

        /// <summary>
        /// The fallback -1 matches none of the mode fields, which hold 0, 1, 2 and 4.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getParameterMode(int paramInt)
        {
            DBError.throwUnsupportedFeatureSqlException();
            return -1;
        }

        /// <summary>
        /// Sets nullable to 1 and nullable-unknown to 2, and the modes in, in-out and out to 1, 2
        /// and 4.
        /// </summary>
        public OracleParameterMetaData()
        {
            this.parameterNullable = 1;
            this.parameterNullableUnknown = 2;
            this.parameterModeIn = 1;
            this.parameterModeInOut = 2;
            this.parameterModeOut = 4;
        }

        [JavaFlags(4227072)]
        public override string ToString()
        {
            OracleParameterMetaData localOracleParameterMetaData1 = this;
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(localOracleParameterMetaData1);
        }

        /// <summary>
        /// The result of ObjectImpl.clone is discarded. The returned copy comes from
        /// base.MemberwiseClone, which copies fields shallowly.
        /// </summary>
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            OracleParameterMetaData localOracleParameterMetaData = this;
            com.ms.vjsharp.lang.ObjectImpl.clone(localOracleParameterMetaData);
            return base.MemberwiseClone();
        }
    }
}
