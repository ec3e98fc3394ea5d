/*
 * Optional font name: either the shared none instance or a value variant wrapping a non-null
 * string. asValue asserts the value variant before casting, matchUnpack runs that check, and
 * ToString prints none or value(name). Equality compares the tag first and then the strings with
 * ordinal string Equals. The hash is cached after first use.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;

	using schema.runtime.datatypes;


	public class FontNameOption : ImmObject
	{

		private const int TYPE_HASH = 916355247;


		private int hash;

		private readonly int variant;

		private readonly object value;


		private static readonly FontNameOption CONST_NONE = new FontNameOption(0);

		private FontNameOption(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private FontNameOption(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static FontNameOption createNone()
		{
			return CONST_NONE;
		}

		/// <summary>
		/// Null is refused by the payload constructor; an empty string is accepted as a value.
		/// </summary>
		public static FontNameOption createValue(string value)
		{
			return new FontNameOption(1, value);
		}

		public virtual bool isNone()
		{
			return this.variant == 0;
		}

		public virtual bool isValue()
		{
			return this.variant == 1;
		}

		public virtual string asValue()
		{
			schema.runtime.err.SchemaException.ensure(this.isValue());
			return (string)this.value;
		}

		public virtual void match()
		{
			if (this.isNone())
			{
			}
			else if (this.isValue())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (this.isNone())
			{
			}
			else if (this.isValue())
			{
				this.asValue();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}


		public override string ToString()
		{
			if (this.isNone())
			{
				return "none";
			}
			else if (this.isValue())
			{
				// For createValue("x") this yields value(x).
				return "" + "value(" + this.asValue() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		public virtual bool eq(FontNameOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
			}
		}

		public override bool Equals(object obj)
		{
			return obj is FontNameOption && this.eq((FontNameOption)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Tag term: none is 0 * -79 + 1601 = 1601, which is then XORed with TYPE_HASH;
				// value is 1 * -78 + 1601 = 1523, which is then XORed with the string's hash.
				int x = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object value = this.value;
					x = x ^ value.GetHashCode();
				}
				else
				{
					x = x ^ TYPE_HASH;
				}
				// 0 is kept as the not-computed mark, so a computed 0 is stored as TYPE_HASH.
				this.hash = x != 0 ? x : TYPE_HASH;
			}
			return this.hash;
		}

	}

}
