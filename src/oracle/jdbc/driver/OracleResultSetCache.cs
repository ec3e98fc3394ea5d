// Driver-package result set cache interface: the name OracleResultSetCacheImpl implements and OracleStatement's getResultSetCache returns.
namespace oracle.jdbc.driver {
    using com.ms.vjsharp.cor;

    /// <summary>
    /// The older driver-package name of oracle.jdbc.OracleResultSetCache; it adds no members.
    /// </summary>
    [JavaInterfaces("1;oracle/jdbc/OracleResultSetCache;")]
    [JavaInterface]
    public interface OracleResultSetCache : oracle.jdbc.OracleResultSetCache {
    }
}
