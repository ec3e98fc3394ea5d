/*
 * Holds application-wide constants: pixel sizes for trees and dialogs, paper format names and
 * sizes, defaults for fonts, charts, files, language and connection, and limits for images, pages,
 * rows and columns. Each Dim is computed once, at class load, through size.
 */
using System;
using genrap.ui.framework.types;

namespace genrap.ui.appLogic.resources
{
public class Config {

  // Dim counts pixels: a character is taken as 7 pixels wide and a row as 16 pixels high; Dim has no slot
  // for the second row count, so the first gives the height.
  private static Dim size(CharGraphicUnit width, double rows, double rows2) {
    return Dim.create(width.getNumChars() * 7, (int)(rows * 16));
  }

  public const System.Int32 DATA_NAME_LENGTH = 15;

  public const System.Int32 SCROLL_SMALL_CHANGE = 4;

  /// <summary>
  /// 40 characters by 16 rows gives 280 by 256 pixels; the 40.0 has no effect.
  /// </summary>
  public static readonly  Dim TREE_SIZE = size(CharGraphicUnit.create(40), 16.0, 40.0);

  /// <summary>
  /// 20 characters by 13 rows gives 140 by 208 pixels.
  /// </summary>
  public static readonly  Dim REMAPPER_TREE_SIZE = size(CharGraphicUnit.create(20), 13.0, 20.0);

  /// <summary>
  /// 33 characters by 10 rows gives 231 by 160 pixels.
  /// </summary>
  public static readonly  Dim BORDER_VIEW_SIZE = size(CharGraphicUnit.create(33), 10.0, 10.0);

  /// <summary>
  /// 11 characters by 11 rows gives 77 by 176 pixels; the 1.25 is ignored.
  /// </summary>
  public static readonly  Dim FONT_STYLE_VIEW_SIZE = size(CharGraphicUnit.create(11), 11.0, 1.25);

  /// <summary>
  /// Same height as FONT_STYLE_VIEW_SIZE but 109 characters, so 763 by 176 pixels.
  /// </summary>
  public static readonly  Dim FONT_DIALOG_FONT_STYLE_VIEW_SIZE = size(CharGraphicUnit.create(109), 11.0, 1.25);

  /// <summary>
  /// 52 characters by 24 rows gives 364 by 384 pixels.
  /// </summary>
  public static readonly  Dim REPOSITORY_TREE_DIALOG_SIZE = size(CharGraphicUnit.create(52), 24.0, 24.0);

  public const System.Int32 CUSTOM_MSG_BOX_MARGIN = 12;

  public const System.Int32 CUSTOM_MSG_BOX_BUTTONS_SPACE = 10;

  public const System.Int32 CONTROL_LABEL_SPACE = 5;

  public const System.String FEEDBACK_MAIL_ADDRESS = "bugs@support.example";

  public const System.Int32 TOOLBOX_LABEL_SIZE = 17;

  public const System.String DEFAULT_FONT = "Arial";

  public const System.String HTML_RESOURCES_DIR = "files";

  public const System.String LOCAL_USER = "localUser";

  public const System.String DEFAULT_URL = "localhost";

  public const System.Int32 DEFAULT_PORT = 5555;

  public const System.String DEFAULT_DOCID = "new doc";

  /// <summary>
  /// Images are bounded to between 0.1 and 500 cm on each side.
  /// </summary>
  public const System.Double IMAGE_MIN_WIDTH_CM = 0.1;

  public const System.Double IMAGE_MIN_HEIGHT_CM = 0.1;

  public const System.Double IMAGE_MAX_WIDTH_CM = 500.0;

  public const System.Double IMAGE_MAX_HEIGHT_CM = 500.0;

  public const System.Int32 COLUMN_DEFAULT_COUNT = 5;

  public const System.Int32 ROW_DEFAULT_COUNT = 2;

  public const System.Int32 MAX_FONT_SIZE = 2000;
    public const System.Int32 MAX_DENSITY_PT_SIZE = 2000;

  public const System.Int32 FONT_SCALE = 65536;

  public const System.Int32 PRINT_PREVIEW_DIFF_H = 50;

  public const System.Int32 PRINT_PREVIEW_DIFF_W = 60;

