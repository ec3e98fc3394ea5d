/*
 * Adjusts grid condition selections at position pos after columns ixCB..ixCE are cut from a grid
 * of colCount columns. tryMapGridSel maps the begin column with tryMapBegin and the end column
 * with tryMapEnd. It drops the selection when either falls outside the remaining columns or when
 * the two cross. Normal and table selections, and grid selections at other positions, come back
 * unchanged.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.structmanip.mappers
{
	public class MapperGridColsCutCond : genrap.manip.impl.structmanip.intf.CondSelMapper
	{
		private readonly RSReportContPtr context;
		private readonly int pos;
		private readonly int ixCB;
		private readonly int ixCE;
		private readonly int colCount;
		public MapperGridColsCutCond(RSReportContPtr context, int pos, int ixCB, int ixCE, int colCount)
		{
			this.context = context;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.colCount = colCount;
		}
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperGridColsCutCond _this = this;
			RSGridCondSel gridSel, rootGrid;
			RSCondSel retVal;
			if (selOrNull == null)
			{
				retVal = null;
			}
			else if (selOrNull.isGrid())
			{
				gridSel = _this.tryMapGridSel(selOrNull.asGrid());
				if (gridSel == null)
				{
					retVal = null;
				}
				else
				{
					retVal = RSCondSel.createGrid(gridSel);
				}
			}
			else if (selOrNull.isGridCells())
			{
				rootGrid = _this.tryMapGridSel(selOrNull.asGridCells());
				if (rootGrid == null)
				{
					retVal = null;
				}
				else
				{
					retVal = RSCondSel.createGridCells(rootGrid);
				}
			}
			else if (selOrNull.isNormal() || selOrNull.isTable())
			{
				retVal = selOrNull;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return retVal;
		}

		private RSGridCondSel tryMapGridSel(RSGridCondSel gridSel)
		{
			MapperGridColsCutCond _this = this;
			RSGridSelPtr gridBegin, gridEnd;
			RSGridCondSel retVal;
			if (gridSel.getPos() == pos)
			{
				gridBegin = _this.tryMapBegin(gridSel.getBegin());
				gridEnd = _this.tryMapEnd(gridSel.getEnd());
				// A begin past the end means every selected column was cut. For example, with
				// columns 2..3 cut, range 2..3 maps to begin 2 and end 1.
				if (gridBegin == null || gridEnd == null || gridBegin.getCol() > gridEnd.getCol())
				{
					return null;
				}
				gridSel = gridSel.setBegin(gridBegin);
				gridSel = gridSel.setEnd(gridEnd);
			}
			retVal = gridSel;
			return retVal;
		}

		/// <summary>
		/// An end inside the cut moves to the column just before it, and an end after the cut
		/// shifts left by the cut width. A negative result, as when the cut starts at column 0 and
		/// contains the end, gives null.
		/// </summary>
		private RSGridSelPtr tryMapEnd(RSGridSelPtr end)
		{
			int col = end.getCol();
			if (col >= ixCB && col <= ixCE)
			{
				col = ixCB - 1;
			}
			else if (col > ixCE)
			{
				col -= (ixCE - ixCB + 1);
			}
			RSGridSelPtr retVal;
			if (col < 0)
			{
				retVal = null;
			}
			else
			{
				retVal = end.setCol(col);
			}
			return retVal;
		}

		/// <summary>
		/// A begin inside the cut moves to ixCB, where the first column after the cut lands once
		/// shifted, and a begin after the cut shifts left by the cut width. With colCount 6 and
		/// columns 2..3 cut, 4 columns remain, so a begin of 4 becomes 2 and any result of 4 or
		/// more gives null.
		/// </summary>
		private RSGridSelPtr tryMapBegin(RSGridSelPtr begin)
		{
			int col = begin.getCol();
			int colCount2 = colCount - (ixCE - ixCB + 1);
			if (col >= ixCB && col <= ixCE)
			{
				col = ixCB;
			}
			else if (col > ixCE)
			{
				col -= (ixCE - ixCB + 1);
			}
			RSGridSelPtr retVal;
			if (col >= colCount2)
			{
				retVal = null;
			}
			else
			{
				retVal = begin.setCol(col);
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
