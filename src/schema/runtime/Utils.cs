// Schema runtime: the cast helper generated code calls as Utils.genCastToString.
namespace schema.runtime
{
	/// <summary>
	/// Java's (String) cast for values taken out of an untyped array: null stays null, a string is
	/// returned as it is, anything else throws ClassCastException.
	/// </summary>
	public class Utils
	{
		public static string genCastToString(object o)
		{
			return com.ms.vjsharp.lang.ObjectImpl.genCastToString(o);
		}
	}
}
