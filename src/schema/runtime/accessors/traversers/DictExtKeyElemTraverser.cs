/*
 * Declares reading one keyed entry: its string key and its value traverser.
 */
namespace schema.runtime.accessors.traversers
{
	public interface DictExtKeyElemTraverser
	{
		SchemaTraverser getEntry();
		string getKey();
	}
}
