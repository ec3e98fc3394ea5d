// J# runtime replacement (stand-in for vjslib): java.math.BigDecimal (unscaled value and scale, Java's rounding modes;
// new BigDecimal(double) is the exact binary value; toString is the plain form).
using System.Globalization;
using NBig = System.Numerics.BigInteger;

namespace java.math
{
	public class BigDecimal : java.lang.Number
	{
		public const int ROUND_UP = 0, ROUND_DOWN = 1, ROUND_CEILING = 2, ROUND_FLOOR = 3, ROUND_HALF_UP = 4,
			ROUND_HALF_DOWN = 5, ROUND_HALF_EVEN = 6, ROUND_UNNECESSARY = 7;

		private readonly NBig intVal;
		private readonly int scale_;

		private BigDecimal(NBig intVal, int scale)
		{
			this.intVal = intVal;
			scale_ = scale;
		}

		public BigDecimal(string val)
		{
			if (val == null)
				throw new java.lang.NullPointerException();
			string s = val;
			int exp = 0;
			int e = s.IndexOfAny(new[] { 'e', 'E' });
			if (e >= 0)
			{
				string es = s.Substring(e + 1);
				if (es.StartsWith("+"))
					es = es.Substring(1);
				if (!int.TryParse(es, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out exp))
					throw new java.lang.NumberFormatException(val);
				s = s.Substring(0, e);
			}
			bool neg = false;
			if (s.Length > 0 && (s[0] == '-' || s[0] == '+'))
			{
				neg = s[0] == '-';
				s = s.Substring(1);
			}
			int dot = s.IndexOf('.');
			string digits = dot >= 0 ? s.Substring(0, dot) + s.Substring(dot + 1) : s;
			int scale = dot >= 0 ? s.Length - dot - 1 : 0;
			if (digits.Length == 0)
				throw new java.lang.NumberFormatException(val);
			foreach (char c in digits)
				if (c < '0' || c > '9')
					throw new java.lang.NumberFormatException(val);
			NBig v = NBig.Parse(digits, CultureInfo.InvariantCulture);
			scale -= exp;
			// Java's string constructor keeps a negative scale ("1E3" is unscaled 1, scale -3,
			// printed "1E+3"); this one multiplies it out instead, so "1E3" becomes 1000 with
			// scale 0 and equals new BigDecimal("1000").
			if (scale < 0)
			{
				v *= NBig.Pow(10, -scale);
				scale = 0;
			}
			intVal = neg ? -v : v;
			scale_ = scale;
		}

		/// <summary>The exact value of the double.</summary>
		public BigDecimal(double val)
		{
			if (double.IsNaN(val) || double.IsInfinity(val))
				throw new java.lang.NumberFormatException("Infinite or NaN");
			long bits = System.BitConverter.DoubleToInt64Bits(val);
			int sign = bits < 0 ? -1 : 1;
			int exponent = (int)((bits >> 52) & 0x7ffL);
			long significand = exponent == 0 ? (bits & ((1L << 52) - 1)) << 1 : (bits & ((1L << 52) - 1)) | (1L << 52);
			exponent -= 1075;
			if (significand == 0)
			{
				intVal = NBig.Zero;
				scale_ = 0;
				return;
			}
			while ((significand & 1) == 0 && exponent < 0)
			{
				significand >>= 1;
				exponent++;
			}
			NBig v = new NBig(significand);
			if (exponent >= 0)
			{
				intVal = sign * (v << exponent);
				scale_ = 0;
			}
			else
			{
				intVal = sign * v * NBig.Pow(5, -exponent);
				scale_ = -exponent;
			}
		}

		public BigDecimal(BigInteger val) : this(val.value, 0) { }

		public BigDecimal(BigInteger unscaledVal, int scale) : this(unscaledVal.value, scale)
		{
			if (scale < 0)
				throw new java.lang.NumberFormatException("Negative scale");
		}

		public static BigDecimal valueOf(long val) { return new BigDecimal(new NBig(val), 0); }

		public static BigDecimal valueOf(long unscaledVal, int scale)
		{
			if (scale < 0)
				throw new java.lang.NumberFormatException("Negative scale");
			return new BigDecimal(new NBig(unscaledVal), scale);
		}

		public virtual int scale() { return scale_; }
		public virtual BigInteger unscaledValue() { return new BigInteger(intVal); }
		public virtual int signum() { return intVal.Sign; }
		public virtual BigDecimal abs() { return intVal.Sign < 0 ? negate() : this; }
		public virtual BigDecimal negate() { return new BigDecimal(-intVal, scale_); }

		private static NBig upscale(NBig v, int by) { return by == 0 ? v : v * NBig.Pow(10, by); }

		public virtual BigDecimal add(BigDecimal val)
		{
			int s = System.Math.Max(scale_, val.scale_);
			return new BigDecimal(upscale(intVal, s - scale_) + upscale(val.intVal, s - val.scale_), s);
		}

		public virtual BigDecimal subtract(BigDecimal val) { return add(val.negate()); }

		public virtual BigDecimal multiply(BigDecimal val) { return new BigDecimal(intVal * val.intVal, scale_ + val.scale_); }

		public virtual BigDecimal divide(BigDecimal val, int roundingMode) { return divide(val, scale_, roundingMode); }

