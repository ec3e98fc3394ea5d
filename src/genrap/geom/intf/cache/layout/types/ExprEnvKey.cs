/*
 * ExprEnvKey is an immutable value holding four nullable Integer positions (current page, page
 * count, current row, row count) and two int page-break rows. Instances come only from create or
 * from the set* methods, each of which builds a fresh object and leaves the receiver unchanged.
 * Equals, eq and GetHashCode all compare or mix the same six fields, so two keys built from equal
 * values are interchangeable in hashed collections. The hash is computed on first request and
 * cached in hash_, which is safe because no field is written after construction.
 */
using schema.runtime.@internal.datatypes;
using genrap.geom.intf.types;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.io;
using java.util;

namespace genrap.geom.intf.cache.layout.types {
	public class ExprEnvKey: ImmObject {
		/// <summary>
		/// Resets hash_ to 0 so every new instance, including those made by the set* methods,
		/// computes its own hash on first use.
		/// </summary>
		private ExprEnvKey(/* final */ java.lang.Integer currentPageOrNull, java.lang.Integer pagesCountOrNull, /* final */ java.lang.Integer currentRowOrNull, /* final */ java.lang.Integer rowsCountOrNull, int currentPageBreakRow, int lastPageBreakRow) {
			{
				hash_ = 0;
				this.currentPageOrNull_ = currentPageOrNull;
				this.pagesCountOrNull_ = pagesCountOrNull;
				this.currentRowOrNull_ = currentRowOrNull;
				this.rowsCountOrNull_ = rowsCountOrNull;
				this.currentPageBreakRow_ = currentPageBreakRow;
				this.lastPageBreakRow_ = lastPageBreakRow;
			}
		}
		/// <summary>
		/// Passes all six values straight through; the four Integer arguments may be null and the
		/// two ints take any value.
		/// </summary>
		public static ExprEnvKey create(/* final */ /* nullable */ java.lang.Integer currentPageOrNullOrNull, /* nullable */ java.lang.Integer pagesCountOrNullOrNull, /* final */ /* nullable */ java.lang.Integer currentRowOrNullOrNull, /* nullable */ java.lang.Integer rowsCountOrNullOrNull, /* final */ int currentPageBreakRow, /* final */ int lastPageBreakRow) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new ExprEnvKey(currentPageOrNullOrNull, pagesCountOrNullOrNull, currentRowOrNullOrNull, rowsCountOrNullOrNull, currentPageBreakRow, lastPageBreakRow);
		}
		public virtual /* nullable */ java.lang.Integer tryGetCurrentPageOrNull() {
			return currentPageOrNull_;
		}
		public virtual /* nullable */ java.lang.Integer tryGetPagesCountOrNull() {
			return pagesCountOrNull_;
		}
		public virtual /* nullable */ java.lang.Integer tryGetCurrentRowOrNull() {
			return currentRowOrNull_;
		}
		public virtual /* nullable */ java.lang.Integer tryGetRowsCountOrNull() {
			return rowsCountOrNull_;
		}
		public virtual int getCurrentPageBreakRow() {
			return currentPageBreakRow_;
		}
		public virtual int getLastPageBreakRow() {
			return lastPageBreakRow_;
		}
		/// <summary>
		/// Each set* method copies five fields from this and replaces one, so create(1, 10, null,
		/// null, 0, 0).setCurrentRowOrNull(5) is a new key and the first key still holds a null
		/// row.
		/// </summary>
		public virtual ExprEnvKey setCurrentPageOrNull(/* final */ /* nullable */ java.lang.Integer currentPageOrNullOrNull) {
			return new ExprEnvKey(currentPageOrNullOrNull, pagesCountOrNull_, currentRowOrNull_, rowsCountOrNull_, currentPageBreakRow_, lastPageBreakRow_);
		}
		public virtual ExprEnvKey setPagesCountOrNull(/* nullable */ java.lang.Integer pagesCountOrNullOrNull) {
			return new ExprEnvKey(currentPageOrNull_, pagesCountOrNullOrNull, currentRowOrNull_, rowsCountOrNull_, currentPageBreakRow_, lastPageBreakRow_);
		}
		public virtual ExprEnvKey setCurrentRowOrNull(/* final */ /* nullable */ java.lang.Integer currentRowOrNullOrNull) {
			return new ExprEnvKey(currentPageOrNull_, pagesCountOrNull_, currentRowOrNullOrNull, rowsCountOrNull_, currentPageBreakRow_, lastPageBreakRow_);
		}
		public virtual ExprEnvKey setRowsCountOrNull(/* nullable */ java.lang.Integer rowsCountOrNullOrNull) {
			return new ExprEnvKey(currentPageOrNull_, pagesCountOrNull_, currentRowOrNull_, rowsCountOrNullOrNull, currentPageBreakRow_, lastPageBreakRow_);
		}
		public virtual ExprEnvKey setCurrentPageBreakRow(int currentPageBreakRow) {
			SchemaException.ensure(true);
			return new ExprEnvKey(currentPageOrNull_, pagesCountOrNull_, currentRowOrNull_, rowsCountOrNull_, currentPageBreakRow, lastPageBreakRow_);
		}
		public virtual ExprEnvKey setLastPageBreakRow(int lastPageBreakRow) {
			SchemaException.ensure(true);
			return new ExprEnvKey(currentPageOrNull_, pagesCountOrNull_, currentRowOrNull_, rowsCountOrNull_, currentPageBreakRow_, lastPageBreakRow);
		}
		public override bool Equals(/* nullable */ object obj) {
			return (obj is ExprEnvKey && this.eq((ExprEnvKey)obj));
		}
		/// <summary>
		/// Returns false for null and true for the same reference without checking fields;
		/// otherwise it compares fields in declared order and stops at the first mismatch.
		/// </summary>
		public virtual bool eq(/* nullable */ ExprEnvKey obj) {
			if (obj == null) 
				{
					return false;
				}
			if (this == obj) 
				{
					return true;
				}
			return eqCurrentPageOrNull(this, obj) && eqPagesCountOrNull(this, obj) && eqCurrentRowOrNull(this, obj) && eqRowsCountOrNull(this, obj) && eqCurrentPageBreakRow(this, obj) && eqLastPageBreakRow(this, obj);
		}

