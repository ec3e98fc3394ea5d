/*
 * Represents one TCellRgn together with an RSLinePtrOption named next and a nextFromNewPage flag,
 * as an immutable value. create and the setters reject a null cell or next, and they always return
 * a new object. Callers therefore change a field by replacing the whole instance. eq compares the
 * three fields in order and stops at the first mismatch. GetHashCode mixes the same three fields
 * into a value that it caches in hash.
 */
using System;
using System.Text;

namespace genrap.geom.layout.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]	
	public class SingleTCellRgn : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 1939635595; 
		
		/// <summary>
		/// Cached hash code, where 0 means it has not been computed yet; GetHashCode swaps a
		/// computed 0 for TYPE_HASH so the cache still takes effect.
		/// </summary>
		private int hash; 
		
		private readonly genrap.geom.geom_doc.TCellRgn cell; 
		private readonly genrap.reportschema.RSLinePtrOption next; 
		private readonly bool nextFromNewPage; 
		
		private SingleTCellRgn(genrap.geom.geom_doc.TCellRgn cell, genrap.reportschema.RSLinePtrOption next, bool nextFromNewPage) {
			hash = 0; 
			this.cell = cell; 
			this.next = next; 
			this.nextFromNewPage = nextFromNewPage; 
		}
		
		
		/// <summary>
		/// Only cell and next can be rejected here. The third ensure has nothing to test, because
		/// nextFromNewPage is a plain bool.
		/// </summary>
		public static SingleTCellRgn create(genrap.geom.geom_doc.TCellRgn cell, genrap.reportschema.RSLinePtrOption next, bool nextFromNewPage) {
			schema.runtime.err.SchemaException.ensure(cell != null);
			schema.runtime.err.SchemaException.ensure(next != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new SingleTCellRgn(cell, next, nextFromNewPage); 
		}
		
		public virtual genrap.geom.geom_doc.TCellRgn getCell() {
			return cell; 
		}
		
		public virtual genrap.reportschema.RSLinePtrOption getNext() {
			return next; 
		}
		
		public virtual bool getNextFromNewPage() {
			return nextFromNewPage; 
		}
		
		
		
		public virtual SingleTCellRgn setCell(genrap.geom.geom_doc.TCellRgn cell){
		schema.runtime.err.SchemaException.ensure(cell != null);
		return new SingleTCellRgn(cell, next, nextFromNewPage);
		}
		public virtual SingleTCellRgn setNext(genrap.reportschema.RSLinePtrOption next){
		schema.runtime.err.SchemaException.ensure(next != null);
		return new SingleTCellRgn(cell, next, nextFromNewPage);
		}
		/// <summary>
		/// Even a call that passes the current value creates a new object, so callers should
		/// compare with eq and not by reference.
		/// </summary>
		public virtual SingleTCellRgn setNextFromNewPage(bool nextFromNewPage){
		schema.runtime.err.SchemaException.ensure(true);
		return new SingleTCellRgn(cell, next, nextFromNewPage);
		}
		
		public override bool Equals(Object obj) {
			return ((obj is SingleTCellRgn) && eq((SingleTCellRgn) obj)); 
		}
		
		public virtual bool eq(SingleTCellRgn obj) {
			if (obj == null) return false; 
			if (this == obj) return true; 
			// The && chain short-circuits, so next is compared only once the cells match, and the
			// flag only after both match.
			return eqCell(this, obj)&&eqNext(this, obj)&&eqNextFromNewPage(this, obj); 
		}
		
		
		private static bool eqCell(SingleTCellRgn o1, SingleTCellRgn o2) {
			genrap.geom.geom_doc.TCellRgn v1 = o1.getCell(); 
			genrap.geom.geom_doc.TCellRgn v2 = o2.getCell(); 
			// Null handling mirrors the other types here: two nulls are equal, and a null on one
			// side only is unequal.
			return    v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)); 
		}
		private static bool eqNext(SingleTCellRgn o1, SingleTCellRgn o2) {
			genrap.reportschema.RSLinePtrOption v1 = o1.getNext(); 
			genrap.reportschema.RSLinePtrOption v2 = o2.getNext(); 
			return    v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)); 
		}
		private static bool eqNextFromNewPage(SingleTCellRgn o1, SingleTCellRgn o2) {
		bool v1 = o1.getNextFromNewPage();
		bool v2 = o2.getNextFromNewPage();
		return   v1 == v2; 
		}

		
		public override String ToString() {
			StringBuilder buf = new StringBuilder(); 
			buf.Append("{"); 
			buf.Append("cell="); 
			buf.Append(getCell()); 
			buf.Append(", "); 
			buf.Append("next="); 
			buf.Append(getNext()); 
			buf.Append(", "); 
			buf.Append("nextFromNewPage="); 
			// Written as the literal text true or false, as in {cell=..., next=...,
			// nextFromNewPage=true}.
			buf.Append(getNextFromNewPage() ? "true" : "false"); 
			buf.Append("}"); 
			return buf.ToString(); 
		}
		
		
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH; 
				result ^= cell.GetHashCode()+(-606148942); 
				result ^= next.GetHashCode()+(-605820861); 
				// The two constants are bitwise complements of each other (~1097521917 is
				// -1097521918). So two instances that differ only in nextFromNewPage end up with
				// hashes whose bits are all inverted.
				result ^= nextFromNewPage? (-1097521918) : (1097521917); 
				// A zero result is replaced by TYPE_HASH, so the cached value is never the "not
				// computed" marker.
				hash = result == 0 ? TYPE_HASH : result; 
			}
			return hash; 
		}
		
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone() {
			// Returns a shallow copy that shares cell and next with this instance.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
		
		
	}
}
