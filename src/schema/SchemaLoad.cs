// Schema runtime: the request to load the schema of a generated class, as SchemaJavaWrapper.wrap takes it.
namespace schema
{
	/// <summary>
	/// Names the generated class whose schema is to be loaded; SchemaJavaWrapper.wrap turns it into
	/// the Schema itself.
	/// </summary>
	public class SchemaLoad
	{
		private readonly System.Type type;

		public SchemaLoad(System.Type type)
		{
			this.type = type;
		}

		public virtual System.Type getType()
		{
			return type;
		}
	}
}
