// Schema runtime: the implementation a schema is made for, as the generated variant initialisers pass it to new Schema(...).
namespace schema.runtime
{
	/// <summary>The implementation language a generated type's schema belongs to.</summary>
	public class ImplKind
	{
		public static readonly ImplKind VJSHARP = new ImplKind("vjsharp");

		private readonly string name;

		private ImplKind(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
