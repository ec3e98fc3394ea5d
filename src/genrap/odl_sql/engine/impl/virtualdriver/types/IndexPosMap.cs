/*
 * Wraps a ListObjectArray of IndexPosMapEntry values as an immutable list. add returns a new map
 * around the array that arr.add produces. Equality and hashing delegate to that array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IndexPosMap : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared instance over ListObjectArray.ZERO; the public constructor builds an equal map.
		/// </summary>
		public static readonly IndexPosMap EMPTY = new IndexPosMap();
		private readonly ListObjectArray arr;
		private IndexPosMap(ListObjectArray arr) {
			this.arr = arr;
		}
		public IndexPosMap() : this(ListObjectArray.ZERO) {
		}
		public virtual bool eq(IndexPosMap obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) {
			return obj is IndexPosMap && eq((IndexPosMap)obj);
		}
		public virtual int size() {
			return arr.size();
		}
		public virtual IndexPosMap add(IndexPosMapEntry elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new IndexPosMap(arr.add(elem));
		}
		/// <summary>
		/// Casts whatever arr.get returns at ix to IndexPosMapEntry; entries only enter through
		/// add, which requires them to be non-null.
		/// </summary>
		public virtual IndexPosMapEntry get(int ix) {
			return (IndexPosMapEntry)arr.get(ix);
		}
		public override String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append('[');
			// The separator goes after every element except the last: two entries give [a, b], and
			// none gives [].
			for (int i = 0; i < size(); ++i) {
				buf.append(get(i));
				if (i < size() - 1) {
					buf.append(", ");
				}
			}
			buf.append(']');
			return buf.ToString();
		}

		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
	}
}
