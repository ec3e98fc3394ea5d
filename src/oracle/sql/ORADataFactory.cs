using com.ms.vjsharp.cor;

namespace oracle.sql {
/// <summary>
/// This returns ORAData where CustomDatumFactory.create, with identical parameters, returns
/// CustomDatum.
/// </summary>
[JavaInterfaces("1;oracle/jdbc/internal/ObjectDataFactory;")]
[JavaInterface()]
public interface ORADataFactory  : oracle.jdbc.@internal.ObjectDataFactory {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	oracle.sql.ORAData create(oracle.sql.Datum p0, int p1);

} // end of interface ORADataFactory

} // end of namespace
