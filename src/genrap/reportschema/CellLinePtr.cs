/*
 * Immutable value record holding a row, a column and a CellLinePtrKind, built through create or
 * the set methods, each of which checks that kind is non-null and returns a fresh instance. eq
 * decides equality by comparing row and col as numbers and kind through its own eq, and Equals
 * reaches eq only after a type test. GetHashCode caches its result in hash; the cache stays valid
 * because all three fields are readonly.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using System;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CellLinePtr : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 645257848;
		private int hash;
		private readonly System.Int32 row;
		private readonly System.Int32 col;
		private readonly genrap.reportschema.CellLinePtrKind kind;
		/// <summary>
		/// Starts hash at 0 so the first GetHashCode call computes it; it does no checks itself, so
		/// code inside the class must pass a non-null kind.
		/// </summary>
		private CellLinePtr(System.Int32 row, System.Int32 col, genrap.reportschema.CellLinePtrKind kind) {
			this.hash = 0;
			this.row = row;
			this.col = col;
			this.kind = kind;
		}
		public static CellLinePtr create(System.Int32 row, System.Int32 col, genrap.reportschema.CellLinePtrKind kind) {
			// Placeholders for row and col, which have no constraint; only kind must be non-null.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			// Required because GetHashCode calls kind.GetHashCode() without a null check.
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new CellLinePtr(row, col, kind);
		}
		public virtual System.Int32 getRow() {
			return this.row;
		}
		public virtual System.Int32 getCol() {
			return this.col;
		}
		public virtual genrap.reportschema.CellLinePtrKind getKind() {
			return this.kind;
		}
		/// <summary>
		/// Copy-on-change; the original pointer is not modified.
		/// </summary>
		public virtual CellLinePtr setRow(System.Int32 row) {
			schema.runtime.err.SchemaException.ensure(true);
			return new CellLinePtr(row, this.col, this.kind);
		}
		public virtual CellLinePtr setCol(System.Int32 col) {
			schema.runtime.err.SchemaException.ensure(true);
			return new CellLinePtr(this.row, col, this.kind);
		}
		public virtual CellLinePtr setKind(genrap.reportschema.CellLinePtrKind kind) {
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new CellLinePtr(this.row, this.col, kind);
		}
		/// <summary>
		/// A null or non-CellLinePtr argument fails the is test, so eq is never handed null from
		/// here.
		/// </summary>
		public override System.Boolean Equals(System.Object obj) {
			return (obj is CellLinePtr) && eq((CellLinePtr)obj);
		}
		/// <summary>
		/// Fields are compared in the order row, col, kind and the &amp;&amp; chain stops at the
		/// first mismatch, so kind.eq runs only when row and col already match.
		/// </summary>
		public virtual System.Boolean eq(CellLinePtr obj) {
			if (obj == null) {
				return false;
			} else if ((Object)this == (Object)obj) {
				return true;
			} else {
				return CellLinePtr.eqRow(this, obj) && CellLinePtr.eqCol(this, obj) && CellLinePtr.eqKind(this, obj);
			}
		}
		private static System.Boolean eqRow(CellLinePtr o1, CellLinePtr o2) {
			System.Int32 v1 = o1.getRow();
			System.Int32 v2 = o2.getRow();
			return v1 == v2;
		}
		private static System.Boolean eqCol(CellLinePtr o1, CellLinePtr o2) {
			System.Int32 v1 = o1.getCol();
			System.Int32 v2 = o2.getCol();
			return v1 == v2;
		}
		private static System.Boolean eqKind(CellLinePtr o1, CellLinePtr o2) {
			genrap.reportschema.CellLinePtrKind v1 = o1.getKind();
			genrap.reportschema.CellLinePtrKind v2 = o2.getKind();
			// Uses the kind's structural eq, not reference identity.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		/// <summary>
		/// Prints, for example, {row=2, col=5, kind=begin} for a begin kind, because the kind is
		/// rendered through its own ToString.
		/// </summary>
		public override System.String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("row");
			sb.append("=");
			sb.append(getRow());
			sb.append(", ");
			sb.append("col");
			sb.append("=");
			sb.append(getCol());
			sb.append(", ");
			sb.append("kind");
			sb.append("=");
			sb.append(getKind());
			sb.append("}");
			return sb.ToString();
		}
		public override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				int hashValue = TYPE_HASH;
				// Integer addition wraps on overflow under the default unchecked context, so large
				// row values do not throw.
				hashValue = hashValue ^ (this.row + 1227387530);
				hashValue = hashValue ^ (this.col + 1227373104);
				// The kind caches its own hash, so repeated calls here do not recompute it.
				hashValue = hashValue ^ (this.kind.GetHashCode() + -605906716);
				// Zero is remapped to TYPE_HASH so that the value 0 stays the "not computed"
				// marker.
				this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
