namespace schema.runtime.accessors.traversers
{
	/// <summary>
	/// Reads a value by kind; the caller picks the accessor that matches the value.
	/// </summary>
	public interface SchemaTraverser
	{
		int intValue();
		double realValue();
		char charValue();
		string stringValue();
		ArrayTraverser arrayValue();
		StructTraverser structValue();
		VariantTraverser variantValue();
		DictExtKeyElemTraverser dictExtKeyValue();
	}
}
