// J# runtime replacement (stand-in for vjslib): java.lang.Boolean with Java value semantics ("true"/"false", hash 1231/1237).
using System;

namespace java.lang
{
	[Serializable]
	public sealed class Boolean
	{
		public static readonly Boolean TRUE = new Boolean(true);
		public static readonly Boolean FALSE = new Boolean(false);
		public static readonly Class TYPE = Class.FromType(typeof(bool));

		private readonly bool value;

		public Boolean(bool value)
		{
			this.value = value;
		}

		// True only for "true" in any case; null and everything else give false.
		public Boolean(string s)
		{
			this.value = s != null && string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
		}

		public bool booleanValue()
		{
			return value;
		}

		public static Boolean valueOf(bool b)
		{
			return b ? TRUE : FALSE;
		}

		public static string toString(bool b)
		{
			return b ? "true" : "false";
		}

		public override bool Equals(object obj)
		{
			Boolean other = obj as Boolean;
			return other != null && other.value == value;
		}

		public override int GetHashCode()
		{
			return value ? 1231 : 1237;
		}

		public override string ToString()
		{
			return value ? "true" : "false";
		}
	}
}
