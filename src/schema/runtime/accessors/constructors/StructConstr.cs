/*
 * Declares field-by-field struct construction, with skips for optional and default fields, then
 * done.
 */
namespace schema.runtime.accessors.constructors
{
	public interface StructConstr
	{
		UntypedConstr nextFieldConstr();
		void skipNextOptField();
		void skipNextDefField();
		void done();
	}
}
