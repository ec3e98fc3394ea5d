/*
 * Holds an immutable set of ten independent border-position flags. create and each set method
 * accept any combination and return a new object that copies every flag except the one being
 * replaced. eq compares the flags one by one, and GetHashCode XORs into a seed one constant per
 * flag, picked by whether the flag is true, and caches the result. No rule between flags is
 * enforced, so for example none and all may both be true.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BorderMatch : ImmObject
	{
		/// <summary>
		/// Seed for the hash, and the value kept when the mix comes to 0.
		/// </summary>
		private const int TYPE_HASH = -1895442215;
		/// <summary>
		/// Cached hash; 0 means not computed yet, and the constructor sets it to 0 for each new
		/// copy.
		/// </summary>
		private int hash;

		/// <summary>
		/// The flags are plain bools, so unlike the other border types here there is no null case
		/// in create, eq or GetHashCode.
		/// </summary>
		private readonly bool outer;
		private readonly bool all;
		private readonly bool top;
		private readonly bool left;
		private readonly bool horizInner;
		private readonly bool inner;
		private readonly bool none;
		private readonly bool bottom;
		private readonly bool right;
		private readonly bool vertInner;

		/// <summary>
		/// Every call passes the flags in this same order; two swapped bool arguments would still
		/// compile, so the order must stay identical everywhere.
		/// </summary>
		private BorderMatch(bool outer, bool all, bool top, bool left, bool horizInner, bool inner, bool none, bool bottom, bool right, bool vertInner)
		{
			this.hash = 0;

			this.outer = outer;
			this.all = all;
			this.top = top;
			this.left = left;
			this.horizInner = horizInner;
			this.inner = inner;
			this.none = none;
			this.bottom = bottom;
			this.right = right;
			this.vertInner = vertInner;
		}

		/// <summary>
		/// Takes the flags in field order; all 1024 combinations are accepted.
		/// </summary>
		public static BorderMatch create(bool outer, bool all, bool top, bool left, bool horizInner, bool inner, bool none, bool bottom, bool right, bool vertInner)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual bool getOuter()
		{
			return this.outer;
		}

		public virtual bool getAll()
		{
			return this.all;
		}

		public virtual bool getTop()
		{
			return this.top;
		}

		public virtual bool getLeft()
		{
			return this.left;
		}

		public virtual bool getHorizInner()
		{
			return this.horizInner;
		}

		public virtual bool getInner()
		{
			return this.inner;
		}

		public virtual bool getNone()
		{
			return this.none;
		}

		public virtual bool getBottom()
		{
			return this.bottom;
		}

		public virtual bool getRight()
		{
			return this.right;
		}

		public virtual bool getVertInner()
		{
			return this.vertInner;
		}

		/// <summary>
		/// Returns a copy with only outer changed; e.g. m.setOuter(true).getOuter() is true while
		/// m.getOuter() keeps its old value.
		/// </summary>
		public virtual BorderMatch setOuter(bool outer)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual BorderMatch setAll(bool all)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual BorderMatch setTop(bool top)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual BorderMatch setLeft(bool left)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual BorderMatch setHorizInner(bool horizInner)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual BorderMatch setInner(bool inner)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual BorderMatch setNone(bool none)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual BorderMatch setBottom(bool bottom)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual BorderMatch setRight(bool right)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public virtual BorderMatch setVertInner(bool vertInner)
		{
			SchemaException.ensure(true);

			return new BorderMatch(outer, all, top, left, horizInner, inner, none, bottom, right, vertInner);
		}

		public override bool Equals(Object obj)
		{
			// A null or non-BorderMatch argument fails the is test and gives false.
			return obj is BorderMatch && this.eq((BorderMatch)obj);
		}

		public virtual bool eq(BorderMatch obj)
		{
			if (null == obj) {
				return false;
			}

			if ((object)this == (object)obj) {
				return true;
			}

			// Stops at the first flag that differs; the order follows the field declarations and
			// does not change the result.
			return eqOuter(this, obj) && eqAll(this, obj) && eqTop(this, obj) && eqLeft(this, obj) && eqHorizInner(this, obj) && eqInner(this, obj) && eqNone(this, obj) && eqBottom(this, obj) && eqRight(this, obj) && eqVertInner(this, obj);
		}

		private static bool eqOuter(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getOuter();
			bool v2 = o2.getOuter();

			return v1 == v2;
		}

		private static bool eqAll(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getAll();
			bool v2 = o2.getAll();

			return v1 == v2;
		}

		private static bool eqTop(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getTop();
			bool v2 = o2.getTop();

			return v1 == v2;
		}

		private static bool eqLeft(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getLeft();
			bool v2 = o2.getLeft();

			return v1 == v2;
		}

		private static bool eqHorizInner(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getHorizInner();
			bool v2 = o2.getHorizInner();

			return v1 == v2;
		}

		private static bool eqInner(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getInner();
			bool v2 = o2.getInner();

			return v1 == v2;
		}

		private static bool eqNone(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getNone();
			bool v2 = o2.getNone();

			return v1 == v2;
		}

		private static bool eqBottom(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getBottom();
			bool v2 = o2.getBottom();

			return v1 == v2;
		}

		private static bool eqRight(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getRight();
			bool v2 = o2.getRight();

			return v1 == v2;
		}

		private static bool eqVertInner(BorderMatch o1, BorderMatch o2)
		{
			bool v1 = o1.getVertInner();
			bool v2 = o2.getVertInner();

			return v1 == v2;
		}

		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("outer=");
			// append(bool) writes each flag as true or false, e.g. {outer=true, all=false, ...}.
			buf.append(this.getOuter());
			buf.append(", ");
			buf.append("all=");
			buf.append(this.getAll());
			buf.append(", ");
			buf.append("top=");
			buf.append(this.getTop());
			buf.append(", ");
			buf.append("left=");
			buf.append(this.getLeft());
			buf.append(", ");
			buf.append("horizInner=");
			buf.append(this.getHorizInner());
			buf.append(", ");
			buf.append("inner=");
			buf.append(this.getInner());
			buf.append(", ");
			buf.append("none=");
			buf.append(this.getNone());
			buf.append(", ");
			buf.append("bottom=");
			buf.append(this.getBottom());
			buf.append(", ");
			buf.append("right=");
			buf.append(this.getRight());
			buf.append(", ");
			buf.append("vertInner=");
			buf.append(this.getVertInner());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (0 == this.hash) {
				int h = BorderMatch.TYPE_HASH;
				// For each flag the two constants are bitwise complements (~1599181524 is
				// -1599181525), so flipping one flag inverts every bit of h.
				h ^= (!this.outer ? 1599181524 : -1599181525);
				h ^= (!this.all ? -1227371090 : 1227371089);
				h ^= (!this.top ? -1227389446 : 1227389445);
				h ^= (!this.left ? 605881000 : -605881001);
				h ^= (!this.horizInner ? 741926325 : -741926326);
				h ^= (!this.inner ? 1604936953 : -1604936954);
				h ^= (!this.none ? 605811575 : -605811576);
				h ^= (!this.bottom ? -1587274620 : 1587274619);
				h ^= (!this.right ? 1596780851 : -1596780852);
				// Hence two instances that differ in an even number of flags get the same hash and
				// only eq tells them apart, while an odd number of differences gives complementary
				// hashes.
				h ^= (!this.vertInner ? 644334506 : -644334507);
				// A mix of 0 is swapped for TYPE_HASH so the cache never holds 0.
				this.hash = (0 == h) ? BorderMatch.TYPE_HASH : h;
			}

			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first, then the shallow copy takes all ten flags and the
			// cached hash together.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
