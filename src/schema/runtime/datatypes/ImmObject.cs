// Schema runtime: the marker interface of immutable schema values.
namespace schema.runtime.datatypes
{
	/// <summary>
	/// Marks an immutable value of a schema type. Implementors never change after creation, compare
	/// by value (Equals/eq) and cache their hash; the interface itself has no members.
	/// </summary>
	public interface ImmObject
	{
	}
}
