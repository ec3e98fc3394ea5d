/*
 * Declares a single-method callback whose int constants form two groups that reuse the values 1 to
 * 4. A number on its own is therefore ambiguous and has to be read against the callbackFn argument
 * it arrives in.
 */
using com.ms.vjsharp.cor;
using java.sql;

namespace oracle.jdbc
{
    [JavaInterface()]
    public interface OracleOCIFailover
    {
        public const int FO_SESSION = 1;
        public const int FO_SELECT = 2;
        public const int FO_NONE = 3;
        public const int FO_TYPE_UNKNOWN = 4;
        public const int FO_BEGIN = 1;
        public const int FO_END = 2;
        public const int FO_ABORT = 3;
        public const int FO_REAUTH = 4;
        public const int FO_ERROR = 5;
        public const int FO_RETRY = 6;
        public const int FO_EVENT_UNKNOWN = 7;
        int callbackFn(Connection connection, object context, int type, int eventCode);
    }
}
