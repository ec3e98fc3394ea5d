/*
 * Models eleven border commands as an immutable tagged value, where a private integer from 0 to 10
 * selects the command. Static factories return one shared instance per command. The is-predicates
 * compare the integer, and match, ToString, eq and GetHashCode all branch or compute on it alone.
 * No member writes the integer after construction, so every factory call can return the same
 * constant.
 */
using System;

namespace genrap.config.ui.types
{
	public class BordersAction : schema.runtime.datatypes.ImmObject
	{

		private const int  TYPE_HASH =  - 2019755331;

		/// <summary>
		/// One instance per command, built once; the number passed here is the value that the
		/// matching is-predicate and ToString branch look for, so the two must change together.
		/// </summary>
		private static readonly BordersAction  CONST_SHOWBORDERSDIALOG =  new BordersAction(0);

		private static readonly BordersAction  CONST_ALLBORDERS =  new BordersAction(1);

		private static readonly BordersAction  CONST_OUTERBORDERS =  new BordersAction(2);

		private static readonly BordersAction  CONST_INNERBORDERS =  new BordersAction(3);

		private static readonly BordersAction  CONST_NONEBORDERS =  new BordersAction(4);

		private static readonly BordersAction  CONST_TOPBORDERS =  new BordersAction(5);

		private static readonly BordersAction  CONST_HORIZBORDERS =  new BordersAction(6);

		private static readonly BordersAction  CONST_BOTTOMBORDERS =  new BordersAction(7);

		private static readonly BordersAction  CONST_LEFTBORDERS =  new BordersAction(8);

		private static readonly BordersAction  CONST_VERTBORDERS =  new BordersAction(9);

		private static readonly BordersAction  CONST_RIGHTBORDERS =  new BordersAction(10);

		private readonly int  variant;

		/// <summary>
		/// Private, so the eleven constants are the only instances the class creates, apart from
		/// copies made by MemberwiseClone.
		/// </summary>
		private BordersAction(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the same shared instance on every call and allocates nothing.
		/// </summary>
		public static BordersAction createShowBordersDialog()
		{
			return CONST_SHOWBORDERSDIALOG;
		}

		public static BordersAction createAllBorders()
		{
			return CONST_ALLBORDERS;
		}

		public static BordersAction createOuterBorders()
		{
			return CONST_OUTERBORDERS;
		}

		public static BordersAction createInnerBorders()
		{
			return CONST_INNERBORDERS;
		}

		public static BordersAction createNoneBorders()
		{
			return CONST_NONEBORDERS;
		}

		public static BordersAction createTopBorders()
		{
			return CONST_TOPBORDERS;
		}

		public static BordersAction createHorizBorders()
		{
			return CONST_HORIZBORDERS;
		}

		public static BordersAction createBottomBorders()
		{
			return CONST_BOTTOMBORDERS;
		}

		public static BordersAction createLeftBorders()
		{
			return CONST_LEFTBORDERS;
		}

		public static BordersAction createVertBorders()
		{
			return CONST_VERTBORDERS;
		}

		public static BordersAction createRightBorders()
		{
			return CONST_RIGHTBORDERS;
		}

		/// <summary>
		/// Tests every predicate in turn, each with an empty branch; a value that no predicate
		/// accepts falls through to the error from Err.errM, which receives this instance.
		/// </summary>
		public virtual void match()
		{
			if (isShowBordersDialog())
			{
			}
			else if (isAllBorders())
			{
			}
			else if (isOuterBorders())
			{
			}
			else if (isInnerBorders())
			{
			}
			else if (isNoneBorders())
			{
			}
			else if (isTopBorders())
			{
			}
			else if (isHorizBorders())
			{
			}
			else if (isBottomBorders())
			{
			}
			else if (isLeftBorders())
			{
			}
			else if (isVertBorders())
			{
			}
			else if (isRightBorders())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		public virtual bool isShowBordersDialog()
		{
			return variant == 0;
		}

		public virtual bool isAllBorders()
		{
			return variant == 1;
		}

		public virtual bool isOuterBorders()
		{
			return variant == 2;
		}

		public virtual bool isInnerBorders()
		{
			return variant == 3;
		}

		public virtual bool isNoneBorders()
		{
			return variant == 4;
		}

		public virtual bool isTopBorders()
		{
			return variant == 5;
		}

		public virtual bool isHorizBorders()
		{
			return variant == 6;
		}

		public virtual bool isBottomBorders()
		{
			return variant == 7;
		}

		public virtual bool isLeftBorders()
		{
			return variant == 8;
		}

		public virtual bool isVertBorders()
		{
			return variant == 9;
		}

		public virtual bool isRightBorders()
		{
			return variant == 10;
		}

		/// <summary>
		/// Maps each variant to its lower-camel-case name, e.g. variant 6 gives "horizBorders"; a
		/// variant outside 0 to 10 throws the result of SchemaException.err.
		/// </summary>
		public override System.String ToString()
		{
			if (isShowBordersDialog())
				return "showBordersDialog";
			else if (isAllBorders())
				return "allBorders";
			else if (isOuterBorders())
				return "outerBorders";
			else if (isInnerBorders())
				return "innerBorders";
			else if (isNoneBorders())
				return "noneBorders";
			else if (isTopBorders())
				return "topBorders";
			else if (isHorizBorders())
				return "horizBorders";
			else if (isBottomBorders())
				return "bottomBorders";
			else if (isLeftBorders())
				return "leftBorders";
			else if (isVertBorders())
				return "vertBorders";
			else if (isRightBorders())
				return "rightBorders";
			else
				throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Compares variant numbers, not references, so a MemberwiseClone copy equals its constant;
		/// null gives false.
		/// </summary>
		public virtual bool eq(BordersAction obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			// The is test rejects null and other types, so eq is reached only with a
			// BordersAction.
			return obj is BordersAction && eq((BordersAction) obj);
		}

		public override int GetHashCode()
		{
			// Evaluates as (v*(v-79)+1601) ^ TYPE_HASH; across 0 to 10 the left part strictly
			// falls, e.g. 0 gives 1601 and 10 gives 911, and XOR with one constant keeps distinct
			// values distinct, so each command hashes differently.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual Object MemberwiseClone()
		{
			// Passes this instance to ObjectImpl.clone, then returns the shallow field copy from
			// Object.MemberwiseClone, which keeps the same variant.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
