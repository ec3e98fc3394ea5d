/*
 * Tests how a condition selection stands relative to an element position: whether a normal
 * selection touches an element only at its boundary, and whether a selection of any kind reaches
 * at or past a position.
 */
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.converter.evdom.helpers.links
{
  public class CondSelHelper
  {
    /// <summary>
    /// True only when elem equals the begin or end position; with begin 2 and end 5, elems 2 and 5
    /// give true and elem 3 gives false.
    /// </summary>
    public static bool containsPart(RSNormalCondSel sel, int elem)
    {
      return !containsWhole(sel, elem) && overlaps(sel, elem);
    }

    private static bool overlaps(RSNormalCondSel sel, int elem)
    {
      return sel.getBegin().getPos() <= elem && sel.getEnd().getPos() >= elem;
    }

    private static bool containsWhole(RSNormalCondSel sel, int elem)
    {
      return sel.getBegin().getPos() < elem && sel.getEnd().getPos() > elem;
    }

    /// <summary>
    /// Grid, grid-cells and table selections give null; any other kind that is not normal raises an
    /// error.
    /// </summary>
    public static RSNormalCondSel tryAsNormal(RSCondSel sel)
    {
      RSNormalCondSel result;
      if (sel.isNormal()) {
        result = sel.asNormal();
      } else {
        if (!sel.isGrid() && !sel.isGridCells() && !sel.isTable()) {
          throw Err.err();
        }
        result = null;
      }
      return result;
    }

    public static bool isLater(RSCondSel sel, int elemPos)
    {
      bool result;
      if (sel.isGrid()) {
        result = sel.asGrid().getPos() >= elemPos;
      } else {
        if (sel.isGridCells()) {
          result = sel.asGridCells().getPos() >= elemPos;
        } else {
          if (sel.isTable()) {
            result = sel.asTable().getPos() >= elemPos;
          } else {
            if (!sel.isNormal()) {
              throw Err.err();
            }
            // Normal selections are compared by their end position.
            result = sel.asNormal().getEnd().getPos() >= elemPos;
          }
        }
      }
      return result;
    }
  }
}
