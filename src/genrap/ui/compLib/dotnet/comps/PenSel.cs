/*
 * Offers two pickers for a pen's dash pattern. Each is built on the UI thread through
 * UIThread.postDlg and returned as a CompHandle. The combo variant lists the four fixed
 * DASH_STYLES and shows the selected PenStyle reduced to its dash. It paints each row with
 * WinForms, using the current pen's colour and thickness. The list variant builds four PenStyle
 * rows from the selected pen that differ only in dash; MyDashListFilter encodes each row's dash,
 * thickness and RGB as a text string, and PenStyleRenderer parses that string back to draw the
 * row. Both variants route selectedStyle, dashSetter and enabled through the ListAction kept in
 * action.
 */
namespace genrap.ui.compLib.dotnet.comps {
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ocean.common;
using ocean.delegates;
using ocean.models;
using global::seeshell.list.intf;
using global::seeshell.types;
using genrap.logic.intf;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.dotnet.seeshell.wrappers;
using genrap.ui.framework;
using scrollBarType = System.Int32;
using genrap.ui.framework.types;
using Color = genrap.ui.compLib.types.Color;
using DrawColor = global::seeshell.types.DrawColor;
using RGBAColor = global::seeshell.types.RGBAColor;

using LineStyle = global::seeshell.types.LineStyle;
using Rect = global::seeshell.types.Rect;
using SSDrawCmd = global::seeshell.types.SSDrawCmd;
using SSDrawCmds = global::seeshell.types.SSDrawCmds;
using Size = global::seeshell.types.Size;

public class PenSel {

  private readonly ListAction action;
  private readonly Proc focusTransfer;

  private readonly Model selectedStyle;

  private readonly ImageSet imageSet;

  /// <summary>
  /// Fixed order of the combo's entries. The combo item model is built from this array, and
  /// lineStylePainter picks a row's dash by indexing it with the row index, so the two must stay in
  /// step.
  /// </summary>
  private static readonly DashStyle[] DASH_STYLES  = {
      DashStyle.createSolid(), DashStyle.createDotted(),
      DashStyle.createDashed(), DashStyle.createDotdash()
  };

  private delegate CompHandle CreateCombo(
      Model selectedStyle,
      ArgProc dashSetter,
      Model enabled,
      Proc focusTransfer,
      ImageSet imageSet
      );

  /// <summary>
  /// Returns the combo's handle. Construction is handed to UIThread.postDlg with invokeCreateCombo
  /// so the control is created on the UI thread, and the object result is cast back to CompHandle.
  /// </summary>
  public static CompHandle createCombo(
      Model selectedStyle,
      ArgProc dashSetter,
      Model enabled,
      Proc focusTransfer,
      ImageSet imageSet
  ) {
    CreateCombo d = new CreateCombo(invokeCreateCombo);
    return (CompHandle)UIThread.postDlg(d, selectedStyle, dashSetter,
        enabled, focusTransfer, imageSet);
  }

  private static CompHandle invokeCreateCombo(
      Model selectedStyle,
      ArgProc dashSetter,
      Model enabled,
      Proc focusTransfer,
      ImageSet imageSet
 ) {
    return new PenSel(selectedStyle, dashSetter, enabled, focusTransfer,
 imageSet).getComboHandle();
  }

  private delegate CompHandle CreateList(
      Model selectedStyle,
      ArgProc dashSetter,
      Model enabled,
      Proc focusTransfer,
      FontMS fontMS,
      scrollBarType scrollIcon,
      ImageSet imageSet);

  /// <summary>
  /// List counterpart of createCombo, with the same postDlg handoff; the font, scroll bar setting
  /// and image set are passed on to the list.
  /// </summary>
  public static CompHandle createList(
      Model selectedStyle,
      ArgProc dashSetter,
      Model enabled,
      Proc focusTransfer,
      FontMS fontMS,
      scrollBarType scrollIcon,
      ImageSet imageSet) {
    CreateList d = new CreateList(invokeCreateList);
    return (CompHandle)UIThread.postDlg(d, selectedStyle,
        dashSetter, enabled,
        focusTransfer, fontMS, scrollIcon, imageSet);
  }

