/*
 * Places each item into one of nine cells of a three-by-three grid (four corners, four edges and
 * the center), chosen by its GridLocation constraint. Locations collects the preferred size of
 * each cell. getDimensions reduces these to three column widths, three row heights and totals with
 * gaps, and getRect turns a location into its cell rectangle. getPrefSize returns those totals,
 * while layout first widens the center column and middle row to the area.
 */
using System;
using ocean.common;
using genrap.ui.framework;
using genrap.ui.framework.types;

namespace genrap.ui.appLogic.layouts {
public partial class GridLayout: Object,Layout {
  private readonly int hGap;
  private readonly int vGap;

  public GridLayout(): this(0, 0) {
  }

  public GridLayout(int hGap, int vGap) {
    this.hGap = hGap;
    this.vGap = vGap;
  }

  public virtual Dim getPrefSize(LayoutDataComp ldata, Dim area) {
    int width = 0;
    int height = 0;
    // An empty item list skips Locations and yields 0x0.
    if (ldata.getLayoutDataArray().size() > 0) {
      Locations locs = new Locations(this, ldata.getLayoutDataArray());
      Dimensions dims = getDimensions(locs);
      width = dims.width;
      height = dims.height;
    }
    return Dim.create(width, height);
  }

  public virtual RectArray layout(LayoutDataComp ldata, Dim area) {
    RectArray rdata_a = new RectArray();
    // With no items, this returns an empty array without building Locations.
    if (ldata.getLayoutDataArray().size() > 0) {
      Locations locs = new Locations(this, ldata.getLayoutDataArray());
      Dimensions dims = getDimensions(locs);
      dims = updateDimensions(dims, area);

      rdata_a = layout(ldata, dims);
    }
    return rdata_a;
  }

  /// <summary>
  /// Space the area has beyond the preferred size goes to the center column and the middle row,
  /// so the edges keep their preferred size; a smaller area leaves the dimensions as they are.
  /// </summary>
  private Dimensions updateDimensions(Dimensions dims, Dim area) {
    // Example: a preferred width of 188 in an area 250 wide gives extraW 62, so center grows from
    // 100 to 162 and the right column moves from 158 to 220.
    int extraW = area.getW() - dims.width;
    int extraH = area.getH() - dims.height;
    if (extraW > 0) {
      dims.center += extraW;
      dims.width += extraW;
    }
    if (extraH > 0) {
      dims.middle += extraH;
      dims.height += extraH;
    }
    return dims;
  }

  private RectArray layout(LayoutDataComp ldata, Dimensions dims) {
    RectArray rects = new RectArray();

    int i, n;
    // Rectangles are added in input order, so the i-th rectangle belongs to the i-th item; every
    // item needs a GridLocation constraint, otherwise Err.err is thrown.
    for (i = 0, n = ldata.getLayoutDataArray().size(); i < n; i++) {
      LayoutData data = ldata.getLayoutDataArray().get(i);
      ImmOption option = data.getConstrain();

      if (option.isValue()) {
        GridLocation location = (GridLocation) option.asValue();

        Rect rect = getRect(location, dims);
        rects = rects.add(rect);
      } else if (option.isNone()) {
        throw Err.err();
      } else {
        throw Err.err();
      }
    }
    return rects;
  }

  /// <summary>
  /// Each rectangle covers the whole cell, column width by row height, not the item's own preferred
  /// size.
  /// </summary>
  private Rect getRect(GridLocation location, Dimensions dims) {
    Rect rect;
    if (location.isBottom()) {
      rect = Rect.create(dims.getCenterP(), dims.getBottomP(), dims.center, dims.bottom);
    } else if (location.isBottomLeft()) {
      rect = Rect.create(0, dims.getBottomP(), dims.left, dims.bottom);
    } else if (location.isBottomRight()) {
      rect = Rect.create(dims.getRightP(), dims.getBottomP(), dims.right, dims.bottom);
    } else if (location.isCenter()) {
      rect = Rect.create(dims.getCenterP(), dims.getMiddleP(), dims.center, dims.middle);
    } else if (location.isLeft()) {
      rect = Rect.create(0, dims.getMiddleP(), dims.left, dims.middle);
    } else if (location.isRight()) {
      rect = Rect.create(dims.getRightP(), dims.getMiddleP(), dims.right, dims.middle);
    } else if (location.isTop()) {
      rect = Rect.create(dims.getCenterP(), 0, dims.center, dims.top);
    } else if (location.isTopLeft()) {
      rect = Rect.create(0, 0, dims.left, dims.top);
    } else if (location.isTopRight()) {
      rect = Rect.create(dims.getRightP(), 0, dims.right, dims.top);
    } else {
      throw Err.err("Cann't recognize this location = " + location);
    }
    return rect;
  }

  private Dimensions getDimensions(Locations locs) {
    Dimensions dims = new Dimensions(this, hGap, vGap);
    // A column is as wide as its widest cell and a row as tall as its tallest cell; empty cells
    // count as 0.
    dims.left = maxW(locs.topleft, locs.left, locs.bottomleft);
    dims.center = maxW(locs.top, locs.center, locs.bottom);
    dims.right = maxW(locs.topright, locs.right, locs.bottomright);

    dims.top = maxH(locs.topleft, locs.top, locs.topright);
    dims.middle = maxH(locs.left, locs.center, locs.right);
    dims.bottom = maxH(locs.bottomleft, locs.bottom, locs.bottomright);

    // Example: left 50, center 100, right 30 and hGap 4 give 54 + 100 + 34 = 188; an empty side
    // column adds neither width nor gap.
    dims.width = dims.getLeftWithGap() + dims.center + dims.getRightWithGap();
    dims.height = dims.getTopWithGap() + dims.middle + dims.getBottomWithGap();
    return dims;
  }

