/*
 * Holds exactly one of two cases: an inside-row position wrapping an InsideRowPtr (tag 0), or a
 * before-row position holding a boxed Int32 (tag 1). Callers test isInsideRow or isBeforeRow
 * first, then call the matching accessor, which throws through ensure on the wrong case. Equality
 * compares the tag and the payload. The hash is computed once and then cached.
 */
using System;
using System.Text;
using ocean.common;
using schema.runtime.datatypes;
namespace genrap.reportschema {
	public class GridRowLinePtr : ImmObject {
		private static readonly Int32 TYPE_HASH = 1823498022;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; GetHashCode stores TYPE_HASH instead of a
		/// computed 0 so the cache test still works.
		/// </summary>
		private Int32 hash;
		private readonly Int32 variant;
		private readonly Object value;
		/// <summary>
		/// Private, so only the factories choose the tag; ensure throws on a null payload.
		/// </summary>
		private GridRowLinePtr(Int32 variant, Object value) {
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;}
		public static GridRowLinePtr createInsideRow(InsideRowPtr value) {
			return new GridRowLinePtr(0, value);
		}
		public static GridRowLinePtr createBeforeRow(Int32 value) {
			return new GridRowLinePtr(1, value);
		}
		public virtual bool isInsideRow() 		{
			return variant == 0;
		}
		public virtual InsideRowPtr asInsideRow() 		{
			schema.runtime.err.SchemaException.ensure(this.isInsideRow());
			return (InsideRowPtr)value;
		}
		public virtual bool isBeforeRow() 		{
			return variant == 1;
		}
		/// <summary>
		/// The payload is a boxed Int32, so the cast unboxes it; ensure throws first if this holds
		/// an InsideRowPtr.
		/// </summary>
		public virtual Int32 asBeforeRow() 		{
			schema.runtime.err.SchemaException.ensure(this.isBeforeRow());
			return (Int32)value;
		}
		public virtual void match() 		{
			if (isInsideRow())
				return;
			if (isBeforeRow())
				return;
			throw Err.errM(this);
		}
		/// <summary>
		/// Runs the matching accessor only for its check and cast; the returned payload is
		/// discarded.
		/// </summary>
		public virtual void matchUnpack() 		{
			if (isInsideRow()) {
				this.asInsideRow();
			} else if (isBeforeRow()) {
				this.asBeforeRow();
			} else {
				throw Err.errM(this);
			}
		}
		public static GridRowLinePtr mkInsideRow(Int32 row, RSLinePtrOptions cols) {
			return createInsideRow(InsideRowPtr.create(row, cols));
		}
		/// <summary>
		/// Produces text such as beforeRow(3) for createBeforeRow(3); the inside case embeds the
		/// InsideRowPtr's own ToString.
		/// </summary>
		public override String ToString() {
			if (this.isInsideRow()) {
				return new StringBuilder().Append("insideRow(" + this.asInsideRow() ).Append(")").ToString();
			} else		if (this.isBeforeRow()) {
				return new StringBuilder().Append("beforeRow(" + this.asBeforeRow() ).Append(")").ToString();
			} else
				throw schema.runtime.err.SchemaException.err();
		}
		public virtual Boolean eq(GridRowLinePtr obj) {
			if (obj == null)
              return false;
			if (this==obj)
			    return true;
			// Boxed Int32 payloads compare by value through Equals, and InsideRowPtr payloads
			// through their Equals override.
			if (this.variant==obj.variant &&
			(this.value==null ? obj.value==null : this.value.Equals(obj.value)))
			    return true;
			return false;
		}
		public override Boolean Equals(Object obj) {
			return ((obj is GridRowLinePtr) &&this.eq((GridRowLinePtr)obj));
		}
		public override Int32 GetHashCode() {
			if (hash == 0) {
				// The seed depends only on the tag: variant 0 gives 0*(0-79)+1601 = 1601 and
				// variant 1 gives 1*(1-79)+1601 = 1523, and the payload hash is then XORed in.
				unchecked {Int32 h =  (this.variant * (this.variant - 79) + 1601);
					if (this.value != null) {
						h^=  this.value.GetHashCode();
					} else {
						h^=TYPE_HASH;
					}
					hash = h != 0 ? h : TYPE_HASH;}}
			return hash;
		}
		public new virtual Object MemberwiseClone() {com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();}
	}

}