  public const System.Double PRINT_PREVIEW_DEFAULT_ZOOM = 1.0;

  /// <summary>
  /// Page lengths are kept between 1 and 1000.
  /// </summary>
  public const System.Single MIN_PAGE_LENGTH = 1.0f;

  public const System.Single MAX_PAGE_LENGTH = 1000.0f;

  public const System.String A3_FORMAT_NAME = "A3";

  /// <summary>
  /// Paper sizes are in centimetres, width first, so each pair describes a portrait sheet; A4 is
  /// the standard 21.0 by 29.7 cm.
  /// </summary>
  public const System.Single A3_WIDTH = 29.7f;

  public const System.Single A3_HEIGHT = 42.0f;

  public const System.String A4_FORMAT_NAME = "A4";

  public const System.Single A4_WIDTH = 21.0f;

  public const System.Single A4_HEIGHT = 29.7f;

  public const System.String A5_FORMAT_NAME = "A5";

  public const System.Single A5_WIDTH = 14.8f;

  public const System.Single A5_HEIGHT = 21.0f;

  public const System.String B4_JIS_FORMAT_NAME = "B4 (JIS)";

  public const System.Single B4_JIS_WIDTH = 25.7f;

  public const System.Single B4_JIS_HEIGHT = 36.4f;

  public const System.String B5_JIS_FORMAT_NAME = "B5 (JIS)";

  public const System.Single B5_JIS_WIDTH = 18.2f;

  public const System.Single B5_JIS_HEIGHT = 25.7f;
  
  public const System.String B5_ISO_FORMAT_NAME = "B5 (ISO)";
  
  public const System.Single B5_ISO_WIDTH = 17.59f;
  
  public const System.Single B5_ISO_HEIGHT = 24.99f;

  public const System.String LETTER_FORMAT_NAME = "Letter";

  public const System.Single DEFAULT_CHART_WIDTH = 16.0f;

  public const System.Single DEFAULT_CHART_HEIGHT = 10.0f;
  
  /// <summary>
  /// Colours are #RRGGBB hex strings: a white background, a black foreground and pure green.
  /// </summary>
  public const System.String CHART_DEFAULT_BACKGROUND = "#FFFFFF";

  public const System.String CHART_DEFAULT_FOREGROUND = "#000000";
  
  public const System.String CHART_DEFAULT_COLOR = "#00FF00";

  /// <summary>
  /// The Letter sizes sit apart from LETTER_FORMAT_NAME. 21.59 by 27.94 cm is 8.5 by 11 inches at
  /// 2.54 cm per inch.
  /// </summary>
  public const System.Single LETTER_WIDTH = 21.59f;

  public const System.Single LETTER_HEIGHT = 27.94f;

  public const System.String LEGAL_FORMAT_NAME = "Legal";

  /// <summary>
  /// 21.59 by 35.56 cm is 8.5 by 14 inches.
  /// </summary>
  public const System.Single LEGAL_WIDTH = 21.59f;

  public const System.Single LEGAL_HEIGHT = 35.56f;

  /// <summary>
  /// No width or height constant pairs with this name.
  /// </summary>
  public const System.String CUSTOM_FORMAT_NAME = "Inny";
  
  public const System.String DEFAULT_LANG = "en";

  /// <summary>
  /// 60 characters by 40 rows gives 420 by 640 pixels.
  /// </summary>
  public static readonly  Dim EXPR_CREATOR_TREE_SIZE = size(CharGraphicUnit.create(60), 40, 40);

  public const System.String DEFAULT_FILE_NAME = "Rpt";
  
  public const System.String DEFAULT_CONFIG_FILE = "GenRap.conf";

  public const System.Double MIN_ROW_HEIGHT = 2.0;

  public const System.Double MIN_COL_WIDTH = 2.0;

  /// <summary>
  /// Kept as character and row units rather than converted to a Dim through size.
  /// </summary>
  public static readonly  CharGraphicUnit DETAILED_MSGBOX_WIDTH = CharGraphicUnit.create(40);

  public static readonly  RowGraphicUnit DETAILED_MSGBOX_HEIGHT = RowGraphicUnit.create(10);

  public const System.Int32 INFO_LABEL_CUT = 200;

}

}
