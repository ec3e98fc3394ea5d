/*
 * Declares reading a variant's name and a traverser for its value.
 */
namespace schema.runtime.accessors.traversers
{
	public interface VariantTraverser
	{
		SchemaTraverser tryGetValue();
		string getVariantName();
	}
}
