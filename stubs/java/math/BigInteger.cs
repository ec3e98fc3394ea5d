// J# runtime replacement (stand-in for vjslib): java.math.BigInteger over System.Numerics.BigInteger (big-endian
// two's-complement byte arrays as Java's).
using System.Globalization;
using NBig = System.Numerics.BigInteger;

namespace java.math
{
	public class BigInteger : java.lang.Number
	{
		public static readonly BigInteger ZERO = new BigInteger(NBig.Zero);
		public static readonly BigInteger ONE = new BigInteger(NBig.One);
		public static readonly BigInteger TEN = new BigInteger(new NBig(10));

		internal readonly NBig value;

		internal BigInteger(NBig value) { this.value = value; }

		public BigInteger(string val) : this(val, 10) { }

		public BigInteger(string val, int radix)
		{
			if (val == null)
				throw new java.lang.NullPointerException();
			if (radix < 2 || radix > 36)
				throw new java.lang.NumberFormatException("Radix out of range");
			int i = 0;
			bool neg = false;
			if (val.Length > 0 && (val[0] == '-' || val[0] == '+'))
			{
				neg = val[0] == '-';
				i = 1;
			}
			if (i >= val.Length)
				throw new java.lang.NumberFormatException("Zero length BigInteger");
			NBig v = NBig.Zero;
			for (; i < val.Length; i++)
			{
				int d = digit(val[i], radix);
				if (d < 0)
					throw new java.lang.NumberFormatException("For input string: \"" + val + "\"");
				v = v * radix + d;
			}
			value = neg ? -v : v;
		}

		/// <summary>
		/// Only ASCII digits and letters count here, whereas Java's constructor goes through
		/// Character.digit, which also accepts other Unicode decimal digits.
		/// </summary>
		private static int digit(char c, int radix)
		{
			int d = c >= '0' && c <= '9' ? c - '0' : (c >= 'a' && c <= 'z' ? c - 'a' + 10 : (c >= 'A' && c <= 'Z' ? c - 'A' + 10 : -1));
			return d < radix ? d : -1;
		}

		/// <summary>From a big-endian two's-complement array.</summary>
		public BigInteger(sbyte[] val)
		{
			if (val.Length == 0)
				throw new java.lang.NumberFormatException("Zero length BigInteger");
			byte[] le = new byte[val.Length];
			for (int i = 0; i < val.Length; i++)
				le[i] = (byte)val[val.Length - 1 - i];
			value = new NBig(le);
		}

		/// <summary>From a sign (-1, 0, 1) and a big-endian magnitude.</summary>
		public BigInteger(int signum, sbyte[] magnitude)
		{
			if (signum < -1 || signum > 1)
				throw new java.lang.NumberFormatException("Invalid signum value");
			byte[] le = new byte[magnitude.Length + 1];
			for (int i = 0; i < magnitude.Length; i++)
				le[i] = (byte)magnitude[magnitude.Length - 1 - i];
			NBig m = new NBig(le);
			if (signum == 0 && !m.IsZero)
				throw new java.lang.NumberFormatException("signum-magnitude mismatch");
			value = signum < 0 ? -m : m;
		}

		/// <summary>
		/// A negative numBits gives zero here, where Java throws IllegalArgumentException.
		/// </summary>
		public BigInteger(int numBits, java.util.Random rnd)
		{
			NBig v = NBig.Zero;
			for (int i = 0; i < numBits; i++)
				v = (v << 1) + (rnd.nextBoolean() ? 1 : 0);
			value = v;
		}

		public static BigInteger valueOf(long val) { return new BigInteger(new NBig(val)); }

		public virtual BigInteger add(BigInteger val) { return new BigInteger(value + val.value); }
		public virtual BigInteger subtract(BigInteger val) { return new BigInteger(value - val.value); }
		public virtual BigInteger multiply(BigInteger val) { return new BigInteger(value * val.value); }

		public virtual BigInteger divide(BigInteger val)
		{
			if (val.value.IsZero)
				throw new java.lang.ArithmeticException("BigInteger divide by zero");
			return new BigInteger(NBig.Divide(value, val.value));
		}

		public virtual BigInteger remainder(BigInteger val)
		{
			if (val.value.IsZero)
				throw new java.lang.ArithmeticException("BigInteger divide by zero");
			return new BigInteger(NBig.Remainder(value, val.value));
		}

