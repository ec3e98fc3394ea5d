/*
 * Immutable optional Underline: variant 0 means none and uses one shared instance, and variant 1
 * wraps a non-null Underline. asValue checks the case before casting, and match and matchUnpack
 * throw Err.errM for any other variant. Equality and the cached hash cover both the variant and
 * the payload.
 */
using com.ms.vjsharp.lang;
using genrap.reportschema.@base;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
	public class UnderlineOption : ImmObject
	{
		private const int TYPE_HASH = 1393994305;

		private int hash;

		private static readonly UnderlineOption CONST_NONE = new UnderlineOption(0);

		private readonly int variant;

		/// <summary>
		/// Null for none; an Underline for value, since the two-argument constructor rejects null.
		/// </summary>
		private readonly object value;

		private UnderlineOption(int variant)
			: base()
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private UnderlineOption(int variant, object value)
			: base()
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static UnderlineOption createNone()
		{
			return UnderlineOption.CONST_NONE;
		}

		public static UnderlineOption createValue(Underline value)
		{
			return new UnderlineOption(1, value);
		}

		public virtual bool isNone()
		{
			return variant == 0;
		}

		public virtual bool isValue()
		{
			return variant == 1;
		}

		public virtual Underline asValue()
		{
			SchemaException.ensure(isValue());
			return (Underline)value;
		}

		public virtual void match()
		{
			if (isNone())
			{
				return;
			}
			if (!isValue())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Unlike match, this reads the value, so asValue runs its case check again before
		/// returning.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNone())
			{
				return;
			}
			if (isValue())
			{
				asValue();
				return;
			}
			throw Err.errM(this);
		}

		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isValue())
			{
				return new StringBuffer().append("value(").append(asValue())
					.append(")")
					.ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(UnderlineOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant != obj.variant)
			{
				return false;
			}
			// Only the none variant has a null value, so after the variant check this branch is
			// reached only when both instances are none.
			if (value == null)
			{
				if (obj.value != null)
				{
					return false;
				}
			}
			else if (obj.value == null || !value.Equals(obj.value))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			return obj is UnderlineOption && eq((UnderlineOption)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed for none is 1601, which is then XORed with the type constant; for value
				// the seed is 1523, XORed with the Underline's hash.
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object obj = value;
					num ^= ((!(obj is string)) ? obj.GetHashCode() : StringImpl.hashCode((string)obj));
				}
				else
				{
					num ^= 1393994305;
				}
				hash = ((num != 0) ? num : 1393994305);
			}
			return hash;
		}

		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
