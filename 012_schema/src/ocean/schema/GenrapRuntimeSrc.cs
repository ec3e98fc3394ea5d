using schema.runtime.accessors.constructors;

namespace ocean.schema
{
	/// <summary>
	/// The runtime source's root type, one of the four that MetaSchemaXmlSchema's initialiser combines. The program reads
	/// none of its content, so it is written with what that initialiser calls only: its untyped
	/// builder, a simple value's (SchemaForms derives a type with no fields as a primitive).
	/// </summary>
	public class GenrapRuntimeSrc
	{
		public static Constr constructor()
		{
			return new Constr();
		}

		public class Constr
		{
			private readonly SimpleConstr valueConstr = SimpleConstr.create();

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(valueConstr);
			}
		}
	}
}
