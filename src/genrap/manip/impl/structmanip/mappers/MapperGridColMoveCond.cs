/*
 * Adjusts grid condition selections at position pos after grid column fromCol has moved to toCol.
 * Normal and table selections pass through unchanged, and grid selections at other positions keep
 * their columns. mapGridSel shifts or keeps each selection's column range so that it follows the
 * moved column and its neighbours.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.err;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{

	public class MapperGridColMoveCond : genrap.manip.impl.structmanip.intf.CondSelMapper
	{
		private readonly int fromCol, toCol, pos;
		public MapperGridColMoveCond(int pos, int fromCol, int toCol)
		{
			this.pos = pos;
			this.fromCol = fromCol;
			this.toCol = toCol;
		}
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperGridColMoveCond _this = this;
			RSCondSel retVal;
			if (selOrNull == null)
			{
				retVal = null;
			}
			else if (selOrNull.isGrid())
			{
				retVal = RSCondSel.createGrid(_this.mapGridSel(selOrNull.asGrid()));
			}
			else if (selOrNull.isGridCells())
			{
				retVal = RSCondSel.createGridCells(_this.mapGridSel(selOrNull.asGridCells()));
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

		private RSGridCondSel mapGridSel(RSGridCondSel gridSel)
		{
			int bCol, eCol;
			if (gridSel.getPos() == pos)
			{
				bCol = gridSel.getBegin().getCol();
				eCol = gridSel.getEnd().getCol();
				// The range lies wholly before or wholly after both columns, so no index changes.
				if ((eCol < toCol && eCol < fromCol) || (bCol > toCol && bCol > fromCol))
				{
				}
				else if (bCol == eCol && bCol == fromCol)
				{
					bCol = toCol;
					eCol = toCol;
				}
				else
				{
					// The range contains both columns, so its bounds are unaffected.
					if (bCol <= fromCol && bCol <= toCol && eCol >= toCol && eCol >= fromCol)
					{
						//do nothing
					}
					else
					{
						// On partial overlap, each bound is shifted as if the column were removed
						// at fromCol and then inserted at toCol. For example, moving column 3 to 1
						// turns range 0..2 into 0..3, and moving 1 to 4 turns 2..3 into 1..2.
						if (bCol > fromCol)
						{
							bCol -= 1;
						}
						if (bCol >= toCol)
						{
							bCol += 1;
						}
						if (eCol >= fromCol)
						{
							eCol -= 1;
						}
						if (eCol >= toCol)
						{
							eCol += 1;
						}
					}
				}
				gridSel = gridSel.setBegin(gridSel.getBegin().setCol(bCol));
				gridSel = gridSel.setEnd(gridSel.getEnd().setCol(eCol));
			}
			return gridSel;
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
