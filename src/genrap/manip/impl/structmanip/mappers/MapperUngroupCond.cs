namespace genrap.manip.impl.structmanip.mappers {
	using com.ms.vjsharp.cor;
	
	/// <summary>Implementation of the MapperUngroupCond class.</summary>
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperUngroupCond : genrap.manip.impl.structmanip.intf.CondSelMapper {
		private readonly int pos;
		
		private readonly bool inside;
		
		public MapperUngroupCond(int pos,bool inside){
			this.pos = pos;
			this.inside = inside;
		}
		
		public virtual genrap.reportschema.document.RSCondSel tryMap(
				genrap.reportschema.document.RSCondSel selOrNull){
			genrap.reportschema.document.RSCondSel return_;
			if (selOrNull == null) {
				return_ = null;
			}
			else {
				if (this.inside) {
					return_ = this.tryMapInside(selOrNull);
				}
				else {
					return_ = this.tryMapOutside(selOrNull);
				}
			}
			return return_;
		}
		
		/// <summary>If block is ungettable, the entire conditional selection must be discarded
		/// 	</summary>
		private genrap.reportschema.document.RSCondSel tryMapOutside(
				genrap.reportschema.document.RSCondSel sel){
			genrap.reportschema.document.RSCondSel return_;
			if (sel.isNormal()) {
				genrap.reportschema.document.RSNormalCondSel normal = sel.asNormal();
				// A normal selection with either end in the removed block is discarded, even if
				// the other end lies elsewhere.
				if (normal.getBegin().getPos() == this.pos || normal.getEnd().getPos() == this.pos
					) {
					// removed block or under removed block
					return_ = null;
				}
				else {
					return_ = sel;
				}
			}
			else {
				if (sel.isGrid()) {
					if (sel.asGrid().getPos() == this.pos) {
						// removed block
						return_ = null;
					}
					else {
						return_ = sel;
					}
				}
				else {
					if (sel.isGridCells()) {
						if (sel.asGridCells().getPos() == this.pos) {
							// removed block or under removed block
							return_ = null;
						}
						else {
							return_ = sel;
						}
					}
					else {
						// Table selections are kept whatever their position.
						if (sel.isTable()) {
							// table inside never removed, regardless of line of this block, because all reasons of
							// removal are free of races
							return_ = sel;
						}
						else {
							throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			return return_;
		}
		
		private genrap.reportschema.document.RSCondSel tryMapInside(
				genrap.reportschema.document.RSCondSel sel){
			// as the nearest ancestor is removed (and the block is ungettable), descendant can't hold selections
			// tables (as they are gettable)
			if (sel.isNormal()) {
				return null;
			}
			else {
				if (sel.isGrid()) {
					return genrap.reportschema.document.RSCondSel.createGrid(sel.asGrid().setPos(this
						.pos));
				}
				else {
					if (sel.isGridCells()) {
						return genrap.reportschema.document.RSCondSel.createGridCells(sel.asGridCells().
							setPos(this.pos));
					}
					else {
						if (sel.isTable()) {
							return null;
						}
						else {
							throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
						}
					}
				}
			}
		}
	}
}
