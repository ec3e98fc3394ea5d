using com.ms.vjsharp.cor;

namespace oracle.sql {
/// <summary>
/// toDatum here takes OracleConnection, whereas ORAData.toDatum takes java.sql.Connection.
/// </summary>
[JavaInterfaces("1;oracle/jdbc/internal/ObjectData;")]
[JavaInterface()]
public interface CustomDatum  : oracle.jdbc.@internal.ObjectData {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	oracle.sql.Datum toDatum(oracle.jdbc.driver.OracleConnection p0);

} // end of interface CustomDatum

} // end of namespace
