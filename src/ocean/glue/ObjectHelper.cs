// ocean.glue.ObjectHelper: the Java Object behaviour of converted classes (the J# runtime's ObjectImpl under this name).
using System;

namespace ocean.glue
{
	/// <summary>
	/// Java's Object methods for converted classes; each one is com.ms.vjsharp.lang.ObjectImpl's.
	/// </summary>
	public class ObjectHelper
	{
		private ObjectHelper()
		{
		}

		/// <summary>
		/// The object's class; a null object throws NullPointerException, which converted
		/// constructors use as their null check.
		/// </summary>
		public static java.lang.Class getClass(object o)
		{
			return com.ms.vjsharp.lang.ObjectImpl.getClass(o);
		}

		/// <summary>
		/// A shallow copy, as Java's Object.clone makes.
		/// </summary>
		public static object clone(object o)
		{
			return com.ms.vjsharp.lang.ObjectImpl.clone(o);
		}

		/// <summary>
		/// Java's Object.toString: class name, '@' and the hash code in hex.
		/// </summary>
		public static string jloToString(object o)
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(o);
		}
	}
}
