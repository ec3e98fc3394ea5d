/*
 * Tagged union for one range bound. It is either the shared "auto" instance (variant 0) or a
 * numeric value (variant 1) boxed as a java.lang.Double. Callers test the case with isAuto or
 * isValue before reading asValue, which fails on the auto case.
 */
#pragma warning disable 108

using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using ocean.common;

using schema.runtime.err;

namespace genrap.reportschema.document
{

	/// <summary>schema RSChartRangeValue = { value of double } v <br> { auto } </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartRangeValue : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -1917362127;
		
		private int hash;

		/// <summary>
		/// Single shared auto instance. createAuto always returns this same reference, so eq ends
		/// early on identity.
		/// </summary>
		private static readonly RSChartRangeValue CONST_AUTO = new RSChartRangeValue(0);

		private readonly int variant;
		
		private readonly System.Object value;
		
		private RSChartRangeValue(int variant) : base()
		{
			this.hash = 0;
			
			this.variant = variant;;
			this.value = null;
		}
		
		/// <summary>
		/// Used for the value case. It rejects a null payload, so only the auto case has a null
		/// value.
		/// </summary>
		private RSChartRangeValue(int variant, System.Object value) : base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;;
			this.value = value;
		}

		public static RSChartRangeValue createAuto()
		{
			return CONST_AUTO;
		}  // createAuto

		public static RSChartRangeValue createValue(double value)
		{
			return new RSChartRangeValue(1, new Double(value));
		}  // createValue
		
		
		public virtual bool isAuto()
		{
			return variant == 0;
		}  // isAuto
		
		public virtual bool isValue()
		{
			return variant == 1;
		}  // isValue
		
		/// <summary>
		/// Fails with SchemaException unless this is the value case, then unboxes the Double.
		/// </summary>
		public virtual double asValue()
		{
			SchemaException.ensure(isValue());
			return ((Double)value).doubleValue();
		}  // asValue
		
		
		public virtual void match()
		{
			if (isAuto())
			{
			}
			else if (isValue())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}  // match
		
		/// <summary>
		/// Like match, but in the value case it also calls asValue, running its check and cast. The
		/// result is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isAuto())
			{
			}
			else if (isValue())
			{
				asValue();
			}
			else
			{
				throw Err.errM(this);
			}
		}  // matchUnpack
		
		
		public override string ToString()
		{
			if (isAuto())
			{
				return "auto";
			}
			if (isValue())
			{
				return new StringBuffer().append("value(").append(asValue()).append(")").ToString();
			}
			throw SchemaException.err();
		}  // ToString

		public virtual bool eq(RSChartRangeValue obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Static object.Equals copes with the null value of the auto case. Two autos compare
			// equal, and an auto never equals a value.
			return (variant == obj.variant && Equals(value, obj.value));
		}

		public override bool Equals(object obj)
		{
			return obj is RSChartRangeValue && eq((RSChartRangeValue)obj);
		}  // Equals

		/// <summary>
		/// Worked seeds: auto gives 0*(0-79)+1601 = 1601, which is XORed with TYPE_HASH since there
		/// is no value. A value gives 1*(1-79)+1601 = 1523, which is XORed with the boxed Double's
		/// hash.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hc = variant * (variant - 79) + 1601;
				if (value != null)
				{
					hc ^= (value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
				}
				else
				{
					hc ^= TYPE_HASH;
				}
				hash = (hc != 0) ? hc : TYPE_HASH;
			}
			return hash;
		}  // GetHashCode

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}  // clone
	}  // RSChartRangeValue
}  // namespace genrap.reportschema.document
