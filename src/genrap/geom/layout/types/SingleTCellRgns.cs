/*
 * Packages a SingleTCellRgnArray with the TableLayoutCmd to run next and two flags,
 * nextFromNewPage and addRow, as an immutable value. create and the setters check that cells and
 * nextCmd are non-null, and they always build a new instance. A changed field therefore means a
 * new object whose hash cache is empty. eq walks cells, nextCmd, nextFromNewPage and addRow in
 * that order. GetHashCode XORs a term from each of the same four fields onto TYPE_HASH and caches
 * the result.
 */
using System;
using System.Text;

namespace genrap.geom.layout.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]	
	public class SingleTCellRgns : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = -838584; 
		
		/// <summary>
		/// Cached hash code, where 0 means it has not been computed yet.
		/// </summary>
		private int hash; 
		
		private readonly SingleTCellRgnArray cells; 
		private readonly TableLayoutCmd nextCmd; 
		private readonly bool nextFromNewPage; 
		private readonly bool addRow; 
		
		private SingleTCellRgns(SingleTCellRgnArray cells, TableLayoutCmd nextCmd, bool nextFromNewPage, bool addRow) {
			hash = 0; 
			this.cells = cells; 
			this.nextCmd = nextCmd; 
			this.nextFromNewPage = nextFromNewPage; 
			this.addRow = addRow; 
		}
		
		
		/// <summary>
		/// Only the two reference arguments are checked; the two ensure(true) lines cover the bool
		/// parameters, which cannot be null.
		/// </summary>
		public static SingleTCellRgns create(SingleTCellRgnArray cells, TableLayoutCmd nextCmd, bool nextFromNewPage, bool addRow) {
			schema.runtime.err.SchemaException.ensure(cells != null);
			schema.runtime.err.SchemaException.ensure(nextCmd != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new SingleTCellRgns(cells, nextCmd, nextFromNewPage, addRow); 
		}
		
		public virtual SingleTCellRgnArray getCells() {
			return cells; 
		}
		
		public virtual TableLayoutCmd getNextCmd() {
			return nextCmd; 
		}
		
		public virtual bool getNextFromNewPage() {
			return nextFromNewPage; 
		}
		
		public virtual bool getAddRow() {
			return addRow; 
		}
		
		
		
		
		/// <summary>
		/// Returns a copy with new cells and the other three fields unchanged; this instance keeps
		/// its cached hash.
		/// </summary>
		public virtual SingleTCellRgns setCells(SingleTCellRgnArray cells){
		schema.runtime.err.SchemaException.ensure(cells != null);
		return new SingleTCellRgns(cells, nextCmd, nextFromNewPage, addRow);
		}
		public virtual SingleTCellRgns setNextCmd(TableLayoutCmd nextCmd){
		schema.runtime.err.SchemaException.ensure(nextCmd != null);
		return new SingleTCellRgns(cells, nextCmd, nextFromNewPage, addRow);
		}
		public virtual SingleTCellRgns setNextFromNewPage(bool nextFromNewPage){
		schema.runtime.err.SchemaException.ensure(true);
		return new SingleTCellRgns(cells, nextCmd, nextFromNewPage, addRow);
		}
		public virtual SingleTCellRgns setAddRow(bool addRow){
		schema.runtime.err.SchemaException.ensure(true);
		return new SingleTCellRgns(cells, nextCmd, nextFromNewPage, addRow);
		}
		
		public override bool Equals(Object obj) {
			return ((obj is SingleTCellRgns) && eq((SingleTCellRgns) obj)); 
		}
		
		public virtual bool eq(SingleTCellRgns obj) {
			if (obj == null) return false; 
			if (this == obj) return true; 
			// Short-circuits left to right, so the cheaper flag comparisons run only after cells
			// and nextCmd already match.
			return eqCells(this, obj)&&eqNextCmd(this, obj)&&eqNextFromNewPage(this, obj)&&eqAddRow(this, obj); 
		}
		
		
		private static bool eqCells(SingleTCellRgns o1, SingleTCellRgns o2) {
			SingleTCellRgnArray v1 = o1.getCells(); 
			SingleTCellRgnArray v2 = o2.getCells(); 
			// Two nulls compare equal; otherwise both arrays must be non-null and agree under
			// SingleTCellRgnArray.eq, which compares the wrapped ObjectArrays.
			return    v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)); 
		}
		private static bool eqNextCmd(SingleTCellRgns o1, SingleTCellRgns o2) {
			TableLayoutCmd v1 = o1.getNextCmd(); 
			TableLayoutCmd v2 = o2.getNextCmd(); 
			return    v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)); 
		}
		private static bool eqNextFromNewPage(SingleTCellRgns o1, SingleTCellRgns o2) {
		bool v1 = o1.getNextFromNewPage();
		bool v2 = o2.getNextFromNewPage();
		return   v1 == v2; 
		}
		
		private static bool eqAddRow(SingleTCellRgns o1, SingleTCellRgns o2) {
		bool v1 = o1.getAddRow();
		bool v2 = o2.getAddRow();
		return   v1 == v2; 
		}

		
		public override String ToString() {
			StringBuilder buf = new StringBuilder(); 
			buf.Append("{"); 
			buf.Append("cells="); 
			buf.Append(getCells()); 
			buf.Append(", "); 
			buf.Append("nextCmd="); 
			buf.Append(getNextCmd()); 
			buf.Append(", "); 
			buf.Append("nextFromNewPage="); 
			// Flags are printed as the literal text true or false.
			buf.Append(getNextFromNewPage() ? "true" : "false"); 
			buf.Append(", "); 
			buf.Append("addRow="); 
			buf.Append(getAddRow() ? "true" : "false"); 
			buf.Append("}"); 
			return buf.ToString(); 
		}
		
		
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH; 
				// The offset added to cells is the same one used for the cells field of
				// SingleSpannedTCellRgnArrayAndCellPtrs. The same array therefore contributes the
				// same term in both types, and the different TYPE_HASH values give the two types
				// different starting points.
				result ^= cells.GetHashCode()+(-1610747903); 
				result ^= nextCmd.GetHashCode()+(-556624393); 
				result ^= nextFromNewPage? (-1097521918) : (1097521917); 
				// The two addRow constants are bitwise complements, as are the two nextFromNewPage
				// constants. Toggling just one of the flags inverts every bit of result.
				result ^= addRow? (1547977417) : (-1547977418); 
				// Replaces a zero result with TYPE_HASH so the cache test above still sees the
				// hash as computed.
				hash = result == 0 ? TYPE_HASH : result; 
			}
			return hash; 
		}
		
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone() {
			// The copy is shallow and shares cells and nextCmd with this instance.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
		
		
	}
}
