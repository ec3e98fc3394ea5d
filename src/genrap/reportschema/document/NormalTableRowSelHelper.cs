/*
 * Helpers for selecting whole table rows when cells span several rows. For a row, the cells
 * covering the first and the last column are located with SpanHelper.getCovering. getMinTableRow
 * and getMaxTableRow return the start and end of the overlap of those two cells' row ranges.
 * convertToTableSel turns a row range into a begin/end pair of those edge cells.
 */
using genrap.reportschema.document;

namespace genrap.reportschema.document
{
	public class NormalTableRowSelHelper 
	{
		public static int getMinTableRow(RSTable table, int row)
		{
			int __result = 0;
			
			int c1Row = getLeftCell(table, row).getRow();
			int c2Row = getRightCell(table, row).getRow();
			// The later of the two start rows; for example, a left cell starting at row 2 and a
			// right cell starting at row 3 give 3.
			__result = System.Math.Max(c1Row, c2Row);
			
			return __result;
		}
		
		public static int getMaxTableRow(RSTable table, int row)
		{
			int __result = 0;
			
			RSTableSelPtr l = getLeftCell(table, row);
			RSTableSelPtr r = getRightCell(table, row);
			int endL = l.getRow() + getCell(table, l).getRowspan() - 1;
			int endR = r.getRow() + getCell(table, r).getRowspan() - 1;
			__result = System.Math.Min(endL, endR);
			
			return __result;
		}
		
		public static RSTableSelPtrs convertToTableSel(RSTable table, int rowBegin, int rowEnd)
		{
			RSTableSelPtrs __result = null;
			
			RSTableSelPtr begL = getLeftCell(table, rowBegin);
			RSTableSelPtr begR = getRightCell(table, rowBegin);
			RSTableSelPtr endL = getLeftCell(table, rowEnd);
			RSTableSelPtr endR = getRightCell(table, rowEnd);
			// Of the two diagonal pairings, the one whose first cell starts higher relative to the
			// end of its second cell is chosen. If begL to the bottom of endR spans more rows, the
			// selection runs from endL to begR; otherwise it runs from begL to endR.
			if (rowsHeight(table, begL, endR) > rowsHeight(table, begR, endL)) 
			{
				__result = RSTableSelPtrs.create(endL, begR);
			}
			else 
			{
				__result = RSTableSelPtrs.create(begL, endR);
			}
			
			return __result;
		}
		
		/// <summary>
		/// Counts rows from begin's start row to the last row of end's cell; with begin at row 2
		/// and end at row 4 spanning 2, the result is 4 (rows 2 to 5).
		/// </summary>
		private static int rowsHeight(RSTable table, RSTableSelPtr begin, RSTableSelPtr end)
		{
			int __result = 0;
			
			__result = end.getRow() + getCell(table, end).getRowspan() - begin.getRow();
			
			return __result;
		}
		
		private static RSTableCell getCell(RSTable table, RSTableSelPtr left)
		{
			RSTableCell __result = null;
			
			// The pointer comes from getCovering, so it should address the cell that starts the
			// span; a covered placeholder there makes asCell throw.
			__result = asCell(table.getRows().get(left.getRow()).getCells().get(left.getCol()));
			
			return __result;
		}
		
		private static RSTableSelPtr getRightCell(RSTable table, int row)
		{
			RSTableSelPtr __result = null;
			
			__result = SpanHelper.getCovering(table, row, table.getCols().size() - 1);
			
			return __result;
		}
		
		private static RSTableSelPtr getLeftCell(RSTable table, int row)
		{
			RSTableSelPtr __result = null;
			
			__result = SpanHelper.getCovering(table, row, 0);
			
			return __result;
		}
		
		private static RSTableCell asCell(RSTableCellOption tc)
		{
			RSTableCell __result;
			
			if (tc.isTableCell()) 
			{
				__result = tc.asTableCell();
			}
			else 
			{
				if (tc.isCovered()) 
				{
					throw ocean.common.Err.err();
				}
				else 
				{
					throw ocean.common.Err.errM(tc);
				}
			}
			
			return __result;
		}
		
		public NormalTableRowSelHelper() 
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object __cloneResult = base.MemberwiseClone();
			
			return __cloneResult;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string __toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			
			return __toStringResult;
		}
	}
}
