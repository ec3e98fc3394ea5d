/*
 * Rectangular cell selection in a table whose spans are marked with covered placeholders. getRect
 * builds a rectangle from two origin cells: the top-left corner takes the smaller row and column,
 * and the bottom-right corner reaches the far edge of whichever cell extends further. inSelection
 * checks whether a cell lies fully inside such a rectangle, and a covered placeholder is never
 * counted as selected.
 */
using ocean.common;

using genrap.reportschema.document;

namespace genrap.reportschema.document
{
	public class SelectionHelper 
	{
		public static bool inSelection(RSTableSelPtrs rect, int row, int col, RSTable table)
		{
			bool __result = false;
			
			RSTableCellOption tc = table.getRows().get(row).getCells().get(col);
			if (tc.isTableCell()) 
			{
				RSTableCell cell = tc.asTableCell();
				// The cell must fit entirely: a 2x2 cell at row 1, column 1 is inside (0,0)-(2,2)
				// but not inside (0,0)-(1,2).
				__result = inSelection(rect, col, row) && inSelection(rect, col + cell.getColspan() - 1, row + cell.getRowspan() - 1);
			}
			else 
			{
				if (tc.isCovered()) 
				{
					__result = false;
				}
				else 
				{
					throw ocean.common.Err.errM(tc);
				}
			}
			
			return __result;
		}
		
		public static RSTableSelPtrs getRect(RSTableSelPtr begin, RSTableSelPtr end, RSTable rsTable)
		{
			RSTableSelPtrs __result = null;
			
			__result = getSelectionRect(rsTable, begin.getCol(), begin.getRow(), end.getCol(), end.getRow());
			
			return __result;
		}
		
		/// <summary>
		/// Bounds are inclusive on all four sides.
		/// </summary>
		private static bool inSelection(RSTableSelPtrs s, int col, int row)
		{
			bool __result = false;
			
			bool b;
			if (col < s.getBegin().getCol() || col > s.getEnd().getCol() || row < s.getBegin().getRow() || row > s.getEnd().getRow()) 
			{
				b = false;
			}
			else 
			{
				b = true;
			}
			__result = b;
			
			return __result;
		}
		
		private static RSTableSelPtrs getSelectionRect(RSTable table, int col1, int row1, int col2, int row2)
		{
			RSTableSelPtrs __result = null;
			
			RSTableSelPtr span1 = getSpan(table, col1, row1);
			RSTableSelPtr span2 = getSpan(table, col2, row2);
			int leftCol = System.Math.Min(col1, col2);
			// span values come from getSpan, whose getCol is the colspan and getRow is the
			// rowspan.
			int rightCol = System.Math.Max(col1 + span1.getCol() - 1, col2 + span2.getCol() - 1);
			int topRow = System.Math.Min(row1, row2);
			int bottomRow = System.Math.Max(row1 + span1.getRow() - 1, row2 + span2.getRow() - 1);
			// For example, a cell at row 1, column 0 spanning 2 rows, and a cell at row 0, column
			// 2 spanning 2 columns give the rectangle (0,0)-(2,3).
			__result = RSTableSelPtrs.create(RSTableSelPtr.create(topRow, leftCol), RSTableSelPtr.create(bottomRow, rightCol));
			
			return __result;
		}
		
		private static RSTableSelPtr getSpan(RSTable table, int col, int row)
		{
			RSTableSelPtr __result = null;
			
			// Both endpoints must be origin cells; a covered placeholder makes asCell throw.
			RSTableCell tc = asCell(table.getRows().get(row).getCells().get(col));
			__result = RSTableSelPtr.create(tc.getRowspan(), tc.getColspan());
			
			return __result;
		}
		
		private static RSTableCell asCell(RSTableCellOption tc)
		{
			RSTableCell __result = null;
			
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
		
		public SelectionHelper() 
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
