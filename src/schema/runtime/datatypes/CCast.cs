// Schema runtime: the cast helper generated code calls as CCast.genCastToString.
namespace schema.runtime.datatypes
{
	/// <summary>
	/// Java's (String) cast for values taken out of an untyped array: null stays null, a string is
	/// returned as it is, anything else throws ClassCastException.
	/// </summary>
	public class CCast
	{
		public static string genCastToString(object o)
		{
			return com.ms.vjsharp.lang.ObjectImpl.genCastToString(o);
		}
	}
}
