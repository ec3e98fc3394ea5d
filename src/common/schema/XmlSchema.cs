using schema.runtime.accessors.constructors;

namespace common.schema
{
	/// <summary>
	/// The XML schema's root type, one of the four that MetaSchemaXmlSchema's initialiser combines; the program reads
	/// none of its content, so it has only the builder that initialiser asks for: a simple value's
	/// (SchemaForms derives a type with no fields as a primitive).
	/// </summary>
	public class XmlSchema
	{
		public static SimpleConstr constructor()
		{
			return SimpleConstr.create();
		}
	}
}
