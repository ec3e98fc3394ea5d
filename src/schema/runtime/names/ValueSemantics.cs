// Schema runtime: how generated code compares values, here by reference.
namespace schema.runtime.names
{
	/// <summary>
	/// ByRef compares by identity: the generated null checks (ByRef.eq(x, null)) and the
	/// same-instance shortcut of eq (ByRef.eq(this, obj)) use it, so an overloaded == or Equals
	/// never takes part.
	/// </summary>
	public sealed class ValueSemantics
	{
		public static readonly ValueSemantics ByRef = new ValueSemantics();

		private ValueSemantics()
		{
		}

		public bool eq(object a, object b)
		{
			return object.ReferenceEquals(a, b);
		}
	}
}
