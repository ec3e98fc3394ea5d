// Schema runtime: the simple types the generated variant initialisers register (SimpleType.INT and its text forms).
namespace schema.runtime.types.simple
{
	/// <summary>A simple (primitive) immediate type: ints, strings, doubles and booleans, and the text/int forms they are stored in.</summary>
	public class SimpleType : ImmType
	{
		public static readonly SimpleType INT = new SimpleType("int");
		public static readonly SimpleType INT_AS_STRING = new SimpleType("intAsString");
		public static readonly SimpleType STRING = new SimpleType("string");
		public static readonly SimpleType DOUBLE = new SimpleType("double");
		public static readonly SimpleType BOOLEAN = new SimpleType("boolean");
		public static readonly SimpleType BOOLEAN_AS_STRING = new SimpleType("booleanAsString");
		public static readonly SimpleType BOOLEAN_AS_INT = new SimpleType("booleanAsInt");

		private SimpleType(string name) : base(name)
		{
		}
	}
}
