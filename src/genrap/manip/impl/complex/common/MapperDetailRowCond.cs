/*
 * Selection mapper tied to one grid position and one iteration row. It turns a grid or grid-cells
 * selection into a single-row table selection. It returns a mapped selection only when the grid
 * selection is at this position, covers only part of the columns, and its row range includes this
 * mapper's row. Grid-cells selections also need the row to be a detail row. Every other case maps
 * to null.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex.common
{
    public class MapperDetailRowCond : genrap.manip.impl.structmanip.intf.CondSelMapper
    {
        
        private readonly RSIterRow 
                         row;
        
        private readonly int pos;
        
        /// <summary>
        /// Index of the grid's last column. A selection running from column 0 to this index counts
        /// as spanning all columns.
        /// </summary>
        private readonly int lastCol;
        
        public MapperDetailRowCond(int pos, RSIterEdge row, int lastCol)
        {
            this.pos = pos;
            this.lastCol = lastCol;
            this.row = MapperDetailRowCond.asIterRow(row);
        }
        
        /// <summary>
        /// Converts an iteration edge to the iteration row of the same kind, and throws for any
        /// kind other than the five handled here.
        /// </summary>
        private static RSIterRow asIterRow(RSIterEdge r)
        {
            RSIterRow iterRow;
            
            if (r.isDetail())
            {
                iterRow = RSIterRow.createDetail();
            }
            else if (r.isHeader())
            {
                iterRow = RSIterRow.createHeader();
            }
            else if (r.isFooter())
            {
                iterRow = RSIterRow.createFooter();
            }
            else if (r.isPageHeader())
            {
                iterRow = RSIterRow.createPageHeader();
            }
            else if (r.isPageFooter())
            {
                iterRow = RSIterRow.createPageFooter();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            
            return iterRow;
        }
        
        /// <summary>
        /// Null, normal and table selections give null. Grid selections are mapped by the
        /// position-specific overload. Grid-cells selections are mapped only when this mapper's row
        /// is the detail row, and give null otherwise.
        /// </summary>
        public virtual RSCondSel tryMap(RSCondSel selOrNull)
        {
            MapperDetailRowCond self = this;
            RSCondSel result;
            
            if (selOrNull == null)
            {
                result = null;
            }
            else
            {
                if (selOrNull.isNormal() || selOrNull.isTable())
                {
                    result = null;
                }
                else if (selOrNull.isGrid())
                {
                    result = self.tryMap(selOrNull.asGrid());
                }
                else if (selOrNull.isGridCells())
                {
                    if (row.eq(RSIterRow.createDetail()))
                    {
                        result = self.tryMap(selOrNull.asGridCells());
                    }
                    else
                    {
                        result = null;
                    }
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// For example, with lastCol 4 and a selection at this position from column 1 to column 3
        /// whose rows include this row, the result is a table selection at 0 running from column 1
        /// to column 3. A selection from column 0 to column 4 gives null.
        /// </summary>
        private RSCondSel tryMap(RSGridCondSel gridSel)
        {
            MapperDetailRowCond self = this;
            RSCondSel result;
            
            if (gridSel.getPos() != pos)
            {
                result = null;
            }
            else if (self.isAllColSel(gridSel.getBegin(), gridSel.getEnd()))
            {
                result = null;
            }
            else if (!GridRowHelper.isBetweenOrEqual(row, gridSel.getBegin().getRow(), gridSel.getEnd()
                                                     .getRow()))
            {
                result = null;
            }
            else
            {
                result = RSCondSel.mkTable(0, self.asTableSel(gridSel.getBegin()), self.asTableSel(
                                              gridSel.getEnd()));
            }
            
            return result;
        }
        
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
        
        /// <summary>
        /// Builds a table pointer from 0 and the grid pointer's column.
        /// </summary>
        private RSTableSelPtr asTableSel(RSGridSelPtr ptr)
        {
            return RSTableSelPtr.create(0, ptr.getCol());
        }
    }
}
