/*
 * Links a left column name to a right column name with a checkNull flag, stored as an immutable
 * value. Both names must be non-null at create and in their setters, and every setter builds a new
 * entry from the current members. Equality needs both names to be equal as strings and the flag to
 * match. The hash mixes the two string hashes and the flag and is cached on first use.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IndexMapEntry : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1764439880;
		/// <summary>
		/// Zero means the hash is not yet computed.
		/// </summary>
		private int hash;
		private readonly string leftCol;
		private readonly string rightCol;
		private readonly bool checkNull;
		private IndexMapEntry(string leftCol, string rightCol, bool checkNull) {
			hash = 0;
			this.leftCol = leftCol;
			this.rightCol = rightCol;
			this.checkNull = checkNull;
		}
		public static IndexMapEntry create(string leftCol, string rightCol, bool checkNull) {
			schema.runtime.err.SchemaException.ensure(leftCol != null);
			schema.runtime.err.SchemaException.ensure(rightCol != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new IndexMapEntry(leftCol, rightCol, checkNull);
		}
		public virtual string getLeftCol() {
			return leftCol;
		}
		public virtual string getRightCol() {
			return rightCol;
		}
		public virtual bool getCheckNull() {
			return checkNull;
		}
		//Member Setters
		public virtual IndexMapEntry setLeftCol(string leftCol) {
			schema.runtime.err.SchemaException.ensure(leftCol != null);
			return new IndexMapEntry(leftCol, rightCol, checkNull);
		}
		public virtual IndexMapEntry setRightCol(string rightCol) {
			schema.runtime.err.SchemaException.ensure(rightCol != null);
			return new IndexMapEntry(leftCol, rightCol, checkNull);
		}
		public virtual IndexMapEntry setCheckNull(bool checkNull) {
			schema.runtime.err.SchemaException.ensure(true);
			return new IndexMapEntry(leftCol, rightCol, checkNull);
		}
		//EQUALS
		public override bool Equals(Object obj) {
			return obj is IndexMapEntry && eq((IndexMapEntry)obj);
		}
		/// <summary>
		/// Identity returns true at once; otherwise leftCol, then rightCol, then checkNull are
		/// compared, stopping at the first difference.
		/// </summary>
		public virtual bool eq(IndexMapEntry obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqLeftCol(this, obj) && eqRightCol(this, obj) && eqCheckNull(this, obj);
		}
		private static bool eqLeftCol(IndexMapEntry o1, IndexMapEntry o2) {
			string first = o1.getLeftCol();
			string second = o2.getLeftCol();
			if (first == null) {
				return second == null;
			} else {
				// string.Equals is ordinal and case-sensitive here, so "A" and "a" count as
				// different columns.
				return second != null && first.Equals(second);
			}
		}
		private static bool eqRightCol(IndexMapEntry o1, IndexMapEntry o2) {
			string first = o1.getRightCol();
			string second = o2.getRightCol();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.Equals(second);
			}
		}
		private static bool eqCheckNull(IndexMapEntry o1, IndexMapEntry o2) {
			bool first = o1.getCheckNull();
			bool second = o2.getCheckNull();
			return (first == second);
		}
		//toString
		public override String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append('{');
			buf.append("leftCol=");
			buf.append(getLeftCol());
			buf.append(", ");
			buf.append("rightCol=");
			buf.append(getRightCol());
			buf.append(", ");
			buf.append("checkNull=");
			buf.append(getCheckNull());
			buf.append('}');
			return buf.ToString();
		}
		//hashCode
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Names are hashed through StringImpl.hashCode, each offset by its own constant,
				// so swapping leftCol and rightCol generally gives a different hash even though
				// the same strings are present.
				h ^= StringImpl.hashCode(leftCol) + 1946712233;
				h ^= StringImpl.hashCode(rightCol) + 1359476500;
				// checkNull selects one of two constants, so entries that differ only in the flag
				// get different hashes.
				h ^= ((!checkNull) ? -1162137440 : 1162137439);
				// If the XOR comes to 0, TYPE_HASH (1764439880) is stored instead, because 0 would
				// read as unset.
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
