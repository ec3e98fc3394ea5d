// J# runtime replacement (stand-in for vjslib): the small com.ms.vjsharp.lang helpers: the (String) cast helper,
// TypeImpl.FromType, ArrayStable.createEmpty, and the types the code names only in using aliases.
using System;

namespace com.ms.vjsharp.lang
{
	// The J# compiler's generated home of the (String) cast (<VerifierFix>, a name C# cannot spell).
	public sealed class VerifierFix
	{
		private VerifierFix()
		{
		}

		// Java's (String) cast: null stays null, a non-string throws ClassCastException.
		public static string genCastToString(object o)
		{
			if (o == null)
				return null;
			string s = o as string;
			if (s == null)
				throw new java.lang.ClassCastException(java.lang.Class.FromType(o.GetType()).getName() + " cannot be cast to java.lang.String");
			return s;
		}
	}

	public sealed class TypeImpl
	{
		private TypeImpl()
		{
		}

		public static java.lang.Class FromType(Type t)
		{
			return java.lang.Class.FromType(t);
		}
	}

	public sealed class ArrayStable
	{
		private static readonly object[] empty = new object[0];

		private ArrayStable()
		{
		}

		// A zero-length array; being empty it can be shared.
		public static object[] createEmpty()
		{
			return empty;
		}
	}

	// Named only as using-alias targets (Integer, Enum, JavaRoot); nothing is called on them.
	public sealed class IntegerImpl
	{
		private IntegerImpl()
		{
		}
	}

	public sealed class EnumImpl
	{
		private EnumImpl()
		{
		}
	}

	public sealed class ThreadRootImpl
	{
		private ThreadRootImpl()
		{
		}
	}
}
