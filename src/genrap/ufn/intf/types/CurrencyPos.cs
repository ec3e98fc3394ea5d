/*
 * A two-valued enumeration, before (0) and after (1), kept as shared instances. There is no
 * payload, so eq compares only the variant code. The hash is a fixed function of that code,
 * recomputed on each call without a cache.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.err;

namespace genrap.ufn.intf.types
{
	[@JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CurrencyPos : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -2040484765;
		private static readonly genrap.ufn.intf.types.CurrencyPos CONST_BEFORE = new CurrencyPos(0);
		private static readonly genrap.ufn.intf.types.CurrencyPos CONST_AFTER = new CurrencyPos(1);
		/// <summary>
		/// 0 = before, 1 = after. The private constructor is only called for these two constants.
		/// </summary>
		private readonly int variant;
		private CurrencyPos(int variant)
		{
			this.variant = variant;
		}
		public static genrap.ufn.intf.types.CurrencyPos createBefore()
		{
			return CurrencyPos.CONST_BEFORE;
		}
		public static genrap.ufn.intf.types.CurrencyPos createAfter()
		{
			return CurrencyPos.CONST_AFTER;
		}
		[@JavaFlags(0)]
		public virtual void match()
		{
			if (this.isBefore())
			{
			}
			else
			{
				if (this.isAfter())
				{
				}
				else
				{
					// Reached only for a variant other than 0 or 1, which neither factory
					// produces.
					throw Err.errM(this);
				}
			}
		}
		public virtual bool isBefore()
		{
			return (this.variant == 0?1:0) != 0;
		}
		public virtual bool isAfter()
		{
			return (this.variant == 1?1:0) != 0;
		}
		public override string ToString()
		{
			if (this.isBefore())
			{
				return "before";
			}
			if (this.isAfter())
			{
				return "after";
			}
			throw SchemaException.err();
		}
		[@JavaFlags(0)]
		public virtual bool eq(genrap.ufn.intf.types.CurrencyPos obj)
		{
			if (obj == null)
			{
				return false;
			}
			// No identity check is needed: with no payload, comparing the variant code decides
			// equality.
			return (this.variant == obj.variant ? 1 : 0) != 0;
		}
		public override bool Equals(object obj)
		{
			if (!(obj is genrap.ufn.intf.types.CurrencyPos) || !eq((genrap.ufn.intf.types.CurrencyPos) obj))
			{
				return false;
			}
			return true;
		}
		public override int GetHashCode()
		{
			// Evaluated as (variant*(variant-79)+1601) ^ TYPE_HASH. For example, before gives 1601
			// ^ TYPE_HASH and after gives 1523 ^ TYPE_HASH.
			return this.variant * (this.variant - 79) + 1601 ^ genrap.ufn.intf.types.CurrencyPos.TYPE_HASH;
		}
		[@JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[@JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
