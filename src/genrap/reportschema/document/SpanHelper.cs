/*
 * getCovering finds the start row and column of the cell covering position (row, col). It walks
 * the row from column 0 in steps of each cell's colspan. At each step it climbs up from row past
 * covered entries to the cell that starts the span, stops once the next step would pass col, and
 * then undoes the last step.
 */
using genrap.reportschema.document;

namespace genrap.reportschema.document
{
	public class SpanHelper 
	{
		public static RSTableSelPtr getCovering(RSTable table, int row, int col)
		{
			int coveringCol = 0;
			int colSpan;
			int rowCovering;
			do 
			{
				rowCovering = row;
				// Position at column coveringCol is covered from above, so move up a row; reaching
				// row -1 means no origin exists, and an error is thrown.
				while (table.getRows().get(rowCovering).getCells().get(coveringCol).eq(RSTableCellOption.createCovered())) 
				{
					rowCovering--;
					if (rowCovering < 0) 
					{
						throw ocean.common.Err.err();
					}
				}
				RSTableCellOption rsCell = table.getRows().get(rowCovering).getCells().get(coveringCol);
				if (rsCell.isTableCell()) 
				{
					colSpan = rsCell.asTableCell().getColspan();
				}
				else 
				{
					if (rsCell.isCovered()) 
					{
						throw ocean.common.Err.err();
					}
					else 
					{
						throw ocean.common.Err.errM(rsCell);
					}
				}
				// A colspan of 0 would never advance the column and the loop would not end.
				if (colSpan == 0) 
				{
					throw ocean.common.Err.err();
				}
				coveringCol += colSpan;
			}
			while (coveringCol <= col);
			// For example, with row 3 and col 4, where (3,0) spans 2 columns and (3,2) is covered
			// by (1,2) spanning 3: the steps go 0 to 2 to 5. Undoing the last step gives column 2,
			// and the result is (1,2).
			coveringCol -= colSpan;
			
			RSTableSelPtr __result = RSTableSelPtr.create(rowCovering, coveringCol);
			
			return __result;
		}
		
		public SpanHelper() 
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
