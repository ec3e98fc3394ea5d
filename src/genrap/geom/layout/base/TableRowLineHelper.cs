/*
 * Builds the pointer that comes after a row: the pointer before the next row, keeping the
 * cell-line pointers of cells whose row span still reaches that row. mkBeforeNextRow moves the row
 * index on and asks TableRowLinePtrHelper for a fresh pointer. It then merges that pointer's cell
 * lines with those kept by extractNotEnding, ordered by column.
 */
using genrap.reportschema;
using genrap.geom.rdom.intf;
using genrap.geom.layout.types;

namespace genrap.geom.layout.@base
{
	public class TableRowLineHelper
	{
        public static TableRowLinePtr mkBeforeNextRow(TableRowLinePtr start, RDOM.TableNode node)
        {
            start = inc(start);
            TableRowLinePtr before = TableRowLinePtrHelper.mkBeforeRow(node, start.getRow());
            return before.setCellLines(merge(before.getCellLines(), extractNotEnding(node, start)));
        }

        private static TableRowLinePtr inc(TableRowLinePtr start)
        {
			TableRowLinePtr ret = TableRowLinePtr.create(start.getRow() + 1, start.getCellLines());
            return ret;
        }

        /// <param name="arg0">must be ordered by col</param>
        /// <param name="arg1">must be ordered by col</param>
        private static CellLinePtrs merge(CellLinePtrs arg0, CellLinePtrs arg1)
        {
            int it0 = 0;
            int it1 = 0;
			CellLinePtrs ret = CellLinePtrs.EMPTY;
			while (it0 < arg0.size() || it1 < arg1.size())
			{
				if (it0 < arg0.size() && (it1 >= arg1.size() || arg0.get(it0).getCol() < arg1.get(it1).getCol()))
				{
					ret = ret.add(arg0.get(it0++));
				}
				else
				{
					ret = ret.add(arg1.get(it1++));
				}
			}
			return ret;
        }

		private static CellLinePtrs extractNotEnding(RDOM.TableNode node, TableRowLinePtr start)
		{
			CellLinePtrs ret = CellLinePtrs.EMPTY;
			CellLinePtrs cellPtrs = start.getCellLines();
            for (int i = 0; i < cellPtrs.size(); i++)
            {
                CellLinePtr ptr = cellPtrs.get(i);
                CellInfo cell = getCellInfo(node, ptr);

                // start is already on the new row, so rows elapsed since the cell's start are
                // compared with its span. Example: a cell starting at row 2 and spanning 3 rows
                // stays for row 4, since 2 < 3, and drops at row 5.
                if (start.getRow() - ptr.getRow() < cell.getRowSpan())
                {
                    ret = ret.add(ptr);
                }
            }
			return ret;
		}

		private static CellInfo getCellInfo(RDOM.TableNode node, CellLinePtr ptr)
		{
            TableCellNode cell = TableRowNode.createRow(node, ptr.getRow()).getCell(ptr.getCol());
            var ret = CellInfo.create(cell.getRowspan(), cell.getColspan());
			return ret;
		}
	}
}
