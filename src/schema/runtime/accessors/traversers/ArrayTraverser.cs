/*
 * Declares forward iteration over array elements, each returned as a SchemaTraverser.
 */
namespace schema.runtime.accessors.traversers
{
	public interface ArrayTraverser
	{
		SchemaTraverser next();
		bool hasNext();
	}
}
