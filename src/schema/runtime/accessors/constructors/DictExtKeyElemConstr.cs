/*
 * Declares building one entry value, with its string key supplied to done.
 */
namespace schema.runtime.accessors.constructors
{
	public interface DictExtKeyElemConstr
	{
		UntypedConstr entryConstr();
		void done(string key);
	}
}
