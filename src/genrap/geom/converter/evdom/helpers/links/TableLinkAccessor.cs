/*
 * Finds the link data for one table cell among rectangular links, each bounded by a begin cell and
 * an end cell. tryGetLink scans the links in list order and returns the first whose rows and
 * columns contain the cell, with bounds inclusive. An earlier link therefore wins where links
 * overlap, and no match gives null.
 */
namespace genrap.geom.converter.evdom.helpers.links
{
    public class TableLinkAccessor
    {
        private readonly genrap.geom.converter.evdom.helpers.links.types.TableLinks links;
        
        private TableLinkAccessor(genrap.geom.converter.evdom.helpers.links.types.TableLinks links) 
        {
            this.links = links;
        }
        
        public static TableLinkAccessor create(genrap.geom.converter.evdom.helpers.links.types.TableLinks links) 
        {
            return new TableLinkAccessor(links);
        }
        
        public virtual genrap.geom.converter.evdom.helpers.links.types.LinkData tryGetLink(int rowNo, int colNo) 
        {
            int idx;
            genrap.geom.converter.evdom.helpers.links.types.TableLink link;
            for (idx = 0; idx < links.size(); idx++) 
            {
                link = links.get(idx);
                if (link.getBegin().getCol() <= colNo 
                    && link.getBegin().getRow() <= rowNo 
                    && link.getEnd().getCol() >= colNo 
                    && link.getEnd().getRow() >= rowNo) 
                {
                    return link.getData();
                }
            }
            return null;
        }
    }
}
