/*
 * Represents one of three gradient choices as a tagged value. Variant 0 (none) and variant 1
 * (shades) carry no data and are shared singletons, while variant 2 (function) holds a boxed int
 * payload. The is* methods test the variant, asFunction unwraps the payload, and eq, Equals and
 * GetHashCode combine variant and payload.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace genrap.psgenerator.conf
{
	public class PSGradientType : ImmObject
	{
		private const int TYPE_HASH = 283530285;
		private       int hash;

		/// <summary>
		/// Shared instances returned by createNone and createShades, so these two variants never
		/// allocate.
		/// </summary>
		private static readonly PSGradientType CONST_NONE = new PSGradientType(0);
		private static readonly PSGradientType CONST_SHADES = new PSGradientType(1);
		
		private readonly int variant;
		private readonly Object value;
		private PSGradientType(int variant)
		{
			this.hash = 0;
			this.variant = variant; this.value = null;
		}
		private PSGradientType(int variant, Object value)
		{
			this.hash = 0;
			// Only the payload-carrying constructor is guarded, since createFunction always passes
			// a boxed int.
			SchemaException.ensure(value != null);
			this.variant = variant; this.value = value;
		}

		public static PSGradientType createNone()
		{
			return CONST_NONE;
		}
		public static PSGradientType createShades()
		{
			return CONST_SHADES;
		}
		public static PSGradientType createFunction(int value)
		{
			return new PSGradientType(2, (System.Int32)value);
		}

		public virtual bool isNone()
		{
			return variant == 0;
		}
		public virtual bool isShades()
		{
			return variant == 1;
		}
		public virtual bool isFunction()
		{
			return variant == 2;
		}
		
		public virtual int asFunction()
		{
			// Calling asFunction on none or shades fails this ensure check. The boxed Int32 is
			// converted back with Convert.ToInt32.
			SchemaException.ensure(isFunction());
			return Convert.ToInt32(value);
		}
			
		/// <summary>
		/// Accepts variants 0, 1 and 2 and throws the error built by ocean.common.Err.errM for any
		/// other variant.
		/// </summary>
		public virtual void match()
		{
			if (isNone()) {
			} else
			if (isShades()) {
			} else
			if (isFunction()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
			
		public virtual void matchUnpack()
		{
			if (isNone()) {
			} else
			if (isShades()) {
			} else
			if (isFunction()) {
				// Unpacking runs asFunction's ensure check. The returned value is discarded.
				asFunction();
			} else {
				throw ocean.common.Err.errM(this);
			}
		}

		public override String ToString()
		{
			if (isNone())
				return "none";
			if (isShades())
				return "shades";
			if (isFunction())
				return new System.Text.StringBuilder().Append("function(").Append(asFunction()).Append(")").ToString();
			throw SchemaException.err();
		}

		public virtual bool eq(PSGradientType obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Function values compare their boxed ints with Equals, so createFunction(3) equals
			// another createFunction(3) even though they are different objects.
			return variant == obj.variant && ((value == null && obj.value == null)
				|| (value != null && obj.value != null && value.Equals(obj.value)));
		}
			
		public override bool Equals(System.Object obj)
		{
			return (obj is PSGradientType && eq((PSGradientType)obj));
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and
				// 2 gives 2*(-77)+1601 = 1447. Payload-free variants then XOR in TYPE_HASH, while
				// a function XORs in its payload's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					Object obj = value;
					h ^= obj is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj);
				} else {
					h ^= TYPE_HASH;
				}
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
