/*
 * Immutable choice of cell background: either no shading, or standard shading carrying an
 * RtfCellBgStdShading. The no-shading case is one shared static instance with a null payload,
 * while the standard case requires a non-null payload. mkStandardShading builds that payload from
 * a secondary share and two colors before wrapping it. asStandardShading is valid only when
 * isStandardShading holds. Equality compares tag and payload, and the hash is computed once and
 * cached.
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
	public class RtfCellBgShading : ImmObject
	{
		private RtfCellBgShading(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Only the standard case uses this constructor; the null check keeps its payload present.
		/// </summary>
		private RtfCellBgShading(int variant, Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static RtfCellBgShading createNoShading()
		{
			return CONST_NOSHADING;
		}
		
		public static RtfCellBgShading createStandardShading(RtfCellBgStdShading value)
		{
			return new RtfCellBgShading(1, value);
		}
		
		public static RtfCellBgShading mkStandardShading(double secondaryPart, genrap.reportschema.@base.Color primaryCol, genrap.reportschema.@base.Color secondaryCol)
		{
			return createStandardShading(RtfCellBgStdShading.create(secondaryPart, primaryCol, secondaryCol));
		}
		
		public virtual bool isNoShading()
		{
			return (variant == 0);
		}
		
		public virtual bool isStandardShading()
		{
			return (variant == 1);
		}
		
		public virtual RtfCellBgStdShading asStandardShading()
		{
			SchemaException.ensure(isStandardShading());
			return (RtfCellBgStdShading) value;
		}
		
		public virtual void match()
		{
			if (isNoShading())
			{
			}
			else if (isStandardShading())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Calls asStandardShading for the standard case so its tag check and cast run; the value
		/// is dropped.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isNoShading())
			{
			}
			else if (isStandardShading())
			{
				asStandardShading();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isNoShading())
			{
				return "noShading";
			}
			else if (isStandardShading())
			{
				return ((new StringBuffer()).append("standardShading(").append((Object) asStandardShading()).append(")").ToString());
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(RtfCellBgShading obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two no-shading values both have null payloads, so equal tags alone make them equal
			// here.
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
			return (obj is RtfCellBgShading) && eq((RtfCellBgShading) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed is 1601 for no shading and 1523 for standard shading. The payload's
				// hash is XORed in, or the type constant is used when there is no payload.
				int h = (this.variant * (this.variant - 79) + 1601);
				if (this.value != null)
				{
					h ^= ((Object) this.value is System.String?StringImpl.hashCode((System.String) (System.String) value):ObjectImpl.hashCode(this.value));
				}
				else
				{
					h ^= 775714943;
				}
				this.hash = h != 0 ? h : 775714943;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Returns a shallow copy from base.MemberwiseClone that shares the payload and keeps any
		/// cached hash.
		/// </summary>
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
		private static readonly RtfCellBgShading CONST_NOSHADING = new RtfCellBgShading(0);
		private const int TYPE_HASH = 775714943;
	}
}
