/*
 * Holds an immutable, partly filled set of border lines for six positions plus a nullable flag for
 * adding border thickness. Any field may be null; create and the set methods store their arguments
 * as given and return a new instance, so the receiver never changes. eq matches fields in
 * declaration order, treating null as equal only to null, with line parts compared by their own eq
 * and the flag by Equals. GetHashCode mixes each part's hash, or a bare constant for a null, into
 * a seed and caches the result.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BorderModify : ImmObject
	{
		/// <summary>
		/// Seed for the hash, and the value kept when the mix comes to 0.
		/// </summary>
		private const int TYPE_HASH = 1383291942;
		private int hash;

		/// <summary>
		/// The six line parts are independent; nothing requires any of them to be set or ties one
		/// to another.
		/// </summary>
		private readonly genrap.reportschema.@base.RSBorderLine left;
		private readonly genrap.reportschema.@base.RSBorderLine center;
		private readonly genrap.reportschema.@base.RSBorderLine right;
		private readonly genrap.reportschema.@base.RSBorderLine top;
		private readonly genrap.reportschema.@base.RSBorderLine middle;
		private readonly genrap.reportschema.@base.RSBorderLine bottom;
		/// <summary>
		/// A java.lang.Boolean rather than bool, so it has three states: null, true and false.
		/// </summary>
		private readonly java.lang.Boolean addBorderThickness;

		private BorderModify(genrap.reportschema.@base.RSBorderLine left, genrap.reportschema.@base.RSBorderLine center, genrap.reportschema.@base.RSBorderLine right, genrap.reportschema.@base.RSBorderLine top, genrap.reportschema.@base.RSBorderLine middle, genrap.reportschema.@base.RSBorderLine bottom, java.lang.Boolean addBorderThickness)
		{
			this.hash = 0;

			this.left = left;
			this.center = center;
			this.right = right;
			this.top = top;
			this.middle = middle;
			this.bottom = bottom;
			this.addBorderThickness = addBorderThickness;
		}

		/// <summary>
		/// No argument is checked; an instance with all seven fields null is valid and equals any
		/// other such instance.
		/// </summary>
		public static BorderModify create(genrap.reportschema.@base.RSBorderLine leftOrNull, genrap.reportschema.@base.RSBorderLine centerOrNull, genrap.reportschema.@base.RSBorderLine rightOrNull, genrap.reportschema.@base.RSBorderLine topOrNull, genrap.reportschema.@base.RSBorderLine middleOrNull, genrap.reportschema.@base.RSBorderLine bottomOrNull, java.lang.Boolean addBorderThicknessOrNull)
		{

			return new BorderModify(leftOrNull, centerOrNull, rightOrNull, topOrNull, middleOrNull, bottomOrNull, addBorderThicknessOrNull);
		}

		public virtual genrap.reportschema.@base.RSBorderLine tryGetLeft()
		{
			return this.left;
		}

		public virtual genrap.reportschema.@base.RSBorderLine tryGetCenter()
		{
			return this.center;
		}

		public virtual genrap.reportschema.@base.RSBorderLine tryGetRight()
		{
			return this.right;
		}

		public virtual genrap.reportschema.@base.RSBorderLine tryGetTop()
		{
			return this.top;
		}

		public virtual genrap.reportschema.@base.RSBorderLine tryGetMiddle()
		{
			return this.middle;
		}

		public virtual genrap.reportschema.@base.RSBorderLine tryGetBottom()
		{
			return this.bottom;
		}

		/// <summary>
		/// May return null when no flag was given, so a caller cannot treat the result as a plain
		/// true or false.
		/// </summary>
		public virtual java.lang.Boolean tryGetAddBorderThickness()
		{
			return this.addBorderThickness;
		}

		/// <summary>
		/// Passing null clears left in the copy; e.g. m.setLeft(null).tryGetLeft() is null while
		/// m.tryGetLeft() keeps its value.
		/// </summary>
		public virtual BorderModify setLeft(genrap.reportschema.@base.RSBorderLine leftOrNull)
		{
			return new BorderModify(leftOrNull, center, right, top, middle, bottom, addBorderThickness);
		}

		public virtual BorderModify setCenter(genrap.reportschema.@base.RSBorderLine centerOrNull)
		{
			return new BorderModify(left, centerOrNull, right, top, middle, bottom, addBorderThickness);
		}

		public virtual BorderModify setRight(genrap.reportschema.@base.RSBorderLine rightOrNull)
		{
			return new BorderModify(left, center, rightOrNull, top, middle, bottom, addBorderThickness);
		}

		public virtual BorderModify setTop(genrap.reportschema.@base.RSBorderLine topOrNull)
		{
			return new BorderModify(left, center, right, topOrNull, middle, bottom, addBorderThickness);
		}

		public virtual BorderModify setMiddle(genrap.reportschema.@base.RSBorderLine middleOrNull)
		{
			return new BorderModify(left, center, right, top, middleOrNull, bottom, addBorderThickness);
		}

		public virtual BorderModify setBottom(genrap.reportschema.@base.RSBorderLine bottomOrNull)
		{
			return new BorderModify(left, center, right, top, middle, bottomOrNull, addBorderThickness);
		}

		public virtual BorderModify setAddBorderThickness(java.lang.Boolean addBorderThicknessOrNull)
		{
			return new BorderModify(left, center, right, top, middle, bottom, addBorderThicknessOrNull);
		}

		public override bool Equals(Object obj)
		{
			return obj is BorderModify && this.eq((BorderModify)obj);
		}

		public virtual bool eq(BorderModify obj)
		{
			if (null == obj) {
				return false;
			}

			if ((object)this == (object)obj) {
				return true;
			}

			// Short-circuits at the first field that differs, so the flag is reached only when all
			// six lines match.
			return eqLeft(this, obj) && eqCenter(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqMiddle(this, obj) && eqBottom(this, obj) && eqAddBorderThickness(this, obj);
		}

		/// <summary>
		/// Both null gives true, exactly one null gives false, otherwise RSBorderLine's eq decides;
		/// the five line helpers below follow the same rule.
		/// </summary>
		private static bool eqLeft(BorderModify o1, BorderModify o2)
		{
			genrap.reportschema.@base.RSBorderLine v1 = o1.tryGetLeft();
			genrap.reportschema.@base.RSBorderLine v2 = o2.tryGetLeft();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqCenter(BorderModify o1, BorderModify o2)
		{
			genrap.reportschema.@base.RSBorderLine v1 = o1.tryGetCenter();
			genrap.reportschema.@base.RSBorderLine v2 = o2.tryGetCenter();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqRight(BorderModify o1, BorderModify o2)
		{
			genrap.reportschema.@base.RSBorderLine v1 = o1.tryGetRight();
			genrap.reportschema.@base.RSBorderLine v2 = o2.tryGetRight();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqTop(BorderModify o1, BorderModify o2)
		{
			genrap.reportschema.@base.RSBorderLine v1 = o1.tryGetTop();
			genrap.reportschema.@base.RSBorderLine v2 = o2.tryGetTop();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqMiddle(BorderModify o1, BorderModify o2)
		{
			genrap.reportschema.@base.RSBorderLine v1 = o1.tryGetMiddle();
			genrap.reportschema.@base.RSBorderLine v2 = o2.tryGetMiddle();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqBottom(BorderModify o1, BorderModify o2)
		{
			genrap.reportschema.@base.RSBorderLine v1 = o1.tryGetBottom();
			genrap.reportschema.@base.RSBorderLine v2 = o2.tryGetBottom();

			if (null == v1) {
				return (null == v2);
			} else {
				return (null != v2) && v1.eq(v2);
			}
		}

		private static bool eqAddBorderThickness(BorderModify o1, BorderModify o2)
		{
			java.lang.Boolean v1 = o1.tryGetAddBorderThickness();
			java.lang.Boolean v2 = o2.tryGetAddBorderThickness();

			// The casts to object make these plain reference null tests on the Boolean wrapper.
			if (null == (object)v1) {
				return (null == (object)v2);
			} else {
				// Equals compares the wrapped values, so two distinct Boolean objects both holding
				// true count as equal.
				return (null != (object)v2) && v1.Equals((object)v2);
			}
		}

		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("left=");
			buf.append((object)this.tryGetLeft());
			buf.append(", ");
			buf.append("center=");
			buf.append((object)this.tryGetCenter());
			buf.append(", ");
			buf.append("right=");
			buf.append((object)this.tryGetRight());
			buf.append(", ");
			buf.append("top=");
			buf.append((object)this.tryGetTop());
			buf.append(", ");
			buf.append("middle=");
			buf.append((object)this.tryGetMiddle());
			buf.append(", ");
			buf.append("bottom=");
			buf.append((object)this.tryGetBottom());
			buf.append(", ");
			buf.append("addBorderThickness=");
			// Null parts, the flag included, go through append(object) and print as null.
			buf.append((object)this.tryGetAddBorderThickness());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (0 == this.hash) {
				int h = BorderModify.TYPE_HASH;
				// A null part adds only its constant, so a null part and a part whose hash is 0
				// contribute the same bits; equal instances get equal hashes as long as equal
				// parts hash equally.
				h ^= (null != this.left ? this.left.GetHashCode() + -605881001 : -605881001);
				h ^= (null != this.center ? this.center.GetHashCode() + 1606489509 : 1606489509);
				h ^= (null != this.right ? this.right.GetHashCode() + -1596780852 : -1596780852);
				h ^= (null != this.top ? this.top.GetHashCode() + 1227389445 : 1227389445);
				h ^= (null != this.middle ? this.middle.GetHashCode() + 1896162021 : 1896162021);
				h ^= (null != this.bottom ? this.bottom.GetHashCode() + 1587274619 : 1587274619);
				// The flag's contribution comes from the Boolean wrapper's hash, so true and false
				// give different bits and null gives the bare constant.
				h ^= (null != (object)this.addBorderThickness ? this.addBorderThickness.GetHashCode() + -1606209769 : -1606209769);
				// A 0 result is swapped for TYPE_HASH so a 0 in hash still means not yet computed.
				this.hash = (0 == h) ? BorderModify.TYPE_HASH : h;
			}

			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first; the shallow copy then refers to the same line objects
			// and keeps the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
