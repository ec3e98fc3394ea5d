/*
 * Closed set of seven border line styles, each held as one shared static instance with a tag from
 * 0 to 6. The constructor is private and the factories return the preallocated constants, so
 * styles can be compared by identity as well as by eq. The isX tests read the tag, ToString maps
 * it to a fixed name, and match checks that it is known. Unlike the other value types here, the
 * hash is not cached; it is computed from the tag on each call.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using @base = genrap.reportschema.@base;

namespace genrap.convertschema.rtf
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfBorderStyle : ImmObject
	{
		private RtfBorderStyle(int variant)
		{
			this.variant = variant;
		}
		
		public static RtfBorderStyle createSingleThickness()
		{
			return CONST_SINGLETHICKNESS;
		}
		
		public static RtfBorderStyle createDoubleThickness()
		{
			return CONST_DOUBLETHICKNESS;
		}
		
		public static RtfBorderStyle createDashed()
		{
			return CONST_DASHED;
		}
		
		public static RtfBorderStyle createSmallDashed()
		{
			return CONST_SMALLDASHED;
		}
		
		public static RtfBorderStyle createDotted()
		{
			return CONST_DOTTED;
		}
		
		public static RtfBorderStyle createDotDashed()
		{
			return CONST_DOTDASHED;
		}
		
		public static RtfBorderStyle createDotDotDashed()
		{
			return CONST_DOTDOTDASHED;
		}
		
		/// <summary>
		/// Only validates the tag; all seven branches are empty, and an unknown tag throws.
		/// </summary>
		public virtual void  match()
		{
			if (isSingleThickness())
			{
			}
			else if (isDoubleThickness())
			{
			}
			else if (isDashed())
			{
			}
			else if (isSmallDashed())
			{
			}
			else if (isDotted())
			{
			}
			else if (isDotDashed())
			{
			}
			else if (isDotDotDashed())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual bool isSingleThickness()
		{
			return (variant == 0);
		}
		
		public virtual bool isDoubleThickness()
		{
			return (variant == 1);
		}
		
		public virtual bool isDashed()
		{
			return (variant == 2);
		}
		
		public virtual bool isSmallDashed()
		{
			return (variant == 3);
		}
		
		public virtual bool isDotted()
		{
			return (variant == 4);
		}
		
		public virtual bool isDotDashed()
		{
			return (variant == 5);
		}
		
		public virtual bool isDotDotDashed()
		{
			return (variant == 6);
		}
		
		public override System.String ToString()
		{
			if (isSingleThickness())
			{
				return "singleThickness";
			}
			else if (isDoubleThickness())
			{
				return "doubleThickness";
			}
			else if (isDashed())
			{
				return "dashed";
			}
			else if (isSmallDashed())
			{
				return "smallDashed";
			}
			else if (isDotted())
			{
				return "dotted";
			}
			else if (isDotDashed())
			{
				return "dotDashed";
			}
			else if (isDotDotDashed())
			{
				return "dotDotDashed";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		/// <summary>
		/// Compares tags alone because a style has no payload; a null argument is unequal.
		/// </summary>
		public virtual bool eq(RtfBorderStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is RtfBorderStyle) && eq((RtfBorderStyle) obj);
		}
		
		/// <summary>
		/// + binds tighter than ^, so the tag formula is evaluated first and then XORed with
		/// TYPE_HASH. The formula gives 1601 for singleThickness and 6*(6-79)+1601 = 1163 for
		/// dotDotDashed.
		/// </summary>
		public  override int GetHashCode()
		{
			return (int) (this.variant * (this.variant - 79) + 1601 ^ 211060737);
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Tag from 0 to 6, following the order of the factories above.
		/// </summary>
		private readonly System.Int32 variant;
		/// <summary>
		/// Built once during type initialization, so each factory returns the same object every
		/// time.
		/// </summary>
		private static readonly RtfBorderStyle CONST_SINGLETHICKNESS = new RtfBorderStyle(0);
		private static readonly RtfBorderStyle CONST_DOUBLETHICKNESS = new RtfBorderStyle(1);
		private static readonly RtfBorderStyle CONST_DASHED = new RtfBorderStyle(2);
		private static readonly RtfBorderStyle CONST_SMALLDASHED = new RtfBorderStyle(3);
		private static readonly RtfBorderStyle CONST_DOTTED = new RtfBorderStyle(4);
		private static readonly RtfBorderStyle CONST_DOTDASHED = new RtfBorderStyle(5);
		private static readonly RtfBorderStyle CONST_DOTDOTDASHED = new RtfBorderStyle(6);
		private const int TYPE_HASH = 211060737;
	}
}