		private static bool eqCurrentPageOrNull(ExprEnvKey/* final */ o1, ExprEnvKey/* final */ o2) {
			/* nullable */ java.lang.Integer p1 = o1.tryGetCurrentPageOrNull();
			/* nullable */ java.lang.Integer p2 = o2.tryGetCurrentPageOrNull();
			// Null matches only null: null against null is equal, null against 7 is unequal, and 7
			// against 7 goes through Integer.Equals.
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.Equals((object)p2))) 
				{
					return false;
				}
			return true;
		}

		private static bool eqPagesCountOrNull(ExprEnvKey/* final */ o1, ExprEnvKey/* final */ o2) {
			/* nullable */ java.lang.Integer p1 = o1.tryGetPagesCountOrNull();
			/* nullable */ java.lang.Integer p2 = o2.tryGetPagesCountOrNull();
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.Equals((object)p2))) 
				{
					return false;
				}
			return true;
		}

		private static bool eqCurrentRowOrNull(ExprEnvKey/* final */ o1, ExprEnvKey/* final */ o2) {
			/* nullable */ java.lang.Integer p1 = o1.tryGetCurrentRowOrNull();
			/* nullable */ java.lang.Integer p2 = o2.tryGetCurrentRowOrNull();
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.Equals((object)p2))) 
				{
					return false;
				}
			return true;
		}

		private static bool eqRowsCountOrNull(ExprEnvKey/* final */ o1, ExprEnvKey/* final */ o2) {
			/* nullable */ java.lang.Integer p1 = o1.tryGetRowsCountOrNull();
			/* nullable */ java.lang.Integer p2 = o2.tryGetRowsCountOrNull();
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.Equals((object)p2))) 
				{
					return false;
				}
			return true;
		}

		/// <summary>
		/// The two page-break rows are plain ints, so they are compared directly with no null
		/// handling.
		/// </summary>
		private static bool eqCurrentPageBreakRow(ExprEnvKey/* final */ o1, ExprEnvKey/* final */ o2) {
			/* final */ int p1 = o1.getCurrentPageBreakRow();
			/* final */ int p2 = o2.getCurrentPageBreakRow();
			if (p1 != p2) 
				{
					return false;
				}
			return true;
		}

		private static bool eqLastPageBreakRow(ExprEnvKey/* final */ o1, ExprEnvKey/* final */ o2) {
			/* final */ int p1 = o1.getLastPageBreakRow();
			/* final */ int p2 = o2.getLastPageBreakRow();
			if (p1 != p2) 
				{
					return false;
				}
			return true;
		}

		/// <summary>
		/// Produces text such as {currentPageOrNull=3, pagesCountOrNull=null, ...}; a null field is
		/// appended by StringBuffer as null.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("currentPageOrNull=");
			sb.append(this.tryGetCurrentPageOrNull());
			sb.append(", ");
			sb.append("pagesCountOrNull=");
			sb.append(this.tryGetPagesCountOrNull());
			sb.append(", ");
			sb.append("currentRowOrNull=");
			sb.append(this.tryGetCurrentRowOrNull());
			sb.append(", ");
			sb.append("rowsCountOrNull=");
			sb.append(this.tryGetRowsCountOrNull());
			sb.append(", ");
			sb.append("currentPageBreakRow=");
			sb.append(this.getCurrentPageBreakRow());
			sb.append(", ");
			sb.append("lastPageBreakRow=");
			sb.append(this.getLastPageBreakRow());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Holds the cached hash; 0 means it has not been computed yet.
		/// </summary>
		private /* transient */ int hash_;
		private const int TYPE_HASH = -722677593;
		public override int GetHashCode() {
			if (this.hash_ == 0) {
					int hash = ExprEnvKey.TYPE_HASH;
					// A null field contributes only its constant, while a present value adds its
					// own hash to the same constant, so null and a value are mixed in differently.
					hash ^= (this.currentPageOrNull_ != null ? this.currentPageOrNull_.GetHashCode() + 1206132866 : 1206132866);
					hash ^= (this.pagesCountOrNull_ != null ? this.pagesCountOrNull_.GetHashCode() + -269062427 : -269062427);
					hash ^= (this.currentRowOrNull_ != null ? this.currentRowOrNull_.GetHashCode() + 1866225755 : 1866225755);
					hash ^= (this.rowsCountOrNull_ != null ? this.rowsCountOrNull_.GetHashCode() + -54232816 : -54232816);
					// For example, currentPageBreakRow_ = 3 XORs in 3 + -1089234733 = -1089234730.
					hash ^= this.currentPageBreakRow_ + -1089234733;
					hash ^= this.lastPageBreakRow_ + 1490695952;
					// If the mixed result is exactly 0 it is replaced by TYPE_HASH, so the cache
					// never stores the "not computed" marker and the work is not repeated.
					this.hash_ = hash != 0 ? hash : ExprEnvKey.TYPE_HASH;
				}
			return this.hash_;
		}

		//	#mappings begin;
		private java.lang.Integer currentPageOrNull_;
		/// <summary>
		/// Only the constructor writes these fields, which keeps the cached hash_ in step with
		/// them.
		/// </summary>
		private java.lang.Integer pagesCountOrNull_;
		private java.lang.Integer currentRowOrNull_;
		private java.lang.Integer rowsCountOrNull_;
		private int currentPageBreakRow_;
		private int lastPageBreakRow_;
		//	#mappings end;
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// Returns a shallow copy whose fields, including any cached hash_, match this object,
			// so the copy's hash stays correct.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
