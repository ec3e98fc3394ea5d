/*
 * Declares per-parameter metadata queries, each taking an int parameter position, plus int
 * constants for the nullability and mode results.
 */
using com.ms.vjsharp.cor;

namespace oracle.jdbc
{
    [JavaInterface()]
    public interface OracleParameterMetaData
    {
        /// <summary>
        /// These are the nullability results 0 to 2, returned as an int by isNullable.
        /// </summary>
        public const int parameterNoNulls = 0;
        public const int parameterNullable = 1;
        public const int parameterNullableUnknown = 2;
        /// <summary>
        /// Compare mode values for equality, not as bit flags: InOut is 2, not In (1) combined with
        /// Out (4), which would give 5.
        /// </summary>
        public const int parameterModeUnknown = 0;
        public const int parameterModeIn = 1;
        public const int parameterModeInOut = 2;
        public const int parameterModeOut = 4;
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getParameterCount();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int isNullable(int param);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        bool isSigned(int param);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getPrecision(int param);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getScale(int param);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getParameterType(int param);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        string getParameterTypeName(int param);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        string getParameterClassName(int param);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getParameterMode(int param);
    }
}
