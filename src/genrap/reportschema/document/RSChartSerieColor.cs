/*
 * Tagged union for a series colour: the shared default instance (variant 0) or a custom string
 * (variant 1). createCustom passes its string to a constructor that rejects null. asCustom only
 * works on the custom case, so callers check isCustom first.
 */
#pragma warning disable 108

using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using ocean.common;

using schema.runtime.err;

namespace genrap.reportschema.document
{

	/// <summary>schema RSChartSerieColor = { custom of string } v <br> { default } </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartSerieColor : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -614574780;
		
		private int hash;

		/// <summary>
		/// Single shared default instance. createDefault returns this reference every time.
		/// </summary>
		private static readonly RSChartSerieColor CONST_DEFAULT = new RSChartSerieColor(0);

		private readonly int variant;
		
		private readonly System.Object value;
		
		private RSChartSerieColor(int variant) : base()
		{
			this.hash = 0;
			
			this.variant = variant;;
			this.value = null;
		}
		
		private RSChartSerieColor(int variant, System.Object value) : base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;;
			this.value = value;
		}

		public static RSChartSerieColor createDefault()
		{
			return CONST_DEFAULT;
		}  // createDefault

		/// <summary>
		/// A null string fails SchemaException.ensure in the constructor. No other check of the
		/// text is made.
		/// </summary>
		public static RSChartSerieColor createCustom(string value)
		{
			return new RSChartSerieColor(1, value);
		}  // createCustom
		
		
		public virtual bool isDefault()
		{
			return variant == 0;
		}  // isDefault
		
		public virtual bool isCustom()
		{
			return variant == 1;
		}  // isCustom
		
		public virtual string asCustom()
		{
			SchemaException.ensure(isCustom());
			return (string)value;
		}  // asCustom
		
		
		public virtual void match()
		{
			if (isDefault())
			{
			}
			else if (isCustom())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}  // match
		
		/// <summary>
		/// In the custom case it also calls asCustom, so its isCustom check and cast run. The
		/// string itself is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isDefault())
			{
			}
			else if (isCustom())
			{
				asCustom();
			}
			else
			{
				throw Err.errM(this);
			}
		}  // matchUnpack
		
		
		/// <summary>
		/// Gives "default", or custom(...) with the string. Any other variant throws.
		/// </summary>
		public override string ToString()
		{
			if (isDefault())
			{
				return "default";
			}
			if (isCustom())
			{
				return "custom(" + asCustom() + ")";
			}
			throw SchemaException.err();
		}  // ToString

		public virtual bool eq(RSChartSerieColor obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Static object.Equals compares the strings and copes with the default case's null
			// value. Two defaults are equal, and a default never equals a custom colour.
			return (variant == obj.variant && Equals(value, obj.value));
		}

		public override bool Equals(object obj)
		{
			return obj is RSChartSerieColor && eq((RSChartSerieColor)obj);
		}  // Equals

		/// <summary>
		/// Strings hash through StringImpl.hashCode. The default case seeds 1601 and XORs it with
		/// TYPE_HASH; the custom case seeds 1523 and XORs it with the string hash. A zero result is
		/// replaced by TYPE_HASH.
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
	}  // RSChartSerieColor
}  // namespace genrap.reportschema.document
