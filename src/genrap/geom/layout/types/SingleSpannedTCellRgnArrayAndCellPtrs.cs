/*
 * Holds an immutable pair of a SingleTCellRgnArray and a CellLinePtrs, and both must be non-null.
 * Instances come only from create or from the setters. Each of these checks its argument and
 * builds a fresh object instead of changing this one. Equality compares the two parts through
 * their own eq methods. GetHashCode folds the parts' hashes into a value that is computed once and
 * then kept in hash.
 */
using System;
using System.Text;

namespace genrap.geom.layout.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]	
	public class SingleSpannedTCellRgnArrayAndCellPtrs : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 281910627; 
		
		/// <summary>
		/// Cached hash code, where 0 means it has not been computed yet; this is why GetHashCode
		/// never stores 0.
		/// </summary>
		private int hash; 
		
		private readonly SingleTCellRgnArray cells; 
		private readonly genrap.reportschema.CellLinePtrs ptrs; 
		
		/// <summary>
		/// Private, so every instance has passed the non-null checks in create or in a setter.
		/// </summary>
		private SingleSpannedTCellRgnArrayAndCellPtrs(SingleTCellRgnArray cells, genrap.reportschema.CellLinePtrs ptrs) {
			hash = 0; 
			this.cells = cells; 
			this.ptrs = ptrs; 
		}
		
		
		public static SingleSpannedTCellRgnArrayAndCellPtrs create(SingleTCellRgnArray cells, genrap.reportschema.CellLinePtrs ptrs) {
			schema.runtime.err.SchemaException.ensure(cells != null);
			schema.runtime.err.SchemaException.ensure(ptrs != null);
			return new SingleSpannedTCellRgnArrayAndCellPtrs(cells, ptrs); 
		}
		
		public virtual SingleTCellRgnArray getCells() {
			return cells; 
		}
		
		public virtual genrap.reportschema.CellLinePtrs getPtrs() {
			return ptrs; 
		}
		
		
		
		/// <summary>
		/// Returns a new instance with the given cells and the current ptrs, and leaves this object
		/// unchanged. The new instance starts with hash 0, so it works out its own hash when first
		/// asked.
		/// </summary>
		public virtual SingleSpannedTCellRgnArrayAndCellPtrs setCells(SingleTCellRgnArray cells){
		schema.runtime.err.SchemaException.ensure(cells != null);
		return new SingleSpannedTCellRgnArrayAndCellPtrs(cells, ptrs);
		}
		public virtual SingleSpannedTCellRgnArrayAndCellPtrs setPtrs(genrap.reportschema.CellLinePtrs ptrs){
		schema.runtime.err.SchemaException.ensure(ptrs != null);
		return new SingleSpannedTCellRgnArrayAndCellPtrs(cells, ptrs);
		}
		
		public override bool Equals(Object obj) {
			return ((obj is SingleSpannedTCellRgnArrayAndCellPtrs) && eq((SingleSpannedTCellRgnArrayAndCellPtrs) obj)); 
		}
		
		public virtual bool eq(SingleSpannedTCellRgnArrayAndCellPtrs obj) {
			if (obj == null) return false; 
			if (this == obj) return true; 
			return eqCells(this, obj)&&eqPtrs(this, obj); 
		}
		
		
		private static bool eqCells(SingleSpannedTCellRgnArrayAndCellPtrs o1, SingleSpannedTCellRgnArrayAndCellPtrs o2) {
			SingleTCellRgnArray v1 = o1.getCells(); 
			SingleTCellRgnArray v2 = o2.getCells(); 
			// Two null values count as equal; otherwise both must be non-null and must agree under
			// SingleTCellRgnArray.eq.
			return    v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)); 
		}
		private static bool eqPtrs(SingleSpannedTCellRgnArrayAndCellPtrs o1, SingleSpannedTCellRgnArrayAndCellPtrs o2) {
			genrap.reportschema.CellLinePtrs v1 = o1.getPtrs(); 
			genrap.reportschema.CellLinePtrs v2 = o2.getPtrs(); 
			return    v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)); 
		}

		
		public override String ToString() {
			StringBuilder buf = new StringBuilder(); 
			buf.Append("{"); 
			buf.Append("cells="); 
			buf.Append(getCells()); 
			buf.Append(", "); 
			buf.Append("ptrs="); 
			buf.Append(getPtrs()); 
			buf.Append("}"); 
			return buf.ToString(); 
		}
		
		
		public override int GetHashCode() {
			// The cells and ptrs fields are dereferenced without a check because create and the
			// setters never let a null through.
			if (hash == 0) {
				int result = TYPE_HASH; 
				result ^= cells.GetHashCode()+(-1610747903); 
				result ^= ptrs.GetHashCode()+(-605747051); 
				// If the XOR comes out as exactly 0, TYPE_HASH is stored instead, so the zero test
				// above does not recompute on every later call.
				hash = result == 0 ? TYPE_HASH : result; 
			}
			return hash; 
		}
		
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
		
		
	}
}
