/*
 * Position tests and a table lookup used by the inside checks. The position tests compare plain
 * indexes against inclusive bounds. getTable resolves a table selection to its table through
 * asTable.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex.cutandpaste.helpers
{
	public class InsideHelper
    {
        /// <summary>
        /// True when begPos &lt;= pos &lt;= endPos. For example, pos 3 is inside 1..3 but 4 is not.
        /// </summary>
        public static bool isInsidePos(int pos, int begPos, int endPos)
        {
			int flag;

            if ((pos < begPos 
                || pos > endPos))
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
		/// One-sided test. With begin set, pos must be at least begEndPos; otherwise pos must be at
		/// most begEndPos.
		/// </summary>
		public static bool isNormalInside(int pos, int begEndPos, bool begin)
        {
			bool inside;
			if (begin)
            {
				int beginFlag;
				if (pos < begEndPos)
				{
					beginFlag = 0;
				}
				else
				{
					
					beginFlag = 1;
				} 
				inside = beginFlag != 0;
			}
			else
			{
				int endFlag;
				if (pos > begEndPos)
				{
					endFlag = 0;
				}
				else
				{
					
					endFlag = 1;
				} 
				inside = endFlag != 0;
			} 
			return inside;
		}

		public static RSTable getTable(ReportSchema report, RSTableSel tableSel)
        {
            RSContentElemPtr elemPtr = tableSel.getTablePtr();
            RSContentElem elem = ReportManip.getContent(report, elemPtr.getContent()).getElems().get(elemPtr.getPos());
			return asTable(elem);
		}
		
		public static RSTable asTable(RSContentElem elem)
        {
            RSTable table;

			// Paragraphs, grids, page breaks and charts raise a wrong-data error. Any element of
			// an unknown kind raises an inconsistent-schema error.
			if (elem.isPar())
			{
				throw ManipErrors.wrongData();
			}
			else if (elem.isTable())
            {
				table = elem.asTable();
			}
			else if (elem.isGrid() || elem.isPageBr() || elem.isChart())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return table;
		}
	}
}
