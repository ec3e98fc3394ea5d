using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.config.ui.types;
using genrap.ui.framework.types;
using ocean.common;
namespace genrap.ui.appLogic.resources{
	/// <summary>
	/// Holder of the designer's icon images plus a single lookup, convert, that loads an image by
	/// icon kind. Each field that the dialogs read holds the image of the name convert gives its kind.
	/// </summary>
	public class IconsFunc : Object{
		/// <summary>
		/// The image with the empty key: no icon (as ImageSet gives for an index it has no mapping for).
		/// </summary>
		static public readonly Image EMPTY = Image.create("");
		static public readonly Image NEW_FILE = Image.create("newFile");
		static public readonly Image OPEN_FILE = Image.create("openFile");
		static public readonly Image SAVE_FILE;
		static public readonly Image GENERATE_PDF;
		static public readonly Image PRINT = Image.create("print");
		static public readonly Image PREVIEW;
		static public readonly Image CUT;
		static public readonly Image COPY;
		static public readonly Image PASTE;
		static public readonly Image UNDO;
		static public readonly Image REDO;
		static public readonly Image TABLE;
		static public readonly Image PREV_PAGE;
		static public readonly Image NEXT_PAGE;
		static public readonly Image FIRST;
		static public readonly Image PREVIOUS;
		static public readonly Image NEXT;
		static public readonly Image LAST;
		static public readonly Image TORCH;
		static public readonly Image SHOW_BODIES;
		static public readonly Image PILCROW_SIGN;
		static public readonly Image SHOW_LINES;
		static public readonly Image SORT_ASCENDING = Image.create("sortAscending");
		static public readonly Image SORT_DESCENDING;
		static public readonly Image FOLDER = Image.create("folder");
		static public readonly Image COLUMN = Image.create("column");
		static public readonly Image ADDED_COLUMN = Image.create("addedColumn");
		static public readonly Image GRID = Image.create("grid");
		static public readonly Image RELATED_GRID = Image.create("relatedGrid");
		static public readonly Image ADDED_RELATED_GRID = Image.create("addedRelatedGrid");
		static public readonly Image FUNCTION_GRID = Image.create("functionGrid");
		static public readonly Image NEW_COND_SEL;
		static public readonly Image EDIT;
		static public readonly Image UP = Image.create("up");
		static public readonly Image DOWN = Image.create("down");
		static public readonly Image DELETE = Image.create("delete");
		static public readonly Image EXPRESSION_CREATOR = Image.create("expressionCreator");
		static public readonly Image DATE = Image.create("date");
		static public readonly Image NUM = Image.create("num");
		static public readonly Image BOOL = Image.create("bool");
		static public readonly Image STRING = Image.create("string");
		static public readonly Image BOLD = Image.create("bold");
		static public readonly Image ITALIC = Image.create("italic");
		static public readonly Image UNDERLINE;
		static public readonly Image ALIGN_LEFT;
		static public readonly Image ALIGN_CENTER;
		static public readonly Image ALIGN_RIGHT;
		static public readonly Image ALIGN_JUSTIFY;
		static public readonly Image DETAILS_INFO = Image.create("detailsInfo");
		static public readonly Image BORDER_ALL = Image.create("borderAll");
		static public readonly Image BORDER_OUTER = Image.create("borderOuter");
		static public readonly Image BORDER_INNER = Image.create("borderInner");
		static public readonly Image BORDER_NONE = Image.create("borderNone");
		static public readonly Image BORDER_TOP = Image.create("borderTop");
		static public readonly Image BORDER_HORIZ_INNER = Image.create("borderHorizInner");
		static public readonly Image BORDER_BOTTOM = Image.create("borderBottom");
		static public readonly Image BORDER_LEFT = Image.create("borderLeft");
		static public readonly Image BORDER_VERT_INNER = Image.create("borderVertInner");
		static public readonly Image BORDER_RIGHT = Image.create("borderRight");
		static public readonly Image GREEN_TICK;
		static public readonly Image REFRESH = Image.create("refresh");
		static public readonly Image TOOLBAR_SPACE;
		static public readonly Image CELL_ALIGN_TOP_LEFT;
		static public readonly Image CELL_ALIGN_TOP_CENTER;
		static public readonly Image CELL_ALIGN_TOP_RIGHT;
		static public readonly Image CELL_ALIGN_MIDDLE_LEFT;
		static public readonly Image CELL_ALIGN_MIDDLE_CENTER;
		static public readonly Image CELL_ALIGN_MIDDLE_RIGHT;
		static public readonly Image CELL_ALIGN_BOTTOM_LEFT;
		static public readonly Image CELL_ALIGN_BOTTOM_CENTER;
		static public readonly Image CELL_ALIGN_BOTTOM_RIGHT;
		static public readonly Image INSERT;
		static public readonly Image INSERT_AS;
		static public readonly Image LBLUE_PLUS;
		static public readonly Image SIGMA_FOLIO;
		static public readonly Image SIGMA;
		static public readonly Image AVG;
		static public readonly Image MIN;
		static public readonly Image MAX;
		static public readonly Image COUNT;
		static public readonly Image EXISTS;
		static public readonly Image PARAM_FROM_LIST;
		static public readonly Image LIST;
		static public readonly Image VALUE;
		static public readonly Image FUNCTION = Image.create("function");
		static public readonly Image BULLET_ARROW = Image.create("bulletArrow");
		static public readonly Image FIND;
		static public readonly Image BULLET = Image.create("bullet");
		static public readonly Image LEFT_TO_RIGHT_PAR;
		static public readonly Image RIGHT_TO_LEFT_PAR;
		static public readonly Image XLS;
		static public readonly Image GROUP = Image.create("group");
		static public readonly Image EYE;
		static public readonly Image ADDED_GRID = Image.create("addedGrid");
		static public readonly Image CHART = Image.create("chart");
		static public readonly Image WORKAROUND;
		static public readonly Image REPOSITORY_NEW;
		static public readonly Image REPOSITORY_OPEN;
		static public readonly Image REPOSITORY_SAVE;
		static public readonly Image CHART_PROPERTIES;
		static public readonly Image ADD_ODDL_PARAM;
		static public readonly Image COLUMN_WITH_UFNAME = Image.create("columnWithUfname");
		static public readonly Image GRID_WITH_UFNAME = Image.create("gridWithUfname");
		static public readonly Image RELATED_GRID_WITH_UFNAME_ONE_MANY = Image.create("relatedGridWithUfnameOneMany");
		static public readonly Image FUNCTION_GRID_WITH_UFNAME = Image.create("functionGridWithUfname");
		static public readonly Image RELATED_GRID_ONE_MANY = Image.create("relatedGridOneMany");
		static public readonly Image RELATED_GRID_ONE_ONE = Image.create("relatedGridOneOne");
		static public readonly Image ADDED_RELATED_GRID_ONE_MANY = Image.create("addedRelatedGridOneMany");
		static public readonly Image ADDED_RELATED_GRID_ONE_ONE = Image.create("addedRelatedGridOneOne");
		static public readonly Image RELATED_GRID_WITH_UFNAME_ONE_ONE = Image.create("relatedGridWithUfnameOneOne");
		static public readonly Image REPOSITORY_NEW_DIR;
		static public readonly Image REPOSITORY_EDIT_REPORT;
		static public readonly Image REPOSITORY_NEW_REPORT;
		static public readonly Image REPOSITORY_DELETE;
		static public readonly Image REPOSITORY_GOTO_LINK;
		static public readonly Image ADD_LINK;
		static public readonly Image ANCHOR;
		static public readonly Image EXPRESSION = Image.create("expression");
		static public readonly Image GENERATE_PS;
		static public readonly Image EXISTS_DEL;
		static public readonly Image SIGMA_DEL;
		static public readonly Image AVG_DEL;
		static public readonly Image MIN_DEL;
		static public readonly Image MAX_DEL;
		static public readonly Image COUNT_DEL;
		static public readonly Image SHOW_AGGREGATION;
		static public readonly Image BARCODE;
		static public readonly Image ADDED_GRID_WITH_UF_NAME = Image.create("addedGridWithUfname");
		static public readonly Image HELP;
		static public readonly Image INSERT_IMAGE;
		static public readonly Image HTML_IMPORT;
		static public readonly Image HTML_EXPORT;
		static public readonly Image EXCEL_PREVIEW;
		static public readonly Image HEADER_FOOTER;
		static public readonly Image CHART_TO_LISTING;
		static public readonly Image LISTING_TO_CHART;
		static public readonly Image FORMAT_FONT = Image.create("formatFont");
		static public readonly Image FORMAT_PARAGRAPH;
		static public readonly Image INSERT_COLUMN_AFTER;
		static public readonly Image INSERT_COLUMN_BEFORE;
		static public readonly Image INSERT_ROW_ABOVE;
		static public readonly Image INSERT_ROW_BELOW;
		static public readonly Image BAR_CHART_ICON;
		static public readonly Image STACKED_BAR_CHART_ICON;
		static public readonly Image PIE_CHART_ICON;
		static public readonly Image LINE_CHART_ICON;
		static public readonly Image CHART_3D_CHANGER;
		static public readonly Image CHART_TITLE_EDIT;
		static public readonly Image CHART_LEGEND_EDIT;
		static public readonly Image CHART_BACKGROUND_EDIT;
		static public readonly Image CHART_X_AXIS_EDIT;
		static public readonly Image CHART_Y_AXIS_EDIT;
		static public readonly Image CHART_X_AXIS_LABELS_EDIT;
		static public readonly Image CHART_Y_AXIS_LABELS_EDIT;
		static public readonly Image CHART_DATA_AREA_EDIT;
		static public readonly Image CHART_V_GRIDLINES_EDIT;
		static public readonly Image CHART_H_GRIDLINES_EDIT;
		static public readonly Image CHART_V_WALL_EDIT;
		static public readonly Image CHART_H_WALL_EDIT;
		static public readonly Image CHART_SERIES_EDIT;
		static public readonly Image CHART_TITLE_DELETE;
		static public readonly Image CHART_LEGEND_DELETE;
		static public readonly Image CHART_BACKGROUND_DELETE;
		static public readonly Image CHART_X_AXIS_DELETE;
		static public readonly Image CHART_Y_AXIS_DELETE;
		static public readonly Image CHART_X_AXIS_LABELS_DELETE;
		static public readonly Image CHART_Y_AXIS_LABELS_DELETE;
		static public readonly Image CHART_DATA_AREA_DELETE;
		static public readonly Image CHART_V_GRIDLINES_DELETE;
		static public readonly Image CHART_H_GRIDLINES_DELETE;
		static public readonly Image CHART_V_WALL_DELETE;
		static public readonly Image CHART_H_WALL_DELETE;
		static public readonly Image CHART_DATA;
		static public readonly Image GROUP_ICON;
		static public readonly Image UNGROUP_ICON;
		static public readonly Image TOOLBAR_FONT_COLOR_CHOOSER_ICON = Image.create("toolbarFontColorChooser");
		static public readonly Image TOOLBAR_FONT_BACKGROUND_COLOR_CHOOSER_ICON = Image.create("toolbarFontBackgroundColorChooser");
		static public readonly Image TOOLBAR_BORDER_LINE_COLOR_CHOOSER_ICON = Image.create("toolbarBorderLineColorChooser");
		static public readonly Image RTF_ICON;
		static public readonly Image UFS_FILTER_CANCEL_FILTERING;
		static public readonly Image UFS_FILTER_SETTINGS_ICON;
		static public readonly Image PROMPT_FOR_ALL;
		static public readonly Image SPLIT_CELL;
		static public readonly Image MERGE_CELLS;
		static public readonly Image REPORT_EXPR = Image.create("reportExpr");
		static public readonly Image UNSUPPORTED_EXPR = Image.create("unsupportedExpr");
		static public readonly Image INTERNAL_EXPR = Image.create("internalExpr");
		/// <summary>
		/// Looks up the resource name for the given icon kind and loads the image under that name.
		/// Each call calls Image.create again; this class keeps no cache, so callers that want to
		/// reuse an image must hold on to the result. A kind with no name mapping makes
		/// convertToString throw before Image.create is reached. Whatever Image.create does with a
		/// name that has no matching resource passes straight through to the caller.
		/// </summary>
		static public Image convert(IconType type){
			// Only the name string links an icon kind to its image file. Renaming a resource means
			// changing the string in IconTypeConverterFunc as well.
			Image imageFromName = Image.create(IconTypeConverterFunc.convertToString(type));
			return imageFromName;
		}
		/// <summary>
		/// The Java-style clone hook. It first calls ObjectImpl.clone, then does a shallow
		/// member-wise copy. The class has no instance fields, so the copy carries no state.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone(){
			ObjectImpl.clone((Object)this);
			Object jLOclone = base.MemberwiseClone();
			return jLOclone;
		}
		/// <summary>
		/// Delegates to the Java-side object string form, not the .NET default type name.
		/// </summary>
		[JavaFlags(4227073)]
		public override String ToString(){
			String stringValue = ObjectImpl.jloToString((Object)this);
			return stringValue;
		}
		/// <summary>
		/// The class has only static behaviour that matters, but the public constructor stays so
		/// existing callers that create an instance still compile.
		/// </summary>
		public IconsFunc(){
		}
	}
}
