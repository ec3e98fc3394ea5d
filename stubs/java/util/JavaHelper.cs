// J# runtime replacement (stand-in for vjslib): internal helpers for Java hashing, equality, text and natural ordering.
using System;
using System.Reflection;

namespace java.util
{
	internal static class JavaHelper
	{
		/// <summary>Java's hashCode for the value (String and the .NET primitives get Java's formulas).</summary>
		internal static int hash(object o)
		{
			if (o == null)
				return 0;
			string s = o as string;
			if (s != null)
				return stringHash(s);
			if (o is bool)
				return (bool)o ? 1231 : 1237;
			if (o is char)
				return (char)o;
			if (o is double)
			{
				double d = (double)o;
				long bits = d != d ? 0x7ff8000000000000L : BitConverter.DoubleToInt64Bits(d);
				return (int)(bits ^ (long)((ulong)bits >> 32));
			}
			if (o is float)
			{
				float f = (float)o;
				return f != f ? 0x7fc00000 : BitConverter.ToInt32(BitConverter.GetBytes(f), 0);
			}
			if (o is short)
				return (short)o;
			if (o is sbyte)
				return (sbyte)o;
			return o.GetHashCode();
		}

		internal static int stringHash(string s)
		{
			int h = 0;
			unchecked
			{
				for (int i = 0; i < s.Length; i++)
					h = 31 * h + s[i];
			}
			return h;
		}

		internal static bool eq(object a, object b)
		{
			return a == null ? b == null : a.Equals(b);
		}

		/// <summary>String.valueOf(Object) as Java prints it.</summary>
		internal static string str(object o)
		{
			if (o == null)
				return "null";
			if (o is bool)
				return (bool)o ? "true" : "false";
			return o.ToString();
		}

		/// <summary>Comparator order, or the natural order (Comparable.compareTo) when c is null.</summary>
		internal static int compare(Comparator c, object a, object b)
		{
			if (c != null)
				return c.compare(a, b);
			if (a == null || b == null)
				throw new java.lang.NullPointerException();
			string sa = a as string;
			if (sa != null && b is string)
			{
				int r = string.CompareOrdinal(sa, (string)b);
				return r < 0 ? -1 : (r > 0 ? 1 : 0);
			}
			foreach (MethodInfo m in a.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				if (m.Name != "compareTo" || m.ReturnType != typeof(int))
					continue;
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 1 && p[0].ParameterType.IsInstanceOfType(b))
					return (int)m.Invoke(a, new object[] { b });
			}
			IComparable ic = a as IComparable;
			if (ic != null)
				return ic.CompareTo(b);
			throw new java.lang.ClassCastException(a.GetType().FullName);
		}

		/// <summary>AbstractMap.equals: same size and the same mappings.</summary>
		internal static bool mapEquals(Map self, object o)
		{
			if (o == self)
				return true;
			Map m = o as Map;
			if (m == null || m.size() != self.size())
				return false;
			for (Iterator it = self.entrySet().iterator(); it.hasNext(); )
			{
				Map.Entry e = (Map.Entry)it.next();
				object v = e.getValue();
				if (v == null ? !(m.get(e.getKey()) == null && m.containsKey(e.getKey())) : !v.Equals(m.get(e.getKey())))
					return false;
			}
			return true;
		}

		/// <summary>AbstractMap.toString: {k=v, k2=v2} in iteration order.</summary>
		internal static string mapString(Map self)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
			bool first = true;
			for (Iterator it = self.entrySet().iterator(); it.hasNext(); )
			{
				Map.Entry e = (Map.Entry)it.next();
				if (!first)
					sb.Append(", ");
				first = false;
				sb.Append(e.getKey() == self ? "(this Map)" : str(e.getKey())).Append('=');
				sb.Append(e.getValue() == self ? "(this Map)" : str(e.getValue()));
			}
			return sb.Append('}').ToString();
		}

		/// <summary>The array Collection.toArray(Object[]) fills: a itself when big enough, else a new one of a's element type.</summary>
		internal static object[] arrayFor(object[] a, int size)
		{
			if (a == null)
				throw new java.lang.NullPointerException();
			if (a.Length >= size)
			{
				if (a.Length > size)
					a[size] = null;
				return a;
			}
			return (object[])Array.CreateInstance(a.GetType().GetElementType(), size);
		}
	}
}