		public virtual BigDecimal divide(BigDecimal val, int scale, int roundingMode)
		{
			if (roundingMode < ROUND_UP || roundingMode > ROUND_UNNECESSARY)
				throw new java.lang.IllegalArgumentException("Invalid rounding mode");
			if (scale < 0)
				throw new java.lang.ArithmeticException("Negative scale");
			if (val.intVal.IsZero)
				throw new java.lang.ArithmeticException(intVal.IsZero ? "Division undefined" : "Division by zero");
			// result = (intVal / 10^scale_) / (val.intVal / 10^val.scale_), expressed with 'scale' digits
			int shift = scale + val.scale_ - scale_;
			NBig num = intVal, den = val.intVal;
			if (shift >= 0)
				num = upscale(num, shift);
			else
				den = upscale(den, -shift);
			return new BigDecimal(roundDiv(num, den, roundingMode), scale);
		}

		/// <summary>num / den rounded by a Java rounding mode.</summary>
		private static NBig roundDiv(NBig num, NBig den, int mode)
		{
			NBig rem;
			NBig q = NBig.DivRem(num, den, out rem);
			if (rem.IsZero)
				return q;
			int sign = num.Sign * den.Sign;
			int cmpHalf = (NBig.Abs(rem) * 2).CompareTo(NBig.Abs(den));
			bool up;
			switch (mode)
			{
				case ROUND_UP: up = true; break;
				case ROUND_DOWN: up = false; break;
				case ROUND_CEILING: up = sign > 0; break;
				case ROUND_FLOOR: up = sign < 0; break;
				case ROUND_HALF_UP: up = cmpHalf >= 0; break;
				case ROUND_HALF_DOWN: up = cmpHalf > 0; break;
				case ROUND_HALF_EVEN: up = cmpHalf > 0 || (cmpHalf == 0 && !q.IsEven); break;
				default: throw new java.lang.ArithmeticException("Rounding necessary");
			}
			return up ? q + sign : q;
		}

		public virtual BigDecimal setScale(int newScale) { return setScale(newScale, ROUND_UNNECESSARY); }

		public virtual BigDecimal setScale(int newScale, int roundingMode)
		{
			if (newScale < 0)
				throw new java.lang.ArithmeticException("Negative scale");
			if (roundingMode < ROUND_UP || roundingMode > ROUND_UNNECESSARY)
				throw new java.lang.IllegalArgumentException("Invalid rounding mode");
			if (newScale >= scale_)
				return new BigDecimal(upscale(intVal, newScale - scale_), newScale);
			return new BigDecimal(roundDiv(intVal, NBig.Pow(10, scale_ - newScale), roundingMode), newScale);
		}

		/// <summary>this × 10^-n, scale max(scale+n, 0).</summary>
		public virtual BigDecimal movePointLeft(int n)
		{
			int s = scale_ + n;
			return s >= 0 ? new BigDecimal(intVal, s) : new BigDecimal(upscale(intVal, -s), 0);
		}

		/// <summary>this × 10^n, scale max(scale-n, 0).</summary>
		public virtual BigDecimal movePointRight(int n) { return movePointLeft(-n); }

		public virtual int compareTo(BigDecimal val)
		{
			int s = System.Math.Max(scale_, val.scale_);
			return upscale(intVal, s - scale_).CompareTo(upscale(val.intVal, s - val.scale_));
		}

		public virtual int compareTo(object o) { return compareTo((BigDecimal)o); }

		public virtual BigDecimal min(BigDecimal val) { return compareTo(val) <= 0 ? this : val; }
		public virtual BigDecimal max(BigDecimal val) { return compareTo(val) >= 0 ? this : val; }

		/// <summary>Equal value and equal scale (2.0 is not 2.00), as Java.</summary>
		public override bool Equals(object x)
		{
			BigDecimal d = x as BigDecimal;
			return d != null && d.scale_ == scale_ && d.intVal == intVal;
		}

		public override int GetHashCode() { return unchecked(31 * new BigInteger(intVal).GetHashCode() + scale_); }

		public virtual BigInteger toBigInteger() { return new BigInteger(scale_ == 0 ? intVal : NBig.Divide(intVal, NBig.Pow(10, scale_))); }

		public override string ToString()
		{
			string digits = NBig.Abs(intVal).ToString(CultureInfo.InvariantCulture);
			string sign = intVal.Sign < 0 ? "-" : "";
			if (scale_ == 0)
				return sign + digits;
			if (digits.Length <= scale_)
				digits = new string('0', scale_ - digits.Length + 1) + digits;
			return sign + digits.Substring(0, digits.Length - scale_) + "." + digits.Substring(digits.Length - scale_);
		}

		public override int intValue() { return toBigInteger().intValue(); }
		public override long longValue() { return toBigInteger().longValue(); }
		/// <summary>
		/// Rounds twice, first to double and then to float, which for rare values can land one unit
		/// in the last place away from Java's single rounding of the decimal value straight to
		/// float.
		/// </summary>
		public override float floatValue() { return (float)doubleValue(); }
		public override double doubleValue() { return double.Parse(ToString(), NumberStyles.Float, CultureInfo.InvariantCulture); }
	}
}
