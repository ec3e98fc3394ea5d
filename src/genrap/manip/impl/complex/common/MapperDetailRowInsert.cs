/*
 * Selection mapper for one grid position with a known last column. Normal and table selections,
 * and grid selections at other positions, pass through unchanged. At this position, a grid or
 * grid-cells selection that spans every column keeps its kind, but its end column is reset to 0.
 * One that spans only part of the columns is dropped as null.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;

namespace genrap.manip.impl.complex.common
{
    public class MapperDetailRowInsert : genrap.manip.impl.structmanip.intf.CondSelMapper
    {
        
        private readonly int pos;
        
        private readonly int lastCol;
        
        public MapperDetailRowInsert(int pos, int lastCol)
        {
            this.pos = pos;
            this.lastCol = lastCol;
        }
        
        /// <summary>
        /// A null input gives null, and anything else goes to tryDoMap.
        /// </summary>
        public virtual RSCondSel tryMap(RSCondSel selOrNull)
        {
            MapperDetailRowInsert self = this;
            RSCondSel result;
            
            if (selOrNull == null)
            {
                result = null;
            }
            else
            {
                result = self.tryDoMap(selOrNull);
            }
            
            return result;
        }
        
        /// <summary>
        /// Example with lastCol 3: a grid selection at this position from column 0 to column 3
        /// becomes the same grid selection ending at column 0. One starting at column 1 returns
        /// null. Any selection kind other than the four handled here throws.
        /// </summary>
        private RSCondSel tryDoMap(RSCondSel sel)
        {
            MapperDetailRowInsert self = this;
            RSGridCondSel gridSel;
            RSGridCondSel cellsSel;
            RSCondSel result;
            
            if (sel.isNormal())
            {
                result = sel;
            }
            else if (sel.isGrid())
            {
                gridSel = sel.asGrid();
                
                if (pos != gridSel.getPos())
                {
                    result = sel;
                }
                else if (!self.isAllColSel(gridSel.getBegin(), gridSel.getEnd()))
                {
                    result = null;
                }
                else
                {
                    result = RSCondSel.mkGrid(pos, gridSel.getBegin(), gridSel.getEnd().setCol(0));
                }
            }
            else if (sel.isGridCells())
            {
                cellsSel = sel.asGridCells();
                
                if (pos != cellsSel.getPos())
                {
                    result = sel;
                }
                else if (!self.isAllColSel(cellsSel.getBegin(), cellsSel.getEnd()))
                {
                    result = null;
                }
                else
                {
                    result = RSCondSel.mkGridCells(pos, cellsSel.getBegin(), cellsSel.getEnd().setCol(0));
                }
            }
            else if (sel.isTable())
            {
                result = sel;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            
            return result;
        }
        
        /// <summary>
        /// All columns are spanned only when begin is at column 0 and end is at lastCol.
        /// </summary>
        private bool isAllColSel(RSGridSelPtr begin, RSGridSelPtr end)
        {
            int flag;
            
            if (begin.getCol() != 0 || end.getCol() != lastCol)
            {
                flag = 0;
            }
            else
            {
                flag = 1;
            }
            
            return flag != 0;
        }
    }
}
