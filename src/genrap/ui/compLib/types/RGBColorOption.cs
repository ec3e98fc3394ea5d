/*
 * Holds an immutable optional RGB color as a tagged value: variant 0 means no color and carries no
 * payload, and variant 1 carries an RGBColor. Both constructors are private, so the static
 * factories are the only way in; createNone hands back one shared instance, while createRgb and
 * mkRgb build a new one each time. Callers test with isNone or isRgb before calling asRgb, which
 * rejects the wrong variant. Equality and hashing look at the variant and the payload, and the
 * hash is cached after first use.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RGBColorOption : ImmObject
	{
		private const int TYPE_HASH = 303561419;
		
		private int hash = 0;
		
		private readonly int variant;
		
		private readonly System.Object value;
		
		private RGBColorOption(int variant):base()
		{
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Used only for the rgb variant; the payload must be non-null, which keeps a null payload
		/// reserved for none.
		/// </summary>
		private RGBColorOption(int variant, System.Object value):base()
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static RGBColorOption createNone()
		{
			return CONST_NONE;
		}
		
		public static RGBColorOption createRgb(RGBColor value)
		{
			return new RGBColorOption(1, value);
		}
		
		public static RGBColorOption mkRgb(int r, int g, int b)
		{
			return RGBColorOption.createRgb(RGBColor.create(r, g, b));
		}
		
		public virtual bool isNone()
		{
			return variant == 0;
		}
		
		public virtual bool isRgb()
		{
			return variant == 1;
		}
		
		public virtual RGBColor asRgb()
		{
			SchemaException.ensure(isRgb());
			return (RGBColor) value;
		}
		
		/// <summary>
		/// Only checks that the variant is one of the two known ones and throws otherwise; a new
		/// variant needs a branch here, in matchUnpack and in ToString.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
			}
			else
			{
				if (isRgb())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		
		public virtual void matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isRgb())
			{
				asRgb();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isRgb())
			{
				return "rgb(" + asRgb() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(RGBColorOption obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (variant != obj.variant)
				return false;
			// Payloads are compared with their own Equals, so two separately built rgb options
			// with equal colors are equal.
			return value == null ? obj.value == null : obj.value != null && value.Equals(obj.value);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RGBColorOption && eq((RGBColorOption) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds from the variant: none gives 0*(0-79)+1601 = 1601, and rgb gives
				// 1*(1-79)+1601 = 1523.
				int x = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object o = value;
					x ^= (!(o is System.String))?ObjectImpl.hashCode(o):StringImpl.hashCode((System.String) o);
				}
				else
				{
					x ^= TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH, so the cached value never reads as "not
				// yet computed" and the block above runs once.
				hash = x != 0?x:TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		private static readonly RGBColorOption CONST_NONE = new RGBColorOption(0);
	}
}
