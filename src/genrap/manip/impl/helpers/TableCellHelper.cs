/*
 * Unwraps a table-cell option into its cell, throwing Err.err() when the slot is covered and
 * Err.errM for any other kind.
 */
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;
namespace genrap.manip.impl.helpers
{
	public class TableCellHelper
	{
		public static RSTableCell asCell(RSTableCellOption tc)
		{
			RSTableCell rC;
			if (tc.isTableCell())
			{
				rC = tc.asTableCell();
			}
			else
			{
				if (tc.isCovered())
				{
					throw Err.err();
				}
				throw Err.errM(tc);
			}
			return rC;
		}
	}
}
