/*
 * Represents a simplified background-size option as an immutable tagged value. Variants 0 none, 1
 * unknown and 2 auto carry no payload and are shared singletons, while variant 3 holds a Length
 * and variant 4 holds a percentage boxed as an Integer, with a new instance built on each create
 * call. The as methods check the variant before casting the payload, and match and matchUnpack
 * dispatch over the five variants. eq, Equals and GetHashCode work on variant plus payload, and
 * the hash is cached in the only mutable field.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using java.lang;
using genrap.reportschema.@base;

namespace genrap.geom.clipboard.html.importHtml.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SimplifiedCSSBackgroundSizeOption : ImmObject
	{
		private int hash;

		private static readonly SimplifiedCSSBackgroundSizeOption CONST_NONE = new SimplifiedCSSBackgroundSizeOption(0);

		private static readonly SimplifiedCSSBackgroundSizeOption CONST_UNKNOWN = new SimplifiedCSSBackgroundSizeOption(1);

		private static readonly SimplifiedCSSBackgroundSizeOption CONST_AUTO = new SimplifiedCSSBackgroundSizeOption(2);

		private readonly int variant;

		/// <summary>
		/// Payload for the length and percentage variants; it is null for the three bare variants.
		/// </summary>
		private readonly object value;

		private const int TYPE_HASH = -589173841;

		private SimplifiedCSSBackgroundSizeOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Used only for payload variants; a null value makes the argument passed to
		/// SchemaException.ensure false, so the non-null rule for payloads is checked here before
		/// anything is stored.
		/// </summary>
		private SimplifiedCSSBackgroundSizeOption(int variant, object value)
		{
			hash = 0;
			int a;
			if (value == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure((byte)a != 0);
			this.variant = variant;
			this.value = value;
		}

		public static SimplifiedCSSBackgroundSizeOption createNone()
		{
			return CONST_NONE;
		}

		public static SimplifiedCSSBackgroundSizeOption createUnknown()
		{
			return CONST_UNKNOWN;
		}

		public static SimplifiedCSSBackgroundSizeOption createAuto()
		{
			return CONST_AUTO;
		}

		public static SimplifiedCSSBackgroundSizeOption createLength(Length value)
		{
			return new SimplifiedCSSBackgroundSizeOption(3, value);
		}

		/// <summary>
		/// The percentage is boxed so it fits the shared object payload; any int is accepted, e.g.
		/// 150 or -5, with no range check.
		/// </summary>
		public static SimplifiedCSSBackgroundSizeOption createPercentage(int value)
		{
			return new SimplifiedCSSBackgroundSizeOption(4, new Integer(value));
		}

		public virtual bool isNone()
		{
			int result;
			if (variant != 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (byte)result != 0;
		}

		public virtual bool isUnknown()
		{
			return variant == 1;
		}

		public virtual bool isAuto()
		{
			return variant == 2;
		}

		public virtual bool isLength()
		{
			return variant == 3;
		}

		/// <summary>
		/// Checks the variant through SchemaException.ensure before the cast, so the cast only sees
		/// a value that createLength stored.
		/// </summary>
		public virtual Length asLength()
		{
			SchemaException.ensure(isLength());
			return (Length)value;
		}

		public virtual bool isPercentage()
		{
			return variant == 4;
		}

		public virtual int asPercentage()
		{
			SchemaException.ensure(isPercentage());
			return ((Integer)value).intValue();
		}

		public virtual void match()
		{
			if (!isNone())
			{
				if (!isUnknown() && !isAuto() && !isLength() && !isPercentage())
				{
					throw Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Works like match, but for payload variants it also calls the matching as method, which
		/// repeats that method's variant check; the extracted values are discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (!isNone())
			{
				if (!isUnknown() && !isAuto())
				{
					if (isLength())
					{
						asLength();
					}
					else if (isPercentage())
					{
						asPercentage();
					}
					else
					{
						throw Err.errM(this);
					}
				}
			}
		}

		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isUnknown())
			{
				return "unknown";
			}
			if (isAuto())
			{
				return "auto";
			}
			if (isLength())
			{
				return new StringBuffer().append("length(").append((object)asLength()).append(")")
					.ToString();
			}
			if (isPercentage())
			{
				return new StringBuffer().append("percentage(").append(asPercentage()).append(")")
					.ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(SimplifiedCSSBackgroundSizeOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference is equal at once. Otherwise the variants must match and the
			// payloads must both be null or be equal by the payload's Equals, so two separately
			// built percentage(50) values compare equal.
			return this == obj || (variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value))));
		}

		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is SimplifiedCSSBackgroundSizeOption) || !eq((SimplifiedCSSBackgroundSizeOption)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (byte)result != 0;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// For a length, variant 3 gives a base of 3*(3-79)+1601 = 1373, which is XORed
				// with the payload's hash (StringImpl for strings, ObjectImpl otherwise). Bare
				// variants XOR with TYPE_HASH instead, and a zero result is replaced by TYPE_HASH
				// so the 0 cache sentinel is never stored.
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int num2 = num;
					object obj = value;
					num = num2 ^ ((!(obj is string)) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string)obj));
				}
				else
				{
					num ^= -589173841;
				}
				hash = ((num != 0) ? num : (-589173841));
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
