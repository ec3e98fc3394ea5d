/*
 * Static predicates that test whether a selection boundary reaches the edge of a grid, paragraph
 * or table. Grid checks go by the kind of iteration row. Table checks compare row indexes with 0
 * and with the last index, which is row count minus one. Paragraph checks hand off to
 * NormalCutHelper.
 */
using genrap;
using genrap.manip;
using genrap.manip.impl;
using genrap.manip.impl.complex;
using genrap.manip.impl.err;
using genrap.reportschema.document;

namespace genrap.manip.impl.complex.common
{
    public class AllSelected
    {
        
        /// <summary>
        /// True for header, page header and detail rows and false for footer and page footer rows.
        /// Any other row kind is treated as a broken schema and throws.
        /// </summary>
        public static bool allBeginGridSelected(RSIterRow row, RSGrid grid)
        {
            bool selected;
            
            if (row.isHeader() || row.isPageHeader() || row.isDetail())
            {
                selected = true;
            }
            else
            {
                if (row.isPageFooter() || row.isFooter())
                {
                    selected = false;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            
            return selected;
        }
        
        public static bool allBeginParSelected(RSSelParPtr ptr, RSPar par)
        {
            return NormalCutHelper.isLeftParCut(ptr, par);
        }
        
        /// <summary>
        /// True only when the begin row is index 0, the first table row.
        /// </summary>
        public static bool allBeginTableSelected(int row, RSTable table)
        {
            int flag;
            
            if (row != 0)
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
        /// Mirrors allBeginGridSelected with detail on the other side: header and page header give
        /// false, while footer, page footer and detail give true. Other row kinds throw.
        /// </summary>
        public static bool allEndGridSelected(RSIterRow row, RSGrid grid)
        {
            bool selected;
            
            if (row.isHeader() || row.isPageHeader())
            {
                selected = false;
            }
            else
            {
                if (row.isPageFooter() || row.isFooter() || row.isDetail())
                {
                    selected = true;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            
            return selected;
        }
        
        public static bool allEndParSelected(RSSelParPtr ptr, RSPar par)
        {
            return NormalCutHelper.isRightParCut(ptr, par);
        }
        
        /// <summary>
        /// With 3 rows in the table, only row 2 (3 - 1) counts as the end.
        /// </summary>
        public static bool allEndTableSelected(int row, RSTable table)
        {
            return (row == (table.getRows().size() - 1) ? 1 : 0) != 0;
        }
        
        /// <summary>
        /// Returns true whatever rows it is given.
        /// </summary>
        public static bool allNormalGridSelected(RSIterRow row, RSIterRow row2, RSGrid 
                                                 grid)
        {
            return true;
        }
        
        /// <summary>
        /// Both ends must sit at the table edges. With 3 rows, only rowBegin 0 together with rowEnd
        /// 2 gives true, and (0, 1) gives false.
        /// </summary>
        public static bool allNormalTableSelected(int rowBegin, int rowEnd, RSTable table)
        {
            int flag;
            
            if (rowBegin != 0 || rowEnd != (table.getRows().size() - 1))
            {
                flag = 0;
            }
            else
            {
                flag = 1;
            }
            
            return flag != 0;
        }
        
        public AllSelected()
        {
        }
    }
}
