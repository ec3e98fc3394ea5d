/*
 * Holds an immutable pair of an Int32 row and an RSLinePtrOptions cols value. create and setCols
 * reject a null cols, while the row is not range-checked. The setters return copies with one field
 * replaced. Rows compare with ==, cols through RSLinePtrOptions.eq, and the hash is computed from
 * both once and kept in hash.
 */
using System;
using System.Text;
using ocean.common;
using schema.runtime.datatypes;
namespace genrap.reportschema {
	public class InsideRowPtr : ImmObject {
		private Int32 hash;
		private readonly Int32 row;
		private readonly RSLinePtrOptions cols;
		private InsideRowPtr(Int32 row, RSLinePtrOptions cols) {
			hash = 0; this.row = row; this.cols = cols;
		}
		/// <summary>
		/// Only cols must be non-null; row takes any Int32, negatives included.
		/// </summary>
		public static InsideRowPtr create(Int32 row, RSLinePtrOptions cols) {
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(cols != null);
			return new InsideRowPtr(row, cols);
		}
		public virtual Int32 getRow() 		{
			return this.row;
		}
		public virtual RSLinePtrOptions getCols() 		{
			return this.cols;
		}
		public virtual InsideRowPtr setRow(Int32 row) {
			schema.runtime.err.SchemaException.ensure(true);
			return new InsideRowPtr(row, this.cols);
		}
		public virtual InsideRowPtr setCols(RSLinePtrOptions cols) {
			schema.runtime.err.SchemaException.ensure(cols != null);
			return new InsideRowPtr(this.row, cols);
		}
		public override Boolean Equals(Object obj) {
			return ((obj is InsideRowPtr) &&this.eq((InsideRowPtr)obj));
		}
		public virtual Boolean eq(InsideRowPtr obj) {			if (obj == null)
              return false;
			if (this==obj)
			    return true;
			if ((InsideRowPtr.eqRow(this, obj) && InsideRowPtr.eqCols(this, obj)))
			    return true;
			return false;
		}
		private static Boolean eqRow(InsideRowPtr o1, InsideRowPtr o2) {
			Int32 v1 = o1.getRow();
			Int32 v2 = o2.getRow();
			return v1==v2;
		}
		private static Boolean eqCols(InsideRowPtr o1, InsideRowPtr o2) {
			RSLinePtrOptions v1 = o1.getCols();
			RSLinePtrOptions v2 = o2.getCols();
			{
				if (v1 == null) {
					if (! (v2 == null))
						return false;
				} else if (! v1.eq(v2))
					return false;}
			return true;
		}
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("row=");
			// Appends the number itself, giving output such as {row=2, cols=...}.
			sb.Append(this.getRow());
			sb.Append(", ");
			sb.Append("cols=");
			sb.Append(this.getCols());
			sb.Append("}");
			return sb.ToString();
		}
		private static readonly Int32 TYPE_HASH = -1106764304;
		/// <summary>
		/// The row value plus 1227387530 is XORed in, so row 0 contributes 1227387530 before the
		/// cols term, and unchecked wraps overflow for large rows. A zero result is replaced by
		/// TYPE_HASH so it never reads as uncomputed.
		/// </summary>
		public override Int32 GetHashCode() {if (hash == 0) {Int32 h = TYPE_HASH;
					unchecked {h ^=this.row +1227387530;
						h ^=this.cols.GetHashCode() -606139325;}
					hash = h != 0 ? h : TYPE_HASH;}
			return hash;
		}
		public new virtual Object MemberwiseClone() {com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();}
	}
}