  private static CompHandle invokeCreateList(
      Model selectedStyle,
      ArgProc dashSetter,
      Model enabled,
      Proc focusTransfer,
      FontMS fontMS,
      scrollBarType scrollIcon,
      ImageSet imageSet
  ) {
    return new PenSel(
      selectedStyle,
      dashSetter,
      enabled,
      focusTransfer,
      fontMS,
      scrollIcon,
      imageSet
    ).getListHandle(
      fontMS,
      scrollIcon,
      imageSet
    );
  }

  /// <summary>
  /// Combo setup: the choices are the constant DASH_STYLES, the shown selection is selectedStyle
  /// mapped to its DashStyle by getDashFromModel, and PenSelFilter labels each choice.
  /// </summary>
  private PenSel(
      Model selectedStyle,
      ArgProc dashSetter,
      Model enabled,
      Proc focusTransfer,
      ImageSet imageSet
 ) {
    this.selectedStyle = selectedStyle;
    this.focusTransfer = focusTransfer;
    this.imageSet = imageSet;
    Model allStyles = new ConstModel(DASH_STYLES);
    Filter dashFilter = new FilterDelegate(getDashFromModel);
    ListFilter penSelFilter = new PenSelFilter(this);
    action = new ListAction(
        dashSetter,
        enabled,
        new FilterModel(selectedStyle, dashFilter),
        allStyles,
        penSelFilter
    );
  }

  /// <summary>
  /// List setup: MyPenStyleFilter recomputes the choices from selectedStyle, so they follow its
  /// thickness and colour. The selection is selectedStyle wrapped as an ObjectOption, and
  /// MyDashListFilter encodes the rows for PenStyleRenderer.
  /// </summary>
  private PenSel(
      Model selectedStyle,
      ArgProc dashSetter,
      Model enabled,
      Proc focusTransfer,
      FontMS fontMS,
      scrollBarType scrollIcon,
      ImageSet imageSet
 ) {
    this.selectedStyle = selectedStyle;
    this.focusTransfer = focusTransfer;
    Model dashList = new FilterModel(selectedStyle, new MyPenStyleFilter());
    Filter lineStyleFilter = new MyLineStyleFilter();
    action = new ListAction(dashSetter, enabled, new
        FilterModel(selectedStyle, lineStyleFilter), dashList,
        new MyDashListFilter(this));
  }

  /// <summary>
  /// Rows are painted by lineStylePainter rather than shown as plain text.
  /// </summary>
  private CompHandle getComboHandle() {
    ComboBox.ItemPainter p = lineStylePainter;
    return ComboBox.create(action, p, focusTransfer);
  }

  /// <summary>
  /// RowGraphicUnit gets the count of DASH_STYLES, which is four. Rows are drawn by
  /// PenStyleRenderer with single selection.
  /// </summary>
  private CompHandle getListHandle(FontMS fontMS, scrollBarType
      scrollIcon, ImageSet imgSet
 ) {
    CharGraphicUnit charUnit = CharGraphicUnit.create(6);
    RendererIntfFunc renderer = new PenStyleRenderer();
    return List.createList(
        RowGraphicUnit.create(DASH_STYLES.Length), charUnit, action,
        null, null, fontMS, scrollIcon, imgSet, null, renderer,
        global::seeshell.types.SelectionKind.createSingle());
  }

  /// <summary>
  /// Reduces a PenStyle to its DashStyle, so the combo's selection has the same type as its
  /// DashStyle entries; a null pen gives null.
  /// </summary>
  private object getDashFromModel(object o) {
    PenStyle ld = (PenStyle)o;
        if (ld != null) {
      return ld.getDash();
    }
    return null;
  }

  /// <summary>
  /// Labels a combo entry with its ToString text only, carrying no data.
  /// </summary>
  private ListItem dashFilter(object o) {
    return ListItem.create(o.ToString(), null, null, null);
  }

    private class PenSelFilter: ListFilter {

      private PenSel parent;

      public PenSelFilter(PenSel parent) {
        this.parent = parent;
      }

      public ListItem convert(object o) {
        return parent.dashFilter(o);
      }
    }

    /// <summary>
    /// Draws one list row. It fills the background according to selection and focus, adds a dotted
    /// focus border when both the row and the component have focus, and then draws a horizontal
    /// sample line in the pen's dash, thickness and colour.
    /// </summary>
    private class PenStyleRenderer : RendererIntfFunc {

