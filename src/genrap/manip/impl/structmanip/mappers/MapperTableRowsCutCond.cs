namespace genrap.manip.impl.structmanip.mappers {
	using com.ms.vjsharp.cor;
	
	/// <summary>Implementation of the MapperTableRowsCutCond class.</summary>
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperTableRowsCutCond : genrap.manip.impl.structmanip.intf.CondSelMapper {
		private readonly int ixRB;
		
		private readonly int ixRE;
		
		private readonly genrap.reportschema.document.RSTable table;
		
		private readonly int pos;
		
		private readonly genrap.reportschema.document.RSContentElem before;
		
		private readonly genrap.reportschema.document.RSContentElem after;
		
		private readonly genrap.reportschema.selAndPtrs.RSReportContPtr context;
		
		public MapperTableRowsCutCond(genrap.reportschema.selAndPtrs.RSReportContPtr context
				,int pos,int ixRB,int ixRE,genrap.reportschema.document.RSTable table,genrap.reportschema.document.RSContentElem
				 before,genrap.reportschema.document.RSContentElem after){
			this.ixRB = ixRB;
			this.ixRE = ixRE;
			this.table = table;
			this.context = context;
			this.pos = pos;
			this.before = before;
			this.after = after;
		}
		
		public virtual genrap.reportschema.document.RSCondSel tryMap(
				genrap.reportschema.document.RSCondSel selOrNull){
			genrap.reportschema.document.RSCondSel return_;
			if (selOrNull == null) {
				return_ = null;
			}
			else {
				if (selOrNull.isGrid() || selOrNull.isGridCells()) {
					return_ = selOrNull;
				}
				else {
					if (selOrNull.isNormal()) {
						genrap.reportschema.document.RSNormalCondSel normal = this.tryMapNormal(selOrNull
							.asNormal());
						if (normal == null) {
							return_ = null;
						}
						else {
							return_ = genrap.reportschema.document.RSCondSel.createNormal(normal);
						}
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
			return return_;
		}
		
		private genrap.reportschema.document.RSTableCondSel tryMapTable(
				genrap.reportschema.document.RSTableCondSel sel){
			// The columns-cut helper is reused for rows through its final false argument.
			return genrap.manip.impl.helpers.MapperTableColsCutHelper.tryMapTable(sel,this.pos
				,this.table,this.ixRB,this.ixRE,false);
		}
		
		private genrap.reportschema.document.RSNormalCondSel tryMapNormal(
				genrap.reportschema.document.RSNormalCondSel sel){
			if (sel.getBegin().getPos() == this.pos) {
				// begin changed
				genrap.reportschema.document.RSSelPtr mappedBegin = this.tryMapBeginNormal(sel.getBegin
					());
				if (mappedBegin == null) {
					return null;
				}
				sel = sel.setBegin(mappedBegin);
			}
			if (sel.getEnd().getPos() == this.pos) {
				// we have already tested if begin != null, we need to test end
				genrap.reportschema.document.RSSelPtr mappedEnd = this.tryMapEndNormal(sel.getEnd
					());
				if (mappedEnd == null) {
					return null;
				}
				sel = sel.setEnd(mappedEnd);
			}
			// This runs after both ends are mapped, so an inverted or empty range left by the cut
			// is dropped here.
			sel = this.checkSel(sel);
			return sel;
		}
		
		private genrap.reportschema.document.RSNormalCondSel checkSel(
				genrap.reportschema.document.RSNormalCondSel sel){
			// Only selections with both ends in the cut table are checked. Here a non-table-row
			// begin breaks the schema and throws.
			if (sel.getBegin().getPos() == sel.getEnd().getPos() && sel.getBegin().getPos() ==
				 this.pos) {
				genrap.reportschema.document.RSSelElemPtr elem = sel.getBegin().getElemPtr();
				if (elem.isTableRow()) {
					if (this.checkTableSel(elem.asTableRow(),sel.getEnd().getElemPtr().asTableRow(
						))) {
						return sel;
					}
					else {
						return null;
					}
				}
				else {
					if (elem.isGridRow() || elem.isChart() || elem.isPageBr() || elem.isPar()) {
						throw genrap.manip.impl.err.ManipErrors.wrongData();
					}
					else {
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			return sel;
		}
		
		private bool checkTableSel(int rowBeg,int rowEnd){
			// if somwwhere inside deleted block
			int max = this.table.getRows().size() - (this.ixRE - this.ixRB + 1);
			// [2,0] -  nie zaznacz niczego
			// [n,n+1] n+1, gdzie n+1 jest maxem - niczego
			// [-1,0] niczego
			if (rowBeg > rowEnd) {
				return false;
			}
			if (rowBeg >= max) {
				return false;
			}
			if (rowEnd < 0) {
				return false;
			}
			// w przeciwnym razie istnieje wiersz dla biezacej tabeli w zakresie [0,max)
			// "aktualne usuwane wiersze tabeli" odpowiadaja wierszom [ixRB,ixRE],
			// przy czym na etapie tego wywolania tabela nie jest jeszcze zmieniona
			return true;
		}
		
		private genrap.reportschema.document.RSSelPtr tryMapEndNormal(
				genrap.reportschema.document.RSSelPtr ptr){
			genrap.reportschema.document.RSSelElemPtr elemPtr = ptr.getElemPtr();
			if (elemPtr.isGridRow() || elemPtr.isPageBr() || elemPtr.isChart() || elemPtr.isPar
				()) {
				return ptr;
			}
			else {
				if (elemPtr.isTableRow()) {
					if (ptr.getPos() != this.pos) {
						// only zmiana w aktualnej tabeli dotyczy
						return ptr;
					}
					int selRow = elemPtr.asTableRow();
					// oznaczony wiersz wczesniej niz zmienione block
					// blok na pewno nie dzieli oznaczonego bloku
					if (selRow < this.ixRB) {
						return ptr;
					}
					// A begin inside the cut block is already mapped, so an end inside it moves to
					// the row just above the block.
					if (this.ixRB <= selRow && selRow <= this.ixRE) {
						// A block starting at row 0 has no row above it. The end then falls back
						// to the end of the previous content element, or the selection is dropped
						// if there is none.
						if (this.ixRB != 0) {
							return ptr.setElemPtr(genrap.reportschema.document.RSSelElemPtr.createTableRow
								(this.ixRB - 1));
						}
						else {
							// if the block was at the beginning ...
							if (this.before == null) {
								// ... but there is no previous content, null
								return null;
							}
							else {
								// ... and there is the previous content, end of the pointer
								return genrap.manip.impl.helpers.SelHelper.createPtrToEndOfContentElem(this.before
									,ptr.getPos() - 1);
							}
						}
					}
					else {
						// if oznaczony wiersz after by than deleted block, maintan is position keeping same
						// relation
						// deleted table starting at offset 3 len 4, deleted 4 5 6 7
						// arbitrary lenw and offsets admitted
						int deletedTableLen = this.ixRE - this.ixRB + 1;
						// Ends after the block move up by its length. For example, cutting rows
						// 3..6 (length 4) maps row 9 to 5.
						return ptr.setElemPtr(genrap.reportschema.document.RSSelElemPtr.createTableRow(selRow
							 - deletedTableLen));
					}
				}
				else {
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
		}
		
		private genrap.reportschema.document.RSSelPtr tryMapBeginNormal(
				genrap.reportschema.document.RSSelPtr ptr){
			genrap.reportschema.document.RSSelElemPtr elemPtr = ptr.getElemPtr();
			if (elemPtr.isGridRow() || elemPtr.isPageBr() || elemPtr.isPar() || elemPtr.isChart
				()) {
				return ptr;
			}
			else {
				if (elemPtr.isTableRow()) {
					if (ptr.getPos() != this.pos) {
						// only zmiana w aktualnej tabeli dotyczy
						return ptr;
					}
					int selRow = elemPtr.asTableRow();
					// oznaczony wiersz wczesniej niz zmienione block
					// blok na pewno nie dzieli oznaczonego bloku
					if (selRow < this.ixRB) {
						return ptr;
					}
					if (this.ixRB <= selRow && selRow <= this.ixRE) {
						// A begin inside the block takes the first surviving row, which is
						// renumbered to ixRB, unless the block reached the last row.
						if (this.ixRE != this.table.getRows().size() - 1) {
							return ptr.setElemPtr(genrap.reportschema.document.RSSelElemPtr.createTableRow
								(this.ixRB));
						}
						else {
							// if the block was at the end ...
							if (this.after == null) {
								// ... but there is no next content, null
								return null;
							}
							else {
								// ... and there is the next content, beginning of the pointer
								return genrap.manip.impl.helpers.SelHelper.createPtrToBeginOfContentElem(this.after
									,ptr.getPos() + 1);
							}
						}
					}
					else {
						// if oznaczony wiersz is after deleted block, maintan is position keeping same
						// relation
						// deleted table starting at offset 3 len 4, deleted 4 5 6 7
						// arbitrary lenw and offsets admitted
						int deletedTableLen = this.ixRE - this.ixRB + 1;
						return ptr.setElemPtr(genrap.reportschema.document.RSSelElemPtr.createTableRow
							(selRow - deletedTableLen));
					}
				}
				else {
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
		}
	}
}
