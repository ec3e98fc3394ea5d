/*
 * Reads and rewrites the content pointer and the position of an RSPlace. Each method dispatches on
 * the place's five kinds: caret, grid place, table cross, table vertical line and chart. For a
 * caret, the content pointer is the caret's prefix and the position is the pos of its inside
 * suffix. For the other kinds, both come from the element pointer each kind holds. The setters
 * return a place rebuilt of the same kind through the matching create call. A kind outside these
 * five throws ManipErrors.inconsistentSchema.
 */
using genrap;
using genrap.reportschema;
using ocean.common;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.err;

namespace genrap.manip.impl.helpers
{
    public class PlaceHelper
    {
        public static RSReportContPtr getPlacePtr(RSPlace place) 
        {
            RSReportContPtr result;
            if (place.isCaret()) 
            {
                result = place.asCaret().getPrefix();
            }
            else if (place.isGridPlace()) 
            {
                result = place.asGridPlace().getGridPtr().getContent();
            }
            else if (place.isTableCross()) 
            {
                result = place.asTableCross().getTablePtr().getContent();
            }
            else if (place.isTableVLine()) 
            {
                result = place.asTableVLine().getTablePtr().getContent();
            }
            else if (place.isChart()) 
            {
                result = place.asChart().getChartPtr().getContent();
            }
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
	
        /// <summary>
        /// A caret's position can only be set when its suffix is an inside pointer. An
        /// empty-content suffix throws wrongData, and any other suffix kind throws
        /// inconsistentSchema.
        /// </summary>
        public static RSPlace setPos(RSPlace place, int pos) 
        {
            RSPlace result;
            if (place.isCaret()) 
            {
                RSCaretPtr sufix = place.asCaret().getSufix();
                if (sufix.isEmptyContent()) 
                {
                    throw ManipErrors.wrongData();
                }
                if (sufix.isInside()) 
                {
                    result = RSPlace.createCaret(place.asCaret().setSufix(RSCaretPtr.createInside(sufix.asInside().setPos(pos))));
                }
                else 
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else if (place.isGridPlace()) 
            {
                RSContentElemPtr ptr = place.asGridPlace().getGridPtr();
                result = RSPlace.createGridPlace(place.asGridPlace().setGridPtr(ptr.setPos(pos)));
            }
            else if (place.isTableCross()) 
            {
                RSContentElemPtr ptr = place.asTableCross().getTablePtr();
                result = RSPlace.createTableCross(place.asTableCross().setTablePtr(ptr.setPos(pos)));
            }
            else if (place.isTableVLine()) 
            {
                RSContentElemPtr ptr = place.asTableVLine().getTablePtr();
                result = RSPlace.createTableVLine(place.asTableVLine().setTablePtr(ptr.setPos(pos)));
            }
            else if (place.isChart()) 
            {
                RSContentElemPtr ptr = place.asChart().getChartPtr();
                result = RSPlace.createChart(place.asChart().setChartPtr(ptr.setPos(pos)));
            }
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
	
        /// <summary>
        /// Follows the same caret rules as setPos, so a place that setPos accepts also gives back
        /// its position here.
        /// </summary>
        public static int getPos(RSPlace place) 
        {
            int result;
            if (place.isCaret()) 
            {
                RSCaretPtr sufix = place.asCaret().getSufix();
                if (sufix.isEmptyContent()) 
                {
                    throw ManipErrors.wrongData();
                }
                if (sufix.isInside()) 
                {
                    result = sufix.asInside().getPos();
                }
                else 
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else if (place.isGridPlace()) 
            {
                result = place.asGridPlace().getGridPtr().getPos();
            }
            else if (place.isTableCross()) 
            {
                result = place.asTableCross().getTablePtr().getPos();
            }
            else if (place.isTableVLine()) 
            {
                result = place.asTableVLine().getTablePtr().getPos();
            }
            else if (place.isChart()) 
            {
                result = place.asChart().getChartPtr().getPos();
            }
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
	
        /// <summary>
        /// Replaces only the content part. The position and the rest of the place keep their
        /// values.
        /// </summary>
        public static RSPlace setPlacePtr(RSPlace place, RSReportContPtr newPtr) 
        {
            RSPlace result;
            if (place.isCaret()) 
            {
                RSCaret caret = place.asCaret();
                caret = caret.setPrefix(newPtr);
                result = RSPlace.createCaret(caret);
            }
            else if (place.isGridPlace()) 
            {
                RSContentElemPtr gridPtr = place.asGridPlace().getGridPtr();
                result = RSPlace.createGridPlace(place.asGridPlace().setGridPtr(gridPtr.setContent(newPtr)));
            }
            else if (place.isTableCross()) 
            {
                RSContentElemPtr tablePtr = place.asTableCross().getTablePtr();
                result = RSPlace.createTableCross(place.asTableCross().setTablePtr(tablePtr.setContent(newPtr)));
            }
            else if (place.isTableVLine()) 
            {
                RSContentElemPtr tablePtr = place.asTableVLine().getTablePtr();
                result = RSPlace.createTableVLine(place.asTableVLine().setTablePtr(tablePtr.setContent(newPtr)));
            }
            else if (place.isChart()) 
            {
                RSContentElemPtr chartPtr = place.asChart().getChartPtr();
                result = RSPlace.createChart(place.asChart().setChartPtr(chartPtr.setContent(newPtr)));
            }
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
	
        /// <summary>
        /// Returns null for a null place and for every non-caret kind, so callers can test for a
        /// caret without catching an exception.
        /// </summary>
        public static RSCaret tryGetCaret(RSPlace place) 
        {
            RSCaret result;
            if (place == null) 
            {
                result = null;
            }
            else if (place.isGridPlace() || 
                     place.isTableCross() || 
                     place.isTableVLine() || 
                     place.isChart()) 
                     {
                         result = null;
                     }
                     else if (place.isCaret()) 
                     {
                         result = place.asCaret();
                     }
                     else 
                     {
                         throw ManipErrors.inconsistentSchema();
                     }
            return result;
        }
	
        /// <summary>
        /// Counterpart of tryGetCaret. A null caret leaves the place as it is, so the pair
        /// round-trips for any place. Putting a caret into a non-caret place throws wrongData.
        /// </summary>
        public static RSPlace setCaret(RSCaret caret, RSPlace place) 
        {
            RSPlace result;
            if (caret == null) 
            {
                result = place;
            }
            else if (place.isCaret()) 
            {
                result = RSPlace.createCaret(caret);
            }
            else if (place.isGridPlace() || 
                     place.isTableCross() || 
                     place.isTableVLine() || 
                     place.isChart()) 
                     {
                         throw ManipErrors.wrongData();
                     }
                     else 
                     {
                         throw ManipErrors.inconsistentSchema();
                     }
            return result;
        }
    }
}
