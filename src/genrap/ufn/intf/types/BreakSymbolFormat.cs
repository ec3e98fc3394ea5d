/*
 * A three-way tagged union: none (0), default (1) and define (2). define carries a non-null
 * string; none and default carry nothing and are handed out as shared instances. asDefine checks
 * the variant before casting. Equality needs the same variant and payloads that are both null or
 * equal by Equals. The hash is cached after the first call.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.err;

namespace genrap.ufn.intf.types
{
	[@JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BreakSymbolFormat : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1976512046;
		[@JavaFlags(0)]
		private int hash;
		/// <summary>
		/// Shared instances for the payload-free variants. Equality still goes by variant and
		/// value, not by identity.
		/// </summary>
		private static readonly genrap.ufn.intf.types.BreakSymbolFormat CONST_NONE = new BreakSymbolFormat(0);
		private static readonly genrap.ufn.intf.types.BreakSymbolFormat CONST_DEFAULT = new BreakSymbolFormat(1);
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Used only for none and default, which leave the payload null.
		/// </summary>
		private BreakSymbolFormat(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// The define variant must have a payload, so null is rejected here.
		/// </summary>
		private BreakSymbolFormat(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.ufn.intf.types.BreakSymbolFormat createNone()
		{
			return BreakSymbolFormat.CONST_NONE;
		}
		public static genrap.ufn.intf.types.BreakSymbolFormat createDefault()
		{
			return BreakSymbolFormat.CONST_DEFAULT;
		}
		/// <summary>
		/// Builds a new instance on each call; two defines with the same string still compare equal
		/// through value.Equals.
		/// </summary>
		public static genrap.ufn.intf.types.BreakSymbolFormat createDefine(string value)
		{
			return new BreakSymbolFormat(2, value);
		}
		public virtual bool isNone()
		{
			return (this.variant == 0?1:0) != 0;
		}
		public virtual bool isDefault()
		{
			return (this.variant == 1?1:0) != 0;
		}
		public virtual bool isDefine()
		{
			return (this.variant == 2?1:0) != 0;
		}
		public virtual string asDefine()
		{
			// Only define has a string; asking any other variant for one fails the check.
			SchemaException.ensure(this.isDefine());
			return (string) this.value;
		}
		[@JavaFlags(0)]
		public virtual void match()
		{
			if (this.isNone())
			{
			}
			else
			{
				if (this.isDefault())
				{
				}
				else
				{
					if (this.isDefine())
					{
					}
					else
					{
						// The only outcome of match is this throw, for a variant outside 0 to 2,
						// which the factories never produce.
						throw Err.errM(this);
					}
				}
			}
		}
		[@JavaFlags(0)]
		public virtual void matchUnpack()
		{
			if (this.isNone())
			{
			}
			else
			{
				if (this.isDefault())
				{
				}
				else
				{
					if (this.isDefine())
					{
						// The result is discarded; the call still runs asDefine's variant check.
						this.asDefine();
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
			if (this.isNone())
			{
				return "none";
			}
			if (this.isDefault())
			{
				return "default";
			}
			if (this.isDefine())
			{
				// Output looks like define(text). The payload-free variants print as bare words.
				return new java.lang.StringBuffer().append("define(").append(this.asDefine()).append(")").ToString();
			}
			throw SchemaException.err();
		}
		[@JavaFlags(0)]
		public virtual bool eq(genrap.ufn.intf.types.BreakSymbolFormat obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Different variants are never equal. For none and default, both values are null, so
			// the same variant is enough.
			if (this.variant == obj.variant)
			{
				if (this.value == null)
				{
					if (obj.value != null)
					{
						return false;
					}
				}
				else
				{
					if (obj.value == null || !this.value.Equals(obj.value))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}
		public override bool Equals(object obj)
		{
			if (!(obj is genrap.ufn.intf.types.BreakSymbolFormat) || !eq((genrap.ufn.intf.types.BreakSymbolFormat) obj))
			{
				return false;
			}
			return true;
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Variant seeds: none 0*(0-79)+1601 = 1601, default 1*(1-79)+1601 = 1523, define
				// 2*(2-79)+1601 = 1447. define XORs in the string's hash; the payload-free
				// variants XOR in TYPE_HASH instead.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					h = h ^ (!(this.value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
				}
				else
				{
					h = h ^ genrap.ufn.intf.types.BreakSymbolFormat.TYPE_HASH;
				}
				this.hash = h != 0?h:genrap.ufn.intf.types.BreakSymbolFormat.TYPE_HASH;
			}
			return this.hash;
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
