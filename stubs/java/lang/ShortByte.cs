// J# runtime replacement (stand-in for vjslib): java.lang.Short and java.lang.Byte (Java byte = sbyte).
using System;

namespace java.lang
{
	[Serializable]
	public sealed class Short : Number, IComparable
	{
		public const short MIN_VALUE = short.MinValue;
		public const short MAX_VALUE = short.MaxValue;
		public static readonly Class TYPE = Class.FromType(typeof(short));

		private readonly short value;

		public Short(short value)
		{
			this.value = value;
		}

		public static short parseShort(string s)
		{
			int i = Integer.parseInt(s, 10);
			if (i < MIN_VALUE || i > MAX_VALUE)
				throw new NumberFormatException("Value out of range. Value:\"" + s + "\" Radix:10");
			return (short)i;
		}

		public override int intValue()
		{
			return value;
		}

		public override long longValue()
		{
			return value;
		}

		public override float floatValue()
		{
			return value;
		}

		public override double doubleValue()
		{
			return value;
		}

		public override short shortValue()
		{
			return value;
		}

		int IComparable.CompareTo(object obj)
		{
			return value - ((Short)obj).value;
		}

		public override bool Equals(object obj)
		{
			Short other = obj as Short;
			return other != null && other.value == value;
		}

		public override int GetHashCode()
		{
			return value;
		}

		public override string ToString()
		{
			return JavaText.intToString(value);
		}
	}

	[Serializable]
	public sealed class Byte : Number, IComparable
	{
		public const sbyte MIN_VALUE = sbyte.MinValue;
		public const sbyte MAX_VALUE = sbyte.MaxValue;
		public static readonly Class TYPE = Class.FromType(typeof(sbyte));

		private readonly sbyte value;

		public Byte(sbyte value)
		{
			this.value = value;
		}

		public static sbyte parseByte(string s)
		{
			int i = Integer.parseInt(s, 10);
			if (i < MIN_VALUE || i > MAX_VALUE)
				throw new NumberFormatException("Value out of range. Value:\"" + s + "\" Radix:10");
			return (sbyte)i;
		}

		public override int intValue()
		{
			return value;
		}

		public override long longValue()
		{
			return value;
		}

		public override float floatValue()
		{
			return value;
		}

		public override double doubleValue()
		{
			return value;
		}

		public override sbyte byteValue()
		{
			return value;
		}

		int IComparable.CompareTo(object obj)
		{
			return value - ((Byte)obj).value;
		}

		public override bool Equals(object obj)
		{
			Byte other = obj as Byte;
			return other != null && other.value == value;
		}

		public override int GetHashCode()
		{
			return value;
		}

		public override string ToString()
		{
			return JavaText.intToString(value);
		}
	}
}
