/*
 * Models an optional filter expression as a two-variant value. Variant 0 is a shared none instance
 * with no payload, and variant 1 wraps a non-null ValueExpr supplied to createFilter. The is
 * methods test the variant, and asFilter unwraps the payload after checking the variant. Equality
 * and hashing combine the variant with the payload.
 */
using System;

namespace genrap.manip.intf.types
{
	/*package*/ using System;

	/*package*/ /*public*/ /*final*/ /*class*/ public class FilterExprOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 584587394;
		/*private*/ /*transient*/ private int hash;
		private static readonly FilterExprOption CONST_NONE = new FilterExprOption(0);
		private readonly int variant;
		/// <summary>
		/// Payload of the filter variant; it is null exactly for none.
		/// </summary>
		private readonly System.Object value;
		private FilterExprOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private FilterExprOption(int variant, System.Object  /* {schema.runtime.Imm} */ value)
		{
			hash = 0;
			// Rejects a null payload, so createFilter(null) fails here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static FilterExprOption createNone()
		{
			return CONST_NONE;
		}
		public static FilterExprOption createFilter(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new FilterExprOption(1, value);
		}
		public virtual bool isNone()
		{
			return variant == 0;
		}
		public virtual bool isFilter()
		{
			return variant == 1;
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr asFilter()
		{
			// Calling this on none fails the ensure check instead of returning null.
			schema.runtime.err.SchemaException.ensure(isFilter());
			return (genrap.odl.intf.types.expr.ValueExpr) value;
		}
		public virtual void match()
		{
			if (!isNone() && !isFilter())
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Does nothing for none. For filter it unwraps the payload through asFilter and discards
		/// it. Any other variant throws.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNone())
			{
			}
			else
			{
				if (isFilter())
				{
					asFilter();
					return ;
				}
				throw ocean.common.Err.errM(this);
			}
		}
		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isFilter())
			{
				return "filter(" + asFilter() + ")";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(FilterExprOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Equal when the variants match and the payloads are either both null or Equals each
			// other; for none both payloads are null.
			if (variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}
		public  override bool Equals(System.Object obj)
		{
			return obj is FilterExprOption && eq((FilterExprOption) obj);
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int hc;
				// Variant mix: none gives 0*(0-79)+1601 = 1601, and filter gives 1*(1-79)+1601 =
				// 1523.
				hc = variant * (variant - 79) + 1601;
				if (value != null)
				{
					hc ^= (value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode(((System.String) value)):com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					// Only none lacks a payload, so it mixes in TYPE_HASH instead.
					hc ^= TYPE_HASH;
				}
				// Zero is stored as TYPE_HASH so that the cache field keeps meaning "not yet
				// computed".
				hash = (hc != 0)?hc:TYPE_HASH;
			}
			return hash;
		}
		public virtual /*protected*/ System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}
}
