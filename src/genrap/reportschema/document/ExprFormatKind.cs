/*
 * Represents how an expression's value is formatted, as an immutable choice among six cases:
 * plain, datetime, number, price, percent and enum. An integer tag picks the case, and a single
 * value field holds that case's payload, which is null only for plain. Callers build instances
 * through the create factories, or through the mk shortcuts, which first assemble the payload.
 * They test the case with an is method before reading the payload with the matching as method,
 * which fails on a mismatch. Equality, hashing, ToString and the match methods all dispatch on the
 * same tag numbers.
 */
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.reportschema.document
{
    /// <summary>
    /// Records ImmObject as an implemented interface, matching the base type in the declaration
    /// below.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprFormatKind : ImmObject
    {
        private const int TYPE_HASH = -472053728;
        /// <summary>
        /// Cached hash code. Zero means not yet computed, and GetHashCode stores TYPE_HASH instead
        /// of a computed zero, so the cache check keeps working.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Plain carries no payload, so every createPlain call returns this one shared instance,
        /// and eq finds it equal to itself at the identity check.
        /// </summary>
        private static readonly ExprFormatKind CONST_PLAIN = new ExprFormatKind(0);
        
        /// <summary>
        /// Case tag: 0 plain, 1 datetime, 2 number, 3 price, 4 percent, 5 enum. Number and percent
        /// both hold a BaseNumberFormat and differ only by this tag.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        
        /// <summary>
        /// Used only for the plain constant, so value stays null for that case alone.
        /// </summary>
        private ExprFormatKind(int variant)
        {
            hash = 0;
			
            this.variant = variant;
            this.value = null;
        }
        
        public static ExprFormatKind createPlain()
        {
            return CONST_PLAIN;
        }
        
        /// <summary>
        /// Used by every case that has a payload. A null value fails the ensure check, so the only
        /// null value belongs to plain.
        /// </summary>
        private ExprFormatKind(int variant, Object value)
        {
            hash = 0;
			
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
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
        
        public static ExprFormatKind createPercent(BaseNumberFormat value)
        {
            return new ExprFormatKind(4, value);
        }
        
        public static ExprFormatKind createEnum(EnumFormat value)
        {
            return new ExprFormatKind(5, value);
        }
        
        // shortcuts
        
        public static ExprFormatKind mkDatetime(String datetime, CalendarKind calendar, NumberFormat numberFormat)
        {
            // Each mk shortcut builds the payload from its parts with that payload type's create
            // method, then wraps it with the matching create factory.
            return createDatetime(DateFormat.create(datetime, calendar, numberFormat));
        }
        
        
        public static ExprFormatKind mkNumber(String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat)
        {
            return createNumber(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat, negFormat));
        }
        
        public static ExprFormatKind mkPrice(String curency, BaseNumberFormat numer, CurrencyPos currencyPos)
        {
            return createPrice(PriceFormat.create(curency, numer, currencyPos));
        }
        
        public static ExprFormatKind mkPercent(String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat)
        {
            // Takes the same arguments as mkNumber, but the result carries tag 4. It therefore
            // prints as percent(...) and is unequal to a number built from the same arguments.
            return createPercent(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat, negFormat));
        }
        
        public static ExprFormatKind mkEnum(EnumValues values, EnumDefault defaultValue)
        {
            return createEnum(EnumFormat.create(values, defaultValue));
        }
        
        public /*virtual*/ bool isPlain()
        {
            return (this.variant == 0) ? true : false;
        }

        public /*virtual*/ bool isDatetime()
        {
            return (this.variant == 1) ? true : false;
        }
        
        public /*virtual*/ DateFormat asDatetime()
        {
            // Each as accessor checks the tag before casting, so asking for the wrong case fails
            // through SchemaException.ensure rather than through an invalid cast.
            SchemaException.ensure(isDatetime());
            return (DateFormat)this.value;
        }

        public /*virtual*/ bool isNumber()
        {
            return (this.variant == 2) ? true : false;
        }
        
        public /*virtual*/ BaseNumberFormat asNumber()
        {
            SchemaException.ensure(isNumber());
            return (BaseNumberFormat)this.value;
        }

        public /*virtual*/ bool isPrice()
        {
            return (this.variant == 3) ? true : false;
        }
        
        public /*virtual*/ PriceFormat asPrice()
        {
            SchemaException.ensure(isPrice());
            return (PriceFormat)this.value;
        }

        public /*virtual*/ bool isPercent()
        {
            return (this.variant == 4) ? true : false;
        }
        
        public /*virtual*/ BaseNumberFormat asPercent()
        {
            SchemaException.ensure(isPercent());
            return (BaseNumberFormat)this.value;
        }

        public /*virtual*/ bool isEnum()
        {
            return (this.variant == 5) ? true : false;
        }
        
        public /*virtual*/ EnumFormat asEnum()
        {
            SchemaException.ensure(isEnum());
            return (EnumFormat)this.value;
        }
        
        public /*virtual*/ void match()
        {
            // Tests the cases in tag order and does nothing for a known one. The final branch
            // throws via Err.errM only when the tag is outside 0 to 5.
            if (isPlain())
			{
				// if values used -> nothing
			}
			else if (isDatetime())
			{
				// if values used -> nothing
			}
			else if (isNumber())
			{
				// if values used -> nothing
			}
			else if (isPrice())
			{
				// if values used -> nothing
			}
			else if (isPercent())
			{
				// if values used -> nothing
			}
			else if (isEnum())
			{
				// if values used -> nothing
			}
			else
			{
				throw Err.errM(this);
			}
        }

        public /*virtual*/ void matchUnpack()
        {
            // Works like match, but also calls the as accessor for each payload case, which runs
            // that case's tag check and cast. Plain has no payload to read.
            if (isPlain())
			{
				// if values used -> nothing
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
				throw Err.errM(this);
			}
        }

        public override String ToString()
        {
            if (isPlain())
            {
                return "plain";
            }
            else if (isDatetime())
            {
                // Wraps the payload's own ToString in the case name, so a datetime prints as
                // datetime(...) around its DateFormat text.
                return new StringBuffer().append("datetime(").append((Object)asDatetime()).append(")").ToString();
            }
            else if (isNumber())
            {
                return new StringBuffer().append("number(").append((Object)asNumber()).append(")").ToString();
            }
            else if (isPrice())
            {
                return new StringBuffer().append("price(").append((Object)asPrice()).append(")").ToString();
            }
            else if (isPercent())
            {
                return new StringBuffer().append("percent(").append((Object)asPercent()).append(")").ToString();
            }
            else if (isEnum())
            {
                return new StringBuffer().append("enum(").append((Object)asEnum()).append(")").ToString();
            }
            else
            {
                throw SchemaException.err();
            }
        }

        public /*virtual*/ bool eq(ExprFormatKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object)this == (Object)obj)
            {
                return true;
            }
            // Values are equal when the tags match and the payloads are either both null (plain)
            // or equal by Equals. A number and a percent with equal payloads are unequal because
            // their tags differ.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value == null) ? false : this.value.Equals(obj.value)))) ? true : false;
        }

        public override bool Equals(Object obj)
        {
            // Any argument that is not an ExprFormatKind, null included, gives false before eq is
            // reached.
            return ((obj is ExprFormatKind) && eq((ExprFormatKind)obj)) ? true : false;
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The seed depends only on the tag. Variant 0 gives 1601, variant 1 gives
                // 1*(1-79)+1601 = 1523, and variant 2 gives 2*(2-79)+1601 = 1447.
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    Object o = this.value;
                    // String payloads are hashed with StringImpl.hashCode and other payloads with
                    // ObjectImpl.hashCode, and that hash is XORed into the seed.
                    result = result ^ ((!(o is String)) ? ObjectImpl.hashCode(o) : StringImpl.hashCode((String)o));
                }
                else
                {
                    // Plain has no payload, so the type constant is mixed in instead.
                    result = result ^ TYPE_HASH;
                }
                this.hash = (result == 0) ? TYPE_HASH : result;
            }
            return this.hash;
        }

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public /*virtual*/ Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Returns a shallow copy. The cached hash is copied with it and stays valid, because
			// the tag and payload fields are readonly.
			return base.MemberwiseClone();
		}
	}
}