      public SSDrawCmds render(
          global::seeshell.list.intf.types.ListItem item, bool isSelected,
          bool componentHasFocus, bool cellHasFocus, Size elementSize,
          global::seeshell.list.intf.types.ListLookSettings ui
      ) {
        SSDrawCmds ret = SSDrawCmds.EMPTY;

        string data = item.tryGetData();

        // Fallback pen for a row without data: no dash, thickness 0, black. The steps below turn
        // it into a solid black line of thickness 1.
        PenStyle ps = PenStyle.create(
          DashStyle.createNone(), 0, Color.createColor(
            RGB.create(0, 0, 0)
          )
        );

        if(data != null) {
          ps = getDashStyle(data);
        }

        RGBAColor color;

        // The background colour follows selection state. It is also the base colour whose alpha
        // getPenColor keeps for the line.
        if(isSelected) {
          if(componentHasFocus) {
            color = ui.getSelColor();
          } else {
            color = ui.getUnfocusedSelColor();
          }
        } else {
          color = ui.getBgColor();
        }

        Rect drawRect = Rect.create(
            0, 0, elementSize.getW(),
            elementSize.getH()
            );
        ret = ret.add(
            SSDrawCmd.mkBgRect(
              drawRect, DrawColor.create(color, null)
            )
          );
        if(cellHasFocus) {
          if(componentHasFocus) {
            ret = getFocusRect(isSelected, elementSize, ui, ret);
          }
        }

        // The line spans the middle half of the row. For a width of 80, offs is 20, so the line
        // runs from x 20 to x 60 at half the row height.
        int offs = elementSize.getW() / 4;

        LineStyle targetStyle = LineStyle.createSolid();

        DashStyle dash = ps.getDash();
        int thickness = ps.getThickness();

        // A zero or negative thickness is drawn as 1.
        if(thickness <= 0) {
          thickness = 1;
        }

        // A None dash leaves targetStyle solid. A dash that is none of the four known kinds raises
        // an error through Err.errM.
        if (!dash.isNone()) {
          if(dash.isSolid()) {
            targetStyle = LineStyle.createSolid();
          }
          else if(dash.isDotted()) {
            targetStyle = LineStyle.createDotted();
          }
          else if(dash.isDashed()) {
            targetStyle = LineStyle.createDashed();
          }
          else if(dash.isDotdash()) {
            targetStyle = LineStyle.createDotdash();
          }
          else {
            throw Err.errM(dash);
          }
        }

        ret = ret.add(SSDrawCmd.mkLine(
           offs,  elementSize.getH() / 2, elementSize.getW() - offs,
           elementSize.getH() / 2, targetStyle, thickness, DrawColor.create(
            getPenColor(ps, color), null
            ))
          );
        return ret;
      }

    /// <summary>
    /// Builds the line colour by copying the pen's R, G and B onto c while keeping c's alpha. A
    /// transparent pen returns c unchanged, so its line takes the background colour. A colour that
    /// is neither transparent nor RGB raises an error.
    /// </summary>
    private RGBAColor getPenColor(PenStyle ps, RGBAColor c) {
        Color gc  = ps.getColor();
        RGB rgb = RGB.create(0, 0, 0);
        if (!gc.isTransparent()) {
          if(gc.isColor()) {
            rgb = gc.asColor();
            c = c.setR(rgb.getR()).setG(rgb.getG()).setB(rgb.getB());
          } else {
            throw Err.errM(gc);
          }
        }
        return c;
      }

    /// <summary>
    /// Appends four dotted lines around the row's edge: from (0,0) down to (0,h-1), across to
    /// (w-1,h-1), up to (w-1,0) and back to (0,0). A selected row uses the focus-selected colour;
    /// otherwise the plain focus colour is used.
    /// </summary>
    private SSDrawCmds getFocusRect(bool isSelected, Size elementSize,
        global::seeshell.list.intf.types.ListLookSettings ui, SSDrawCmds cmds) {
      DrawColor focusColor = DrawColor.create(ui.getFocusColor(), null);
      if (isSelected) {
        focusColor = DrawColor.create(ui.getFocusSelColor(), null);
      }

      LineStyle lineStyle = LineStyle.createDotted();
      int lineThickness = ui.getBorderThickness();
      int h = elementSize.getH(), w = elementSize.getW();

      cmds = cmds.add(SSDrawCmd.mkLine(
            0,
            0,
            0, h - 1,
            lineStyle, lineThickness, focusColor
          ));
      cmds = cmds.add(SSDrawCmd.mkLine(
            0, h - 1,  w - 1, h - 1, lineStyle, lineThickness, focusColor 
            ));
      cmds = cmds.add(SSDrawCmd.mkLine(
            w - 1, h - 1, w - 1, 0 , lineStyle, lineThickness, focusColor 
            ));
      cmds = cmds.add(SSDrawCmd.mkLine(
            w - 1, 0 , 0, 0 , lineStyle, lineThickness, focusColor 
            ));
      return cmds;
    }

