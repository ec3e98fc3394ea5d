/*
 * Encodes nine cell alignment choices, a grid of top, middle or bottom against left, center or
 * right, as an immutable integer variant from 0 to 8. Numbering runs row by row: top is 0 to 2,
 * middle 3 to 5 and bottom 6 to 8, with left, center and right in that order within each row.
 * Factories hand out shared constants, and the predicates, match, ToString, equality and hashing
 * read only that integer.
 */
using System;

namespace genrap.config.ui.types
{
	public class CellAlignmentAction : schema.runtime.datatypes.ImmObject
	{

		private const int  TYPE_HASH =  621386775;

		/// <summary>
		/// The numbers follow row*3+column, e.g. middle-right is row 1, column 2, giving 1*3+2 = 5
		/// in its constant below.
		/// </summary>
		private static readonly CellAlignmentAction  CONST_ALIGNTOPLEFT =  new CellAlignmentAction(0);

		private static readonly CellAlignmentAction  CONST_ALIGNTOPCENTER =  new CellAlignmentAction(1);

		private static readonly CellAlignmentAction  CONST_ALIGNTOPRIGHT =  new CellAlignmentAction(2);

		private static readonly CellAlignmentAction  CONST_ALIGNMIDDLELEFT =  new CellAlignmentAction(3);

		private static readonly CellAlignmentAction  CONST_ALIGNMIDDLECENTER =  new CellAlignmentAction(4);

		private static readonly CellAlignmentAction  CONST_ALIGNMIDDLERIGHT =  new CellAlignmentAction(5);

		private static readonly CellAlignmentAction  CONST_ALIGNBOTTOMLEFT =  new CellAlignmentAction(6);

		private static readonly CellAlignmentAction  CONST_ALIGNBOTTOMCENTER =  new CellAlignmentAction(7);

		private static readonly CellAlignmentAction  CONST_ALIGNBOTTOMRIGHT =  new CellAlignmentAction(8);

		/// <summary>
		/// Set once in the constructor and never changed afterwards; every instance member reads
		/// only this field.
		/// </summary>
		private readonly int  variant;

		private CellAlignmentAction(int variant)
		{
			this.variant = variant;
		}

		public static CellAlignmentAction createAlignTopLeft()
		{
			return CONST_ALIGNTOPLEFT;
		}

		public static CellAlignmentAction createAlignTopCenter()
		{
			return CONST_ALIGNTOPCENTER;
		}

		public static CellAlignmentAction createAlignTopRight()
		{
			return CONST_ALIGNTOPRIGHT;
		}

		public static CellAlignmentAction createAlignMiddleLeft()
		{
			return CONST_ALIGNMIDDLELEFT;
		}

		public static CellAlignmentAction createAlignMiddleCenter()
		{
			return CONST_ALIGNMIDDLECENTER;
		}

		public static CellAlignmentAction createAlignMiddleRight()
		{
			return CONST_ALIGNMIDDLERIGHT;
		}

		public static CellAlignmentAction createAlignBottomLeft()
		{
			return CONST_ALIGNBOTTOMLEFT;
		}

		public static CellAlignmentAction createAlignBottomCenter()
		{
			return CONST_ALIGNBOTTOMCENTER;
		}

		public static CellAlignmentAction createAlignBottomRight()
		{
			return CONST_ALIGNBOTTOMRIGHT;
		}

		/// <summary>
		/// Runs through all nine predicates with empty branches; only a variant outside 0 to 8
		/// reaches the Err.errM throw.
		/// </summary>
		public virtual void match()
		{
			if (isAlignTopLeft())
			{
			}
			else if (isAlignTopCenter())
			{
			}
			else if (isAlignTopRight())
			{
			}
			else if (isAlignMiddleLeft())
			{
			}
			else if (isAlignMiddleCenter())
			{
			}
			else if (isAlignMiddleRight())
			{
			}
			else if (isAlignBottomLeft())
			{
			}
			else if (isAlignBottomCenter())
			{
			}
			else if (isAlignBottomRight())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		public virtual bool isAlignTopLeft()
		{
			return variant == 0;
		}

		public virtual bool isAlignTopCenter()
		{
			return variant == 1;
		}

		public virtual bool isAlignTopRight()
		{
			return variant == 2;
		}

		public virtual bool isAlignMiddleLeft()
		{
			return variant == 3;
		}

		public virtual bool isAlignMiddleCenter()
		{
			return variant == 4;
		}

		public virtual bool isAlignMiddleRight()
		{
			return variant == 5;
		}

		public virtual bool isAlignBottomLeft()
		{
			return variant == 6;
		}

		public virtual bool isAlignBottomCenter()
		{
			return variant == 7;
		}

		public virtual bool isAlignBottomRight()
		{
			return variant == 8;
		}

		/// <summary>
		/// Returns the camel-case name for each variant, e.g. 4 gives "alignMiddleCenter"; an
		/// unmatched variant throws the result of SchemaException.err.
		/// </summary>
		public override System.String ToString()
		{
			if (isAlignTopLeft())
				return "alignTopLeft";
			else if (isAlignTopCenter())
				return "alignTopCenter";
			else if (isAlignTopRight())
				return "alignTopRight";
			else if (isAlignMiddleLeft())
				return "alignMiddleLeft";
			else if (isAlignMiddleCenter())
				return "alignMiddleCenter";
			else if (isAlignMiddleRight())
				return "alignMiddleRight";
			else if (isAlignBottomLeft())
				return "alignBottomLeft";
			else if (isAlignBottomCenter())
				return "alignBottomCenter";
			else if (isAlignBottomRight())
				return "alignBottomRight";
			else
				throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Null yields false; otherwise two instances are equal exactly when their variant numbers
		/// match.
		/// </summary>
		public virtual bool eq(CellAlignmentAction obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			return obj is CellAlignmentAction && eq((CellAlignmentAction) obj);
		}

		public override int GetHashCode()
		{
			// Computes (v*(v-79)+1601) XOR TYPE_HASH; middle-center (4) gives -300+1601 = 1301
			// before the XOR, and because the left part strictly falls across 0 to 8, each
			// alignment hashes differently.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual Object MemberwiseClone()
		{
			// Hands this instance to ObjectImpl.clone, then returns the base shallow copy, whose
			// variant matches, so the copy equals the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
