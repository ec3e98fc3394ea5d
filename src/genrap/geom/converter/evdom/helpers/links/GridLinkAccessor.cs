/*
 * Answers, for one grid cell at a time, which link covers it, from a fixed list of grid links
 * gathered for that grid. The cell's row comes from an iteration edge and its column from a plain
 * index.
 */
using com.ms.vjsharp.lang;
using genrap.geom.common;
using genrap.geom.converter.evdom.helpers.links.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.geom.converter.evdom.helpers.links
{
  public class GridLinkAccessor
  {
    private readonly GridLinks links;

    private GridLinkAccessor(GridLinks links)
    {
      this.links = links;
    }

    public static GridLinkAccessor create(GridLinks links)
    {
      return new GridLinkAccessor(links);
    }

    /// <summary>
    /// Returns the first link whose column and row rectangle contains the cell; later overlapping
    /// links are ignored.
    /// </summary>
    public virtual LinkData tryGetLink(RSIterEdge edge, int colNo)
    {
      RSIterRow row = GridRowHelper.asRow(edge);
      for (int i = 0; i < this.links.size(); i++) {
        GridLink gridLink = this.links.get(i);
        // Columns are compared as inclusive integers and rows through GridRowHelper, so a cell in
        // column 2 matches a link spanning columns 1 to 3 only if its row also lies between the
        // link's begin and end rows.
        if (gridLink.getBegin().getCol() <= colNo && GridRowHelper.isBeforeOrEqual(gridLink.getBegin().getRow(), row) && gridLink.getEnd().getCol() >= colNo && GridRowHelper.isAfterOrEqual(gridLink.getEnd().getRow(), row)) {
          return gridLink.getData();
        }
      }

      return null;
    }
  }
}
