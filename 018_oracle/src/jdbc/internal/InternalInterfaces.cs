// Internal driver interfaces (written for the port): the ones the driver and oracle.sql name in oracle.jdbc.internal besides Stubs_3.cs.
namespace oracle.jdbc.@internal {
    using System;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// Common root of the user object interfaces (ORAData, CustomDatum).
    /// </summary>
    [JavaInterface]
    public interface ObjectData {
    }

    /// <summary>
    /// Common root of the user object factories (ORADataFactory, CustomDatumFactory).
    /// </summary>
    [JavaInterface]
    public interface ObjectDataFactory {
    }

    [JavaInterfaces("1;oracle/jdbc/OracleResultSetMetaData;")]
    [JavaInterface]
    public interface OracleResultSetMetaData : oracle.jdbc.OracleResultSetMetaData {
    }

    [JavaInterfaces("2;oracle/jdbc/OracleCallableStatement;oracle/jdbc/internal/OraclePreparedStatement;")]
    [JavaInterface]
    public interface OracleCallableStatement : oracle.jdbc.OracleCallableStatement, OraclePreparedStatement {
    }
}
