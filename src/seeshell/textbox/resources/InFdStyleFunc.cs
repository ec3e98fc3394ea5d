/*
 * Holds the fixed drawing values for the input field: fill, border, text, selection and cursor
 * colors, the border line style and thickness, text offsets, the font settings and the password
 * mask character.
 */
using System;
using seeshell.types;

namespace seeshell.textbox.resources
{
  public class InFdStyleFunc
  {
    /// <summary>
    /// An alpha of 255 makes these colors fully opaque. The second argument of DrawColor.create is
    /// null for every color here.
    /// </summary>
    public static readonly DrawColor FIELD_DISABLED = DrawColor.create(RGBAColor.create(240, 240, 240, 255), null);
    public static readonly DrawColor FIELD_ENABLED = DrawColor.create(RGBAColor.create(255, 255, 255, 255), null);
    public static readonly DrawColor FIELD_BORDER = DrawColor.create(RGBAColor.create(40, 40, 40, 255), null);
    public static readonly DrawColor FIELD_BORDER_DISABLED = DrawColor.create(RGBAColor.create(226, 223, 213, 255), null);

    public static readonly RGBColor TEXT_DEFAULT = RGBColor.create(0, 0, 0);
    public static readonly RGBColor TEXT_SELECTED = RGBColor.create(255, 255, 255);
    /// <summary>
    /// The selection color's alpha of 200 makes it partly see-through, while the text drawn over it
    /// uses TEXT_SELECTED.
    /// </summary>
    public static readonly DrawColor SELECTION = DrawColor.create(RGBAColor.create(100, 150, 200, 200), null);

    public static readonly LineStyle BORDER_STYLE = LineStyle.createSolid();

    public const int BORDER_THICKNESS = 1;

    public const int X_OFFSET = 5;
    public const int Y_OFFSET = 5;

    /// <summary>
    /// The left border equals X_OFFSET, so changing X_OFFSET also moves it.
    /// </summary>
    public const int LEFT_BORDER = X_OFFSET;

    public const int SPACE_BETWEEN_TEXT_AND_UPPER_BORDER = 4;

    ///THE CURSOR is here a line
    public const int CURSOR_THICKNESS = 1;

    public static readonly DrawColor CURSOR_COLOR = DrawColor.create(RGBAColor.create(0, 0, 0, 255), null);

    public const String FONT_NAME = "Tahoma";
    public const int FONT_SIZE = 11;
    public const int FONT_DENSITY = 1;

    /// <summary>
    /// The same "*" that ValidatorFunc requires for every displayed character of a password field.
    /// </summary>
    public const String PASSWORD_CHAR = "*";
  }
}
