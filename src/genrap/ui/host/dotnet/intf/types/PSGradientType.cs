/*
 * Represents a gradient mode as a tagged value: variant 0 is none, 1 is shades, and 2 is function,
 * which carries an int boxed as java.lang.Integer. None and shades are shared singletons, while
 * each createFunction call builds a new instance, so comparisons must use eq or Equals rather than
 * reference identity. ToString, eq and GetHashCode all branch on the same tag.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.dotnet.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PSGradientType : ImmObject
    {
		private const int TYPE_HASH = 283530285;
		private int hash;
		private static readonly PSGradientType CONST_NONE = new PSGradientType(0);
		private static readonly PSGradientType CONST_SHADES = new PSGradientType(1);
		/// <summary>
		/// Selects the case. value is null for variants 0 and 1 and holds a java.lang.Integer for
		/// variant 2.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		
		private PSGradientType(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Used only for the payload-carrying variant, and refuses a null payload.
		/// </summary>
		private PSGradientType(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(null != value);
			this.variant = variant;
			this.value = value;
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
			return new PSGradientType(2, new java.lang.Integer(value));
		}
		
		public virtual bool isNone()
		{
			return (this.variant == 0);
		}
		
		public virtual bool isShades()
		{
			return (this.variant == 1);
		}
		
		public virtual bool isFunction()
		{
			return (this.variant == 2);
		}
		
		public virtual int asFunction()
		{
			// Calling this on none or shades fails the ensure instead of returning a number.
			SchemaException.ensure(this.isFunction());
			return ((java.lang.Integer)this.value).intValue();
		}
		
		public virtual void match()
		{
			if (this.isNone())
			{
			}
			else if (this.isShades())
			{
			}
			else if (this.isFunction())
			{
			}
			else
			{
				// Reached only for a variant outside 0 to 2, which no factory here creates.
				throw Err.errM(this);
			}
		}
		
		public virtual void matchUnpack()
		{
			if (this.isNone())
			{
			}
			else if (this.isShades())
			{
			}
			else if (this.isFunction())
			{
				// Runs the variant check and unboxes the number; the result is discarded.
				this.asFunction();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override string ToString()
		{
			if (this.isNone())
			{
				return "none";
			}
			else if (this.isShades())
			{
				return "shades";
			}
			else if (this.isFunction())
			{
				// For example, createFunction(7) prints as function(7).
				return new System.Text.StringBuilder().Append("function(").Append(this.asFunction()).Append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(PSGradientType obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return (variant == obj.variant && (null == this.value ? 
				null == obj.value : 
				null != obj.value && this.value.Equals(obj.value)));
		}
		
		public override bool Equals(object obj)
		{
			return (obj is PSGradientType && this.eq((PSGradientType)obj));
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seed that depends on the tag: 1601 for none, 1523 for shades (1*(1-79)+1601) and
				// 1447 for function (2*(2-77)+1601).
				int h = variant * (variant - 79) + 1601;
				if (null != this.value)
				{
					object v = this.value;
					h ^= (v is string ? StringImpl.hashCode((string) v) : ObjectImpl.hashCode(v));
				}
				else
				{
					// None and shades carry no payload, so TYPE_HASH is mixed in instead.
					h ^= TYPE_HASH;
				}
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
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
