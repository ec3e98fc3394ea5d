// Schema runtime: the cast helper generated code calls as ObjectOp.genCastToString.
namespace schema.runtime.@internal.operators
{
	/// <summary>
	/// Java's (String) cast for values taken out of an untyped array: null stays null, a string is
	/// returned as it is, anything else throws ClassCastException.
	/// </summary>
	public class ObjectOp
	{
		public static string genCastToString(object o)
		{
			return com.ms.vjsharp.lang.ObjectImpl.genCastToString(o);
		}
	}
}
