/*
 * Models one step of a path as a tagged union. Variant 0 carries a LineSegmentTo, variant 1 a
 * CubicSegmentTo, and variant 2 is closePath with no payload. The create and mk factories build
 * the tagged value, and closePath is served from one shared instance. Callers test the kind with
 * the is-methods before reading the payload through the matching as-method. eq and GetHashCode
 * combine the variant with the payload's own equality and hash.
 */
namespace genrap.renderschema
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PathSegment
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1386575662;
		/// <summary>
		/// Hash cache; 0 means not computed yet.
		/// </summary>
		private int hash;
		private static readonly genrap.renderschema.PathSegment CONST_CLOSEPATH = new genrap.renderschema.PathSegment(2);
		private readonly int variant;
		/// <summary>
		/// Payload for lineTo and cubicTo. It is null only for closePath, which is built through
		/// the one-argument constructor.
		/// </summary>
		private readonly System.Object value;
		
		private PathSegment(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private PathSegment(int variant, System.Object value)
		{
			hash = 0;
			// Every payload-carrying variant must have a payload, which keeps null reserved for
			// closePath.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		//#region create

		public static genrap.renderschema.PathSegment createLineTo(genrap.renderschema.LineSegmentTo value)
		{
			return new genrap.renderschema.PathSegment(0, value);
		}

		public static genrap.renderschema.PathSegment createCubicTo(genrap.renderschema.CubicSegmentTo value)
		{
			return new genrap.renderschema.PathSegment(1, value);
		}

		public static genrap.renderschema.PathSegment createClosePath()
		{
			return CONST_CLOSEPATH;
		}

		public static genrap.renderschema.PathSegment mkLineTo(long x, long y)
		{
			// Builds the LineSegmentTo from coordinates and tags it in one call; mkCubicTo does
			// the same with three coordinate pairs.
			return genrap.renderschema.PathSegment.createLineTo(genrap.renderschema.LineSegmentTo.create(x, y));
		}

		public static genrap.renderschema.PathSegment mkCubicTo(long x1, long y1, long x2, long y2, long x3, long y3)
		{
			return genrap.renderschema.PathSegment.createCubicTo(genrap.renderschema.CubicSegmentTo.create(x1, y1, x2, y2, x3, y3));
		}

		//#endregion

		//#region isAs

		public virtual bool isLineTo()
		{
			return variant == 0 ? true : false;
		}

		public virtual genrap.renderschema.LineSegmentTo asLineTo()
		{
			// Reading the payload under the wrong tag fails here rather than as a cast error.
			schema.runtime.err.SchemaException.ensure(isLineTo());
			return (genrap.renderschema.LineSegmentTo)value;
		}

		public virtual bool isCubicTo()
		{
			return variant == 1 ? true : false;
		}

		public virtual genrap.renderschema.CubicSegmentTo asCubicTo()
		{
			schema.runtime.err.SchemaException.ensure(isCubicTo());
			return (genrap.renderschema.CubicSegmentTo)value;
		}

		public virtual bool isClosePath()
		{
			return variant == 2 ? true : false;
		}

		//#endregion

		//#region match

		public virtual void match()
		{
			if (isLineTo())
			{
			}
			else if (isCubicTo())
			{
			}
			else if (isClosePath())
			{
			}
			else
			{
				// Only a variant outside 0 to 2 gets here, and the constructors are only called
				// with 0, 1 or 2.
				throw ocean.common.Err.errM(this);
			}
		}

		#region match+unpack

		public virtual void matchUnpack()
		{
			if (isLineTo())
			{
				genrap.renderschema.LineSegmentTo lineSegmentTo = asLineTo();
			}
			else if (isCubicTo())
			{
				genrap.renderschema.CubicSegmentTo cubicSegmentTo = asCubicTo();
			}
			else if (isClosePath())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		#endregion

		//#endregion

		//#region toString

		public override System.String ToString()
		{
			if (isLineTo())
			{
				return new java.lang.StringBuffer().append("lineTo(").append(asLineTo()).append(")").ToString();
			}
			else if (isCubicTo())
			{
				return new java.lang.StringBuffer().append("cubicTo(").append(asCubicTo()).append(")").ToString();
			}
			else if (isClosePath())
			{
				return "closePath";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		//#endregion

		//#region eq

		public virtual bool eq(genrap.renderschema.PathSegment obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Variants must match and the payloads must be equal by Equals. Two closePath values
			// both hold null, so they compare equal.
			if (variant == obj.variant && 
				(value == null 
					? obj.value == null
						: obj.value != null
							&& value
								.Equals(obj.value))
			)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		//#endregion

		//#region hash

		public override bool Equals(System.Object obj)
		{
			return obj is genrap.renderschema.PathSegment 
				&& eq((genrap.renderschema.PathSegment)obj)
					? true : false;
		}

		public override int GetHashCode()
		{
			if (hash != 0)
			{
				return hash;
			}
			// The variant term is 1601 for lineTo, 1523 for cubicTo and 1447 for closePath. lineTo
			// and cubicTo then XOR in the payload's hash, while closePath XORs in TYPE_HASH.
			int value = this.variant * (this.variant - 79) + 1601;
			if (this.value != null)
			{
				System.Object _val = this.value;
				value ^= _val is System.String 
					? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)_val)
						: com.ms.vjsharp.lang.ObjectImpl.hashCode(_val);
			}
			else
			{
				value ^= TYPE_HASH;
			}
			// A result of 0 is replaced by TYPE_HASH, so the cached value is never 0 and the check
			// above hits on every call after the first.
			return hash = value != 0 ? value : TYPE_HASH;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			genrap.renderschema.PathSegment res;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			res = (genrap.renderschema.PathSegment)base.MemberwiseClone();
			return res;
		}
		//#endregion
	}
}
