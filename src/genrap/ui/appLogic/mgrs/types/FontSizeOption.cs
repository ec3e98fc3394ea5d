/*
 * Optional font size: either the shared none instance or a value variant holding a non-null Length
 * from the report schema. Creation, tag tests, asValue with its tag assertion, ToString and
 * equality follow the same pattern as the font-name option. The payload is compared through
 * Length's own Equals and hashed through its GetHashCode. The hash is cached in a mutable field on
 * first request.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;

	using schema.runtime.datatypes;


	public class FontSizeOption : ImmObject
	{

		private const int TYPE_HASH = -459248219;


		private int hash;

		private readonly int variant;

		private readonly object value;


		private static readonly FontSizeOption CONST_NONE = new FontSizeOption(0);

		private FontSizeOption(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private FontSizeOption(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static FontSizeOption createNone()
		{
			return CONST_NONE;
		}

		/// <summary>
		/// A null Length fails the check in the payload constructor before any instance exists.
		/// </summary>
		public static FontSizeOption createValue(genrap.reportschema.@base.Length value)
		{
			return new FontSizeOption(1, value);
		}

		public virtual bool isNone()
		{
			return this.variant == 0;
		}

		public virtual bool isValue()
		{
			return this.variant == 1;
		}

		public virtual genrap.reportschema.@base.Length asValue()
		{
			schema.runtime.err.SchemaException.ensure(this.isValue());
			// The tag assertion above means this cast runs only on a payload stored by
			// createValue.
			return (genrap.reportschema.@base.Length)this.value;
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
				return "" + "value(" + this.asValue() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		public virtual bool eq(FontSizeOption obj)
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
				// Two value options are equal when their Length payloads are Equal, so equality of
				// sizes depends entirely on Length.Equals.
				return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
			}
		}

		public override bool Equals(object obj)
		{
			return obj is FontSizeOption && this.eq((FontSizeOption)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// none hashes as 1601 ^ TYPE_HASH, and value as 1523 ^ the Length's hash.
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
				this.hash = x != 0 ? x : TYPE_HASH;
			}
			return this.hash;
		}

	}

}
