/*
 * Declares array construction: request element constructors one at a time, then call done.
 */
namespace schema.runtime.accessors.constructors
{
	public interface ArrayConstr
	{
		UntypedConstr nextElemConstr();
		void done();
	}
}
