/*
 * Pairs a left and a right IndexPosMap as an immutable value. Both sides must be non-null, and
 * setLeft and setRight each return a new pair instead of altering this one. Equality compares left
 * then right through IndexPosMap.eq, which compares the underlying arrays. The hash is cached
 * after first use.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FullIndexPosMap : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1487763371;
		private int hash;
		private readonly IndexPosMap left;
		private readonly IndexPosMap right;
		private FullIndexPosMap(IndexPosMap left, IndexPosMap right) {
			hash = 0;
			this.left = left;
			this.right = right;
		}
		public static FullIndexPosMap create(IndexPosMap left, IndexPosMap right) {
			schema.runtime.err.SchemaException.ensure(left != null);
			schema.runtime.err.SchemaException.ensure(right != null);
			return new FullIndexPosMap(left, right);
		}
		public virtual IndexPosMap getLeft() {
			return left;
		}
		public virtual IndexPosMap getRight() {
			return right;
		}
		//Member Setters
		public virtual FullIndexPosMap setLeft(IndexPosMap left) {
			schema.runtime.err.SchemaException.ensure(left != null);
			return new FullIndexPosMap(left, right);
		}
		public virtual FullIndexPosMap setRight(IndexPosMap right) {
			schema.runtime.err.SchemaException.ensure(right != null);
			return new FullIndexPosMap(left, right);
		}
		//EQUALS
		public override bool Equals(Object obj) {
			return obj is FullIndexPosMap && eq((FullIndexPosMap)obj);
		}
		public virtual bool eq(FullIndexPosMap obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// The order only affects cost: right is compared only when left already matches.
			return eqLeft(this, obj) && eqRight(this, obj);
		}
		private static bool eqLeft(FullIndexPosMap o1, FullIndexPosMap o2) {
			IndexPosMap first = o1.getLeft();
			IndexPosMap second = o2.getLeft();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.eq(second);
			}
		}
		private static bool eqRight(FullIndexPosMap o1, FullIndexPosMap o2) {
			IndexPosMap first = o1.getRight();
			IndexPosMap second = o2.getRight();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.eq(second);
			}
		}
		//toString
		public override String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append('{');
			buf.append("left=");
			buf.append(getLeft());
			buf.append(", ");
			buf.append("right=");
			buf.append(getRight());
			buf.append('}');
			return buf.ToString();
		}
		//hashCode
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Each side's hash is offset by a different constant before the XOR. Swapping left
				// and right therefore generally changes the result, and equal sides do not cancel
				// to 0, since x+a and x+b differ whenever a and b differ.
				h ^= left.GetHashCode() + -605881001;
				h ^= right.GetHashCode() + -1596780852;
				// A zero outcome is replaced by TYPE_HASH so that the hash == 0 test keeps meaning
				// not yet computed.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
