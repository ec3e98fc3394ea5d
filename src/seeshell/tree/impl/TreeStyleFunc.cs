/*
 * Holds the fixed colors, line styles, line thicknesses and pixel sizes that the tree renderer
 * reads for links, toggles, checkboxes, focus outlines, selected text and row spacing. The colors
 * are opaque RGBA values wrapped as DrawColor.
 */
using java.util;
using seeshell.helpers;
using seeshell.types;
using java.io;
using seeshell.intf;
using seeshell.tree.intf;
using ocean.common;
namespace seeshell.tree.impl
{
  public class TreeStyleFunc
  {
    public static readonly DrawColor TREE_BACKGROUND = DrawColor.create(RGBAColor.create(255, 255, 255, 255), null);

    public static readonly DrawColor LINK_COLOR = DrawColor.create(RGBAColor.create(169, 169, 169, 255), null);
    public static readonly DrawColor TOGGLE_COLOR = DrawColor.create(RGBAColor.create(169, 169, 169, 255), null);
    public static readonly DrawColor TOGGLE_SYMBOL_COLOR = DrawColor.create(RGBAColor.create(0, 128, 0, 255), null);
    public static readonly DrawColor BOX_COLOR = DrawColor.create(RGBAColor.create(0, 0, 139, 255), null);
    public static readonly DrawColor FOCUS_COLOR = DrawColor.create(RGBAColor.create(0, 0, 0, 255), null);
    /// <summary>
    /// Unlike the other colors, this one passes a second color to DrawColor.create. The renderer
    /// uses it for the focus outline of a selected row.
    /// </summary>
    public static readonly DrawColor FOCUS_SELECTION_COLOR = DrawColor.create(RGBAColor.create(0, 0, 0, 255), RGBAColor.create(0, 0, 255, 255));
    public static readonly RGBColor SELECTION_TEXT_COLOR = RGBColor.create(255, 255, 255);
    public static readonly LineStyle BORDER_STYLE = LineStyle.createSolid();
    public static readonly LineStyle LINK_STYLE = LineStyle.createDotted();
    public static readonly LineStyle TOGGLE_STYLE = LineStyle.createSolid();
    public static readonly LineStyle BOX_STYLE = LineStyle.createSolid();
    public static readonly LineStyle FOCUS_STYLE = LineStyle.createDotted();



    public const int BORDER_THICKNESS = 1;
    public const int LINK_THICKNESS = 1;
    public const int TOOGLE_THICKNESS = 1;
    public const int BOX_THICKNESS = 1;

    public const int FOCUS_THICKNESS = 1;

    public const int Y_TOP = 2;
    public const int Y_BOTTOM = 3;
    public const int INP_X_OFFSET = 3;

    /// <summary>
    /// Side of the toggle square in pixels. drawToogle centers it on the row and draws the minus or
    /// plus inside it.
    /// </summary>
    public const int TOGGLE_ICON = 9;
    /// <summary>
    /// The 11 pixel checkbox is centered in this 16 pixel slot, 3 pixels in from the left and top.
    /// </summary>
    public const int CHECKBOX_SPACER = 16;
    public const int CHECKBOX = 11;

    public const int ICON = 16;
    public const int BIG_SPACE = 8;
    /// <summary>
    /// LEFT_MARGIN + 1 makes the focus outline 6 pixels wider than the label text, the same width
    /// as the selection rectangle.
    /// </summary>
    public const int LEFT_MARGIN = 5;
    public const int BOTTOM_MARGIN = 4;

    public const int OP = 5;
    public const int SMALL_SPACE = 2;

    public const int Tree_TOP_OFFSET = 3;
    public const int INPUT_FIELD_SIZE_OFFSET = 1;
  }
}
