using com.ms.vjsharp.cor;

namespace oracle.sql {
/// <summary>
/// copy accepts only CustomDatum, so an object that implements ORAData alone cannot be passed.
/// </summary>
[JavaInterface()]
public interface Mutable  {

	//
	// methods
	//
	void copy(oracle.sql.CustomDatum p0);

} // end of interface Mutable

} // end of namespace
