/*
 * Holds one TableRgn with a TableRowItemPos called next and a nextFromNewPage flag, as an
 * immutable value. create and the setters check that table and next are non-null. They return
 * fresh instances and leave the original untouched, cached hash included. eq compares table, then
 * next, then the flag. GetHashCode combines the same three fields once and stores the result in
 * hash.
 */
using System;
using System.Text;

namespace genrap.geom.layout.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]	
	public class SingleTableRgn : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = -1586121037; 
		
		/// <summary>
		/// Cached hash code, where 0 means it has not been computed yet.
		/// </summary>
		private int hash; 
		
		private readonly genrap.geom.geom_doc.TableRgn table; 
		private readonly TableRowItemPos next; 
		private readonly bool nextFromNewPage; 
		
		private SingleTableRgn(genrap.geom.geom_doc.TableRgn table, TableRowItemPos next, bool nextFromNewPage) {
			hash = 0; 
			this.table = table; 
			this.next = next; 
			this.nextFromNewPage = nextFromNewPage; 
		}
		
		
		/// <summary>
		/// table and next must be non-null; nextFromNewPage is a bool, so its ensure has no
		/// condition to test.
		/// </summary>
		public static SingleTableRgn create(genrap.geom.geom_doc.TableRgn table, TableRowItemPos next, bool nextFromNewPage) {
			schema.runtime.err.SchemaException.ensure(table != null);
			schema.runtime.err.SchemaException.ensure(next != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new SingleTableRgn(table, next, nextFromNewPage); 
		}
		
		public virtual genrap.geom.geom_doc.TableRgn getTable() {
			return table; 
		}
		
		public virtual TableRowItemPos getNext() {
			return next; 
		}
		
		public virtual bool getNextFromNewPage() {
			return nextFromNewPage; 
		}
		
		
		
		public virtual SingleTableRgn setTable(genrap.geom.geom_doc.TableRgn table){
		schema.runtime.err.SchemaException.ensure(table != null);
		return new SingleTableRgn(table, next, nextFromNewPage);
		}
		/// <summary>
		/// Builds a new instance with the given next and the current table and flag, and its hash
		/// is computed afresh when first asked.
		/// </summary>
		public virtual SingleTableRgn setNext(TableRowItemPos next){
		schema.runtime.err.SchemaException.ensure(next != null);
		return new SingleTableRgn(table, next, nextFromNewPage);
		}
		public virtual SingleTableRgn setNextFromNewPage(bool nextFromNewPage){
		schema.runtime.err.SchemaException.ensure(true);
		return new SingleTableRgn(table, next, nextFromNewPage);
		}
		
		public override bool Equals(Object obj) {
			return ((obj is SingleTableRgn) && eq((SingleTableRgn) obj)); 
		}
		
		public virtual bool eq(SingleTableRgn obj) {
			if (obj == null) return false; 
			if (this == obj) return true; 
			// Compares in order and stops at the first field that differs.
			return eqTable(this, obj)&&eqNext(this, obj)&&eqNextFromNewPage(this, obj); 
		}
		
		
		private static bool eqTable(SingleTableRgn o1, SingleTableRgn o2) {
			genrap.geom.geom_doc.TableRgn v1 = o1.getTable(); 
			genrap.geom.geom_doc.TableRgn v2 = o2.getTable(); 
			return    v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)); 
		}
		private static bool eqNext(SingleTableRgn o1, SingleTableRgn o2) {
			TableRowItemPos v1 = o1.getNext(); 
			TableRowItemPos v2 = o2.getNext(); 
			return    v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)); 
		}
		private static bool eqNextFromNewPage(SingleTableRgn o1, SingleTableRgn o2) {
		bool v1 = o1.getNextFromNewPage();
		bool v2 = o2.getNextFromNewPage();
		return   v1 == v2; 
		}

		
		public override String ToString() {
			StringBuilder buf = new StringBuilder(); 
			buf.Append("{"); 
			buf.Append("table="); 
			buf.Append(getTable()); 
			buf.Append(", "); 
			buf.Append("next="); 
			buf.Append(getNext()); 
			buf.Append(", "); 
			buf.Append("nextFromNewPage="); 
			buf.Append(getNextFromNewPage() ? "true" : "false"); 
			buf.Append("}"); 
			return buf.ToString(); 
		}
		
		
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH; 
				result ^= table.GetHashCode()+(-1595176834); 
				// The offset for next and the two flag constants below are the same values
				// SingleTCellRgn uses for its fields of those names. The types differ in TYPE_HASH
				// and in the offset for their first field.
				result ^= next.GetHashCode()+(-605820861); 
				// -1097521918 and 1097521917 are bitwise complements of each other, so switching
				// nextFromNewPage inverts every bit of result.
				result ^= nextFromNewPage? (-1097521918) : (1097521917); 
				// A zero result is swapped for TYPE_HASH so the cached value never looks
				// uncomputed.
				hash = result == 0 ? TYPE_HASH : result; 
			}
			return hash; 
		}
		
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public new virtual Object MemberwiseClone() {
			// Returns a shallow copy that shares table and next with this instance.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
		
		
	}
}