    /// <summary>
    /// Parses the row data written by MyDashListFilter, which has the form dash/thickness/R,G,B.
    /// For "dashed/2/255,0,0", the text before the first slash selects a dashed dash, the next part
    /// gives thickness 2, and the rest splits at its commas into red 255, green 0 and blue 0.
    /// </summary>
    private PenStyle getDashStyle(string data) {
        PenStyle ps = PenStyle.create(
          DashStyle.createNone(), 0, Color.createColor(
            RGB.create(0, 0, 0)
          )
        );

        String dataModifiable = data;

        var routComp = dataModifiable.Substring(
            0,
            dataModifiable.IndexOf("/")
        );

        // Dash names match regardless of case. A name that matches none of the four leaves the
        // dash as None, which the renderer draws solid.
        if(routComp.Equals(
            "solid", StringComparison.OrdinalIgnoreCase
        )) {
          ps = ps.setDash(DashStyle.createSolid());
        } else
          if(routComp.Equals(
              "dashed", StringComparison.OrdinalIgnoreCase
              )) {
            ps = ps.setDash(DashStyle.createDashed());
          } else
            if(routComp.Equals(
                "dotdash", StringComparison.OrdinalIgnoreCase
                )) {
              ps = ps.setDash(DashStyle.createDotdash());
            } else
              if(routComp.Equals(
                  "dotted", StringComparison.OrdinalIgnoreCase
                  )) {
                ps = ps.setDash(DashStyle.createDotted());
              }

        // Drops the dash part and its slash, leaving thickness/R,G,B.
        var lenDt = dataModifiable.IndexOf("/");
        dataModifiable = dataModifiable.Substring(
            lenDt + 1, 
            dataModifiable.Length - lenDt - 1
        );

        lenDt = dataModifiable.IndexOf("/");
        string firstComp = dataModifiable.Substring(
            0,
            lenDt
        );

        var thickness = IntegerHelper.tryParse(firstComp).intValue();
        ps = ps.setThickness(thickness);

        dataModifiable = dataModifiable.Substring(
            lenDt + 1, 
            dataModifiable.Length - lenDt - 1
        );

        var dataModifiable3 = dataModifiable.Substring(
            0,
            dataModifiable.Length
        );
        // Splits R,G,B at its two commas; blue is whatever follows the second comma.
        lenDt =  dataModifiable3.IndexOf(",");
        string R = dataModifiable3.Substring(
            0,
            lenDt
        );
        var r = IntegerHelper.tryParse(R).intValue();
        dataModifiable3 = dataModifiable3.Substring(
            lenDt + 1, 
            dataModifiable.Length - lenDt - 1
        );
        lenDt = dataModifiable3.IndexOf(",");
        string G = dataModifiable3.Substring(
            0,
            lenDt
        );

        var g = IntegerHelper.tryParse(G).intValue();

        dataModifiable3 = dataModifiable3.Substring(
            lenDt + 1, 
            dataModifiable3.Length - lenDt - 1
        );
        string B = dataModifiable3.Substring(
            0,
            dataModifiable3.Length
        );
        var b = IntegerHelper.tryParse(B).intValue();


        var colors = Color.createColor(RGB.create(r, g, b));

        ps = ps.setColor(colors);

        return ps;
    }
    }