  /// <summary>
  /// Holds mutable cell sizes for one layout pass: three column widths, three row heights and the
  /// totals, which updateDimensions enlarges in place.
  /// </summary>
  private class Dimensions: Object {
    public int width;
    public int height;

    public int left;
    public int center;
    public int right;

    public int top;
    public int middle;
    public int bottom;

    private readonly int hGap;
    private readonly int vGap;

    private readonly GridLayout outer;

    public Dimensions(GridLayout arg_outer, int hGap, int vGap) {
      this.outer = arg_outer;
      this.hGap = hGap;
      this.vGap = vGap;
    }

    public int getLeftWithGap() {
      // A gap follows the left column only when that column has width; the right, top and bottom
      // helpers apply the same rule to their own column or row.
      int gap = (left != 0) ? left + hGap : left;
      return gap;
    }
    public int getRightWithGap() {
      int gap = (right != 0) ? right + hGap : right;
      return gap;
    }
    public int getTopWithGap() {
      int gap = (top != 0) ? top + vGap : top;
      return gap;
    }
    public int getBottomWithGap() {
      int gap = (bottom != 0) ? bottom + vGap : bottom;
      return gap;
    }

    public int getCenterP() {
      int pos = getLeftWithGap();
      return pos;
    }

    public int getRightP() {
      // The right column starts after the left column with its gap, then the center column, then a
      // gap only when a right column exists; in the example above that is 54 + 100 + 4 = 158.
      int pos = getLeftWithGap() + center + ((right != 0) ? hGap : 0);
      return pos;
    }

    public int getMiddleP() {
      int pos = getTopWithGap();
      return pos;
    }

    public int getBottomP() {
      // The same rule applies vertically: the bottom row starts after the top row with its gap,
      // then the middle row, then vGap only when a bottom row exists.
      int pos = getTopWithGap() + middle + ((bottom != 0) ? vGap : 0);
      return pos;
    }
  }

  private int maxW(Dim dim1, Dim dim2, Dim dim3) {
    int w = max(dim1.getW(), dim2.getW(), dim3.getW());
    return w;
  }

  private int maxH(Dim dim1, Dim dim2, Dim dim3) {
    int h = max(dim1.getH(), dim2.getH(), dim3.getH());
    return h;
  }

  private int max(int i, int j, int k) {
    int max;
    if (i > j)
      max = (i > k) ? i : k;
    else
      max = (j > k) ? j : k;
    return max;
  }

  /// <summary>
  /// Keeps one preferred size per grid cell, filled from the items' constraints; cells no item uses
  /// are set to 0x0, so the max helpers never see null.
  /// </summary>
  private class Locations: Object {
    public Dim topright, top, topleft;
    public Dim left, bottomleft, bottom;
    public Dim bottomright, right, center;

    private readonly GridLayout outer;

    public Locations(GridLayout arg_outer, LayoutDataArray array) {
      this.outer = arg_outer;
      int i, n;
      for (i = 0, n = array.size(); i < n; i++) {
        LayoutData data = array.get(i);
        ImmOption option = data.getConstrain();

        if (option.isValue()) {
          GridLocation location = (GridLocation) option.asValue();
          setLocationDim(location, data.getPrefSize());
        } else if (option.isNone()) {
          throw Err.err();
        } else {
          throw Err.err();
        }
      }
      // This must run after the loop, because setLocationDim relies on null to mean a cell is
      // still free.
      setEmptyLocation();
    }
    private void setEmptyLocation() {
      Dim empty = Dim.create(0, 0);
      if (topright == null) {
        topright = empty;
      }
      if (top == null) {
        top = empty;
      }
      if (topleft == null) {
        topleft = empty;
      }
      if (left == null) {
        left = empty;
      }
      if (bottomleft == null) {
        bottomleft = empty;
      }
      if (bottom == null) {
        bottom = empty;
      }
      if (bottomright == null) {
        bottomright = empty;
      }
      if (right == null) {
        right = empty;
      }
      if (center == null) {
        center = empty;
      }
    }

    private void setLocationDim(GridLocation location, Dim prefSize) {
      if (location.isBottom()) {
        // A cell may be used by only one item; Err.ensure is given the condition that the slot is
        // still unset.
        Err.ensure(bottom == null);
        bottom = prefSize;
      }
      else if (location.isBottomLeft()) {
        Err.ensure(bottomleft == null);
        bottomleft = prefSize;
      }
      else if (location.isBottomRight()) {
        Err.ensure(bottomright == null);
        bottomright = prefSize;
      }
      else if (location.isCenter()) {
        Err.ensure(center == null);
        center = prefSize;
      }
      else if (location.isLeft()) {
        Err.ensure(left == null);
        left = prefSize;
      }
      else if (location.isRight()) {
        Err.ensure(right == null);
        right = prefSize;
      }
      else if (location.isTop()) {
        Err.ensure(top == null);
        top = prefSize;
      }
      else if (location.isTopLeft()) {
        Err.ensure(topleft == null);
        topleft = prefSize;
      }
      else if (location.isTopRight()) {
        Err.ensure(topright == null);
        topright = prefSize;
      }
      else {
        Err.err("Cann't recognize this location = " + location);
      }
    }
  }

  /// <summary>
  /// Wraps the location as the constraint value that Locations and layout read back with a
  /// GridLocation cast.
  /// </summary>
  public static ImmOption createLocation(GridLocation location) {
    Err.errN(location);
    return ImmOption.createValue(location);
  }

}

}
