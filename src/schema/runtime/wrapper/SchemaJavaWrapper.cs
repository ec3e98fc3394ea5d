// Schema runtime: wraps a SchemaLoad of a generated class into its Schema.
using schema.runtime.types;

namespace schema.runtime.wrapper
{
	/// <summary>
	/// The schema of a generated class named by a SchemaLoad, derived from the class as the other
	/// SCHEMA forms are (SchemaForms.derive).
	/// </summary>
	public class SchemaJavaWrapper
	{
		public static Schema wrap(SchemaLoad load)
		{
			return SchemaForms.derive(new object[] { load.getType() });
		}
	}
}
