/*
 * Models a tagged union of expression formats: an integer variant from 0 to 5 (plain, datetime,
 * number, price, percent, enum) plus a payload object that is null only for plain. The create
 * methods wrap a ready payload. The mk methods first build the payload through its own create and
 * then call the matching create method. The as methods cast the payload after checking the
 * variant, so callers test with an is method first, since a wrong variant fails in
 * SchemaException.ensure.
 */
namespace genrap.ufn.intf.types
{
	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprFormatKind : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Used only for the payload-free plain variant, whose single instance is CONST_PLAIN.
		/// </summary>
		private ExprFormatKind(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Every variant with a payload is built here, so a null payload is rejected by
		/// SchemaException.ensure before the object exists.
		/// </summary>
		private ExprFormatKind(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static ExprFormatKind createPlain()
		{
			return CONST_PLAIN;
		}

		public static ExprFormatKind createDatetime(DateFormat value)
		{
			return new ExprFormatKind(1, value);
		}

		public static ExprFormatKind createNumber(BaseNumberFormat value)
		{
			return new ExprFormatKind(2, value);
		}

		public static ExprFormatKind createPrice(PriceFormat value)
		{
			return new ExprFormatKind(3, value);
		}

		/// <summary>
		/// Percent shares the BaseNumberFormat payload type with number. Only the variant (4 versus
		/// 2) tells them apart, so asNumber on a percent fails.
		/// </summary>
		public static ExprFormatKind createPercent(BaseNumberFormat value)
		{
			return new ExprFormatKind(4, value);
		}

		public static ExprFormatKind createEnum(EnumFormat value)
		{
			return new ExprFormatKind(5, value);
		}

		/// <summary>
		/// Builds the DateFormat from its parts and wraps it as variant 1; any check
		/// DateFormat.create makes applies first.
		/// </summary>
		public static ExprFormatKind mkDatetime(string datetime, CalendarKind calendar, NumberFormat numberFormat)
		{
			return createDatetime(DateFormat.create(datetime, calendar, numberFormat));
		}

		public static ExprFormatKind mkNumber(string digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat)
		{
			return createNumber(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat, negFormat));
		}

		public static ExprFormatKind mkPrice(string curency, BaseNumberFormat numer, CurrencyPos currencyPos)
		{
			return createPrice(PriceFormat.create(curency, numer, currencyPos));
		}

		public static ExprFormatKind mkPercent(string digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat)
		{
			return createPercent(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat, negFormat));
		}

		public static ExprFormatKind mkEnum(EnumValues values, EnumDefault defaultValue)
		{
			return createEnum(EnumFormat.create(values, defaultValue));
		}

		public virtual bool isPlain()
		{
			return ((variant == 0)) ? true : false;
		}

		public virtual bool isDatetime()
		{
			return ((variant == 1)) ? true : false;
		}

		public virtual DateFormat asDatetime()
		{
			schema.runtime.err.SchemaException.ensure(isDatetime());
			return (DateFormat)value;
		}

		public virtual bool isNumber()
		{
			return ((variant == 2)) ? true : false;
		}

		public virtual BaseNumberFormat asNumber()
		{
			schema.runtime.err.SchemaException.ensure(isNumber());
			return (BaseNumberFormat)value;
		}

		public virtual bool isPrice()
		{
			return ((variant == 3)) ? true : false;
		}

		public virtual PriceFormat asPrice()
		{
			schema.runtime.err.SchemaException.ensure(isPrice());
			return (PriceFormat)value;
		}

		public virtual bool isPercent()
		{
			return ((variant == 4)) ? true : false;
		}

		public virtual BaseNumberFormat asPercent()
		{
			schema.runtime.err.SchemaException.ensure(isPercent());
			return (BaseNumberFormat)value;
		}

		public virtual bool isEnum()
		{
			return ((variant == 5)) ? true : false;
		}

		public virtual EnumFormat asEnum()
		{
			schema.runtime.err.SchemaException.ensure(isEnum());
			return (EnumFormat)value;
		}

		public virtual void match()
		{
			if (isPlain())
			{
			}
			else if (isDatetime())
			{
			}
			else if (isNumber())
			{
			}
			else if (isPrice())
			{
			}
			else if (isPercent())
			{
			}
			else if (isEnum())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but for each payload variant it also calls the matching as method, which
		/// runs its variant check and casts the payload to its type.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isPlain())
			{
			}
			else if (isDatetime())
			{
				asDatetime();
			}
			else if (isNumber())
			{
				asNumber();
			}
			else if (isPrice())
			{
				asPrice();
			}
			else if (isPercent())
			{
				asPercent();
			}
			else if (isEnum())
			{
				asEnum();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isPlain())
			{
				return "plain";
			}
			else if (isDatetime())
			{
				// Payload variants print as their name followed by the payload's own text in
				// parentheses.
				return "datetime" + "(" + asDatetime() + ")";
			}
			else if (isNumber())
			{
				return "number" + "(" + asNumber() + ")";
			}
			else if (isPrice())
			{
				return "price" + "(" + asPrice() + ")";
			}
			else if (isPercent())
			{
				return "percent" + "(" + asPercent() + ")";
			}
			else if (isEnum())
			{
				return "enum" + "(" + asEnum() + ")";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(ExprFormatKind obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// The variant must match first and the payloads are then compared with Equals, so a
			// number and a percent with equal BaseNumberFormat payloads differ.
			return ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))) ? true : false;
		}

		public override bool Equals(object obj)
		{
			return (obj is ExprFormatKind) && eq((ExprFormatKind)obj);
		}

		public override int GetHashCode()
		{
			if ((hash == 0))
			{
				// The base value depends only on the variant: plain gives 0*(0-79)+1601 = 1601,
				// datetime gives 1*(1-79)+1601 = 1523, and number gives 2*(2-79)+1601 = 1447.
				int h = variant * (variant - 79) + 1601;
				if ((value != null))
				{
					int a = h;
					object m_value = value;
					// A string payload is hashed through StringImpl.hashCode and any other payload
					// through ObjectImpl.hashCode. Only plain, which has no payload, mixes in
					// TYPE_HASH instead.
					h = a ^ ((!(m_value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(m_value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)m_value));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Zero is the not-yet-computed marker, so a 0 result is stored as TYPE_HASH.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}

		/// <exception cref="java.lang.CloneNotSupportedException"></exception>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>plain</summary>
		private static readonly ExprFormatKind CONST_PLAIN = new ExprFormatKind(0);

		private const int TYPE_HASH = -472053728;

		private int hash;

		private readonly int variant;

		private readonly object value;
	}
}
