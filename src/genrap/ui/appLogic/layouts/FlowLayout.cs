/*
 * Places items left to right in rows, wrapping when the next item would pass the area width, in an
 * order set by optional FlowPosition constraints. layout tags each item with its input index and a
 * sort position, sorts by position and places the rectangles. It then sorts them back by input
 * index, so the returned rectangles line up with the input items. getPrefSize runs the same layout
 * and returns its bounding box, so it depends on the area width.
 */
using System;
using ocean.common;
using genrap.ui.framework;
using genrap.ui.framework.types;

namespace genrap.ui.appLogic.layouts {
public class FlowLayout: Object,Layout {
  private readonly int hGap;
  private readonly int vGap;

  public FlowLayout(): this(0, 0) {
  }

  public FlowLayout(int hGap, int vGap) {
    this.hGap = hGap;
    this.vGap = vGap;
  }

  public virtual Dim getPrefSize(LayoutDataComp ldata, Dim area) {
    // Example: with area width 100, hGap 5 and vGap 2, three 40x10 items are placed at x 0 and 45,
    // then wrap to (0, 12); the result is 85x22.
    return getDimension(layout(ldata, area));
  }

  public virtual RectArray layout(LayoutDataComp ldata, Dim area) {
    OrderedDim[] dims = getOrderedDims(ldata.getLayoutDataArray());
    Sorter.sort(dims, new OrderedDimComparator(this));
    OrderedRect[] rects = layoutDims(dims, area);
    Sorter.sort(rects, new OrderedRectComparator(this));
    return getRectArray(rects);
  }

  private Dim getDimension(RectArray rdata) {
    int w = 0;
    int h = 0;

    int i, n;
    for (i = 0, n = rdata.size(); i < n; i++) {
      Rect rect = (Rect) rdata.get(i);
      w = Math.Max(w, rect.getX() + rect.getW());
      h = Math.Max(h, rect.getY() + rect.getH());
    }
    return Dim.create(w, h);
  }

  private OrderedDim[] getOrderedDims(LayoutDataArray ldata) {
    OrderedDim[] dims = new OrderedDim[ldata.size()];
    for (int i = 0; i < dims.Length; i++) {
      int position = getPosition(i, ldata.get(i).getConstrain());
      dims[i] = new OrderedDim(this, i, position, ldata.get(i).getPrefSize());
    }
    return dims;
  }

  private int getPosition(int i, ImmOption option) {
    int pos;
    if (option.isValue()) {
      pos = ((FlowPosition) option.asValue()).getPos();
    } else if (option.isNone()) {
      // Unconstrained items get int.MinValue plus their index, which is negative for any array
      // index. They therefore sort ahead of items with non-negative positions and keep their input
      // order among themselves.
      i = int.MinValue + i;
      pos = i < 0 ? i : -1;
    } else {
      // Reached when the constraint is neither a value nor none.
      throw Err.err();
    }
    return pos;
  }

  private RectArray getRectArray(OrderedRect[] rects) {
    RectArray array = RectArray.EMPTY;
    for (int i = 0; i < rects.Length; i++) {
      array = array.add(rects[i].rect);
    }
    return array;
  }

  private OrderedRect[] layoutDims(OrderedDim[] dims, Dim area) {
    int x = 0, y = 0, h = 0;
    OrderedRect[] rects = new OrderedRect[dims.Length];
    for (int i = 0; i < rects.Length; i++) {
      int prevX = x;
      Dim dim = dims[i].dim;
      // x already includes the hGap after the previous item, so that gap counts toward the wrap
      // test.
      if(x + dim.getW() > area.getW()) {
        x = 0;
        // h is the tallest item seen so far across all rows, not only the current one, and is
        // never reset.
        y += h + vGap;
        prevX = 0;
      }
      x += dim.getW() + hGap;
      h = Math.Max(h, dim.getH());

      Rect rect = Rect.create(prevX, y, dim.getW(), dim.getH());
      // Stores the input index, not the sort position, so OrderedRectComparator can restore the
      // input order.
      rects[i] = new OrderedRect(this, dims[i].ix, rect);
    }
    return rects;
  }

  private class OrderedDimComparator: FullComparator {
    private FlowLayout outer;

    public OrderedDimComparator(FlowLayout arg_outer) {
      this.outer = arg_outer;
    }

    public virtual int compare(Object o1, Object o2) {
      int result;

      if (o1 is OrderedDim && o2 is OrderedDim) {
        int index1 = ((OrderedDim) o1).dataIx;
        int index2 = ((OrderedDim) o2).dataIx;
        if (index1 < index2) {
          result = -1;
        } else if (index1 > index2) {
          result = 1;
        } else {
          result = 0;
        }
      } else {
        result = 0;
      }
      return result;
    }
  }

  private class OrderedDim: Object {
    public readonly int ix;
    /// <summary>
    /// Holds the sort position from getPosition, which OrderedDimComparator compares; ix is the
    /// input index.
    /// </summary>
    public readonly int dataIx;
    public readonly Dim dim;

    private readonly FlowLayout outer;

    public OrderedDim(FlowLayout arg_outer, int ix, int dataIx, Dim dim) {
      this.outer = arg_outer;
      this.ix = ix;
      this.dataIx = dataIx;
      this.dim = dim;
    }
  }

  private class OrderedRectComparator: FullComparator {
    private FlowLayout outer;

    public OrderedRectComparator(FlowLayout arg_outer) {
      this.outer = arg_outer;
    }

    public virtual int compare(Object o1, Object o2) {
      int result;

      if (o1 is OrderedRect && o2 is OrderedRect) {
        int index1 = ((OrderedRect) o1).ix;
        int index2 = ((OrderedRect) o2).ix;
        if (index1 < index2) {
          result = -1;
        } else if (index1 > index2) {
          result = 1;
        } else {
          result = 0;
        }
      } else {
        result = 0;
      }
      return result;
    }
  }

  private class OrderedRect: Object {
    public readonly int ix;
    public readonly Rect rect;

    private readonly FlowLayout outer;

    public OrderedRect(FlowLayout arg_outer, int ix, Rect rect) {
      this.outer = arg_outer;
      this.ix = ix;
      this.rect = rect;
    }
  }

  /// <summary>
  /// Builds the constraint value that getPosition reads back as a FlowPosition.
  /// </summary>
  public static ImmOption createPosition(int ix) {
    return ImmOption.createValue(FlowPosition.create(ix));
  }

}
}
