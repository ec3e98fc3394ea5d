/*
 * Holds an immutable value made of nine independent cell-alignment flags, named by row (top,
 * middle, bottom) and column (left, center, right). Instances come from create or from a set
 * method, and each of these builds a new object through the private constructor instead of
 * changing an existing one. Equality compares the nine flags through the getters in field order.
 * ToString prints them in the same order. GetHashCode XOR-folds them into a value that is cached
 * on first use.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf.appliers
{
	/// <summary>
	/// The attribute tells the J# runtime that the class implements the schema ImmObject interface,
	/// matching its base type.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	
	public class CellAlignActionsSel:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Starting value of the hash fold, and the value stored when the fold yields zero.
		/// </summary>
		private const int TYPE_HASH = 2019357984;
		/// <summary>
		/// Zero marks the hash as not yet computed. Only GetHashCode sets this field, so it cannot
		/// be readonly.
		/// </summary>
		private int hash;

		/// <summary>
		/// Fields are listed alphabetically, bottom row first, and that order is repeated in the
		/// constructor, in create, in the eq chain and in ToString.
		/// </summary>
		private readonly bool bottomCenterAlign;
		private readonly bool bottomLeftAlign;
		private readonly bool bottomRightAlign;
		private readonly bool middleCenterAlign;
		private readonly bool middleLeftAlign;
		private readonly bool middleRightAlign;
		private readonly bool topCenterAlign;
		private readonly bool topLeftAlign;
		private readonly bool topRightAlign;

		/// <summary>
		/// hash starts at zero so that every new instance, including copies made by the set
		/// methods, computes its own hash.
		/// </summary>
		private CellAlignActionsSel(bool bottomCenterAlign, bool bottomLeftAlign, bool bottomRightAlign, bool middleCenterAlign, bool middleLeftAlign, bool middleRightAlign, bool topCenterAlign, bool topLeftAlign, bool topRightAlign)
		{
			hash = 0;
			this.bottomCenterAlign = bottomCenterAlign;
			this.bottomLeftAlign = bottomLeftAlign;
			this.bottomRightAlign = bottomRightAlign;
			this.middleCenterAlign = middleCenterAlign;
			this.middleLeftAlign = middleLeftAlign;
			this.middleRightAlign = middleRightAlign;
			this.topCenterAlign = topCenterAlign;
			this.topLeftAlign = topLeftAlign;
			this.topRightAlign = topRightAlign;
		}
		/// <summary>
		/// The flags are independent. Any combination is accepted, including none set or several
		/// alignments set at once. Because all nine parameters are bool, passing them in the wrong
		/// order compiles without error.
		/// </summary>
		public static CellAlignActionsSel create(bool bottomCenterAlign, bool bottomLeftAlign, bool bottomRightAlign, bool middleCenterAlign, bool middleLeftAlign, bool middleRightAlign, bool topCenterAlign, bool topLeftAlign, bool topRightAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		virtual public bool getBottomCenterAlign()
		{
			return bottomCenterAlign;
		}
		virtual public bool getBottomLeftAlign()
		{
			return bottomLeftAlign;
		}
		virtual public bool getBottomRightAlign()
		{
			return bottomRightAlign;
		}
		virtual public bool getMiddleCenterAlign()
		{
			return middleCenterAlign;
		}
		virtual public bool getMiddleLeftAlign()
		{
			return middleLeftAlign;
		}
		virtual public bool getMiddleRightAlign()
		{
			return middleRightAlign;
		}
		virtual public bool getTopCenterAlign()
		{
			return topCenterAlign;
		}
		virtual public bool getTopLeftAlign()
		{
			return topLeftAlign;
		}
		virtual public bool getTopRightAlign()
		{
			return topRightAlign;
		}
		/// <summary>
		/// Each set method copies the other eight flags into a new instance, and the receiver keeps
		/// its old value. For example, calling setTopLeftAlign(true) on an all-false value returns
		/// an object where only topLeftAlign is true. If the result is ignored, nothing changes.
		/// </summary>
		virtual public CellAlignActionsSel setBottomCenterAlign(bool bottomCenterAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		virtual public CellAlignActionsSel setBottomLeftAlign(bool bottomLeftAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		virtual public CellAlignActionsSel setBottomRightAlign(bool bottomRightAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		virtual public CellAlignActionsSel setMiddleCenterAlign(bool middleCenterAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		virtual public CellAlignActionsSel setMiddleLeftAlign(bool middleLeftAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		virtual public CellAlignActionsSel setMiddleRightAlign(bool middleRightAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		virtual public CellAlignActionsSel setTopCenterAlign(bool topCenterAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		virtual public CellAlignActionsSel setTopLeftAlign(bool topLeftAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		virtual public CellAlignActionsSel setTopRightAlign(bool topRightAlign)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CellAlignActionsSel(bottomCenterAlign, bottomLeftAlign, bottomRightAlign, middleCenterAlign, middleLeftAlign, middleRightAlign, topCenterAlign, topLeftAlign, topRightAlign);
		}
		/// <summary>
		/// Any argument that is not a CellAlignActionsSel, including null, makes the is test false,
		/// so the cast runs only on a matching type.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return ((obj is CellAlignActionsSel) && eq((CellAlignActionsSel) obj));
		}
		/// <summary>
		/// A reference-equal argument skips the field checks. Otherwise the &amp;&amp; chain stops
		/// at the first flag that differs, checked in field order.
		/// </summary>
		virtual public bool eq(CellAlignActionsSel obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return (eqBottomCenterAlign(this, obj) && eqBottomLeftAlign(this, obj) && eqBottomRightAlign(this, obj) && eqMiddleCenterAlign(this, obj) && eqMiddleLeftAlign(this, obj) && eqMiddleRightAlign(this, obj) && eqTopCenterAlign(this, obj) && eqTopLeftAlign(this, obj) && eqTopRightAlign(this, obj));
		}
		/// <summary>
		/// The helpers read through the virtual getters, so equality follows whatever values those
		/// getters report.
		/// </summary>
		private static bool eqBottomCenterAlign(CellAlignActionsSel o1, CellAlignActionsSel o2)
		{
			bool v1 = o1.getBottomCenterAlign();
			bool v2 = o2.getBottomCenterAlign();
			return v1 == v2;
		}
		private static bool eqBottomLeftAlign(CellAlignActionsSel o1, CellAlignActionsSel o2)
		{
			bool v1 = o1.getBottomLeftAlign();
			bool v2 = o2.getBottomLeftAlign();
			return v1 == v2;
		}
		private static bool eqBottomRightAlign(CellAlignActionsSel o1, CellAlignActionsSel o2)
		{
			bool v1 = o1.getBottomRightAlign();
			bool v2 = o2.getBottomRightAlign();
			return v1 == v2;
		}
		private static bool eqMiddleCenterAlign(CellAlignActionsSel o1, CellAlignActionsSel o2)
		{
			bool v1 = o1.getMiddleCenterAlign();
			bool v2 = o2.getMiddleCenterAlign();
			return v1 == v2;
		}
		private static bool eqMiddleLeftAlign(CellAlignActionsSel o1, CellAlignActionsSel o2)
		{
			bool v1 = o1.getMiddleLeftAlign();
			bool v2 = o2.getMiddleLeftAlign();
			return v1 == v2;
		}
		private static bool eqMiddleRightAlign(CellAlignActionsSel o1, CellAlignActionsSel o2)
		{
			bool v1 = o1.getMiddleRightAlign();
			bool v2 = o2.getMiddleRightAlign();
			return v1 == v2;
		}
		private static bool eqTopCenterAlign(CellAlignActionsSel o1, CellAlignActionsSel o2)
		{
			bool v1 = o1.getTopCenterAlign();
			bool v2 = o2.getTopCenterAlign();
			return v1 == v2;
		}
		private static bool eqTopLeftAlign(CellAlignActionsSel o1, CellAlignActionsSel o2)
		{
			bool v1 = o1.getTopLeftAlign();
			bool v2 = o2.getTopLeftAlign();
			return v1 == v2;
		}
		private static bool eqTopRightAlign(CellAlignActionsSel o1, CellAlignActionsSel o2)
		{
			bool v1 = o1.getTopRightAlign();
			bool v2 = o2.getTopRightAlign();
			return v1 == v2;
		}
		/// <summary>
		/// The output has the form {bottomCenterAlign=false, bottomLeftAlign=true, ...,
		/// topRightAlign=false}, listing all nine flags in field order, separated by comma and
		/// space.
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("bottomCenterAlign=");
			sb.append(getBottomCenterAlign());
			sb.append(", ");
			sb.append("bottomLeftAlign=");
			sb.append(getBottomLeftAlign());
			sb.append(", ");
			sb.append("bottomRightAlign=");
			sb.append(getBottomRightAlign());
			sb.append(", ");
			sb.append("middleCenterAlign=");
			sb.append(getMiddleCenterAlign());
			sb.append(", ");
			sb.append("middleLeftAlign=");
			sb.append(getMiddleLeftAlign());
			sb.append(", ");
			sb.append("middleRightAlign=");
			sb.append(getMiddleRightAlign());
			sb.append(", ");
			sb.append("topCenterAlign=");
			sb.append(getTopCenterAlign());
			sb.append(", ");
			sb.append("topLeftAlign=");
			sb.append(getTopLeftAlign());
			sb.append(", ");
			sb.append("topRightAlign=");
			sb.append(getTopRightAlign());
			sb.append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Each flag selects one of two constants that are bitwise complements of each other (for
		/// example 1334986 and -1334987). Changing any single flag therefore inverts every bit of
		/// the folded result. Only the flags and the seed feed the value, so objects that eq treats
		/// as equal always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			// Once computed, hash is never zero, so later calls return the cached value without
			// folding again.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (bottomCenterAlign ? -1334987 : 1334986);
				h ^= (bottomLeftAlign ? 1006168579 : -1006168580);
				h ^= (bottomRightAlign ? -1884309468 : 1884309467);
				h ^= (middleCenterAlign ? 1763933067 : -1763933068);
				h ^= (middleLeftAlign ? 149905881 : -149905882);
				h ^= (middleRightAlign ? 1636317966 : -1636317967);
				h ^= (topCenterAlign ? -2104987541 : 2104987540);
				h ^= (topLeftAlign ? 650907321 : -650907322);
				h ^= (topRightAlign ? -12506578 : 12506577);
				// Falling back to TYPE_HASH when the fold gives zero keeps zero free as the
				// not-yet-computed marker.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
	} /* class CellAlignActionsSel */
}
