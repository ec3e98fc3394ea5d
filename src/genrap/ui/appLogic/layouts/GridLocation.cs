/*
 * Models a fixed set of nine grid positions as shared immutable singletons that differ only in an
 * integer variant. The create methods hand out the static instances, and the is* predicates test
 * the variant. The methods match, ToString, eq, Equals and GetHashCode all branch on that same
 * number. Since the constructor is private, the nine static fields are the only instances built
 * here, and equality never depends on which reference a caller holds.
 */
using System;
using javaf=com.ms.vjsharp.cor.JavaFlags;
using javat=com.ms.vjsharp.cor.JavaThrownExceptions;
using javai=com.ms.vjsharp.cor.JavaInterfaces;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;


namespace genrap.ui.appLogic.layouts
{
	/// <summary>
	/// Nine-case compass enumeration, variants 0 to 8 from top clockwise round to topLeft, then
	/// center last.
	/// </summary>
	[javai("1;schema/runtime/datatypes/ImmObject;")]
	public class GridLocation : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// GridConstSizeAlignment uses the same hash formula with a different constant, so this XOR
		/// seed keeps equal variant numbers in the two types from producing the same hash, for
		/// example 1601 for variant 0 in both before the XOR.
		/// </summary>
		private const int TYPE_HASH = 35732795;

		/// <summary>
		/// These are built once during type initialisation, and each create method returns the same
		/// reference on every call.
		/// </summary>
		private static readonly GridLocation CONST_TOP = new GridLocation(0);
		private static readonly GridLocation CONST_TOPRIGHT = new GridLocation(1);
		private static readonly GridLocation CONST_RIGHT = new GridLocation(2);
		private static readonly GridLocation CONST_BOTTOMRIGHT = new GridLocation(3);
		private static readonly GridLocation CONST_BOTTOM = new GridLocation(4);
		private static readonly GridLocation CONST_BOTTOMLEFT = new GridLocation(5);
		private static readonly GridLocation CONST_LEFT = new GridLocation(6);
		private static readonly GridLocation CONST_TOPLEFT = new GridLocation(7);
		private static readonly GridLocation CONST_CENTER = new GridLocation(8);

		/// <summary>
		/// Variant numbers fix both the is* tests and ToString output; renumbering changes hashes
		/// and which singleton answers which test.
		/// </summary>
		private readonly int variant;
		
		private GridLocation(int variant)
		{
			this.variant = variant;
		}
		
		
		/// <summary>
		/// No allocation happens here, so repeated calls compare equal both by reference and by eq.
		/// </summary>
		public static GridLocation createTop()
		{
			return CONST_TOP;
		}
		
		
		public static GridLocation createTopRight()
		{
			return CONST_TOPRIGHT;
		}
		
		
		public static GridLocation createRight()
		{
			return CONST_RIGHT;
		}
		
		
		public static GridLocation createBottomRight()
		{
			return CONST_BOTTOMRIGHT;
		}
		
		
		public static GridLocation createBottom()
		{
			return CONST_BOTTOM;
		}
		
		
		public static GridLocation createBottomLeft()
		{
			return CONST_BOTTOMLEFT;
		}
		
		
		public static GridLocation createLeft()
		{
			return CONST_LEFT;
		}
		
        public static GridLocation createTopLeft()
		{
			return CONST_TOPLEFT;
		}
		
		
		public static GridLocation createCenter()
		{
			return CONST_CENTER;
		}

		/// <summary>
		/// Throws through Err.errM only for a variant outside 0 to 8.
		/// </summary>
		public virtual void match()
		{
			// Checks run in variant order from 0 to 8, and the first true test returns, so at most
			// one branch is ever taken.
			if (isTop())
			{
				return ;
			}
	        if (isTopRight())
			{
				return ;
			}
	        if (isRight())
			{
				return ;
			}
	        if (isBottomRight())
			{
				return ;
			}
	        if (isBottom())
			{
				return ;
			}
	        if (isBottomLeft())
			{
				return ;
			}
	        if (isLeft())
			{
				return ;
			}
	       if (isTopLeft())
			{
				return ;
			}
			if (isCenter())
			{
				return ;
			}
			
			throw Err.errM(this);
		}

		public virtual bool isTop()
		{
			return variant == 0;
		}
		
		
		public virtual bool isTopRight()
		{
			return variant == 1;
		}
		
		
		public virtual bool isRight()
		{
			return variant == 2;
		}
		
		
		public virtual bool isBottomRight()
		{
			return variant == 3;
		}
		
		
		public virtual bool isBottom()
		{
			return variant == 4;
		}
		
		
		public virtual bool isBottomLeft()
		{
			return variant == 5;
		}
		
		
		public virtual bool isLeft()
		{
			return variant == 6;
		}
		
		
		public virtual bool isTopLeft()
		{
			return variant == 7;
		}
		
		
		public virtual bool isCenter()
		{
			return variant == 8;
		}

		public override System.String ToString()
		{
			if (isTop())
			{
				return "top";
			}
			if (isTopRight())
			{
				return "topRight";
			}
			if (isRight())
			{
				return "right";
			}
			if (isBottomRight())
			{
				return "bottomRight";
			}
			if (isBottom())
			{
				return "bottom";
			}
			if (isBottomLeft())
			{
				return "bottomLeft";
			}
			if (isLeft())
			{
				return "left";
			}
			if (isTopLeft())
			{
				return "topLeft";
			}
			if (isCenter())
			{
				return "center";
			}
			// Unreachable for the nine shared instances; throws for any other variant.
			throw SchemaException.err();
		}

		/// <summary>
		/// There is no reference shortcut; a distinct instance with the same variant still counts
		/// as equal, and null gives false.
		/// </summary>
		public virtual bool eq(GridLocation obj)
		{
			if (obj == null)
				return false;
			if (variant != obj.variant)
				return false;
			return true;
		}

		public override bool Equals(System.Object obj)
		{
			// A GridConstSizeAlignment with the same variant number is still unequal here, because
			// the type test fails first.
			return obj is GridLocation && eq((GridLocation) obj);
		}

		public override int GetHashCode()
		{
			// Hash needs no cache since it is a cheap formula over variant. Variant 8 gives
			// 8*(8-79)+1601 = 1033 before XOR with TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		/// <summary>
		/// ObjectImpl.clone runs before the shallow copy. Any copy keeps the variant, so eq and
		/// GetHashCode treat it exactly like its source.
		/// </summary>
		[javaf(4227077)][javat("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
