/*
 * Holds an immutable value made of ten independent border-selection flags. Instances come from
 * create or from one of the set methods, and each of these builds a fresh object through the
 * private constructor, so an existing instance never changes and callers must keep the returned
 * one. Equality compares all ten flags one at a time through the getters. ToString prints the
 * flags in field order. GetHashCode folds the same ten flags into one value, computed on the first
 * call and cached in the hash field.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf.appliers
{
	/// <summary>
	/// The attribute records, for the J# runtime, that the class implements the schema ImmObject
	/// interface that it also extends.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	
	public class BordersActionsSel:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for every hash value, and also the value stored when the folded result comes out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = 657252132;
		/// <summary>
		/// Zero means the hash has not been computed yet. Only GetHashCode writes this field, which
		/// is why it is not readonly like the flags.
		/// </summary>
		private int hash;

		/// <summary>
		/// The flags are readonly and set only in the constructor, so equality and the cached hash
		/// of an instance stay valid for its whole life.
		/// </summary>
		private readonly bool allBorders;
		private readonly bool bottomBorders;
		private readonly bool horizBorders;
		private readonly bool innerBorders;
		private readonly bool leftBorders;
		private readonly bool noneBorders;
		private readonly bool outerBorders;
		private readonly bool rightBorders;
		private readonly bool topBorders;
		private readonly bool vertBorders;

		/// <summary>
		/// Resetting hash to zero means a copy made by a set method computes its own hash and never
		/// inherits the cache of the object it came from.
		/// </summary>
		private BordersActionsSel(bool allBorders, bool bottomBorders, bool horizBorders, bool innerBorders, bool leftBorders, bool noneBorders, bool outerBorders, bool rightBorders, bool topBorders, bool vertBorders)
		{
			hash = 0;
			this.allBorders = allBorders;
			this.bottomBorders = bottomBorders;
			this.horizBorders = horizBorders;
			this.innerBorders = innerBorders;
			this.leftBorders = leftBorders;
			this.noneBorders = noneBorders;
			this.outerBorders = outerBorders;
			this.rightBorders = rightBorders;
			this.topBorders = topBorders;
			this.vertBorders = vertBorders;
		}
		/// <summary>
		/// The argument order matches the constructor and the fields. Swapping two bool arguments
		/// still compiles but silently sets the wrong flags, so callers should be checked against
		/// this order. Any combination is accepted, including all false.
		/// </summary>
		public static BordersActionsSel create(bool allBorders, bool bottomBorders, bool horizBorders, bool innerBorders, bool leftBorders, bool noneBorders, bool outerBorders, bool rightBorders, bool topBorders, bool vertBorders)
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
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		virtual public bool getAllBorders()
		{
			return allBorders;
		}
		virtual public bool getBottomBorders()
		{
			return bottomBorders;
		}
		virtual public bool getHorizBorders()
		{
			return horizBorders;
		}
		virtual public bool getInnerBorders()
		{
			return innerBorders;
		}
		virtual public bool getLeftBorders()
		{
			return leftBorders;
		}
		virtual public bool getNoneBorders()
		{
			return noneBorders;
		}
		virtual public bool getOuterBorders()
		{
			return outerBorders;
		}
		virtual public bool getRightBorders()
		{
			return rightBorders;
		}
		virtual public bool getTopBorders()
		{
			return topBorders;
		}
		virtual public bool getVertBorders()
		{
			return vertBorders;
		}
		/// <summary>
		/// Each set method returns a copy with one flag replaced and leaves this object untouched.
		/// For example, on an all-false s, s.setAllBorders(true) yields a new object whose only
		/// true flag is allBorders, while s still reports false. Discarding the result therefore
		/// has no effect.
		/// </summary>
		virtual public BordersActionsSel setAllBorders(bool allBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		virtual public BordersActionsSel setBottomBorders(bool bottomBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		virtual public BordersActionsSel setHorizBorders(bool horizBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		virtual public BordersActionsSel setInnerBorders(bool innerBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		virtual public BordersActionsSel setLeftBorders(bool leftBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		/// <summary>
		/// Nothing here stops noneBorders from being true while other flags are also true. Any such
		/// rule is left to the code that reads the selection.
		/// </summary>
		virtual public BordersActionsSel setNoneBorders(bool noneBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		virtual public BordersActionsSel setOuterBorders(bool outerBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		virtual public BordersActionsSel setRightBorders(bool rightBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		virtual public BordersActionsSel setTopBorders(bool topBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		virtual public BordersActionsSel setVertBorders(bool vertBorders)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BordersActionsSel(allBorders, bottomBorders, horizBorders, innerBorders, leftBorders, noneBorders, outerBorders, rightBorders, topBorders, vertBorders);
		}
		/// <summary>
		/// Anything that is not a BordersActionsSel, including null, fails the is test, so the cast
		/// below never throws.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return ((obj is BordersActionsSel) && eq((BordersActionsSel) obj));
		}
		/// <summary>
		/// A null argument gives false and the same reference gives true at once. Otherwise the
		/// &amp;&amp; chain checks the flags in field order and stops at the first one that
		/// differs.
		/// </summary>
		virtual public bool eq(BordersActionsSel obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return (eqAllBorders(this, obj) && eqBottomBorders(this, obj) && eqHorizBorders(this, obj) && eqInnerBorders(this, obj) && eqLeftBorders(this, obj) && eqNoneBorders(this, obj) && eqOuterBorders(this, obj) && eqRightBorders(this, obj) && eqTopBorders(this, obj) && eqVertBorders(this, obj));
		}
		/// <summary>
		/// Each eq helper reads both values through the virtual getters rather than the fields, so
		/// a getter override would also change equality.
		/// </summary>
		private static bool eqAllBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getAllBorders();
			bool v2 = o2.getAllBorders();
			return v1 == v2;
		}
		private static bool eqBottomBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getBottomBorders();
			bool v2 = o2.getBottomBorders();
			return v1 == v2;
		}
		private static bool eqHorizBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getHorizBorders();
			bool v2 = o2.getHorizBorders();
			return v1 == v2;
		}
		private static bool eqInnerBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getInnerBorders();
			bool v2 = o2.getInnerBorders();
			return v1 == v2;
		}
		private static bool eqLeftBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getLeftBorders();
			bool v2 = o2.getLeftBorders();
			return v1 == v2;
		}
		private static bool eqNoneBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getNoneBorders();
			bool v2 = o2.getNoneBorders();
			return v1 == v2;
		}
		private static bool eqOuterBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getOuterBorders();
			bool v2 = o2.getOuterBorders();
			return v1 == v2;
		}
		private static bool eqRightBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getRightBorders();
			bool v2 = o2.getRightBorders();
			return v1 == v2;
		}
		private static bool eqTopBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getTopBorders();
			bool v2 = o2.getTopBorders();
			return v1 == v2;
		}
		private static bool eqVertBorders(BordersActionsSel o1, BordersActionsSel o2)
		{
			bool v1 = o1.getVertBorders();
			bool v2 = o2.getVertBorders();
			return v1 == v2;
		}
		/// <summary>
		/// The output lists every flag as name=value in field order, for example {allBorders=true,
		/// bottomBorders=false, ..., vertBorders=false}. java.lang.StringBuffer renders each bool
		/// as true or false.
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("allBorders=");
			sb.append(getAllBorders());
			sb.append(", ");
			sb.append("bottomBorders=");
			sb.append(getBottomBorders());
			sb.append(", ");
			sb.append("horizBorders=");
			sb.append(getHorizBorders());
			sb.append(", ");
			sb.append("innerBorders=");
			sb.append(getInnerBorders());
			sb.append(", ");
			sb.append("leftBorders=");
			sb.append(getLeftBorders());
			sb.append(", ");
			sb.append("noneBorders=");
			sb.append(getNoneBorders());
			sb.append(", ");
			sb.append("outerBorders=");
			sb.append(getOuterBorders());
			sb.append(", ");
			sb.append("rightBorders=");
			sb.append(getRightBorders());
			sb.append(", ");
			sb.append("topBorders=");
			sb.append(getTopBorders());
			sb.append(", ");
			sb.append("vertBorders=");
			sb.append(getVertBorders());
			sb.append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Each flag XORs in one of two constants, and in every pair one constant is the bitwise
		/// complement of the other (for example 636130761 and -636130762). As a result, flipping a
		/// single flag inverts every bit of the result. Equal objects always get equal hashes
		/// because only the ten flags and the seed are used.
		/// </summary>
		public override int GetHashCode()
		{
			// After the first call, hash is never zero, because of the fallback below, so the fold
			// runs at most once per instance unless two threads reach it together. Both threads
			// would store the same value.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (allBorders ? -636130762 : 636130761);
				h ^= (bottomBorders ? 138016204 : -138016205);
				h ^= (horizBorders ? -1911902021 : 1911902020);
				h ^= (innerBorders ? -1617511455 : 1617511454);
				h ^= (leftBorders ? -1611182992 : 1611182991);
				h ^= (noneBorders ? -527371233 : 527371232);
				h ^= (outerBorders ? -1715853796 : 1715853795);
				h ^= (rightBorders ? -622092965 : 622092964);
				h ^= (topBorders ? 1473957890 : -1473957891);
				h ^= (vertBorders ? 1679522822 : -1679522823);
				// A zero result is replaced by TYPE_HASH, because storing zero would make the next
				// call treat the hash as not yet computed.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
	} /* class BordersActionsSel */
}