    /// <summary>
    /// Owner-draw handler for a combo row. It always paints the background and focus rectangle
    /// first. When a pen is selected, it then draws a line in that pen's colour and thickness,
    /// using the row's own dash. Nothing more is drawn for a null or transparent pen, and a colour
    /// that is neither raises Err.err().
    /// </summary>
    private void lineStylePainter(DrawItemEventArgs e) {
      e.DrawBackground();
      e.DrawFocusRectangle();

      PenStyle gc = (PenStyle)selectedStyle.get();
      if (gc == null) { return; }

      if (gc.getColor().isTransparent()) { return; }
      if (gc.getColor().isColor()) {
        System.Drawing.Color sc = ColorHelper.toColor(gc.getColor().asColor());
        System.Drawing.Pen pen = new System.Drawing.Pen(
            sc, (System.Single)gc.getThickness()
        );
        // The row index maps straight into DASH_STYLES, matching the order of the combo's items.
        DashStyle ds = DASH_STYLES[e.Index];
        if (ds.isSolid()) { pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid; }
        else if (ds.isDotted()) { pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; }
        else if (ds.isDashed()) { pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;}
        else if (ds.isDotdash()) { pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; }
        // The line is inset 5 pixels from each side and centred vertically. The pen is disposed
        // after the single DrawLine.
        int pad = 5;
        int x0 = e.Bounds.X + pad;
        int x1 = e.Bounds.Right - pad;
        int y = e.Bounds.Y + e.Bounds.Height / 2;
        e.Graphics.DrawLine(pen, x0, y, x1, y);
        pen.Dispose();
      } else {
        throw Err.err();
      }
    }

    /// <summary>
    /// Turns the selected pen into the list's four rows, one per dash in DASH_STYLES order, each
    /// with the selected thickness and colour. With no selected pen the list is empty.
    /// </summary>
    private class MyPenStyleFilter : Filter {

      public object filter(object o) {
        PenStyle ss = (PenStyle)o;
        if (ss == null) {
          return new PenStyle[0];
        }
        int thickness = ss.getThickness();
        Color color = ss.getColor();
        PenStyle[] ret = new PenStyle[] {
          PenStyle.create(DashStyle.createSolid(), thickness, color),
          PenStyle.create(DashStyle.createDotted(), thickness, color),
          PenStyle.create(DashStyle.createDashed(), thickness, color),
          PenStyle.create(DashStyle.createDotdash(), thickness, color),
        };
        return ret;
      }
    }

    /// <summary>
    /// Encodes a row PenStyle as a ListItem. The text is the row's ToString, and the data is the
    /// row's dash text, then the currently selected pen's thickness and RGB, in the form
    /// dash/thickness/R,G,B that getDashStyle reads back.
    /// </summary>
    private class MyDashListFilter : ListFilter {

      private PenSel parent;

      public MyDashListFilter(PenSel parent) {
        this.parent = parent;
      }

      public ListItem convert(object oOrNull) {
        if (oOrNull != null) {
          string o = oOrNull.ToString();
          PenStyle pend = (PenStyle)oOrNull;

          string penData = ((DashStyle)pend.getDash()).ToString() + "/";

          PenStyle dl = (PenStyle)parent.selectedStyle.get();
          // With no selected pen, the row gets text but no data, so the renderer falls back to its
          // default pen.
          if (dl == null) {
            return ListItem.create(o != null ? o : "", null, null, null);
          }
          Color colored = dl.getColor();

          RGB colorRgb = RGB.create(0, 0, 0);
          // A transparent selected colour is encoded as 0,0,0, so the renderer draws those rows
          // black.
          if (!colored.isTransparent()) {
          if(colored.isColor()) {
              colorRgb = colored.asColor();
            } else {
              throw Err.errM(colored);
            }
          }

          penData = penData + dl.getThickness() + "/";

          penData = penData
              + colorRgb.getR() + ","
              + colorRgb.getG() + ","
              + colorRgb.getB();

          if (o != null) {
            return ListItem.create(o, penData, null, null);
          }
        }

        return ListItem.create("", null, null, null);
      }

    }


    /// <summary>
    /// Wraps the selected pen as an ObjectOption value, or as none when no pen is selected, to
    /// serve as the list's selection.
    /// </summary>
    private class MyLineStyleFilter : Filter {

      public object filter(object o) {
        PenStyle ps = (PenStyle)o;
        if (ps != null) {
          return ObjectOption.createValue(ps);
        }
        return ObjectOption.createNone();
      }
    }

}

}
