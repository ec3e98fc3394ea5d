/*
 * Holds the two halves of a split, left and right, as an immutable pair of content elements,
 * either of which may be null. create and both setters accept null and return new instances.
 * Equality treats two nulls as equal and otherwise defers to RSContentElem.eq. The hash combines
 * each element's hash with a constant for its slot and is cached after the first call.
 */
using System;
using genrap.reportschema.document;
using genrap.manip.impl.types;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.types {
	/**
		<p>
		Typ zajmujący się przechowywaniem wyniku rozbicia elementu na pól elementów z zadaną pozycją w parent.
		</p>
	*/
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SplitResult : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// May be null, as may right; tryGetLeft and tryGetRight pass null through to the caller.
		/// </summary>
		private readonly RSContentElem left;

		private readonly RSContentElem right;

		private const int TYPE_HASH = -662225993;

		private int hash;

		private SplitResult(RSContentElem left, RSContentElem right) {
			this.hash = 0;
			this.left = left;
			this.right = right;
		}

		public static SplitResult create(RSContentElem leftOrNull, RSContentElem rightOrNull) {
			return new SplitResult(leftOrNull, rightOrNull);
		}

		public virtual RSContentElem tryGetLeft() {
			return left;
		}

		public virtual RSContentElem tryGetRight() {
			return right;
		}

		/// <summary>
		/// Builds a new result that keeps the current right element.
		/// </summary>
		public virtual SplitResult setLeft(RSContentElem leftOrNull) {
			return new SplitResult(leftOrNull, right);
		}

		public virtual SplitResult setRight(RSContentElem rightOrNull) {
			return new SplitResult(left, rightOrNull);
		}

		public override bool Equals(System.Object obj) {
			return obj is SplitResult && eq((SplitResult)obj);
		}

		public virtual bool eq(SplitResult obj) {
			if (obj == null) {return false;}
			if (object.ReferenceEquals(this, obj)) {return true;}
			return eqLeft(this, obj) && eqRight(this, obj);
		}

		/// <summary>
		/// Null-aware comparison: both null is equal, and one null is unequal without calling eq.
		/// </summary>
		private static bool eqLeft(SplitResult o1, SplitResult o2) {
			RSContentElem x1 = o1.tryGetLeft();
			RSContentElem x2 = o2.tryGetLeft();
			
			if (x1 == null) {return x2 == null;} else {return x2 != null && x1.eq(x2);}
		}

		private static bool eqRight(SplitResult o1, SplitResult o2) {
			RSContentElem x1 = o1.tryGetRight();
			RSContentElem x2 = o2.tryGetRight();
			
			if (x1 == null) {return x2 == null;} else {return x2 != null && x1.eq(x2);}
		}

		public override System.String ToString() {
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("left=");
			// The cast to object lets ?? substitute the text "null" when an element is missing.
			str.Append((object)tryGetLeft() ?? "null");
			str.Append(", ");
			str.Append("right=");
			str.Append((object)tryGetRight() ?? "null");
			str.Append("}");
			return str.ToString();
		}

		/// <summary>
		/// A null element contributes only its slot constant. For example, with both sides null the
		/// stored hash is TYPE_HASH ^ -605881001 ^ -1596780852. A zero result is replaced by
		/// TYPE_HASH, so zero stays the "not computed" marker.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int r = TYPE_HASH;
				r ^= (left != null ? left.GetHashCode() + -605881001 : -605881001) ;
				r ^= (right != null ? right.GetHashCode() + -1596780852 : -1596780852) ;
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions ("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags (4227077)]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
