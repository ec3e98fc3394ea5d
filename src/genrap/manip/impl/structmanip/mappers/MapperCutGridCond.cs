/*
 * Maps a condition selection onto the grid region cut out at position pos. The result is a
 * selection at position 0 whose columns count from begin's column and whose rows are clamped to
 * the begin..end rows. The public tryMap branches on the selection kind. Normal selections are
 * first turned into a clipped grid selection by tryMapNormal, and grid selections by tryMapGrid;
 * the private tryMap then either hands the result to MapperHelper, when info says the cut element
 * becomes a table, or wraps it as a grid selection. Selections that miss the region, refer to
 * another position or are table selections map to null.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{
	public class MapperCutGridCond : genrap.manip.impl.structmanip.intf.CondSelMapper
	{
		/// <summary>
		/// Position of the cut grid; only grid selections at this position, or normal selections
		/// spanning it, are mapped.
		/// </summary>
		private readonly int pos;
		/// <summary>
		/// Corners of the cut rectangle; the rows and columns of both corners bound the region
		/// inclusively.
		/// </summary>
		private readonly RSGridSelPtr begin;
		private readonly RSGridSelPtr end;
		/// <summary>
		/// Supplies the flag that says whether the cut element becomes a table, and the extra data
		/// MapperHelper.tryMap needs in that case.
		/// </summary>
		private readonly GridCutMapperInfo info;
		public MapperCutGridCond(int pos, RSGridSelPtr begin, RSGridSelPtr end, GridCutMapperInfo info)
		{
			this.pos = pos;
			this.begin = begin;
			this.end = end;
			this.info = info;
		}
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperCutGridCond _this = this;
			RSNormalCondSel sel;
			RSGridCondSel gridSel, rootGrid;
			RSCondSel retVal;
			if (selOrNull == null)
			{
				retVal = null;
			}
			else if (selOrNull.isNormal())
			{
				sel = selOrNull.asNormal();
				retVal = _this.tryMap(_this.tryMapNormal(sel));
			}
			else if (selOrNull.isGrid())
			{
				gridSel = selOrNull.asGrid();
				if (gridSel.getPos() == pos)
				{
					retVal = _this.tryMap(_this.tryMapGrid(gridSel.getBegin(), gridSel.getEnd()));
				}
				else
				{
					retVal = null;
				}
			}
			else if (selOrNull.isGridCells())
			{
				rootGrid = selOrNull.asGridCells();
				if (rootGrid.getPos() == pos)
				{
					rootGrid = _this.tryMapGrid(rootGrid.getBegin(), rootGrid.getEnd());
					if (rootGrid == null)
					{
						retVal = null;
					}
					else if (info.getCutedElemToTable())
					{
						retVal = null;
					}
					else
					{
						retVal = RSCondSel.createGridCells(rootGrid);
					}
				}
				else
				{
					retVal = null;
				}
			}
			else if (selOrNull.isTable())
			{
				retVal = null;
			}
			else
			{
				// Any kind other than normal, grid, grid-cells or table is treated as a schema
				// inconsistency.
				throw ManipErrors.inconsistentSchema();
			}
			return retVal;
		}

		/// <summary>
		/// Finishes a clipped grid selection: null stays null; when the cut element becomes a
		/// table, MapperHelper converts it using the selection's begin row, otherwise it is wrapped
		/// unchanged as a grid selection.
		/// </summary>
		private RSCondSel tryMap(RSGridCondSel selOrNull)
		{
			RSCondSel retVal;
			if (selOrNull == null)
			{
				retVal = null;
			}
			else if (info.getCutedElemToTable())
			{
				retVal = MapperHelper.tryMap(selOrNull, selOrNull.getBegin().getRow(), info.getInfo());
			}
			else
			{
				retVal = RSCondSel.createGrid(selOrNull);
			}
			return retVal;
		}

		/// <summary>
		/// Intersects the range bPtr..ePtr with the cut rectangle and returns null when they share
		/// no row or no column. Rows are clamped but not renumbered, while columns are clamped and
		/// shifted by begin's column. For example, with cut columns 2..4, a range over columns 1..3
		/// becomes 0..1 and one over 3..6 becomes 1..2.
		/// </summary>
		private RSGridCondSel tryMapGrid(RSGridSelPtr bPtr, RSGridSelPtr ePtr)
		{
			RSGridCondSel retVal;
			if (SelCompare.isGreater(bPtr.getRow(), end.getRow()) || SelCompare.isLess(ePtr.getRow(), begin.getRow()) || bPtr.getCol() > end.getCol() || ePtr.getCol() < begin.getCol())
			{
				retVal = null;
			}
			else
			{
				if (SelCompare.isLess(bPtr.getRow(), begin.getRow()))
				{
					bPtr = bPtr.setRow(begin.getRow());
				}
				if (SelCompare.isGreater(ePtr.getRow(), end.getRow()))
				{
					ePtr = ePtr.setRow(end.getRow());
				}
				if (bPtr.getCol() < begin.getCol())
				{
					bPtr = bPtr.setCol(0);
				}
				else
				{
					bPtr = bPtr.setCol(bPtr.getCol() - begin.getCol());
				}
				if (ePtr.getCol() > end.getCol())
				{
					ePtr = ePtr.setCol(end.getCol() - begin.getCol());
				}
				else
				{
					ePtr = ePtr.setCol(ePtr.getCol() - begin.getCol());
				}
				retVal = RSGridCondSel.create(0, bPtr, ePtr);
			}
			return retVal;
		}

		/// <summary>
		/// Turns a normal selection spanning positions bPos..ePos into a grid selection over the
		/// cut region, or null when it does not cover pos. Rows default to the whole begin..end
		/// span and are narrowed only by an endpoint lying at pos itself. A start row past end's
		/// row, or an end row before begin's row, yields null. Columns always cover the full cut
		/// width, from 0 to end's column minus begin's column.
		/// </summary>
		private RSGridCondSel tryMapNormal(RSNormalCondSel sel)
		{
			MapperCutGridCond _this = this;
			int bPos = sel.getBegin().getPos();
			int ePos = sel.getEnd().getPos();
			RSIterRow currBRow = begin.getRow();
			RSIterRow currERow = end.getRow();
			RSIterRow row, newRow;
			RSGridCondSel retVal;
			if (bPos > pos || ePos < pos)
			{
				retVal = null;
			}
			else
			{
				if (bPos == pos)
				{
					row = _this.getGridRow(sel.getBegin());
					if (SelCompare.isGreater(row, end.getRow()))
					{
						return null;
					}
					if (SelCompare.isGreater(row, begin.getRow()))
					{
						currBRow = row;
					}
					else
					{
						currBRow = begin.getRow();
					}
				}
				if (ePos == pos)
				{
					newRow = _this.getGridRow(sel.getEnd());
					if (SelCompare.isLess(newRow, begin.getRow()))
					{
						return null;
					}
					if (SelCompare.isLess(newRow, end.getRow()))
					{
						currERow = newRow;
					}
					else
					{
						currERow = end.getRow();
					}
				}
				retVal = RSGridCondSel.create(0, RSGridSelPtr.create(0, currBRow), RSGridSelPtr.create(end.getCol() - begin.getCol(), currERow));
			}
			return retVal;
		}

		/// <summary>
		/// Reads the grid row an endpoint refers to; table rows, paragraphs, page breaks and charts
		/// are wrong data here, and any other element is a schema inconsistency.
		/// </summary>
		private RSIterRow getGridRow(RSSelPtr ptr)
		{
			RSSelElemPtr elem = ptr.getElemPtr();
			RSIterRow retVal;
			if (elem.isGridRow())
			{
				retVal = elem.asGridRow();
			}
			else if (elem.isTableRow() || elem.isPar() || elem.isPageBr() || elem.isChart())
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
