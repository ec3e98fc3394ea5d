/*
 * Declares field access on a struct by index, plus a per-field default check.
 */
namespace schema.runtime.accessors.traversers
{
	public interface StructTraverser
	{
		SchemaTraverser tryGetField(int fieldIndex);
		bool isDefault(int fieldIndex);
	}
}
