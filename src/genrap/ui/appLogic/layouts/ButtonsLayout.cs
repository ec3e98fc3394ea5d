/*
 * Lays out a single row of equally sized buttons: every cell takes the widest preferred width and
 * the tallest preferred height among the items. getPrefSize and layout both build on getSize plus
 * getButtonsSpace. layout then picks the margin and gap by comparing the area width with that
 * total.
 */
using System;
using ocean.common;
using genrap.ui.framework;
using genrap.ui.framework.types;

namespace genrap.ui.appLogic.layouts {
/// <summary>
/// Layout umożliwiający umieszczenie w wierszu maksymalnie 4 komórek komunikatów:
/// - pominięcie
/// - &lt;&lt;
/// - &gt;&gt;
/// - zakończenie
/// </summary>
public class ButtonsLayout: Object,Layout {
  private readonly bool center;
  /// <summary>
  /// In wizard mode the first button is followed by a gap of 4, and getButtonsSpace counts one
  /// fewer gap of 8.
  /// </summary>
  private readonly bool wizard;

  public ButtonsLayout(bool center) {
    this.center = center;
    wizard = false;
  }

  public ButtonsLayout(): this(true) {
  }

  private ButtonsLayout(bool center, bool wizard) {
    this.center = center;
    this.wizard = wizard;
  }

  /// <summary>
  /// This layout is not centered, so all spare width becomes the left margin and the row sits
  /// against the right edge.
  /// </summary>
  public static ButtonsLayout createWizardLayout() {
    return new ButtonsLayout(false, true);
  }

  public virtual Dim getPrefSize(LayoutDataComp ldata, Dim area) {
    Dim size = getSize(ldata.getLayoutDataArray());

    int w = size.getW() + getButtonsSpace(ldata.getLayoutDataArray().size());
    return Dim.create(w, size.getH());
  }

  public virtual RectArray layout(LayoutDataComp ldata, Dim area) {
    LayoutDataArray ldata_a = ldata.getLayoutDataArray();
    Dim size = getSize(ldata_a);

    int w = area.getW();
    int w0 = size.getW();
    // The row is centered vertically in the area and is never taller than it.
    int by = Math.Max(0, (area.getH() - size.getH()) / 2);
    int bh = Math.Min(area.getH(), size.getH());
    int totalW = w0 + getButtonsSpace(ldata_a.size());

    int margin = 0;
    int space = 0;
    int space0 = 0;
    // Example with three 60-wide buttons (w0 180, totalW 196): area 300 gives a margin of 104,
    // halved to 52 when centered, so buttons start at 52, 120 and 188; area 190 gives margin 0 and
    // gaps of (190-180)/2 = 5; area 150 falls to the last branch.
    if (w >= totalW) {
      margin = w - totalW;
      if(center) {
        margin /= 2;
      }
      space = 8;
    }
    else if (w >= w0) {
      if(ldata_a.size() > 1) {
        space = (w - w0) / (ldata_a.size() - 1);
      }
    } else if(ldata_a.size() > 0) {
      // This value is negative, so each button shrinks: (150-180)/3 = -10 makes them 50 wide,
      // placed at 0, 50 and 100 with no gap.
      space0 = (w - w0) / ldata_a.size();
    }

    return layoutButtons(ldata_a, by, bh, margin, space, space0);
  }

  private int maxWidth(LayoutDataArray ldata) {
    int maxW = 0;
    for (int i = 0; i < ldata.size(); i++) {
      LayoutData data = ldata.get(i);
      Dim size = data.getPrefSize();
      if(size.getW() > maxW) {
        maxW = size.getW();
      }
    }
    return maxW;
  }

  private RectArray layoutButtons(LayoutDataArray ldata, int buttonY, int buttonH, int margin, int buttonSpace, int buttonMinusW) {
    int buttonX = margin;
    RectArray rects = RectArray.EMPTY;

    // buttonMinusW is zero or negative, so buttons are only ever narrowed from the widest
    // preferred width.
    int buttonW = maxWidth(ldata) + buttonMinusW;
    for (int i = 0; i < ldata.size(); i++) {
      Rect rect = Rect.create(buttonX, buttonY, buttonW, buttonH);
      rects = rects.add(rect);
      if(i == 0 && wizard) {
        buttonX += buttonW + 4;
      } else {
        buttonX += buttonW + buttonSpace;
      }
    }
    return rects;
  }

  public virtual int getButtonsSpace(int buttonsCount) {
    int subValue = 1;
    if(wizard) {
      subValue = 2;
    }
    // There is one gap of 8 between neighbours: three buttons give 16, or 8 in wizard mode.
    int space = 8 * (buttonsCount - subValue);
    return space;
  }

  public virtual Dim getSize(LayoutDataArray ldata) {
    int width = 0;
    int height = 0;
    int maxW = maxWidth(ldata);
    for (int i = 0; i < ldata.size(); i++) {
      LayoutData data = ldata.get(i);
      Dim size = data.getPrefSize();
      // Each cell counts at the widest width, not at its own preferred width.
      width += maxW;
      height = Math.Max(height, size.getH());
    }
    return Dim.create(width, height);
  }

}
}
