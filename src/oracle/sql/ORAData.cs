using com.ms.vjsharp.cor;

namespace oracle.sql {
/// <summary>
/// toDatum takes java.sql.Connection, unlike CustomDatum.toDatum, which takes OracleConnection.
/// </summary>
[JavaInterfaces("1;oracle/jdbc/internal/ObjectData;")]
[JavaInterface()]
public interface ORAData  : oracle.jdbc.@internal.ObjectData {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	oracle.sql.Datum toDatum(java.sql.Connection p0);

} // end of interface ORAData

} // end of namespace
