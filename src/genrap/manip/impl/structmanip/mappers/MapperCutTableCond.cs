/*
 * Maps a condition selection onto the part of table at position pos that covers columns ixCB..ixCE
 * and rows ixRB..ixRE, and re-expresses it in cutTable coordinates at position 0. Normal
 * selections become a row range through tryMapNormal. Table selections at pos are first normalised
 * to a rectangle by SelectionHelper.getRect and then clipped by tryMapTable. Grid and grid-cell
 * selections, and table selections at other positions, map to null.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{

	public class MapperCutTableCond : genrap.manip.impl.structmanip.intf.CondSelMapper
	{
		private readonly int pos;
		/// <summary>
		/// Inclusive column and row bounds of the cut rectangle, in the coordinates of table.
		/// </summary>
		private readonly int ixCB, ixCE, ixRB, ixRE;
		private readonly RSTable table;
		/// <summary>
		/// Table the mapped selections refer to; re-based pointers are resolved against it.
		/// </summary>
		private readonly RSTable cutTable;
		public MapperCutTableCond(int pos, int ixCB, int ixCE, int ixRB, int ixRE, RSTable table, RSTable cutTable)
		{
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.ixRB = ixRB;
			this.ixRE = ixRE;
			this.table = table;
			this.cutTable = cutTable;
		}
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperCutTableCond _this = this;
			RSNormalCondSel sel;
			RSTableCondSel tableSel;
			RSTableSelPtr bPtr, ePtr;
			RSTableSelPtrs ptrs;
			RSCondSel retVal;
			if (selOrNull == null)
			{
				retVal = null;
			}
			else if (selOrNull.isNormal())
			{
				sel = selOrNull.asNormal();
				retVal = _this.tryMapNormal(sel);
			}
			else if (selOrNull.isGrid() || selOrNull.isGridCells())
			{
				retVal = null;
			}
			else if (selOrNull.isTable())
			{
				if (selOrNull.asTable().getPos() == pos)
				{
					tableSel = selOrNull.asTable();
					bPtr = tableSel.getBegin();
					ePtr = tableSel.getEnd();
					ptrs = SelectionHelper.getRect(bPtr, ePtr, table);
					retVal = _this.tryMapTable(ptrs.getBegin().getRow(), ptrs.getBegin().getCol(), ptrs.getEnd().getRow(), ptrs.getEnd().getCol());
				}
				else
				{
					retVal = null;
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return retVal;
		}

		/// <summary>
		/// Handles a normal selection spanning positions bPos..ePos, returning null when it misses
		/// pos. Rows default to the full cut height 0..ixRE-ixRB. Only an endpoint at pos narrows
		/// them, after getMinTableRow or getMaxTableRow has adjusted its row within table. For
		/// example, with rows 3..6 cut, a begin row that resolves to 5 gives bRow 2. cutTable then
		/// turns the row range into table pointers.
		/// </summary>
		private RSCondSel tryMapNormal(RSNormalCondSel sel)
		{
			MapperCutTableCond _this = this;
			int bPos = sel.getBegin().getPos();
			int ePos = sel.getEnd().getPos();
			int bRow = 0, eRow = ixRE - ixRB;
			int row, newRow;
			RSCondSel retVal;
			if (bPos > pos || ePos < pos)
			{
				retVal = null;
			}
			else
			{
				if (bPos == pos)
				{
					row = _this.getTableRow(sel.getBegin());
					row = NormalTableRowSelHelper.getMinTableRow(table, row);
					if (row > ixRE)
					{
						return null;
					}
					if (row > ixRB)
					{
						bRow = row - ixRB;
					}
					else
					{
						// The start lies at or before the cut, so it clamps to the first cut row,
						// which is 0 after re-basing.
						bRow = ixRB - ixRB;
					}
				}
				if (ePos == pos)
				{
					newRow = _this.getTableRow(sel.getEnd());
					newRow = NormalTableRowSelHelper.getMaxTableRow(table, newRow);
					if (newRow < ixRB)
					{
						return null;
					}
					if (newRow < ixRE)
					{
						eRow = newRow - ixRB;
					}
					else
					{
						eRow = ixRE - ixRB;
					}
				}
				retVal = MapperCutTableCond.convert(0, NormalTableRowSelHelper.convertToTableSel(cutTable, bRow, eRow));
			}
			return retVal;
		}

		private static RSCondSel convert(int pos, RSTableSelPtrs a)
		{
			return RSCondSel.createTable(RSTableCondSel.create(pos, a.getBegin(), a.getEnd()));
		}

		/// <summary>
		/// Clips the rectangle to the cut bounds and shifts it so ixCB and ixRB become 0, returning
		/// null when they do not overlap. For example, with columns 2..5 and rows 1..3 cut, rows
		/// 0..2 over columns 4..7 become rows 0..1 over columns 2..3. Each corner is then passed
		/// through SpanHelper.getCovering on cutTable and rebuilt from its row and column by
		/// convert3.
		/// </summary>
		private RSCondSel tryMapTable(int bRow, int bCol, int eRow, int eCol)
		{
			RSCondSel retVal;
			if (eCol < ixCB || bCol > ixCE || eRow < ixRB || bRow > ixRE)
			{
				retVal = null;
			}
			else
			{
				if (bCol < ixCB)
				{
					bCol = 0;
				}
				else
				{
					bCol -= ixCB;
				}
				if (bRow < ixRB)
				{
					bRow = 0;
				}
				else
				{
					bRow -= ixRB;
				}
				if (eCol > ixCE)
				{
					eCol = ixCE - ixCB;
				}
				else
				{
					eCol -= ixCB;
				}
				if (eRow > ixRE)
				{
					eRow = ixRE - ixRB;
				}
				else
				{
					eRow -= ixRB;
				}
				RSCondSel cond = RSCondSel.mkTable(0, convert3(
						SpanHelper.getCovering(cutTable, bRow, bCol)), convert3(
						SpanHelper.getCovering(cutTable, eRow, eCol)));
				retVal = cond;
			}
			return retVal;
		}

		private static RSTableSelPtr convert3(RSTableSelPtr a)
		{
			return RSTableSelPtr.create(a.getRow(), a.getCol());
		}

		/// <summary>
		/// Reads the table row an endpoint refers to; grid rows, paragraphs, page breaks and charts
		/// are wrong data here, and anything else is a schema inconsistency.
		/// </summary>
		private int getTableRow(RSSelPtr ptr)
		{
			RSSelElemPtr elem = ptr.getElemPtr();
			int retVal;
			if (elem.isTableRow())
			{
				retVal = elem.asTableRow();
			}
			else if (elem.isGridRow() || elem.isPar() || elem.isPageBr() || elem.isChart())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return retVal;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
