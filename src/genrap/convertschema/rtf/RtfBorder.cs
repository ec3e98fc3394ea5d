/*
 * Immutable choice between no border and a visible border that wraps an RtfVisibleBorder. Variant
 * 0 carries no payload and is served from one shared static instance, while variant 1 requires a
 * non-null payload. mkBorder builds the payload from style, width, spacing and color and wraps it
 * in one step. asBorder is valid only when isBorder holds. Equality and the cached hash combine
 * the tag with the payload's own Equals and hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using @base = genrap.reportschema.@base;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.convertschema.rtf
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfBorder : ImmObject
	{
		/// <summary>
		/// Used only for the payload-less none case, which leaves value null.
		/// </summary>
		private RtfBorder(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private RtfBorder(int variant, Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static RtfBorder createNone()
		{
			// Returns the shared instance, so every none border obtained here is the same object.
			return CONST_NONE;
		}
		
		public static RtfBorder createBorder(RtfVisibleBorder value)
		{
			return new RtfBorder(1, value);
		}
		
		public static RtfBorder mkBorder(RtfBorderStyle style, int width, int spacing, genrap.reportschema.@base.Color color)
		{
			return createBorder(RtfVisibleBorder.create(style, width, spacing, color));
		}
		
		public virtual bool isNone()
		{
			return (variant == 0);
		}
		
		public virtual bool isBorder()
		{
			return (variant == 1);
		}
		
		public virtual RtfVisibleBorder asBorder()
		{
			SchemaException.ensure(isBorder());
			return (RtfVisibleBorder) value;
		}
		
		/// <summary>
		/// Checks that the tag is one of the two known cases; the branches are empty, and the throw
		/// is hit only for an unknown tag.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
			}
			else if (isBorder())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isBorder())
			{
				// Runs the accessor so its tag check and cast execute; the result is dropped.
				asBorder();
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
			else if (isBorder())
			{
				return ((new StringBuffer()).append("border(").append((Object) asBorder()).append(")").ToString());
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(RtfBorder obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				if ((value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))))
				{
					return true;
				}
			}
			return false;
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is RtfBorder) && eq((RtfBorder) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = (this.variant * (this.variant - 79) + 1601);
				if (this.value != null)
				{
					h ^= ((Object) this.value is System.String?StringImpl.hashCode((System.String) (System.String) value):ObjectImpl.hashCode(this.value));
				}
				else
				{
					// Reached for the none case, whose seed of 1601 is XORed with the type
					// constant.
					h ^= 446750608;
				}
				this.hash = h != 0 ? h : 446750608;
			}
			return this.hash;
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		private int hash;
		private readonly System.Int32 variant;
		private readonly Object value;
		private static readonly RtfBorder CONST_NONE = new RtfBorder(0);
		private const int TYPE_HASH = 446750608;
	}
}
