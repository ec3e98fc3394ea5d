using com.ms.vjsharp.cor;

namespace oracle.sql {
/// <summary>
/// create has the same parameters as ORADataFactory.create but a different return type, so a class
/// implementing both must implement one of them explicitly.
/// </summary>
[JavaInterfaces("1;oracle/jdbc/internal/ObjectDataFactory;")]
[JavaInterface()]
public interface CustomDatumFactory  : oracle.jdbc.@internal.ObjectDataFactory {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	CustomDatum create(oracle.sql.Datum p0, int p1);

} // end of interface CustomDatumFactory

} // end of namespace
