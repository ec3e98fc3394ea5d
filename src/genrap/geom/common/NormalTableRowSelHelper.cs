/*
 * Moves a row selection in a table up or down by whole row bands, where cells spanning several
 * rows can stretch a band. Each step takes the pointers that SpanHelper.getCovering gives for the
 * first and last column of the neighbouring row. It then picks one of them by where its span
 * starts or ends. asCell requires each pointed-to option to be a real table cell.
 */
using System;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.common
{
	public class NormalTableRowSelHelper {
		/// <summary>
		/// The lookup only checks that (row, col) holds a real cell; col plays no part in the
		/// result.
		/// </summary>
		public static int getRowStart(RSTable table, int row, int col) {
			asCell(table.getRows().get(row).getCells().get(col));
			return genrap.reportschema.document.NormalTableRowSelHelper.getMinTableRow(table, row);
		}

		/// <summary>
		/// Row 2 with rowspan 3 asks getMaxTableRow about row 4.
		/// </summary>
		public static int getRowEnd(RSTable table, int row, int col) {
			RSTableCell cell=asCell(table.getRows().get(row).getCells().get(col));
			return genrap.reportschema.document.NormalTableRowSelHelper.getMaxTableRow(table, row + cell.getRowspan() - 1);
		}

		public static RSTableSelPtr tryGetPreviousRow(RSTable table, int row, bool begin) {
			row=genrap.reportschema.document.NormalTableRowSelHelper.getMinTableRow(table, row);
			if( row == 0 ) {
				return null;
			}
			RSTableSelPtr left=getLeftCell(table, row - 1), right=getRightCell(table, row - 1);
			// With begin set, the cell starting lower wins. Otherwise the cell whose span ends
			// first wins. Ties go to left in both cases.
			if( begin ) {
				if( right.getRow() > left.getRow() ) {
					return right;
				} else {
					return left;
				}
			} else {
				int leftEndRow=left.getRow() + getCell(table, left).getRowspan() - 1, rightEndRow
						=right.getRow() + getCell(table, right).getRowspan() - 1;
				if( leftEndRow > rightEndRow ) {
					return right;
				} else {
					return left;
				}
			}
		}

		public static RSTableSelPtr tryGetNextRow(RSTable table, int row, bool begin) {
			if( begin ) {
				RSTableSelPtr left=getLeftCell(table, row);
				RSTableSelPtr right=getRightCell(table, row);
				// No row follows once the shorter of the two edge spans already reaches past the
				// last table row.
				if( Math.Min(left.getRow() + getCell(table, left).getRowspan(), right.getRow() + getCell(table, right).getRowspan())
						== table.getRows().size() ) {
					return null;
				}
				// Example: left at row 2 with rowspan 3 gives 5, and right at row 2 with rowspan 1
				// gives r = 3. Since 3 < 5, the pointer for the last column at row 3 is returned.
				int r = right.getRow() + getCell(table, right).getRowspan();
				if( r < left.getRow() + getCell(table, left).getRowspan() ) {
					return getRightCell(table, r);
				} else {
					return getLeftCell(table, left.getRow() + getCell(table, left).getRowspan());
				}
			} else {
				row=genrap.reportschema.document.NormalTableRowSelHelper.getMaxTableRow(table, row);
				if( row == table.getRows().size() - 1 ) {
					return null;
				}
				RSTableSelPtr left=getLeftCell(table, row + 1);
				RSTableSelPtr right=getRightCell(table, row + 1);
				int leftEndRow=left.getRow() + getCell(table, left).getRowspan() - 1, rightEndRow
						=right.getRow() + getCell(table, right).getRowspan() - 1;
				if( leftEndRow > rightEndRow ) {
					return right;
				} else {
					return left;
				}
			}
		}

		private static RSTableSelPtr getRightCell(RSTable table, int row) {
			RSTableSelPtr right=SpanHelper.getCovering(table, row, table.getCols().size() - 1);
			return right;
		}

		private static RSTableSelPtr getLeftCell(RSTable table, int row) {
			RSTableSelPtr left=SpanHelper.getCovering(table, row, 0);
			return left;
		}

		private static RSTableCell getCell(RSTable table, RSTableSelPtr left) {
			return asCell(table.getRows().get(left.getRow()).getCells().get(left.getCol()));
		}

		private static RSTableCell asCell(RSTableCellOption tc) {
			if( tc.isTableCell() ) {
				return tc.asTableCell();
			} else if( tc.isCovered() ) {
				throw Err.err();
			} else {
				throw Err.errM(tc);
			}
		}

	}
}
