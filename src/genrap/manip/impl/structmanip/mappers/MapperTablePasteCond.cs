/*
 * Keeps conditional selections pointing at the same content after a table paste at position pos.
 * tryMap sorts each selection by kind. Grid selections pass through unchanged. Normal selections
 * have their table-row endpoints shifted. Table selections on the pasted table have both cell
 * pointers shifted and then passed to MapperTablePasteHelper.map. When cross is true no shift is
 * applied, so table pointers go only through the helper and normal row pointers keep their rows.
 */
namespace genrap.manip.impl.structmanip.mappers {
	using com.ms.vjsharp.cor;
	
	/// <summary>Implementation of the MapperTablePasteCond class.</summary>
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperTablePasteCond : genrap.manip.impl.structmanip.intf.CondSelMapper {
		/// <summary>
		/// Content position of the pasted table; only normal and table selections at this position
		/// are remapped.
		/// </summary>
		private readonly int pos;
		
		/// <summary>
		/// First column at which pasted columns are inserted; table pointers at or past it move
		/// right by newCols.
		/// </summary>
		private readonly int col;
		
		private readonly int newCols;
		
		/// <summary>
		/// First row at which pasted rows are inserted; row pointers at or past it move down by
		/// newRows.
		/// </summary>
		private readonly int row;
		
		private readonly int newRows;
		
		/// <summary>
		/// When true, every row and column shift is skipped.
		/// </summary>
		private readonly bool cross;
		
		private readonly genrap.reportschema.document.RSTable table;
		
		public MapperTablePasteCond(int pos,int col,int newCols,int row,int newRows,
				bool cross,genrap.reportschema.document.RSTable table){
			this.pos = pos;
			this.col = col;
			this.newCols = newCols;
			this.row = row;
			this.newRows = newRows;
			this.cross = cross;
			this.table = table;
		}
		
		public virtual genrap.reportschema.document.RSCondSel tryMap(
				genrap.reportschema.document.RSCondSel selOrNull){
			genrap.reportschema.document.RSCondSel return_;
			if (selOrNull == null) {
				return_ = null;
			}
			else {
				// Grid selections are returned as is, whatever their position.
				if (selOrNull.isGrid() || selOrNull.isGridCells()) {
					return_ = selOrNull;
				}
				else {
					if (selOrNull.isNormal()) {
						return_ = this.mapNormal(selOrNull.asNormal());
					}
					else {
						if (selOrNull.isTable()) {
							return_ = this.mapTable(selOrNull.asTable());
						}
						else {
							// Any other selection kind is treated as an inconsistent schema.
							throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			return return_;
		}
		
		private genrap.reportschema.document.RSCondSel mapTable(
				genrap.reportschema.document.RSTableCondSel tableSel){
			// Table selections at other positions are rewrapped without change.
			if (tableSel.getPos() == this.pos) {
				genrap.reportschema.document.RSTableSelPtr begin = this.mapTableSelPtr(tableSel.
					getBegin());
				genrap.reportschema.document.RSTableSelPtr end = this.mapTableSelPtr(tableSel.getEnd
					());
				// Only rows are compared, so begin ends up with the lower row; columns are not
				// reordered.
				if (begin.getRow() > end.getRow()) {
					// swap positions
					genrap.reportschema.document.RSTableSelPtr tmp = begin;
					begin = end;
					end = tmp;
				}
				tableSel = tableSel.setBegin(begin);
				tableSel = tableSel.setEnd(end);
			}
			return genrap.reportschema.document.RSCondSel.createTable(tableSel);
		}
		
		private genrap.reportschema.document.RSTableSelPtr mapTableSelPtr(
				genrap.reportschema.document.RSTableSelPtr ptr){
			if (this.cross == false) {
				int col = ptr.getCol();
				int row = ptr.getRow();
				// Example: with col=1, newCols=2, row=3 and newRows=1, the pointer (row 3, col 0)
				// becomes (row 4, col 0) before the helper runs.
				if (col >= this.col) {
					ptr = ptr.setCol(col + this.newCols);
				}
				if (row >= this.row) {
					ptr = ptr.setRow(row + this.newRows);
				}
			}
			// Runs whether or not cross is set, after any shift.
			ptr = genrap.manip.impl.helpers.MapperTablePasteHelper.map(ptr,this.table);
			return ptr;
		}
		
		private genrap.reportschema.document.RSCondSel mapNormal(
				genrap.reportschema.document.RSNormalCondSel normalSel){
			normalSel = normalSel.setBegin(this.mapSelPtr(normalSel.getBegin(),true));
			normalSel = normalSel.setEnd(this.mapSelPtr(normalSel.getEnd(),false));
			return genrap.reportschema.document.RSCondSel.createNormal(normalSel);
		}
		
		private genrap.reportschema.document.RSSelPtr mapSelPtr(
				genrap.reportschema.document.RSSelPtr selPtr,bool begin){
			if (selPtr.getPos() == this.pos) {
				genrap.reportschema.document.RSSelElemPtr elemPtr = selPtr.getElemPtr();
				// Paragraph, grid-row, page-break and chart pointers keep their values, as do any
				// other non-table-row kinds, since no error is raised here.
				if (elemPtr.isGridRow() || elemPtr.isPageBr() || elemPtr.isPar() || elemPtr.isChart
					()) {
				}
				else {
					if (elemPtr.isTableRow()) {
						// The begin flag picks mapBeginSelElem or mapEndSelElem; both apply the
						// same shift rule.
						if (begin) {
							selPtr = genrap.reportschema.document.RSSelPtr.create(this.pos,genrap.reportschema.document.RSSelElemPtr.
								createTableRow(this.mapBeginSelElem(elemPtr.asTableRow())));
						}
						else {
							selPtr = genrap.reportschema.document.RSSelPtr.create(this.pos,genrap.reportschema.document.RSSelElemPtr.
								createTableRow(this.mapEndSelElem(elemPtr.asTableRow())));
						}
					}
				}
			}
			return selPtr;
		}
		
		private int mapEndSelElem(int selRow){
			// An end pointer on or after the paste row shifts. For example,
			// with row=2 and newRows=3, an end at row 2 becomes 5 and an end at row 4 becomes 7.
			if (!this.cross && selRow >= this.row) {
				selRow += this.newRows;
			}
			return selRow;
		}
		
		private int mapBeginSelElem(int selRow){
			if (!this.cross && selRow >= this.row) {
				selRow += this.newRows;
			}
			return selRow;
		}
	}
}