		public virtual BigInteger[] divideAndRemainder(BigInteger val)
		{
			return new BigInteger[] { divide(val), remainder(val) };
		}

		public virtual BigInteger mod(BigInteger m)
		{
			if (m.value.Sign <= 0)
				throw new java.lang.ArithmeticException("BigInteger: modulus not positive");
			NBig r = NBig.Remainder(value, m.value);
			return new BigInteger(r.Sign < 0 ? r + m.value : r);
		}

		public virtual BigInteger pow(int exponent)
		{
			if (exponent < 0)
				throw new java.lang.ArithmeticException("Negative exponent");
			return new BigInteger(NBig.Pow(value, exponent));
		}

		public virtual BigInteger gcd(BigInteger val) { return new BigInteger(NBig.GreatestCommonDivisor(value, val.value)); }
		public virtual BigInteger abs() { return value.Sign < 0 ? new BigInteger(-value) : this; }
		public virtual BigInteger negate() { return new BigInteger(-value); }
		public virtual int signum() { return value.Sign; }
		public virtual BigInteger shiftLeft(int n) { return new BigInteger(n >= 0 ? value << n : value >> -n); }
		public virtual BigInteger shiftRight(int n) { return new BigInteger(n >= 0 ? value >> n : value << -n); }
		/// <summary>
		/// A negative n shifts left instead of throwing, so the result is always false for such n;
		/// Java throws ArithmeticException.
		/// </summary>
		public virtual bool testBit(int n) { return !((value >> n) & NBig.One).IsZero; }
		public virtual BigInteger min(BigInteger val) { return compareTo(val) <= 0 ? this : val; }
		public virtual BigInteger max(BigInteger val) { return compareTo(val) >= 0 ? this : val; }

		/// <summary>Bits of the minimal two's-complement form, sign bit excluded.</summary>
		public virtual int bitLength()
		{
			NBig v = value.Sign < 0 ? -value - 1 : value;
			int n = 0;
			byte[] b = v.ToByteArray();
			int top = b.Length - 1;
			while (top >= 0 && b[top] == 0)
				top--;
			if (top < 0)
				return 0;
			n = top * 8;
			for (int x = b[top]; x != 0; x >>= 1)
				n++;
			return n;
		}

		/// <summary>Big-endian two's complement, minimal length.</summary>
		public virtual sbyte[] toByteArray()
		{
			byte[] le = value.ToByteArray();
			sbyte[] r = new sbyte[le.Length];
			for (int i = 0; i < le.Length; i++)
				r[i] = (sbyte)le[le.Length - 1 - i];
			return r;
		}

		public virtual int compareTo(BigInteger val) { return value.CompareTo(val.value); }
		public virtual int compareTo(object o) { return compareTo((BigInteger)o); }

		public override bool Equals(object x)
		{
			BigInteger b = x as BigInteger;
			return b != null && b.value == value;
		}

		/// <summary>Java's hashCode: 31-fold over the 32-bit words of the magnitude, times the sign.</summary>
		public override int GetHashCode()
		{
			byte[] le = NBig.Abs(value).ToByteArray();
			int words = (le.Length + 3) / 4;
			int h = 0;
			unchecked
			{
				for (int w = words - 1; w >= 0; w--)
				{
					int word = 0;
					for (int b = 3; b >= 0; b--)
					{
						int idx = w * 4 + b;
						word = (word << 8) | (idx < le.Length ? le[idx] : 0);
					}
					if (word == 0 && h == 0)
						continue;
					h = 31 * h + word;
				}
				return h * value.Sign;
			}
		}

		public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }

		public virtual string toString(int radix)
		{
			if (radix < 2 || radix > 36)
				radix = 10;
			if (radix == 10 || value.IsZero)
				return ToString();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			NBig v = NBig.Abs(value);
			while (!v.IsZero)
			{
				int d = (int)(v % radix);
				sb.Insert(0, (char)(d < 10 ? '0' + d : 'a' + d - 10));
				v /= radix;
			}
			if (value.Sign < 0)
				sb.Insert(0, '-');
			return sb.ToString();
		}

		public override int intValue() { return unchecked((int)(long)(value & uint.MaxValue)); }
		public override long longValue() { return unchecked((long)(ulong)(value & ulong.MaxValue)); }
		public override float floatValue() { return (float)(double)value; }
		public override double doubleValue() { return (double)value; }
	}
}
