/*
 * Closed set of ten border positions (outer, inner, all, none, top, bottom, left, right,
 * horizInner, vertInner), each one a shared instance identified by an int variant from 0 to 9. The
 * create methods return those preallocated instances, and the is methods test the variant.
 * ToString, eq and GetHashCode all work from the same number, so equality depends on the variant
 * and not on reference identity. Nothing in an instance changes after construction.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.types;
using ocean.common;

namespace genrap.logic.intf.types
{
	public class BorderQualifier : ImmObject
	{
		private const int TYPE_HASH = 91768254;

		/// <summary>
		/// Tag from 0 to 9; every query, text form, equality test and hash reads only this value.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Built once when the type initializes; the private constructor is called only from these
		/// ten fields, so no other variant value can exist.
		/// </summary>
		private static readonly BorderQualifier CONST_OUTER = new BorderQualifier(0);

		private static readonly BorderQualifier CONST_INNER = new BorderQualifier(1);

		private static readonly BorderQualifier CONST_ALL = new BorderQualifier(2);

		private static readonly BorderQualifier CONST_NONE = new BorderQualifier(3);

		private static readonly BorderQualifier CONST_TOP = new BorderQualifier(4);

		private static readonly BorderQualifier CONST_BOTTOM = new BorderQualifier(5);

		private static readonly BorderQualifier CONST_LEFT = new BorderQualifier(6);

		private static readonly BorderQualifier CONST_RIGHT = new BorderQualifier(7);

		private static readonly BorderQualifier CONST_HORIZINNER = new BorderQualifier(8);

		private static readonly BorderQualifier CONST_VERTINNER = new BorderQualifier(9);

		private BorderQualifier(int variant) : base()
		{
			this.variant = variant;
		}

		public static BorderQualifier createOuter()
		{
			return CONST_OUTER;
		}

		public static BorderQualifier createInner()
		{
			return CONST_INNER;
		}

		public static BorderQualifier createAll()
		{
			return CONST_ALL;
		}

		public static BorderQualifier createNone()
		{
			return CONST_NONE;
		}

		public static BorderQualifier createTop()
		{
			return CONST_TOP;
		}

		public static BorderQualifier createBottom()
		{
			return CONST_BOTTOM;
		}

		public static BorderQualifier createLeft()
		{
			return CONST_LEFT;
		}

		public static BorderQualifier createRight()
		{
			return CONST_RIGHT;
		}

		public static BorderQualifier createHorizInner()
		{
			return CONST_HORIZINNER;
		}

		public static BorderQualifier createVertInner()
		{
			return CONST_VERTINNER;
		}

		/// <summary>
		/// Tests the variants in order; each of the ten known ones falls into an empty branch, so
		/// the call returns with no effect, and only a variant outside 0 to 9 would reach the
		/// Err.errM throw.
		/// </summary>
		public virtual void  match()
		{
			if (isOuter())
			{
			}
			else if (isInner())
			{
			}
			else if (isAll())
			{
			}
			else if (isNone())
			{
			}
			else if (isTop())
			{
			}
			else if (isBottom())
			{
			}
			else if (isLeft())
			{
			}
			else if (isRight())
			{
			}
			else if (isHorizInner())
			{
			}
			else if (isVertInner())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isOuter()
		{
			return this.variant == 0;
		}

		public virtual bool isInner()
		{
			return this.variant == 1;
		}

		public virtual bool isAll()
		{
			return this.variant == 2;
		}

		public virtual bool isNone()
		{
			return this.variant == 3;
		}

		public virtual bool isTop()
		{
			return this.variant == 4;
		}

		public virtual bool isBottom()
		{
			return this.variant == 5;
		}

		public virtual bool isLeft()
		{
			return this.variant == 6;
		}

		public virtual bool isRight()
		{
			return this.variant == 7;
		}

		public virtual bool isHorizInner()
		{
			return this.variant == 8;
		}

		public virtual bool isVertInner()
		{
			return this.variant == 9;
		}

		/// <summary>
		/// Returns the lower-camel name of the variant; for example, variant 8 gives horizInner.
		/// </summary>
		public override System.String ToString()
		{
			if (isOuter())
			{
				return "outer";
			}
			else if (isInner())
			{
				return "inner";
			}
			else if (isAll())
			{
				return "all";
			}
			else if (isNone())
			{
				return "none";
			}
			else if (isTop())
			{
				return "top";
			}
			else if (isBottom())
			{
				return "bottom";
			}
			else if (isLeft())
			{
				return "left";
			}
			else if (isRight())
			{
				return "right";
			}
			else if (isHorizInner())
			{
				return "horizInner";
			}
			else if (isVertInner())
			{
				return "vertInner";
			}
			else
			{
				// doesn't happen
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		/// <summary>
		/// A null argument gives false rather than an exception; otherwise two instances are equal
		/// when their variants match.
		/// </summary>
		public virtual bool eq(BorderQualifier obj)
		{
			if (obj == null)
			{
				return false;
			}
			return this.variant == obj.variant;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is BorderQualifier && eq((BorderQualifier) obj);
		}

		/// <summary>
		/// Addition binds tighter than XOR, so this is (v*(v-79)+1601) XOR TYPE_HASH; for variant 0
		/// the left side is 1601, and for variant 2 it is 2*(-77)+1601 = 1447. v*(v-79) falls
		/// strictly as v rises from 0 to 9, so the ten variants get ten distinct hashes.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			return (this.variant*(this.variant - 79)) + 1601 ^ TYPE_HASH;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
