/*
 * Tells whether a paste place lies inside a selection by dispatching on the kind of place to a
 * checker for tables, carets, grids or charts. Table crosses and table vertical lines both go to
 * the table checker. The caret overload calls the caret checker directly, without the dispatch.
 */
using genrap.manip.impl.structmanip;
using genrap.manip.impl.err;
using genrap.manip.impl.complex.cutandpaste.inside;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex.cutandpaste
{
	public class InsideChecker
    {
		public static bool isInside(ReportSchema report, RSPlace place, RSSel sel)
        {
			bool result;
			
            if (place.isTableCross())
            {
				result = InsideTableChecker.isInsideTable(report,place.asTableCross(),sel);
			}
			else
			{
				
				if (place.isTableVLine())
				{
					result = InsideTableChecker.isInsideTable(report,place.asTableVLine(),sel);
				}
				else
				{
					
					if (place.isCaret())
					{
						result = InsideCaretChecker.isInsideCaret(report,place.asCaret(),sel);
					}
					else
					{
						
						if (place.isGridPlace())
						{
							result = InsideGridChecker.isInsideGrid(report,place.asGridPlace(),sel);
						}
						else
						{
							
							if (place.isChart())
							{
								result = InsideChartChecker.isInsideChart(report,place.asChart(),sel);
							}
							else
							{
								
								// Reached for a place that is none of the five tested kinds.
								throw ManipErrors.internalError();
							}
						} 
					} 
				} 
			} 
			return result;
		}

		public static bool isInside(ReportSchema report, RSCaret caret, RSSel sel)
        {
			return InsideCaretChecker.isInsideCaret(report,caret,sel);
		}
	}
}
