/*
 * Loads a fixed set of icon images during type initialization and keeps each in a public static
 * readonly field, so each field holds an image loaded once. Each initializer builds an icon kind
 * with an IconType factory and passes it to convert, which gets a resource name from
 * IconTypeConverterFunc.convertToString and loads that name with Image.create. The initializers
 * run in the order written, EMPTY first, and none reads another field, so the order only decides
 * which failure surfaces first. A throw from any of the 188 conversions aborts the type
 * initializer, after which every later use of the class raises TypeInitializationException.
 */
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
	/// icon kind. Each static field below holds the image convert gives for its icon kind.
	/// </summary>
	public class IconsFunc : Object{
		/// <summary>
		/// The blank image (the toolbar space icon), for entries that show no icon; ImageSet has no
		/// image for an unmapped key.
		/// </summary>
		static public readonly Image EMPTY = convert(IconType.createToolbarSpace());
		/// <summary>
		/// Runs right after EMPTY. The converter tests its predicates in order, so this kind, its
		/// first branch, matches after one call, while EMPTY's toolbar space kind is branch
		/// sixty-two and needs 62 calls. Each field relies on its createX factory yielding a value
		/// for which isX is the first true predicate; otherwise the field quietly loads the image
		/// of the earlier branch.
		/// </summary>
		static public readonly Image NEW_FILE = convert(IconType.createNewFile());
		static public readonly Image OPEN_FILE = convert(IconType.createOpenFile());
		static public readonly Image SAVE_FILE = convert(IconType.createSaveFile());
		static public readonly Image GENERATE_PDF = convert(IconType.createGeneratePdf());
		static public readonly Image PRINT = convert(IconType.createPrint());
		static public readonly Image PREVIEW = convert(IconType.createPreview());
		/// <summary>
		/// CUT, COPY, PASTE, UNDO and REDO occupy converter branches seven to eleven in this same
		/// order, so their initializers cost 7 to 11 predicate calls, one more per line.
		/// </summary>
		static public readonly Image CUT = convert(IconType.createCut());
		static public readonly Image COPY = convert(IconType.createCopy());
		static public readonly Image PASTE = convert(IconType.createPaste());
		static public readonly Image UNDO = convert(IconType.createUndo());
		static public readonly Image REDO = convert(IconType.createRedo());
		static public readonly Image TABLE = convert(IconType.createTable());
		/// <summary>
		/// PREV_PAGE and NEXT_PAGE are separate kinds from PREVIOUS and NEXT below; they map to the
		/// names prevPage and nextPage rather than previous and next, so the two pairs load
		/// different images.
		/// </summary>
		static public readonly Image PREV_PAGE = convert(IconType.createPrevPage());
		static public readonly Image NEXT_PAGE = convert(IconType.createNextPage());
		static public readonly Image FIRST = convert(IconType.createFirst());
		static public readonly Image PREVIOUS = convert(IconType.createPrevious());
		static public readonly Image NEXT = convert(IconType.createNext());
		static public readonly Image LAST = convert(IconType.createLast());
		static public readonly Image TORCH = convert(IconType.createTorch());
		static public readonly Image SHOW_BODIES = convert(IconType.createShowBodies());
		static public readonly Image PILCROW_SIGN = convert(IconType.createPilcrowSign());
		static public readonly Image SHOW_LINES = convert(IconType.createShowLines());
		static public readonly Image SORT_ASCENDING = convert(IconType.createSortAscending());
		static public readonly Image SORT_DESCENDING = convert(IconType.createSortDescending());
		static public readonly Image FOLDER = convert(IconType.createFolder());
		/// <summary>
		/// Only the plain grid kinds are here. The one-to-one, one-to-many and Ufname variants
		/// declared further down are separate kinds with their own resource names, so RELATED_GRID
		/// does not stand in for RELATED_GRID_ONE_MANY or RELATED_GRID_ONE_ONE.
		/// </summary>
		static public readonly Image COLUMN = convert(IconType.createColumn());
		static public readonly Image ADDED_COLUMN = convert(IconType.createAddedColumn());
		static public readonly Image GRID = convert(IconType.createGrid());
		static public readonly Image RELATED_GRID = convert(IconType.createRelatedGrid());
		static public readonly Image ADDED_RELATED_GRID = convert(IconType.createAddedRelatedGrid());
		static public readonly Image FUNCTION_GRID = convert(IconType.createFunctionGrid());
		static public readonly Image NEW_COND_SEL = convert(IconType.createNewCondSel());
		static public readonly Image EDIT = convert(IconType.createEdit());
		static public readonly Image UP = convert(IconType.createUp());
		static public readonly Image DOWN = convert(IconType.createDown());
		static public readonly Image DELETE = convert(IconType.createDelete());
		static public readonly Image EXPRESSION_CREATOR = convert(IconType.createExpressionCreator());
		static public readonly Image DATE = convert(IconType.createDate());
		static public readonly Image NUM = convert(IconType.createNum());
		static public readonly Image BOOL = convert(IconType.createBool());
		static public readonly Image STRING = convert(IconType.createString());
		static public readonly Image BOLD = convert(IconType.createBold());
		static public readonly Image ITALIC = convert(IconType.createItalic());
		static public readonly Image UNDERLINE = convert(IconType.createUnderline());
		static public readonly Image ALIGN_LEFT = convert(IconType.createAlignLeft());
		static public readonly Image ALIGN_CENTER = convert(IconType.createAlignCenter());
		static public readonly Image ALIGN_RIGHT = convert(IconType.createAlignRight());
		static public readonly Image ALIGN_JUSTIFY = convert(IconType.createAlignJustify());
		static public readonly Image DETAILS_INFO = convert(IconType.createDetailsInfo());
		/// <summary>
		/// The ten border kinds sit in the same order here as in the converter, at branches fifty
		/// to fifty-nine, so initializing BORDER_ALL costs 50 predicate calls and BORDER_RIGHT 59,
		/// one more per line.
		/// </summary>
		static public readonly Image BORDER_ALL = convert(IconType.createBorderAll());
		static public readonly Image BORDER_OUTER = convert(IconType.createBorderOuter());
		static public readonly Image BORDER_INNER = convert(IconType.createBorderInner());
		static public readonly Image BORDER_NONE = convert(IconType.createBorderNone());
		static public readonly Image BORDER_TOP = convert(IconType.createBorderTop());
		static public readonly Image BORDER_HORIZ_INNER = convert(IconType.createBorderHorizInner());
		static public readonly Image BORDER_BOTTOM = convert(IconType.createBorderBottom());
		static public readonly Image BORDER_LEFT = convert(IconType.createBorderLeft());
		static public readonly Image BORDER_VERT_INNER = convert(IconType.createBorderVertInner());
		static public readonly Image BORDER_RIGHT = convert(IconType.createBorderRight());
		static public readonly Image GREEN_TICK = convert(IconType.createGreenTick());
		static public readonly Image REFRESH = convert(IconType.createRefresh());
		/// <summary>
		/// Built from the same kind as EMPTY, so the resource toolbarSpace is loaded twice by two
		/// separate Image.create calls. Whether the two fields refer to the same object depends on
		/// Image.create, so code should not rely on them being, or not being, the same object.
		/// </summary>
		static public readonly Image TOOLBAR_SPACE = convert(IconType.createToolbarSpace());
		/// <summary>
		/// Nine cell alignment kinds, one for each pairing of a top, middle or bottom row with a
		/// left, center or right position; for example CELL_ALIGN_MIDDLE_CENTER loads
		/// cellAlignMiddleCenter.
		/// </summary>
		static public readonly Image CELL_ALIGN_TOP_LEFT = convert(IconType.createCellAlignTopLeft());
		static public readonly Image CELL_ALIGN_TOP_CENTER = convert(IconType.createCellAlignTopCenter());
		static public readonly Image CELL_ALIGN_TOP_RIGHT = convert(IconType.createCellAlignTopRight());
		static public readonly Image CELL_ALIGN_MIDDLE_LEFT = convert(IconType.createCellAlignMiddleLeft());
		static public readonly Image CELL_ALIGN_MIDDLE_CENTER = convert(IconType.createCellAlignMiddleCenter());
		static public readonly Image CELL_ALIGN_MIDDLE_RIGHT = convert(IconType.createCellAlignMiddleRight());
		static public readonly Image CELL_ALIGN_BOTTOM_LEFT = convert(IconType.createCellAlignBottomLeft());
		static public readonly Image CELL_ALIGN_BOTTOM_CENTER = convert(IconType.createCellAlignBottomCenter());
		static public readonly Image CELL_ALIGN_BOTTOM_RIGHT = convert(IconType.createCellAlignBottomRight());
		/// <summary>
		/// INSERT and INSERT_AS are separate kinds, and INSERT_IMAGE and the row and column insert
		/// kinds further down are separate again, each loading its own resource.
		/// </summary>
		static public readonly Image INSERT = convert(IconType.createInsert());
		static public readonly Image INSERT_AS = convert(IconType.createInsertAs());
		static public readonly Image LBLUE_PLUS = convert(IconType.createLbluePlus());
		static public readonly Image SIGMA_FOLIO = convert(IconType.createSigmaFolio());
		/// <summary>
		/// The aggregate kinds SIGMA, AVG, MIN, MAX, COUNT and EXISTS each have a delete variant
		/// further down, from EXISTS_DEL to COUNT_DEL, which is its own kind with a resource name
		/// ending in Del.
		/// </summary>
		static public readonly Image SIGMA = convert(IconType.createSigma());
		static public readonly Image AVG = convert(IconType.createAvg());
		static public readonly Image MIN = convert(IconType.createMin());
		static public readonly Image MAX = convert(IconType.createMax());
		static public readonly Image COUNT = convert(IconType.createCount());
		static public readonly Image EXISTS = convert(IconType.createExists());
		static public readonly Image PARAM_FROM_LIST = convert(IconType.createParamFromList());
		static public readonly Image LIST = convert(IconType.createList());
		static public readonly Image VALUE = convert(IconType.createValue());
		static public readonly Image FUNCTION = convert(IconType.createFunction());
		static public readonly Image BULLET_ARROW = convert(IconType.createBulletArrow());
		static public readonly Image FIND = convert(IconType.createFind());
		static public readonly Image BULLET = convert(IconType.createBullet());
		static public readonly Image LEFT_TO_RIGHT_PAR = convert(IconType.createLeftToRightPar());
		static public readonly Image RIGHT_TO_LEFT_PAR = convert(IconType.createRightToLeftPar());
		static public readonly Image XLS = convert(IconType.createXls());
		/// <summary>
		/// GROUP and the later GROUP_ICON are different kinds, mapped to group and groupIcon, so
		/// despite the similar field names they load different images.
		/// </summary>
		static public readonly Image GROUP = convert(IconType.createGroup());
		static public readonly Image EYE = convert(IconType.createEye());
		static public readonly Image ADDED_GRID = convert(IconType.createAddedGrid());
		/// <summary>
		/// CHART is one kind; the chart type fields BAR_CHART_ICON through LINE_CHART_ICON and the
		/// chart edit and delete kinds further down each load their own resource.
		/// </summary>
		static public readonly Image CHART = convert(IconType.createChart());
		static public readonly Image WORKAROUND = convert(IconType.createWorkaround());
		/// <summary>
		/// Repository kinds come in two runs, NEW, OPEN and SAVE here and NEW_DIR through GOTO_LINK
		/// further down, each a separate kind with a resource name starting with repository.
		/// </summary>
		static public readonly Image REPOSITORY_NEW = convert(IconType.createRepositoryNew());
		static public readonly Image REPOSITORY_OPEN = convert(IconType.createRepositoryOpen());
		static public readonly Image REPOSITORY_SAVE = convert(IconType.createRepositorySave());
		static public readonly Image CHART_PROPERTIES = convert(IconType.createChartProperties());
		static public readonly Image ADD_ODDL_PARAM = convert(IconType.createAddOddlParam());
		static public readonly Image COLUMN_WITH_UFNAME = convert(IconType.createColumnWithUfname());
		static public readonly Image GRID_WITH_UFNAME = convert(IconType.createGridWithUfname());
		static public readonly Image RELATED_GRID_WITH_UFNAME_ONE_MANY = convert(IconType.createRelatedGridWithUfnameOneMany());
		static public readonly Image FUNCTION_GRID_WITH_UFNAME = convert(IconType.createFunctionGridWithUfname());
		static public readonly Image RELATED_GRID_ONE_MANY = convert(IconType.createRelatedGridOneMany());
		static public readonly Image RELATED_GRID_ONE_ONE = convert(IconType.createRelatedGridOneOne());
		static public readonly Image ADDED_RELATED_GRID_ONE_MANY = convert(IconType.createAddedRelatedGridOneMany());
		static public readonly Image ADDED_RELATED_GRID_ONE_ONE = convert(IconType.createAddedRelatedGridOneOne());
		static public readonly Image RELATED_GRID_WITH_UFNAME_ONE_ONE = convert(IconType.createRelatedGridWithUfnameOneOne());
		static public readonly Image REPOSITORY_NEW_DIR = convert(IconType.createRepositoryNewDir());
		static public readonly Image REPOSITORY_EDIT_REPORT = convert(IconType.createRepositoryEditReport());
		static public readonly Image REPOSITORY_NEW_REPORT = convert(IconType.createRepositoryNewReport());
		static public readonly Image REPOSITORY_DELETE = convert(IconType.createRepositoryDelete());
		static public readonly Image REPOSITORY_GOTO_LINK = convert(IconType.createRepositoryGotoLink());
		static public readonly Image ADD_LINK = convert(IconType.createAddLink());
		static public readonly Image ANCHOR = convert(IconType.createAnchor());
		static public readonly Image EXPRESSION = convert(IconType.createExpression());
		static public readonly Image GENERATE_PS = convert(IconType.createGeneratePs());
		static public readonly Image EXISTS_DEL = convert(IconType.createExistsDel());
		static public readonly Image SIGMA_DEL = convert(IconType.createSigmaDel());
		static public readonly Image AVG_DEL = convert(IconType.createAvgDel());
		static public readonly Image MIN_DEL = convert(IconType.createMinDel());
		static public readonly Image MAX_DEL = convert(IconType.createMaxDel());
		static public readonly Image COUNT_DEL = convert(IconType.createCountDel());
		static public readonly Image SHOW_AGGREGATION = convert(IconType.createShowAggregation());
		static public readonly Image BARCODE = convert(IconType.createBarcode());
		/// <summary>
		/// This field spells UF_NAME where the factory, the predicate and the resource use Ufname,
		/// unlike GRID_WITH_UFNAME and the other Ufname fields, so a search by analogy for
		/// ADDED_GRID_WITH_UFNAME finds nothing.
		/// </summary>
		static public readonly Image ADDED_GRID_WITH_UF_NAME = convert(IconType.createAddedGridWithUfname());
		static public readonly Image HELP = convert(IconType.createHelp());
		static public readonly Image INSERT_IMAGE = convert(IconType.createInsertImage());
		static public readonly Image HTML_IMPORT = convert(IconType.createHtmlImport());
		static public readonly Image HTML_EXPORT = convert(IconType.createHtmlExport());
		static public readonly Image EXCEL_PREVIEW = convert(IconType.createExcelPreview());
		static public readonly Image HEADER_FOOTER = convert(IconType.createHeaderFooter());
		static public readonly Image CHART_TO_LISTING = convert(IconType.createChartToListing());
		static public readonly Image LISTING_TO_CHART = convert(IconType.createListingToChart());
		static public readonly Image FORMAT_FONT = convert(IconType.createFormatFont());
		static public readonly Image FORMAT_PARAGRAPH = convert(IconType.createFormatParagraph());
		/// <summary>
		/// The four insert column and row kinds each load their own image, told apart by After,
		/// Before, Above or Below at the end of the resource name.
		/// </summary>
		static public readonly Image INSERT_COLUMN_AFTER = convert(IconType.createInsertColumnAfter());
		static public readonly Image INSERT_COLUMN_BEFORE = convert(IconType.createInsertColumnBefore());
		static public readonly Image INSERT_ROW_ABOVE = convert(IconType.createInsertRowAbove());
		static public readonly Image INSERT_ROW_BELOW = convert(IconType.createInsertRowBelow());
		/// <summary>
		/// From here on several fields end in _ICON although their factories and resource names do
		/// not; BAR_CHART_ICON, for example, loads barChart. The suffix has no effect on which
		/// image is loaded.
		/// </summary>
		static public readonly Image BAR_CHART_ICON = convert(IconType.createBarChart());
		static public readonly Image STACKED_BAR_CHART_ICON = convert(IconType.createStackedBarChart());
		static public readonly Image PIE_CHART_ICON = convert(IconType.createPieChart());
		static public readonly Image LINE_CHART_ICON = convert(IconType.createLineChart());
		static public readonly Image CHART_3D_CHANGER = convert(IconType.createChart3DChanger());
		/// <summary>
		/// The chart element kinds come in edit and delete pairs: thirteen edit fields and twelve
		/// delete fields, because CHART_SERIES_EDIT has no delete counterpart. Both lists follow
		/// the same element order, starting with the title.
		/// </summary>
		static public readonly Image CHART_TITLE_EDIT = convert(IconType.createChartTitleEdit());
		static public readonly Image CHART_LEGEND_EDIT = convert(IconType.createChartLegendEdit());
		static public readonly Image CHART_BACKGROUND_EDIT = convert(IconType.createChartBackgroundEdit());
		static public readonly Image CHART_X_AXIS_EDIT = convert(IconType.createChartXAxisEdit());
		static public readonly Image CHART_Y_AXIS_EDIT = convert(IconType.createChartYAxisEdit());
		static public readonly Image CHART_X_AXIS_LABELS_EDIT = convert(IconType.createChartXAxisLabelsEdit());
		static public readonly Image CHART_Y_AXIS_LABELS_EDIT = convert(IconType.createChartYAxisLabelsEdit());
		static public readonly Image CHART_DATA_AREA_EDIT = convert(IconType.createChartDataAreaEdit());
		static public readonly Image CHART_V_GRIDLINES_EDIT = convert(IconType.createChartVGridlinesEdit());
		static public readonly Image CHART_H_GRIDLINES_EDIT = convert(IconType.createChartHGridlinesEdit());
		static public readonly Image CHART_V_WALL_EDIT = convert(IconType.createChartVWallEdit());
		static public readonly Image CHART_H_WALL_EDIT = convert(IconType.createChartHWallEdit());
		static public readonly Image CHART_SERIES_EDIT = convert(IconType.createChartSeriesEdit());
		static public readonly Image CHART_TITLE_DELETE = convert(IconType.createChartTitleDelete());
		static public readonly Image CHART_LEGEND_DELETE = convert(IconType.createChartLegendDelete());
		static public readonly Image CHART_BACKGROUND_DELETE = convert(IconType.createChartBackgroundDelete());
		static public readonly Image CHART_X_AXIS_DELETE = convert(IconType.createChartXAxisDelete());
		static public readonly Image CHART_Y_AXIS_DELETE = convert(IconType.createChartYAxisDelete());
		static public readonly Image CHART_X_AXIS_LABELS_DELETE = convert(IconType.createChartXAxisLabelsDelete());
		static public readonly Image CHART_Y_AXIS_LABELS_DELETE = convert(IconType.createChartYAxisLabelsDelete());
		static public readonly Image CHART_DATA_AREA_DELETE = convert(IconType.createChartDataAreaDelete());
		static public readonly Image CHART_V_GRIDLINES_DELETE = convert(IconType.createChartVGridlinesDelete());
		static public readonly Image CHART_H_GRIDLINES_DELETE = convert(IconType.createChartHGridlinesDelete());
		static public readonly Image CHART_V_WALL_DELETE = convert(IconType.createChartVWallDelete());
		static public readonly Image CHART_H_WALL_DELETE = convert(IconType.createChartHWallDelete());
		static public readonly Image CHART_DATA = convert(IconType.createChartData());
		static public readonly Image GROUP_ICON = convert(IconType.createGroupIcon());
		static public readonly Image UNGROUP_ICON = convert(IconType.createUngroupIcon());
		/// <summary>
		/// Three color chooser kinds, for font, font background and border line; each resource name
		/// begins with toolbar, matching the factory rather than the _ICON field name.
		/// </summary>
		static public readonly Image TOOLBAR_FONT_COLOR_CHOOSER_ICON = convert(IconType.createToolbarFontColorChooser());
		static public readonly Image TOOLBAR_FONT_BACKGROUND_COLOR_CHOOSER_ICON = convert(IconType.createToolbarFontBackgroundColorChooser());
		static public readonly Image TOOLBAR_BORDER_LINE_COLOR_CHOOSER_ICON = convert(IconType.createToolbarBorderLineColorChooser());
		static public readonly Image RTF_ICON = convert(IconType.createRtf());
		static public readonly Image UFS_FILTER_CANCEL_FILTERING = convert(IconType.createUfsFilterCancelFiltering());
		static public readonly Image UFS_FILTER_SETTINGS_ICON = convert(IconType.createUfsFilterSettings());
		static public readonly Image PROMPT_FOR_ALL = convert(IconType.createPromptForAll());
		static public readonly Image SPLIT_CELL = convert(IconType.createSplitCells());
		static public readonly Image MERGE_CELLS = convert(IconType.createMergeCells());
		/// <summary>
		/// These three kinds are the converter's last three branches, so each of their initializers
		/// runs nearly every predicate in the chain before matching, more than any other field
		/// here.
		/// </summary>
		static public readonly Image REPORT_EXPR = convert(IconType.createReportExpr());
		static public readonly Image UNSUPPORTED_EXPR = convert(IconType.createUnsupportedExpr());
		/// <summary>
		/// The last initializer; once it returns without throwing, all 188 fields hold their images
		/// and the class can be used.
		/// </summary>
		static public readonly Image INTERNAL_EXPR = convert(IconType.createInternalExpr());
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
			return Image.create(IconTypeConverterFunc.convertToString(type));
		}
		/// <summary>
		/// The Java-style clone hook. It first calls ObjectImpl.clone, then does a shallow
		/// member-wise copy. The class has no instance fields, so the copy carries no state.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone(){
			// The value ObjectImpl.clone returns is discarded, so only its effects count; if it
			// throws, for example the CloneNotSupportedException named in the attribute above, no
			// copy is made.
			ObjectImpl.clone(this);
			// The base qualifier is required: an unqualified MemberwiseClone call would resolve to
			// this hiding method and recurse until the stack overflows.
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Delegates to the Java-side object string form, not the .NET default type name.
		/// </summary>
		[JavaFlags(4227073)]
		public override String ToString(){
			// String concatenation, String.Format and anything else that calls ToString on an
			// IconsFunc instance get this Java-style form.
			return ObjectImpl.jloToString(this);
		}
		/// <summary>
		/// The class has only static behaviour that matters, but the public constructor stays so
		/// existing callers that create an instance still compile.
		/// </summary>
		public IconsFunc(){
		}
	}
}
