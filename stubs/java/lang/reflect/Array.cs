// J# runtime replacement (stand-in for vjslib): java.lang.reflect.Array, with Java wrappers for primitive elements.
using System;

namespace java.lang.reflect
{
	public sealed class Array
	{
		private Array()
		{
		}

		private static global::System.Array check(object array)
		{
			if (array == null)
				throw new java.lang.NullPointerException();
			global::System.Array a = array as global::System.Array;
			if (a == null)
				throw new java.lang.IllegalArgumentException("Argument is not an array");
			return a;
		}

		public static int getLength(object array)
		{
			return check(array).Length;
		}

		public static object get(object array, int index)
		{
			global::System.Array a = check(array);
			if (index < 0 || index >= a.Length)
				throw new java.lang.ArrayIndexOutOfBoundsException(index.ToString());
			return Boxing.wrap(a.GetValue(index));
		}

		public static void set(object array, int index, object value)
		{
			global::System.Array a = check(array);
			if (index < 0 || index >= a.Length)
				throw new java.lang.ArrayIndexOutOfBoundsException(index.ToString());
			a.SetValue(Boxing.unwrap(value, a.GetType().GetElementType()), index);
		}

		public static object newInstance(java.lang.Class componentType, int length)
		{
			if (componentType == null)
				throw new java.lang.NullPointerException();
			if (length < 0)
				throw new java.lang.NegativeArraySizeException();
			Type t = java.lang.Class.ToType(componentType);
			if (t == typeof(void))
				throw new java.lang.IllegalArgumentException();
			return global::System.Array.CreateInstance(t, length);
		}
	}

	// Between .NET primitive values and the Java wrapper objects that reflection hands out and takes.
	internal static class Boxing
	{
		internal static object wrap(object v)
		{
			if (v == null)
				return null;
			if (v is int) return new java.lang.Integer((int)v);
			if (v is bool) return java.lang.Boolean.valueOf((bool)v);
			if (v is long) return new java.lang.Long((long)v);
			if (v is double) return new java.lang.Double((double)v);
			if (v is float) return new java.lang.Float((float)v);
			if (v is char) return new java.lang.Character((char)v);
			if (v is short) return new java.lang.Short((short)v);
			if (v is sbyte) return new java.lang.Byte((sbyte)v);
			// A .NET byte element has no Java counterpart, since Java arrays hold only signed
			// bytes; it comes back as java.lang.Byte with the same bits, so 200 reads as -56.
			if (v is byte) return new java.lang.Byte(unchecked((sbyte)(byte)v));
			// Element types that Java lacks, such as uint, ulong or decimal, come back as plain
			// .NET boxed values rather than Java wrappers.
			return v;
		}

		// Java wrapper (or .NET boxed value) to the primitive the target needs, with Java's widening only.
		internal static object unwrap(object v, Type target)
		{
			if (!target.IsPrimitive)
			{
				if (v != null && !target.IsInstanceOfType(v))
					throw new java.lang.IllegalArgumentException("argument type mismatch");
				return v;
			}
			if (v == null)
				throw new java.lang.IllegalArgumentException("argument type mismatch");
			object p = v;
			if (v is java.lang.Integer) p = ((java.lang.Integer)v).intValue();
			else if (v is java.lang.Long) p = ((java.lang.Long)v).longValue();
			else if (v is java.lang.Double) p = ((java.lang.Double)v).doubleValue();
			else if (v is java.lang.Float) p = ((java.lang.Float)v).floatValue();
			else if (v is java.lang.Short) p = ((java.lang.Short)v).shortValue();
			else if (v is java.lang.Byte) p = ((java.lang.Byte)v).byteValue();
			else if (v is java.lang.Boolean) p = ((java.lang.Boolean)v).booleanValue();
			else if (v is java.lang.Character) p = ((java.lang.Character)v).charValue();
			Type pt = p.GetType();
			if (pt == target)
				return p;
			// The reverse for a .NET byte[]: a java.lang.Byte of -56 is stored as 200.
			if (target == typeof(byte) && pt == typeof(sbyte))
				return unchecked((byte)(sbyte)p);
			if (pt == typeof(char) && target != typeof(short))
			{
				p = (int)(char)p;
				pt = typeof(int);
				if (pt == target)
					return p;
			}
			if (rank(pt) > 0 && rank(target) > rank(pt) && target != typeof(char))
				return Convert.ChangeType(p, target, global::System.Globalization.CultureInfo.InvariantCulture);
			throw new java.lang.IllegalArgumentException("argument type mismatch");
		}

		// Java widening order: byte < short < int < long < float < double; char widens to int and up.
		private static int rank(Type t)
		{
			if (t == typeof(sbyte)) return 1;
			if (t == typeof(short)) return 2;
			if (t == typeof(int)) return 3;
			if (t == typeof(long)) return 4;
			if (t == typeof(float)) return 5;
			if (t == typeof(double)) return 6;
			return 0;
		}
	}
}
