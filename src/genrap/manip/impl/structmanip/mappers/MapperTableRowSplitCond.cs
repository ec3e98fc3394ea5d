namespace genrap.manip.impl.structmanip.mappers {
	using com.ms.vjsharp.cor;
	
	/// <summary>Implementation of the MapperTableRowSplitCond class.</summary>
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperTableRowSplitCond : genrap.manip.impl.structmanip.intf.CondSelMapper {
		private readonly int row;
		
		private readonly int pos;
		
		private readonly bool cutStart;
		
		private readonly genrap.reportschema.selAndPtrs.RSReportContPtr context;
		
		private readonly genrap.reportschema.document.RSTable table;
		
		public MapperTableRowSplitCond(genrap.reportschema.selAndPtrs.RSReportContPtr context
				,int pos,int row,bool cutStart,genrap.reportschema.document.RSTable table){
			this.context = context;
			this.pos = pos;
			this.row = row;
			this.cutStart = cutStart;
			this.table = table;
		}
		
		public virtual genrap.reportschema.document.RSCondSel tryMap(
				genrap.reportschema.document.RSCondSel selOrNull){
			genrap.reportschema.document.RSCondSel return_;
			if (selOrNull == null) {
				return_ = null;
			}
			else {
				if (selOrNull.isGrid()) {
					genrap.reportschema.document.RSGridCondSel gs = selOrNull.asGrid();
					gs = this.mapGrid(gs);
					return_ = genrap.reportschema.document.RSCondSel.createGrid(gs);
				}
				else {
					if (selOrNull.isGridCells()) {
						genrap.reportschema.document.RSGridCondSel gs = selOrNull.asGridCells();
						gs = this.mapGrid(gs);
						return_ = genrap.reportschema.document.RSCondSel.createGridCells(gs);
					}
					else {
						if (selOrNull.isNormal()) {
							genrap.reportschema.document.RSNormalCondSel normal = this.mapNormal(selOrNull.
								asNormal());
							return_ = genrap.reportschema.document.RSCondSel.createNormal(normal);
						}
						else {
							if (selOrNull.isTable()) {
								genrap.reportschema.document.RSTableCondSel table = this.tryMapTable(selOrNull.
									asTable());
								if (table == null) {
									return_ = null;
								}
								else {
									return_ = genrap.reportschema.document.RSCondSel.createTable(table);
								}
							}
							else {
								throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
							}
						}
					}
				}
			}
			return return_;
		}
		
		private genrap.reportschema.document.RSGridCondSel mapGrid(
				genrap.reportschema.document.RSGridCondSel gs){
			int gridPos = gs.getPos();
			// Grids before the split stay put. From pos on, they move one position down because
			// the split adds one element.
			if (gridPos < this.pos) {
				return gs;
			}
			else {
				// the split adds one element at pos, so grids from pos on move one position down
				return gs.setPos(gridPos + 1);
			}
		}
		
		private genrap.reportschema.document.RSTableCondSel tryMapTable(
				genrap.reportschema.document.RSTableCondSel sel){
			int tablePos = sel.getPos();
			if (tablePos < this.pos) {
				return sel;
			}
			else {
				// Tables after the split table shift by one position.
				if (tablePos > this.pos) {
					return sel.setPos(tablePos + 1);
				}
				else {
					// pos == tablePos -> this may be problematic
					// split/cut the table
					genrap.reportschema.document.RSTableSelPtrs cutRect = this.getCutRect(this.cutStart
						,this.row,this.table);
					// because of the semantics, here both parts (prev & aft) are misaligned!
					// we do not have ideal solution, and will act in some arbitrary way, different than the
					// one taken in the case of root conditions
					// full fashioned algo will coalesce the resulting rect
					bool contA = genrap.reportschema.document.SelectionHelper.inSelection(cutRect,sel
						.getBegin().getRow(),sel.getBegin().getCol(),this.table);
					bool contB = genrap.reportschema.document.SelectionHelper.inSelection(cutRect,sel
						.getEnd().getRow(),sel.getEnd().getCol(),this.table);
					// current implementation: if both positions are cut, null (although it would
					// produce quite assymetric results)
					if (contA && contB) {
						return null;
					}
					sel = sel.setBegin(MapperTableRowSplitCond.transform(cutRect,this.table,sel.getBegin
						()));
					sel = sel.setEnd(MapperTableRowSplitCond.transform(cutRect,this.table,sel.getEnd()
						));
					// With cutStart, the kept part is the second of the two new tables, at pos+1.
					if (this.cutStart) {
						sel = sel.setPos(tablePos + 1);
					}
					return sel;
				}
			}
		}
		
		private static genrap.reportschema.document.RSTableSelPtr transform(
				genrap.reportschema.document.RSTableSelPtrs rect,genrap.reportschema.document.RSTable
				 ta,genrap.reportschema.document.RSTableSelPtr a){
			int rowbeg = rect.getBegin().getRow();
			int rowend = rect.getEnd().getRow();
			if (a.getRow() < rowbeg) {
				// left unchanged
			}
			else {
				if (a.getRow() > rowend) {
					// if after cut, move cells up - the same relation
					a = a.setRow(a.getRow() - (rowend + 1 - rowbeg));
				}
				else {
					// there is a peculiar case, in which the end of selecton is in cut rect, but the
					// beginning above the cut block. In such case maintaining "cut rect" relation is
					// impossible, because it can result with "holes in row 0"
					// therefore additional arbitrary decisions must be taken
					if (rowbeg == 0) {
						// if cut rect starts at 0, move one row under cut rect, 0st col of the spanning cell
						a = a.setCol(genrap.reportschema.document.SpanHelper.getCovering(ta,rowend + 1,a.
							getCol()).getCol());
						a = a.setRow(0);
					}
					else {
						// if cut rect starts at >0, move one of aboove it, col of the spanning cell
						a = genrap.reportschema.document.SpanHelper.getCovering(ta,rowbeg - 1,a.getCol());
					}
				}
			}
			return a;
		}
		
		private genrap.reportschema.document.RSTableSelPtrs getCutRect(bool cutStart,
				int row,genrap.reportschema.document.RSTable ta){
			int rowbeg = 0;
			int rowend = ta.getRows().size() - 1;
			// With cutStart the rows [0,row) are cut, otherwise [row,last]. The rect is widened to
			// cover whole spanned cells.
			if (cutStart) {
				// cut the start - [0,ixrow_split)
				rowend = row - 1;
			}
			else {
				// cut the end - [ixrow_split,max]
				rowbeg = row;
			}
			genrap.reportschema.document.RSTableSelPtrs input = genrap.reportschema.document.NormalTableRowSelHelper
				.convertToTableSel(ta,rowbeg,rowend);
			genrap.reportschema.document.RSTableSelPtrs cutRect = genrap.reportschema.document.SelectionHelper
				.getRect(input.getBegin(),input.getEnd(),ta);
			return cutRect;
		}
		
		private genrap.reportschema.document.RSTableSelPtr mapTableSelPtr(
				genrap.reportschema.document.RSTableSelPtr ptr){
			int row = ptr.getRow();
			if (row >= this.row) {
				return ptr.setRow(row - this.row);
			}
			return ptr;
		}
		
		private genrap.reportschema.document.RSNormalCondSel mapNormal(
				genrap.reportschema.document.RSNormalCondSel sel){
			genrap.reportschema.document.RSSelPtr begin = this.mapBeginNormal(sel);
			genrap.reportschema.document.RSSelPtr end = this.mapEndNormal(sel);
			sel = sel.setBegin(begin);
			sel = sel.setEnd(end);
			return sel;
		}
		
		private genrap.reportschema.document.RSSelPtr mapEndNormal(
				genrap.reportschema.document.RSNormalCondSel sel){
			genrap.reportschema.document.RSSelPtr ptr = sel.getEnd();
			if (ptr.getPos() == this.pos) {
				return this.mapEndNormal(ptr);
			}
			else {
				// Content after the split table shifts one position because of the new table.
				if (ptr.getPos() > this.pos) {
					return ptr.setPos(ptr.getPos() + 1);
				}
				else {
					return ptr;
				}
			}
		}
		
		private genrap.reportschema.document.RSSelPtr mapBeginNormal(
				genrap.reportschema.document.RSNormalCondSel sel){
			genrap.reportschema.document.RSSelPtr ptr = sel.getBegin();
			if (ptr.getPos() == this.pos) {
				return this.mapBeginNormal(ptr);
			}
			else {
				if (ptr.getPos() > this.pos) {
					return ptr.setPos(ptr.getPos() + 1);
				}
				else {
					return ptr;
				}
			}
		}
		
		private genrap.reportschema.document.RSSelPtr mapEndNormal(
				genrap.reportschema.document.RSSelPtr ptr){
			if (ptr.getPos() != this.pos) {
				// no pos updated
				return ptr;
			}
			else {
				genrap.reportschema.document.RSSelElemPtr elemPtr = ptr.getElemPtr();
				int tableRow = this.getTableRow(elemPtr);
				if (tableRow == -1) {
					return ptr;
				}
				else {
					// With cutStart, ends at or after the split move into the new table at pos+1,
					// rebased so the split row is 0. Ends before the split keep the old table.
					if (this.cutStart) {
						tableRow -= this.row;
						if (tableRow >= 0) {
							return ptr.setElemPtr(genrap.reportschema.document.RSSelElemPtr.createTableRow(tableRow
								)).setPos(ptr.getPos() + 1);
						}
					}
					else {
						// Without cutStart, the first table keeps rows below the split, so later
						// ends clamp to row-1.
						if (tableRow >= this.row) {
							tableRow = this.row - 1;
						}
						return ptr.setElemPtr(genrap.reportschema.document.RSSelElemPtr.createTableRow(tableRow
							));
					}
				}
				return ptr;
			}
		}
		
		private genrap.reportschema.document.RSSelPtr mapBeginNormal(
				genrap.reportschema.document.RSSelPtr ptr){
			if (ptr.getPos() != this.pos) {
				// no pos updated
				return ptr;
			}
			else {
				genrap.reportschema.document.RSSelElemPtr elemPtr = ptr.getElemPtr();
				int tableRow = this.getTableRow(elemPtr);
				if (tableRow == -1) {
					return ptr;
				}
				else {
					if (this.cutStart) {
						tableRow -= this.row;
						// A begin above the split clamps to row 0 of the second table, so the
						// selection starts where that table starts.
						if (tableRow <= 0) {
							tableRow = 0;
						}
						return ptr.setElemPtr(genrap.reportschema.document.RSSelElemPtr.createTableRow(
							tableRow)).setPos(this.pos + 1);
					}
					else {
						// Without cutStart, begins at or after the split move to the second table,
						// rebased. For example, with row=3, row 5 becomes 2 at pos+1.
						if (tableRow >= this.row) {
							return ptr.setElemPtr(genrap.reportschema.document.RSSelElemPtr.createTableRow(
								tableRow - this.row)).setPos(this.pos + 1);
						}
					}
				}
				return ptr;
			}
		}
		
		private int getTableRow(genrap.reportschema.document.RSSelElemPtr elemPtr){
			if (elemPtr.isPar()) {
			}
			else {
				if (elemPtr.isTableRow()) {
					return elemPtr.asTableRow();
				}
				else {
					if (elemPtr.isGridRow() || elemPtr.isPageBr() || elemPtr.isChart()) {
					}
					else {
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			// -1 means the element has no table row and the pointer is left as it is.
			return -1;
		}
	}
}
