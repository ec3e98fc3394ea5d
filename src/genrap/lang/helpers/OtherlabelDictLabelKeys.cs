/*
 * Hands out dictionary keys for the program's fixed label texts. Every public method is a
 * parameterless static getter that passes one string literal to DictLabelKey.create and returns
 * whatever that call gives back. There are no fields, so the getters share no state and may be
 * called in any order, from any place, any number of times. The class never reads or formats a
 * translation; it only names the entry to look up. A caller that uses a getter instead of the
 * literal gets a compile error on a misspelled method name, whereas a misspelled literal compiles
 * and simply names a different entry.
 */
using genrap.lang.helpers;
using com.ms.vjsharp.lang;

namespace genrap.lang.helpers
{
	/// <summary>
	/// Each static getter wraps one fixed dictionary key string, and every key ends in
	/// "_OTHERLABEL". The getter name is the key without that suffix, in camel case after "get".
	/// For example, "ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_DAY_OTHERLABEL" becomes
	/// getAnalysisGapDetectionDialogEditDatepartDay. The getters are ordered by their key strings
	/// in character order, not by method name. That is why getColumnSubject ("COLUMN_...") comes
	/// before getColAutomatic ("COL_..."): 'U' sorts before '_'. Keep that order when adding a key,
	/// so that the key list and this file can be compared line by line.
	/// </summary>
	public class OtherlabelDictLabelKeys
	{
		/// <summary>
		/// Every member is static, so an instance carries no state. This constructor only exists to
		/// call the base constructor.
		/// </summary>
		public OtherlabelDictLabelKeys() : 
				base()
		{
		}
		
		/// <summary>
		/// The key string is the only link to the translated text. Renaming a getter is harmless,
		/// but changing the literal breaks the lookup unless the dictionary entry is renamed too.
		/// </summary>
		public static DictLabelKey getAboutBuild()
		{
			// ABOUT_BUILD_OTHERLABEL is the smallest key in character order, which is why this
			// getter comes first. A new key beginning with "AA" or "ABA" would have to go above
			// it, because 'A' sorts before 'O' at the third character.
			return DictLabelKey.create("ABOUT_BUILD_OTHERLABEL");
		} //getAboutBuild
		
		/// <summary>
		/// The getter takes no argument and keeps nothing between calls, so every call runs
		/// DictLabelKey.create again with the same literal. Whether two calls yield the same object
		/// is decided inside DictLabelKey, not here.
		/// </summary>
		public static DictLabelKey getAboutCopyright()
		{
			return DictLabelKey.create("ABOUT_COPYRIGHT_OTHERLABEL");
		} //getAboutCopyright
		
		public static DictLabelKey getAboutVersion()
		{
			// VERSION sorts ahead of VISIT because their second letters differ and 'E' comes
			// before 'I'. The getter order therefore follows the keys and not any display order of
			// these labels.
			return DictLabelKey.create("ABOUT_VERSION_OTHERLABEL");
		} //getAboutVersion
		
		public static DictLabelKey getAboutVisit()
		{
			return DictLabelKey.create("ABOUT_VISIT_OTHERLABEL");
		} //getAboutVisit
		
		public static DictLabelKey getAboutWebsite()
		{
			return DictLabelKey.create("ABOUT_WEBSITE_OTHERLABEL");
		} //getAboutWebsite
		
		public static DictLabelKey getAcceptAllFileFilter()
		{
			// Many keys end in FILE_FILTER_DESCR, such as CONFIG_, HTML_ and
			// PDF_FILE_FILTER_DESCR. This one ends in FILE_FILTER with no DESCR, so a search for
			// the DESCR ending does not find it.
			return DictLabelKey.create("ACCEPT_ALL_FILE_FILTER_OTHERLABEL");
		} //getAcceptAllFileFilter
		
		public static DictLabelKey getAccurateSpacing()
		{
			// The spacing labels do not sit together. ACCURATE_, ATLEAST_, DOUBLE_, MULTIPLE_,
			// NO_CHANGES_, ONEANDAHALF_ and SINGLE_SPACING are spread across the file by their
			// first word, so search for "SPACING_OTHERLABEL" to find the whole set.
			return DictLabelKey.create("ACCURATE_SPACING_OTHERLABEL");
		} //getAccurateSpacing
		
		public static DictLabelKey getAddedColumnEntity()
		{
			// ADDED_COLUMN_ENTITY follows ACCURATE_SPACING because 'D' comes after 'C' at the
			// second letter. The body is the same one-line call used everywhere else; only the
			// literal differs.
			return DictLabelKey.create("ADDED_COLUMN_ENTITY_OTHERLABEL");
		} //getAddedColumnEntity
		
		public static DictLabelKey getAllowedCopying()
		{
			// ALLOWED_ begins a block of six keys that share this prefix. Inside the block only
			// the part after ALLOWED_ decides the order, so COPYING comes first with the lowest
			// leading letter, 'C'.
			return DictLabelKey.create("ALLOWED_COPYING_OTHERLABEL");
		} //getAllowedCopying
		
		public static DictLabelKey getAllowedHighResPics()
		{
			// HIGH_RES_PICS is three underscore-separated words in the key, and they become
			// HighResPics in the getter name, one capitalised piece per word.
			return DictLabelKey.create("ALLOWED_HIGH_RES_PICS_OTHERLABEL");
		} //getAllowedHighResPics
		
		public static DictLabelKey getAllowedModifyingContent()
		{
			return DictLabelKey.create("ALLOWED_MODIFYING_CONTENT_OTHERLABEL");
		} //getAllowedModifyingContent
		
		/// <summary>
		/// MODIFYING_CONTENT sits above MODIFY_ANNOTATIONS even though MODIFY is the shorter word.
		/// After the common "MODIFY" the next characters are 'I' and '_', and 'I' has the smaller
		/// code.
		/// </summary>
		public static DictLabelKey getAllowedModifyAnnotations()
		{
			return DictLabelKey.create("ALLOWED_MODIFY_ANNOTATIONS_OTHERLABEL");
		} //getAllowedModifyAnnotations
		
		public static DictLabelKey getAllowedMswordpadCompatibility()
		{
			return DictLabelKey.create("ALLOWED_MSWORDPAD_COMPATIBILITY_OTHERLABEL");
		} //getAllowedMswordpadCompatibility
		
		public static DictLabelKey getAllowedPrinting()
		{
			return DictLabelKey.create("ALLOWED_PRINTING_OTHERLABEL");
		} //getAllowedPrinting
		
		/// <summary>
		/// ALL_ATTRIBUTES comes after the whole ALLOWED_ block although both start with "ALL". At
		/// the fourth character ALLOWED has 'O' and ALL_ has '_', and 'O' sorts first.
		/// </summary>
		public static DictLabelKey getAllAttributes()
		{
			return DictLabelKey.create("ALL_ATTRIBUTES_OTHERLABEL");
		} //getAllAttributes
		
		public static DictLabelKey getAllElems()
		{
			// ALL_ELEMS shares its ending with NEG_ELEMS, OTHER_ELEMS and POS_ELEMS, among others.
			// Each is its own entry, and the common ending links nothing in the dictionary.
			return DictLabelKey.create("ALL_ELEMS_OTHERLABEL");
		} //getAllElems
		
		public static DictLabelKey getAllPageZoom()
		{
			// ALL_PAGE_ZOOM and PAGE_WIDTH_ZOOM both end in ZOOM but start with different words,
			// so they land far apart here. Search for the ending to find both.
			return DictLabelKey.create("ALL_PAGE_ZOOM_OTHERLABEL");
		} //getAllPageZoom
		
		public static DictLabelKey getAlwaysAsk()
		{
			// ALWAYS_ASK follows ALL_PAGE_ZOOM because 'W' comes after 'L' at the third letter. It
			// precedes ANALYSIS_ because 'L' comes before 'N' at the second.
			return DictLabelKey.create("ALWAYS_ASK_OTHERLABEL");
		} //getAlwaysAsk
		
		/// <summary>
		/// The two Benford series keys ("BENFORD" and "REAL") are separate entries, so the chart
		/// can label each series independently.
		/// </summary>
		public static DictLabelKey getAnalysisBenfordChartSerieBenford()
		{
			return DictLabelKey.create("ANALYSIS_BENFORD_CHART_SERIE_BENFORD_OTHERLABEL");
		} //getAnalysisBenfordChartSerieBenford
		
		public static DictLabelKey getAnalysisBenfordChartSerieReal()
		{
			return DictLabelKey.create("ANALYSIS_BENFORD_CHART_SERIE_REAL_OTHERLABEL");
		} //getAnalysisBenfordChartSerieReal
		
		/// <summary>
		/// The title keys end in ONE, TWO and THREE, and in key order they sort as ONE, THREE, TWO.
		/// The getters follow the key order, not the numeric one.
		/// </summary>
		public static DictLabelKey getAnalysisBenfordChartTitleOne()
		{
			return DictLabelKey.create("ANALYSIS_BENFORD_CHART_TITLE_ONE_OTHERLABEL");
		} //getAnalysisBenfordChartTitleOne
		
		public static DictLabelKey getAnalysisBenfordChartTitleThree()
		{
			return DictLabelKey.create("ANALYSIS_BENFORD_CHART_TITLE_THREE_OTHERLABEL");
		} //getAnalysisBenfordChartTitleThree
		
		public static DictLabelKey getAnalysisBenfordChartTitleTwo()
		{
			return DictLabelKey.create("ANALYSIS_BENFORD_CHART_TITLE_TWO_OTHERLABEL");
		} //getAnalysisBenfordChartTitleTwo
		
		public static DictLabelKey getAnalysisDuplicateDetectionDialog()
		{
			// Only one key exists under ANALYSIS_DUPLICATE_DETECTION, while the gap detection
			// dialog has a long series below. The two analyses share no keys.
			return DictLabelKey.create("ANALYSIS_DUPLICATE_DETECTION_DIALOG_OTHERLABEL");
		} //getAnalysisDuplicateDetectionDialog
		
		public static DictLabelKey getAnalysisGapDetectionDialogAddOptionsGap()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_ADD_OPTIONS_GAP_OTHERLABEL");
		} //getAnalysisGapDetectionDialogAddOptionsGap
		
		/// <summary>
		/// ADD_OPTIONS_GAP and ADD_OPTIONS_GAP_RANGE share a prefix, and the shorter key comes
		/// first. After "GAP_" the shorter one continues with 'O' of OTHERLABEL and the longer one
		/// with 'R' of RANGE.
		/// </summary>
		public static DictLabelKey getAnalysisGapDetectionDialogAddOptionsGapRange()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_ADD_OPTIONS_GAP_RANGE_OTHERLABEL");
		} //getAnalysisGapDetectionDialogAddOptionsGapRange
		
		/// <summary>
		/// INFO and TREAT_NULL complete the four ADD_OPTIONS keys, which run GAP, GAP_RANGE, INFO,
		/// TREAT_NULL in character order.
		/// </summary>
		public static DictLabelKey getAnalysisGapDetectionDialogAddOptionsInfo()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_ADD_OPTIONS_INFO_OTHERLABEL");
		} //getAnalysisGapDetectionDialogAddOptionsInfo
		
		public static DictLabelKey getAnalysisGapDetectionDialogAddOptionsTreatNull()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_ADD_OPTIONS_TREAT_NULL_OTHERLABEL");
		} //getAnalysisGapDetectionDialogAddOptionsTreatNull
		
		/// <summary>
		/// The six DATEPART getters (DAY, HOUR, MINUTE, MONTH, SECOND, YEAR) are listed
		/// alphabetically, not from the largest date part to the smallest.
		/// </summary>
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartDay()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_DAY_OTHERLABEL");
		} //getAnalysisGapDetectionDialogEditDatepartDay
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartHour()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_HOUR_OTHERLABEL");
		} //getAnalysisGapDetectionDialogEditDatepartHour
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartMinute()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_MINUTE_OTHERLABEL");
		} //getAnalysisGapDetectionDialogEditDatepartMinute
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartMonth()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_MONTH_OTHERLABEL");
		} //getAnalysisGapDetectionDialogEditDatepartMonth
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartSecond()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_SECOND_OTHERLABEL");
		} //getAnalysisGapDetectionDialogEditDatepartSecond
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartYear()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_YEAR_OTHERLABEL");
		} //getAnalysisGapDetectionDialogEditDatepartYear
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditGapSubject()
		{
			// EDIT_GAP_SUBJECT has no _OBJECT counterpart among these getters. A caller asking for
			// this label has only this one key.
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_GAP_SUBJECT_OTHERLABEL");
		} //getAnalysisGapDetectionDialogEditGapSubject
		
		public static DictLabelKey getAnalysisGapDetectionDialogFormatInfo()
		{
			// FORMAT_INFO and PRESENTATION sort after every EDIT_ key because 'F' and 'P' follow
			// 'E' right after "DIALOG_".
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_FORMAT_INFO_OTHERLABEL");
		} //getAnalysisGapDetectionDialogFormatInfo
		
		public static DictLabelKey getAnalysisGapDetectionDialogPresentation()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_PRESENTATION_OTHERLABEL");
		} //getAnalysisGapDetectionDialogPresentation
		
		public static DictLabelKey getAnalysisGapDetectionSelectionName()
		{
			// ANALYSIS_GAP_DETECTION_SELECTION_NAME drops the DIALOG word, so it sorts after every
			// ANALYSIS_GAP_DETECTION_DIALOG_ key: 'S' follows 'D'.
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_SELECTION_NAME_OTHERLABEL");
		} //getAnalysisGapDetectionSelectionName
		
		public static DictLabelKey getAnd()
		{
			// AND_OTHERLABEL comes straight after the last ANALYSIS_ key. Both start with "AN",
			// and at the third letter 'D' follows 'A'. For the same reason the short keys AND and
			// OR end up far apart in this file.
			return DictLabelKey.create("AND_OTHERLABEL");
		} //getAnd
		
		public static DictLabelKey getAnonymousListing()
		{
			// ANONYMOUS_LISTING is unrelated by key to CONFIG_DIALOG_LISTING,
			// GROUP_BY_DIALOG_LISTING and LISTINGS. Each names its own entry.
			return DictLabelKey.create("ANONYMOUS_LISTING_OTHERLABEL");
		} //getAnonymousListing
		
		public static DictLabelKey getArabicIndicNumberFormat()
		{
			// ARABIC_INDIC_NUMBER_FORMAT, EASTERN_ARABIC_INDIC_NUMBER_FORMAT and
			// EUROPEAN_NUMBER_FORMAT are three distinct number-format keys. The words they share
			// do not tie their dictionary entries together.
			return DictLabelKey.create("ARABIC_INDIC_NUMBER_FORMAT_OTHERLABEL");
		} //getArabicIndicNumberFormat
		
		public static DictLabelKey getAtleastSpacing()
		{
			// ATLEAST is one word in the key, so the getter is getAtleastSpacing and not
			// getAtLeastSpacing. Getter names follow the underscores of the key, not English word
			// breaks.
			return DictLabelKey.create("ATLEAST_SPACING_OTHERLABEL");
		} //getAtleastSpacing
		
		public static DictLabelKey getAutoAdd()
		{
			// AUTO_ADD sorts between ATLEAST_SPACING and AVG_FILTER. NEVER_ADD, which ends the
			// same way, sits much further down under N.
			return DictLabelKey.create("AUTO_ADD_OTHERLABEL");
		} //getAutoAdd
		
		public static DictLabelKey getAvgFilter()
		{
			return DictLabelKey.create("AVG_FILTER_OTHERLABEL");
		} //getAvgFilter
		
		/// <summary>
		/// AVG_FILTER_OTHERLABEL precedes AVG_OTHERLABEL because after "AVG_" 'F' comes before 'O'.
		/// MAX, MIN and SUM show the same split, each with a _FILTER key just above the plain one.
		/// </summary>
		public static DictLabelKey getAvg()
		{
			return DictLabelKey.create("AVG_OTHERLABEL");
		} //getAvg
		
		public static DictLabelKey getBackgroundDialogPreview()
		{
			return DictLabelKey.create("BACKGROUND_DIALOG_PREVIEW_OTHERLABEL");
		} //getBackgroundDialogPreview
		
		public static DictLabelKey getBackgroundDialogProperties()
		{
			// PREVIEW comes before PROPERTIES within BACKGROUND_DIALOG_ because 'E' sorts before
			// 'O' at the second letter.
			return DictLabelKey.create("BACKGROUND_DIALOG_PROPERTIES_OTHERLABEL");
		} //getBackgroundDialogProperties
		
		public static DictLabelKey getBarcodeColors()
		{
			return DictLabelKey.create("BARCODE_COLORS_OTHERLABEL");
		} //getBarcodeColors
		
		public static DictLabelKey getBarcodeContent()
		{
			// The BARCODE_ block begins with COLORS, CONTENT and DIMENSIONS. COLORS precedes
			// CONTENT because 'L' comes before 'N' at the third letter.
			return DictLabelKey.create("BARCODE_CONTENT_OTHERLABEL");
		} //getBarcodeContent
		
		public static DictLabelKey getBarcodeDimensions()
		{
			return DictLabelKey.create("BARCODE_DIMENSIONS_OTHERLABEL");
		} //getBarcodeDimensions
		
		public static DictLabelKey getBarcodeExpressionObject()
		{
			// BARCODE_EXPRESSION_OBJECT has no _SUBJECT partner in this class, unlike the HEIGHT
			// and WIDTH keys around it.
			return DictLabelKey.create("BARCODE_EXPRESSION_OBJECT_OTHERLABEL");
		} //getBarcodeExpressionObject
		
		public static DictLabelKey getBarcodeHeightObject()
		{
			return DictLabelKey.create("BARCODE_HEIGHT_OBJECT_OTHERLABEL");
		} //getBarcodeHeightObject
		
		/// <summary>
		/// Many labels come in pairs ending in _OBJECT and _SUBJECT, such as the barcode height
		/// keys here. Each half is a separate dictionary entry, so adding one half does not supply
		/// the other.
		/// </summary>
		public static DictLabelKey getBarcodeHeightSubject()
		{
			return DictLabelKey.create("BARCODE_HEIGHT_SUBJECT_OTHERLABEL");
		} //getBarcodeHeightSubject
		
		public static DictLabelKey getBarcodeTypeCode128()
		{
			// The barcode type keys keep their digits both in the key and in the getter name, as
			// in CODE128 and getBarcodeTypeCode128.
			return DictLabelKey.create("BARCODE_TYPE_CODE128_OTHERLABEL");
		} //getBarcodeTypeCode128
		
		/// <summary>
		/// CODE128 sorts above CODE39 because keys compare character by character, not by numeric
		/// value. The first digits compared are '1' and '3'.
		/// </summary>
		public static DictLabelKey getBarcodeTypeCode39()
		{
			return DictLabelKey.create("BARCODE_TYPE_CODE39_OTHERLABEL");
		} //getBarcodeTypeCode39
		
		public static DictLabelKey getBarcodeTypeEan128()
		{
			return DictLabelKey.create("BARCODE_TYPE_EAN128_OTHERLABEL");
		} //getBarcodeTypeEan128
		
		public static DictLabelKey getBarcodeTypeEan13()
		{
			return DictLabelKey.create("BARCODE_TYPE_EAN13_OTHERLABEL");
		} //getBarcodeTypeEan13
		
		/// <summary>
		/// EAN128, EAN13 and EAN8 run in that order for the same reason. After "EAN1" the next
		/// characters are '2' and '3', and '1' comes before '8'.
		/// </summary>
		public static DictLabelKey getBarcodeTypeEan8()
		{
			return DictLabelKey.create("BARCODE_TYPE_EAN8_OTHERLABEL");
		} //getBarcodeTypeEan8
		
		public static DictLabelKey getBarcodeTypeInterleaved()
		{
			// INTERLEAVED follows all the EAN keys because 'I' comes after 'E'. It is the last
			// BARCODE_TYPE_ key.
			return DictLabelKey.create("BARCODE_TYPE_INTERLEAVED_OTHERLABEL");
		} //getBarcodeTypeInterleaved
		
		public static DictLabelKey getBarcodeWidthObject()
		{
			return DictLabelKey.create("BARCODE_WIDTH_OBJECT_OTHERLABEL");
		} //getBarcodeWidthObject
		
		/// <summary>
		/// After the type keys the block ends with the WIDTH pair, mirroring the HEIGHT pair
		/// earlier. _OBJECT sorts before _SUBJECT because 'O' precedes 'S'.
		/// </summary>
		public static DictLabelKey getBarcodeWidthSubject()
		{
			return DictLabelKey.create("BARCODE_WIDTH_SUBJECT_OTHERLABEL");
		} //getBarcodeWidthSubject
		
		public static DictLabelKey getBlack()
		{
			// The colour keys BLACK, BLUE, GRAY, GREEN, RED, TRANSPARENT and WHITE each sort under
			// their own first letter, so they are scattered through the file rather than grouped.
			return DictLabelKey.create("BLACK_OTHERLABEL");
		} //getBlack
		
		public static DictLabelKey getBlue()
		{
			return DictLabelKey.create("BLUE_OTHERLABEL");
		} //getBlue
		
		public static DictLabelKey getBottom()
		{
			// The plain BOTTOM key comes before the BOTTOM_PAGE_MARGIN pair because 'O' of
			// OTHERLABEL sorts before 'P' of PAGE. LEFT, RIGHT and TOP are laid out the same way.
			return DictLabelKey.create("BOTTOM_OTHERLABEL");
		} //getBottom
		
		public static DictLabelKey getBottomPageMarginObject()
		{
			// The BOTTOM_PAGE_MARGIN keys are separate from INVALID_BOTTOM_MARGIN, which has no
			// PAGE word and sits among the INVALID_ keys.
			return DictLabelKey.create("BOTTOM_PAGE_MARGIN_OBJECT_OTHERLABEL");
		} //getBottomPageMarginObject
		
		public static DictLabelKey getBottomPageMarginSubject()
		{
			return DictLabelKey.create("BOTTOM_PAGE_MARGIN_SUBJECT_OTHERLABEL");
		} //getBottomPageMarginSubject
		
		public static DictLabelKey getCanEditUfnames()
		{
			// CAN_EDIT_UFNAMES is one of several keys containing UFNAME, alongside REMOVE_UFNAME,
			// SHOW_UFNAMES and UFNAMES_OPTIONS. Singular and plural are separate strings.
			return DictLabelKey.create("CAN_EDIT_UFNAMES_OTHERLABEL");
		} //getCanEditUfnames
		
		public static DictLabelKey getChangeName()
		{
			// CHANGE_NAME is a different key from PARAM_NAME_CHANGING. A caller must pick the one
			// whose exact text exists in the dictionary.
			return DictLabelKey.create("CHANGE_NAME_OTHERLABEL");
		} //getChangeName
		
		public static DictLabelKey getChartAutoscale()
		{
			// CHART_AUTOSCALE opens the CHART_ block. Every key after it up to
			// CHART_Y_AXIS_LABEL_OBJECT starts with CHART_ and sorts on the words that follow.
			return DictLabelKey.create("CHART_AUTOSCALE_OTHERLABEL");
		} //getChartAutoscale
		
		public static DictLabelKey getChartAxisLabelTab()
		{
			// CHART_ has eight keys ending in _TAB: AXIS_LABEL, AXIS, BG, FONT,
			// FORMAT_VALUE_LABEL, LEGEND_KEY, PROPERTIES and SERIES. AXIS_LABEL_TAB precedes
			// AXIS_TAB because 'L' sorts before 'T'.
			return DictLabelKey.create("CHART_AXIS_LABEL_TAB_OTHERLABEL");
		} //getChartAxisLabelTab
		
		public static DictLabelKey getChartAxisTab()
		{
			return DictLabelKey.create("CHART_AXIS_TAB_OTHERLABEL");
		} //getChartAxisTab
		
		public static DictLabelKey getChartAxisXVisible()
		{
			// The X and Y axis visibility keys differ only in one letter. 'X' precedes 'Y', so the
			// X getter comes first.
			return DictLabelKey.create("CHART_AXIS_X_VISIBLE_OTHERLABEL");
		} //getChartAxisXVisible
		
		public static DictLabelKey getChartAxisYVisible()
		{
			return DictLabelKey.create("CHART_AXIS_Y_VISIBLE_OTHERLABEL");
		} //getChartAxisYVisible
		
		public static DictLabelKey getChartBaseObject()
		{
			// CHART_BASE_OBJECT has no _SUBJECT partner, unlike the chart MAX_VALUE, MIN_VALUE and
			// UNIT_VALUE keys.
			return DictLabelKey.create("CHART_BASE_OBJECT_OTHERLABEL");
		} //getChartBaseObject
		
		public static DictLabelKey getChartBgBorderDivider()
		{
			// Keys ending in _DIVIDER appear across the file: CHART_BG_BORDER, CHART_SERIES,
			// HEADER_FOOTER, MARGINS, PAPER and the two STRAT interval RANGE_DIVIDER keys.
			return DictLabelKey.create("CHART_BG_BORDER_DIVIDER_OTHERLABEL");
		} //getChartBgBorderDivider
		
		public static DictLabelKey getChartBgTab()
		{
			return DictLabelKey.create("CHART_BG_TAB_OTHERLABEL");
		} //getChartBgTab
		
		public static DictLabelKey getChartCondSelXAxis()
		{
			// CHART_COND_SEL_X_AXIS and _Y_AXIS stay inside the CHART_ block. The other COND_SEL
			// keys sort under CLEAR_, COND_, COPY_ and PASTE_ instead.
			return DictLabelKey.create("CHART_COND_SEL_X_AXIS_OTHERLABEL");
		} //getChartCondSelXAxis
		
		public static DictLabelKey getChartCondSelYAxis()
		{
			return DictLabelKey.create("CHART_COND_SEL_Y_AXIS_OTHERLABEL");
		} //getChartCondSelYAxis
		
		public static DictLabelKey getChartDefLabelsExpr()
		{
			// CHART_DEF_LABELS_EXPR and CHART_LABELS_OBJECT both mention labels but are
			// independent keys. Neither is a variant of the other.
			return DictLabelKey.create("CHART_DEF_LABELS_EXPR_OTHERLABEL");
		} //getChartDefLabelsExpr
		
		public static DictLabelKey getChartFontTab()
		{
			return DictLabelKey.create("CHART_FONT_TAB_OTHERLABEL");
		} //getChartFontTab
		
		public static DictLabelKey getChartFormatValueLabelTab()
		{
			// FONT_TAB precedes FORMAT_VALUE_LABEL_TAB because at the third letter 'N' comes
			// before 'R'.
			return DictLabelKey.create("CHART_FORMAT_VALUE_LABEL_TAB_OTHERLABEL");
		} //getChartFormatValueLabelTab
		
		public static DictLabelKey getChartHgridLineVisible()
		{
			// HGRID and VGRID are the horizontal and vertical grid line keys by their letters.
			// They sit apart because H and V sort far from each other inside CHART_.
			return DictLabelKey.create("CHART_HGRID_LINE_VISIBLE_OTHERLABEL");
		} //getChartHgridLineVisible
		
		public static DictLabelKey getChartImageEmptyPath()
		{
			return DictLabelKey.create("CHART_IMAGE_EMPTY_PATH_OTHERLABEL");
		} //getChartImageEmptyPath
		
		public static DictLabelKey getChartImageInvalidImage()
		{
			// The three CHART_IMAGE_ keys run EMPTY_PATH, INVALID_IMAGE, INVALID_PATH. The two
			// INVALID_ keys split on 'I' before 'P'.
			return DictLabelKey.create("CHART_IMAGE_INVALID_IMAGE_OTHERLABEL");
		} //getChartImageInvalidImage
		
		public static DictLabelKey getChartImageInvalidPath()
		{
			return DictLabelKey.create("CHART_IMAGE_INVALID_PATH_OTHERLABEL");
		} //getChartImageInvalidPath
		
		public static DictLabelKey getChartLabelsObject()
		{
			return DictLabelKey.create("CHART_LABELS_OBJECT_OTHERLABEL");
		} //getChartLabelsObject
		
		public static DictLabelKey getChartLegendKeyTab()
		{
			// LEGEND_KEY_TAB precedes the LEGEND_POS_ keys because 'K' comes before 'P'.
			return DictLabelKey.create("CHART_LEGEND_KEY_TAB_OTHERLABEL");
		} //getChartLegendKeyTab
		
		public static DictLabelKey getChartLegendPosBottom()
		{
			// The five legend positions are listed as BOTTOM, LEFT, NONE, RIGHT, TOP, which is
			// letter order and not the order of sides around a chart.
			return DictLabelKey.create("CHART_LEGEND_POS_BOTTOM_OTHERLABEL");
		} //getChartLegendPosBottom
		
		public static DictLabelKey getChartLegendPosLeft()
		{
			return DictLabelKey.create("CHART_LEGEND_POS_LEFT_OTHERLABEL");
		} //getChartLegendPosLeft
		
		public static DictLabelKey getChartLegendPosNone()
		{
			return DictLabelKey.create("CHART_LEGEND_POS_NONE_OTHERLABEL");
		} //getChartLegendPosNone
		
		public static DictLabelKey getChartLegendPosRight()
		{
			return DictLabelKey.create("CHART_LEGEND_POS_RIGHT_OTHERLABEL");
		} //getChartLegendPosRight
		
		public static DictLabelKey getChartLegendPosTop()
		{
			return DictLabelKey.create("CHART_LEGEND_POS_TOP_OTHERLABEL");
		} //getChartLegendPosTop
		
		public static DictLabelKey getChartMaxValueObject()
		{
			// MAX_VALUE comes before MIN_VALUE because 'A' precedes 'I'. Each has its own _OBJECT
			// and _SUBJECT entry.
			return DictLabelKey.create("CHART_MAX_VALUE_OBJECT_OTHERLABEL");
		} //getChartMaxValueObject
		
		public static DictLabelKey getChartMaxValueSubject()
		{
			return DictLabelKey.create("CHART_MAX_VALUE_SUBJECT_OTHERLABEL");
		} //getChartMaxValueSubject
		
		public static DictLabelKey getChartMinValueObject()
		{
			return DictLabelKey.create("CHART_MIN_VALUE_OBJECT_OTHERLABEL");
		} //getChartMinValueObject
		
		public static DictLabelKey getChartMinValueSubject()
		{
			return DictLabelKey.create("CHART_MIN_VALUE_SUBJECT_OTHERLABEL");
		} //getChartMinValueSubject
		
		public static DictLabelKey getChartNewSerieExpr()
		{
			// NEW_SERIE_EXPR and NEW_SERIE_NAME have no _OBJECT suffix. They are separate from
			// SERIE_EXPR_OBJECT and SERIE_NAME_OBJECT further down.
			return DictLabelKey.create("CHART_NEW_SERIE_EXPR_OTHERLABEL");
		} //getChartNewSerieExpr
		
		public static DictLabelKey getChartNewSerieName()
		{
			return DictLabelKey.create("CHART_NEW_SERIE_NAME_OTHERLABEL");
		} //getChartNewSerieName
		
		public static DictLabelKey getChartPosHeightObject()
		{
			// The CHART_POS_ keys run HEIGHT, INDENT, WIDTH in letter order, each word with an
			// _OBJECT and a _SUBJECT entry.
			return DictLabelKey.create("CHART_POS_HEIGHT_OBJECT_OTHERLABEL");
		} //getChartPosHeightObject
		
		public static DictLabelKey getChartPosHeightSubject()
		{
			return DictLabelKey.create("CHART_POS_HEIGHT_SUBJECT_OTHERLABEL");
		} //getChartPosHeightSubject
		
		public static DictLabelKey getChartPosIndentObject()
		{
			return DictLabelKey.create("CHART_POS_INDENT_OBJECT_OTHERLABEL");
		} //getChartPosIndentObject
		
		public static DictLabelKey getChartPosIndentSubject()
		{
			return DictLabelKey.create("CHART_POS_INDENT_SUBJECT_OTHERLABEL");
		} //getChartPosIndentSubject
		
		public static DictLabelKey getChartPosWidhtObject()
		{
			return DictLabelKey.create("CHART_POS_WIDHT_OBJECT_OTHERLABEL");
		} //getChartPosWidhtObject
		
		public static DictLabelKey getChartPosWidthSubject()
		{
			return DictLabelKey.create("CHART_POS_WIDTH_SUBJECT_OTHERLABEL");
		} //getChartPosWidthSubject
		
		public static DictLabelKey getChartPropertiesTab()
		{
			// PROPERTIES_TAB and ROTATION sort after the POS_ keys: "PRO" comes after "POS"
			// because 'R' follows 'O', and 'R' follows 'P'.
			return DictLabelKey.create("CHART_PROPERTIES_TAB_OTHERLABEL");
		} //getChartPropertiesTab
		
		public static DictLabelKey getChartRotation()
		{
			return DictLabelKey.create("CHART_ROTATION_OTHERLABEL");
		} //getChartRotation
		
		public static DictLabelKey getChartSeriesDivider()
		{
			// The SERIES_ keys come before the SERIE_ keys. After "SERIE" one has 'S' and the
			// other '_', and 'S' sorts first.
			return DictLabelKey.create("CHART_SERIES_DIVIDER_OTHERLABEL");
		} //getChartSeriesDivider
		
		public static DictLabelKey getChartSeriesTab()
		{
			return DictLabelKey.create("CHART_SERIES_TAB_OTHERLABEL");
		} //getChartSeriesTab
		
		public static DictLabelKey getChartSeriesVisible()
		{
			return DictLabelKey.create("CHART_SERIES_VISIBLE_OTHERLABEL");
		} //getChartSeriesVisible
		
		public static DictLabelKey getChartSerieAlpha()
		{
			// CHART_SERIE_ALPHA is the first SERIE_ key. The block continues with DESC_VISIBLE,
			// EXPR_OBJECT and NAME_OBJECT.
			return DictLabelKey.create("CHART_SERIE_ALPHA_OTHERLABEL");
		} //getChartSerieAlpha
		
		public static DictLabelKey getChartSerieDescVisible()
		{
			// Six CHART_ keys end in _VISIBLE: AXIS_X, AXIS_Y, HGRID_LINE, SERIES, SERIE_DESC and
			// VGRID_LINE. Each is looked up on its own.
			return DictLabelKey.create("CHART_SERIE_DESC_VISIBLE_OTHERLABEL");
		} //getChartSerieDescVisible
		
		public static DictLabelKey getChartSerieExprObject()
		{
			return DictLabelKey.create("CHART_SERIE_EXPR_OBJECT_OTHERLABEL");
		} //getChartSerieExprObject
		
		public static DictLabelKey getChartSerieNameObject()
		{
			return DictLabelKey.create("CHART_SERIE_NAME_OBJECT_OTHERLABEL");
		} //getChartSerieNameObject
		
		public static DictLabelKey getChartShade()
		{
			// CHART_SHADE is a different key from SHADE_NAME, which sorts under S, far from the
			// CHART_ block.
			return DictLabelKey.create("CHART_SHADE_OTHERLABEL");
		} //getChartShade
		
		public static DictLabelKey getChartSize()
		{
			return DictLabelKey.create("CHART_SIZE_OTHERLABEL");
		} //getChartSize
		
		public static DictLabelKey getChartTitleObject()
		{
			// CHART_TITLE_OBJECT has no _SUBJECT partner here, unlike the UNIT_VALUE pair that
			// follows.
			return DictLabelKey.create("CHART_TITLE_OBJECT_OTHERLABEL");
		} //getChartTitleObject
		
		public static DictLabelKey getChartUnitValueObject()
		{
			return DictLabelKey.create("CHART_UNIT_VALUE_OBJECT_OTHERLABEL");
		} //getChartUnitValueObject
		
		public static DictLabelKey getChartUnitValueSubject()
		{
			return DictLabelKey.create("CHART_UNIT_VALUE_SUBJECT_OTHERLABEL");
		} //getChartUnitValueSubject
		
		public static DictLabelKey getChartVgridLineVisible()
		{
			return DictLabelKey.create("CHART_VGRID_LINE_VISIBLE_OTHERLABEL");
		} //getChartVgridLineVisible
		
		public static DictLabelKey getChartXAxisLabelObject()
		{
			// The X and Y _AXIS_LABEL_OBJECT keys end the CHART_ block. Their names also differ
			// from CHART_AXIS_LABEL_TAB, which sorts under AXIS.
			return DictLabelKey.create("CHART_X_AXIS_LABEL_OBJECT_OTHERLABEL");
		} //getChartXAxisLabelObject
		
		public static DictLabelKey getChartYAxisLabelObject()
		{
			return DictLabelKey.create("CHART_Y_AXIS_LABEL_OBJECT_OTHERLABEL");
		} //getChartYAxisLabelObject
		
		public static DictLabelKey getClearCondSelSelection()
		{
			// CLEAR_COND_SEL_SELECTION sorts under CLEAR_, between the CHART_ block and the CLIP_
			// keys. It is not next to the COND_SEL_ keys.
			return DictLabelKey.create("CLEAR_COND_SEL_SELECTION_OTHERLABEL");
		} //getClearCondSelSelection
		
		public static DictLabelKey getClipContextEmpty()
		{
			// CLIP_CONTEXT_EMPTY precedes CLIP_CONTEXT_NO_SELECTION because 'E' comes before 'N'.
			return DictLabelKey.create("CLIP_CONTEXT_EMPTY_OTHERLABEL");
		} //getClipContextEmpty
		
		public static DictLabelKey getClipContextNoSelection()
		{
			return DictLabelKey.create("CLIP_CONTEXT_NO_SELECTION_OTHERLABEL");
		} //getClipContextNoSelection
		
		public static DictLabelKey getCloseConnectionMenuName()
		{
			// CLOSE_CONNECTION_MENU_NAME and OPEN_REMOTE_DOC_MENU_NAME share the _MENU_NAME
			// ending, but their first words put them far apart.
			return DictLabelKey.create("CLOSE_CONNECTION_MENU_NAME_OTHERLABEL");
		} //getCloseConnectionMenuName
		
		/// <summary>
		/// Only the _SUBJECT key exists for COLUMN here. No matching _OBJECT key appears in this
		/// class.
		/// </summary>
		public static DictLabelKey getColumnSubject()
		{
			return DictLabelKey.create("COLUMN_SUBJECT_OTHERLABEL");
		} //getColumnSubject
		
		public static DictLabelKey getColAutomatic()
		{
			// COL_AUTOMATIC is the first COL_ key. It follows COLUMN_SUBJECT because that key
			// continues "COLU" while this one continues "COL_".
			return DictLabelKey.create("COL_AUTOMATIC_OTHERLABEL");
		} //getColAutomatic
		
		public static DictLabelKey getColCountObject()
		{
			// COL_COUNT has the same _OBJECT/_SUBJECT layout as ROW_COUNT. The two pairs are four
			// separate keys.
			return DictLabelKey.create("COL_COUNT_OBJECT_OTHERLABEL");
		} //getColCountObject
		
		public static DictLabelKey getColCountSubject()
		{
			return DictLabelKey.create("COL_COUNT_SUBJECT_OTHERLABEL");
		} //getColCountSubject
		
		public static DictLabelKey getColFormatBreakSymbolDefault()
		{
			// The four BREAK_SYMBOL keys run DEFAULT, NAME, NONE, OBJECT, and there is no
			// BREAK_SYMBOL_SUBJECT key.
			return DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_DEFAULT_OTHERLABEL");
		} //getColFormatBreakSymbolDefault
		
		public static DictLabelKey getColFormatBreakSymbolName()
		{
			return DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_NAME_OTHERLABEL");
		} //getColFormatBreakSymbolName
		
		public static DictLabelKey getColFormatBreakSymbolNone()
		{
			return DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_NONE_OTHERLABEL");
		} //getColFormatBreakSymbolNone
		
		public static DictLabelKey getColFormatBreakSymbolObject()
		{
			return DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_OBJECT_OTHERLABEL");
		} //getColFormatBreakSymbolObject
		
		public static DictLabelKey getColFormatCurrencyObject()
		{
			return DictLabelKey.create("COL_FORMAT_CURRENCY_OBJECT_OTHERLABEL");
		} //getColFormatCurrencyObject
		
		/// <summary>
		/// COL_FORMAT_CURRENCY has three separate keys: the plain one, _OBJECT and _SUBJECT. Each
		/// is looked up independently.
		/// </summary>
		public static DictLabelKey getColFormatCurrency()
		{
			return DictLabelKey.create("COL_FORMAT_CURRENCY_OTHERLABEL");
		} //getColFormatCurrency
		
		public static DictLabelKey getColFormatCurrencySubject()
		{
			return DictLabelKey.create("COL_FORMAT_CURRENCY_SUBJECT_OTHERLABEL");
		} //getColFormatCurrencySubject
		
		public static DictLabelKey getColFormatDateObject()
		{
			// The DATE triple shows how a plain key falls between its variants. After "DATE_" the
			// texts continue "OB", "OT" and "S", so _OBJECT, then the plain _OTHERLABEL, then
			// _SUBJECT.
			return DictLabelKey.create("COL_FORMAT_DATE_OBJECT_OTHERLABEL");
		} //getColFormatDateObject
		
		public static DictLabelKey getColFormatDate()
		{
			return DictLabelKey.create("COL_FORMAT_DATE_OTHERLABEL");
		} //getColFormatDate
		
		public static DictLabelKey getColFormatDateSubject()
		{
			return DictLabelKey.create("COL_FORMAT_DATE_SUBJECT_OTHERLABEL");
		} //getColFormatDateSubject
		
		public static DictLabelKey getColFormatDigitsObject()
		{
			// DIGITS has only the _OBJECT and _SUBJECT variants. There is no plain
			// COL_FORMAT_DIGITS key.
			return DictLabelKey.create("COL_FORMAT_DIGITS_OBJECT_OTHERLABEL");
		} //getColFormatDigitsObject
		
		public static DictLabelKey getColFormatDigitsSubject()
		{
			return DictLabelKey.create("COL_FORMAT_DIGITS_SUBJECT_OTHERLABEL");
		} //getColFormatDigitsSubject
		
		public static DictLabelKey getColFormatGroupField()
		{
			// GROUP_FIELD precedes GROUP_OBJECT because 'F' comes before 'O'. It has no _SUBJECT
			// variant of its own.
			return DictLabelKey.create("COL_FORMAT_GROUP_FIELD_OTHERLABEL");
		} //getColFormatGroupField
		
		public static DictLabelKey getColFormatGroupObject()
		{
			return DictLabelKey.create("COL_FORMAT_GROUP_OBJECT_OTHERLABEL");
		} //getColFormatGroupObject
		
		public static DictLabelKey getColFormatGroupSubject()
		{
			return DictLabelKey.create("COL_FORMAT_GROUP_SUBJECT_OTHERLABEL");
		} //getColFormatGroupSubject
		
		public static DictLabelKey getColFormatNumber()
		{
			// The plain format kinds COL_FORMAT_CURRENCY, DATE, NUMBER, PERCENT, PLAIN and TEXT
			// are six keys spread between their _OBJECT/_SUBJECT neighbours.
			return DictLabelKey.create("COL_FORMAT_NUMBER_OTHERLABEL");
		} //getColFormatNumber
		
		public static DictLabelKey getColFormatPercent()
		{
			return DictLabelKey.create("COL_FORMAT_PERCENT_OTHERLABEL");
		} //getColFormatPercent
		
		public static DictLabelKey getColFormatPlain()
		{
			// COL_FORMAT_PLAIN is not the same key as PLAIN_FORMAT, which sorts under P. PERCENT
			// precedes PLAIN because 'E' comes before 'L'.
			return DictLabelKey.create("COL_FORMAT_PLAIN_OTHERLABEL");
		} //getColFormatPlain
		
		public static DictLabelKey getColFormatSeparatorObject()
		{
			// The SEPARATOR pair follows PLAIN because 'S' follows 'P'. TEXT then closes the
			// COL_FORMAT_ block.
			return DictLabelKey.create("COL_FORMAT_SEPARATOR_OBJECT_OTHERLABEL");
		} //getColFormatSeparatorObject
		
		public static DictLabelKey getColFormatSeparatorSubject()
		{
			return DictLabelKey.create("COL_FORMAT_SEPARATOR_SUBJECT_OTHERLABEL");
		} //getColFormatSeparatorSubject
		
		public static DictLabelKey getColFormatText()
		{
			// COND_SEL_ follows this last COL_ key: at the third letter COL has 'L' and CON has
			// 'N'.
			return DictLabelKey.create("COL_FORMAT_TEXT_OTHERLABEL");
		} //getColFormatText
		
		public static DictLabelKey getCondSelFormat()
		{
			// COND_SEL_FORMAT and COND_SEL_GRID_CELLS are the only keys that start with COND_SEL_.
			// The other COND_SEL keys carry another word first.
			return DictLabelKey.create("COND_SEL_FORMAT_OTHERLABEL");
		} //getCondSelFormat
		
		public static DictLabelKey getCondSelGridCells()
		{
			return DictLabelKey.create("COND_SEL_GRID_CELLS_OTHERLABEL");
		} //getCondSelGridCells
		
		public static DictLabelKey getConfigDialogAdvancedFormat()
		{
			// CONFIG_DIALOG_ADVANCED_FORMAT opens the long CONFIG_DIALOG_ block, which runs to
			// CONFIG_DIALOG_ZOOM.
			return DictLabelKey.create("CONFIG_DIALOG_ADVANCED_FORMAT_OTHERLABEL");
		} //getConfigDialogAdvancedFormat
		
		public static DictLabelKey getConfigDialogChart()
		{
			return DictLabelKey.create("CONFIG_DIALOG_CHART_OTHERLABEL");
		} //getConfigDialogChart
		
		public static DictLabelKey getConfigDialogColors()
		{
			return DictLabelKey.create("CONFIG_DIALOG_COLORS_OTHERLABEL");
		} //getConfigDialogColors
		
		public static DictLabelKey getConfigDialogDataAdvance()
		{
			return DictLabelKey.create("CONFIG_DIALOG_DATA_ADVANCE_OTHERLABEL");
		} //getConfigDialogDataAdvance
		
		public static DictLabelKey getConfigDialogDataLimit()
		{
			return DictLabelKey.create("CONFIG_DIALOG_DATA_LIMIT_OTHERLABEL");
		} //getConfigDialogDataLimit
		
		public static DictLabelKey getConfigDialogData()
		{
			// CONFIG_DIALOG_DATA_ADVANCE and DATA_LIMIT come before the plain DATA key. After
			// "DATA_" the letters compare 'A', 'L', then 'O' of OTHERLABEL.
			return DictLabelKey.create("CONFIG_DIALOG_DATA_OTHERLABEL");
		} //getConfigDialogData
		
		public static DictLabelKey getConfigDialogDisplayOpts()
		{
			return DictLabelKey.create("CONFIG_DIALOG_DISPLAY_OPTS_OTHERLABEL");
		} //getConfigDialogDisplayOpts
		
		public static DictLabelKey getConfigDialogElemsVisibility()
		{
			return DictLabelKey.create("CONFIG_DIALOG_ELEMS_VISIBILITY_OTHERLABEL");
		} //getConfigDialogElemsVisibility
		
		public static DictLabelKey getConfigDialogExportImportPaths()
		{
			return DictLabelKey.create("CONFIG_DIALOG_EXPORT_IMPORT_PATHS_OTHERLABEL");
		} //getConfigDialogExportImportPaths
		
		public static DictLabelKey getConfigDialogExpression()
		{
			// EXPRESSION precedes EXPR_BODIES and EXPR_HIGHLIGHT because after "EXPR" one key has
			// 'E' and the others '_'.
			return DictLabelKey.create("CONFIG_DIALOG_EXPRESSION_OTHERLABEL");
		} //getConfigDialogExpression
		
		public static DictLabelKey getConfigDialogExprBodies()
		{
			return DictLabelKey.create("CONFIG_DIALOG_EXPR_BODIES_OTHERLABEL");
		} //getConfigDialogExprBodies
		
		public static DictLabelKey getConfigDialogExprHighlight()
		{
			return DictLabelKey.create("CONFIG_DIALOG_EXPR_HIGHLIGHT_OTHERLABEL");
		} //getConfigDialogExprHighlight
		
		public static DictLabelKey getConfigDialogFilterOpts()
		{
			return DictLabelKey.create("CONFIG_DIALOG_FILTER_OPTS_OTHERLABEL");
		} //getConfigDialogFilterOpts
		
		public static DictLabelKey getConfigDialogFormat()
		{
			return DictLabelKey.create("CONFIG_DIALOG_FORMAT_OTHERLABEL");
		} //getConfigDialogFormat
		
		public static DictLabelKey getConfigDialogGridLines()
		{
			return DictLabelKey.create("CONFIG_DIALOG_GRID_LINES_OTHERLABEL");
		} //getConfigDialogGridLines
		
		public static DictLabelKey getConfigDialogLanguage()
		{
			// CONFIG_DIALOG_LANGUAGE and the plain LANGUAGE key are separate entries. Changing one
			// has no effect on the other.
			return DictLabelKey.create("CONFIG_DIALOG_LANGUAGE_OTHERLABEL");
		} //getConfigDialogLanguage
		
		public static DictLabelKey getConfigDialogListing()
		{
			return DictLabelKey.create("CONFIG_DIALOG_LISTING_OTHERLABEL");
		} //getConfigDialogListing
		
		public static DictLabelKey getConfigDialogNavigation()
		{
			return DictLabelKey.create("CONFIG_DIALOG_NAVIGATION_OTHERLABEL");
		} //getConfigDialogNavigation
		
		public static DictLabelKey getConfigDialogParams()
		{
			return DictLabelKey.create("CONFIG_DIALOG_PARAMS_OTHERLABEL");
		} //getConfigDialogParams
		
		public static DictLabelKey getConfigDialogRepository()
		{
			return DictLabelKey.create("CONFIG_DIALOG_REPOSITORY_OTHERLABEL");
		} //getConfigDialogRepository
		
		public static DictLabelKey getConfigDialogSave()
		{
			return DictLabelKey.create("CONFIG_DIALOG_SAVE_OTHERLABEL");
		} //getConfigDialogSave
		
		public static DictLabelKey getConfigDialogSelections()
		{
			return DictLabelKey.create("CONFIG_DIALOG_SELECTIONS_OTHERLABEL");
		} //getConfigDialogSelections
		
		public static DictLabelKey getConfigDialogShowSelectionsElems()
		{
			return DictLabelKey.create("CONFIG_DIALOG_SHOW_SELECTIONS_ELEMS_OTHERLABEL");
		} //getConfigDialogShowSelectionsElems
		
		public static DictLabelKey getConfigDialogShowToolbox()
		{
			// SHOW_TOOLBOX and TOOLBOX are two CONFIG_DIALOG_ keys. SHOW_TOOLBOX sorts under S,
			// well before TOOLBOX.
			return DictLabelKey.create("CONFIG_DIALOG_SHOW_TOOLBOX_OTHERLABEL");
		} //getConfigDialogShowToolbox
		
		public static DictLabelKey getConfigDialogSpecialSigns()
		{
			return DictLabelKey.create("CONFIG_DIALOG_SPECIAL_SIGNS_OTHERLABEL");
		} //getConfigDialogSpecialSigns
		
		public static DictLabelKey getConfigDialogStandard()
		{
			return DictLabelKey.create("CONFIG_DIALOG_STANDARD_OTHERLABEL");
		} //getConfigDialogStandard
		
		public static DictLabelKey getConfigDialogTables()
		{
			return DictLabelKey.create("CONFIG_DIALOG_TABLES_OTHERLABEL");
		} //getConfigDialogTables
		
		public static DictLabelKey getConfigDialogToolbars()
		{
			// TOOLBARS precedes TOOLBOX because at the fifth letter 'A' comes before 'O'.
			return DictLabelKey.create("CONFIG_DIALOG_TOOLBARS_OTHERLABEL");
		} //getConfigDialogToolbars
		
		public static DictLabelKey getConfigDialogToolbox()
		{
			return DictLabelKey.create("CONFIG_DIALOG_TOOLBOX_OTHERLABEL");
		} //getConfigDialogToolbox
		
		public static DictLabelKey getConfigDialogView()
		{
			return DictLabelKey.create("CONFIG_DIALOG_VIEW_OTHERLABEL");
		} //getConfigDialogView
		
		public static DictLabelKey getConfigDialogWizardsConfig()
		{
			// CONFIG_DIALOG_WIZARDS_CONFIG is separate from the WIZARDS_SETUP_ keys near the end
			// of the file.
			return DictLabelKey.create("CONFIG_DIALOG_WIZARDS_CONFIG_OTHERLABEL");
		} //getConfigDialogWizardsConfig
		
		public static DictLabelKey getConfigDialogZoom()
		{
			return DictLabelKey.create("CONFIG_DIALOG_ZOOM_OTHERLABEL");
		} //getConfigDialogZoom
		
		public static DictLabelKey getConfigFileFilterDescr()
		{
			// CONFIG_FILE_FILTER_DESCR follows the whole CONFIG_DIALOG_ block because after
			// "CONFIG_" 'F' follows 'D'.
			return DictLabelKey.create("CONFIG_FILE_FILTER_DESCR_OTHERLABEL");
		} //getConfigFileFilterDescr
		
		public static DictLabelKey getConfirmRemove()
		{
			// CONFIRM_REMOVE sorts after every CONFIG_ key because at the fifth letter 'R' follows
			// 'I'.
			return DictLabelKey.create("CONFIRM_REMOVE_OTHERLABEL");
		} //getConfirmRemove
		
		public static DictLabelKey getCopyCondSelActionName()
		{
			// COPY_COND_SEL_ACTION_NAME precedes the plain COPY key because after "COPY_" 'C'
			// comes before 'O'. PASTE_COND_SEL_ACTION_NAME and PASTE show the same order.
			return DictLabelKey.create("COPY_COND_SEL_ACTION_NAME_OTHERLABEL");
		} //getCopyCondSelActionName
		
		public static DictLabelKey getCopy()
		{
			return DictLabelKey.create("COPY_OTHERLABEL");
		} //getCopy
		
		public static DictLabelKey getCurrencyPosAfter()
		{
			// CURRENCY_POS_AFTER sorts before CURRENCY_POS_BEFORE, letter order rather than the
			// order in which a symbol might be placed.
			return DictLabelKey.create("CURRENCY_POS_AFTER_OTHERLABEL");
		} //getCurrencyPosAfter
		
		public static DictLabelKey getCurrencyPosBefore()
		{
			return DictLabelKey.create("CURRENCY_POS_BEFORE_OTHERLABEL");
		} //getCurrencyPosBefore
		
		public static DictLabelKey getCustomPageFormat()
		{
			return DictLabelKey.create("CUSTOM_PAGE_FORMAT_OTHERLABEL");
		} //getCustomPageFormat
		
		public static DictLabelKey getCut()
		{
			// CUT, COPY and PASTE sit under their own letters, so these three labels are not
			// adjacent in this file.
			return DictLabelKey.create("CUT_OTHERLABEL");
		} //getCut
		
		public static DictLabelKey getDatabaseName()
		{
			// DATABASE_NAME precedes the DATALIMIT_ keys because after "DATA" 'B' comes before
			// 'L'.
			return DictLabelKey.create("DATABASE_NAME_OTHERLABEL");
		} //getDatabaseName
		
		/// <summary>
		/// DATALIMIT_ (one word) and DATA_LIMIT_ (two words) are different key prefixes. Both
		/// appear in this class, and they must match the dictionary exactly as written.
		/// </summary>
		public static DictLabelKey getDatalimitDialogFetchAll()
		{
			return DictLabelKey.create("DATALIMIT_DIALOG_FETCH_ALL_OTHERLABEL");
		} //getDatalimitDialogFetchAll
		
		public static DictLabelKey getDatalimitDialogRowLimit()
		{
			// FETCH_ALL precedes ROW_LIMIT within DATALIMIT_DIALOG_. The IMPORT_WIZARD_DATA_LIMIT_
			// keys are yet another set under I.
			return DictLabelKey.create("DATALIMIT_DIALOG_ROW_LIMIT_OTHERLABEL");
		} //getDatalimitDialogRowLimit
		
		public static DictLabelKey getDataLimitObject()
		{
			return DictLabelKey.create("DATA_LIMIT_OBJECT_OTHERLABEL");
		} //getDataLimitObject
		
		public static DictLabelKey getDataLimitSubject()
		{
			return DictLabelKey.create("DATA_LIMIT_SUBJECT_OTHERLABEL");
		} //getDataLimitSubject
		
		public static DictLabelKey getDataSet()
		{
			// DATA_SET is separate from METADATA_NEW_DATA_SET and METADATA_DIFF_DATA_SET. Each
			// names its own entry.
			return DictLabelKey.create("DATA_SET_OTHERLABEL");
		} //getDataSet
		
		public static DictLabelKey getDataSourceHistBrowserAddress()
		{
			// DATA_SOURCE_HIST_BROWSER_ opens a block that runs from ADDRESS to XSD, sorted on the
			// word after BROWSER_.
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_ADDRESS_OTHERLABEL");
		} //getDataSourceHistBrowserAddress
		
		public static DictLabelKey getDataSourceHistBrowserClient()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_CLIENT_OTHERLABEL");
		} //getDataSourceHistBrowserClient
		
		public static DictLabelKey getDataSourceHistBrowserDatabase()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_DATABASE_OTHERLABEL");
		} //getDataSourceHistBrowserDatabase
		
		public static DictLabelKey getDataSourceHistBrowserDatasource()
		{
			// DATABASE precedes DATASOURCE because after "DATA" 'B' comes before 'S'.
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_DATASOURCE_OTHERLABEL");
		} //getDataSourceHistBrowserDatasource
		
		public static DictLabelKey getDataSourceHistBrowserDb2()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_DB2_OTHERLABEL");
		} //getDataSourceHistBrowserDb2
		
		public static DictLabelKey getDataSourceHistBrowserDriver()
		{
			// DRIVER sorts after DATASOURCE and its neighbour because 'R' follows 'A' and 'B' at
			// the second letter.
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_DRIVER_OTHERLABEL");
		} //getDataSourceHistBrowserDriver
		
		public static DictLabelKey getDataSourceHistBrowserLotusFile()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_LOTUS_FILE_OTHERLABEL");
		} //getDataSourceHistBrowserLotusFile
		
		public static DictLabelKey getDataSourceHistBrowserLotusServer()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_LOTUS_SERVER_OTHERLABEL");
		} //getDataSourceHistBrowserLotusServer
		
		public static DictLabelKey getDataSourceHistBrowserMssql()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_MSSQL_OTHERLABEL");
		} //getDataSourceHistBrowserMssql
		
		public static DictLabelKey getDataSourceHistBrowserNative()
		{
			// The browser's NATIVE key is separate from DRIVER_NATIVE further down. The same holds
			// for the browser's CLIENT and DRIVER_CLIENT.
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_NATIVE_OTHERLABEL");
		} //getDataSourceHistBrowserNative
		
		public static DictLabelKey getDataSourceHistBrowserOracle()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_ORACLE_OTHERLABEL");
		} //getDataSourceHistBrowserOracle
		
		public static DictLabelKey getDataSourceHistBrowserProvider()
		{
			// The browser's PROVIDER key is separate from OLEDB_PROVIDER_NAME, which sorts under
			// O.
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_PROVIDER_OTHERLABEL");
		} //getDataSourceHistBrowserProvider
		
		public static DictLabelKey getDataSourceHistBrowserTnsalias()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_TNSALIAS_OTHERLABEL");
		} //getDataSourceHistBrowserTnsalias
		
		public static DictLabelKey getDataSourceHistBrowserTrustedConn()
		{
			// TRUSTED_CONN here, TRUSTED_CONN_VAL and IMPORT_WIZARD_TRUSTED_CONNECTION_CHKBOX are
			// three distinct keys despite the shared words.
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_TRUSTED_CONN_OTHERLABEL");
		} //getDataSourceHistBrowserTrustedConn
		
		public static DictLabelKey getDataSourceHistBrowserUri()
		{
			// URI, USER, XML and XSD close the browser block. URI precedes USER because 'R' comes
			// before 'S'.
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_URI_OTHERLABEL");
		} //getDataSourceHistBrowserUri
		
		public static DictLabelKey getDataSourceHistBrowserUser()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_USER_OTHERLABEL");
		} //getDataSourceHistBrowserUser
		
		public static DictLabelKey getDataSourceHistBrowserXml()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_XML_OTHERLABEL");
		} //getDataSourceHistBrowserXml
		
		public static DictLabelKey getDataSourceHistBrowserXsd()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_XSD_OTHERLABEL");
		} //getDataSourceHistBrowserXsd
		
		public static DictLabelKey getDatetimeDate()
		{
			// DATETIME_DATE and DATETIME_TIME follow the DATA_ keys because after "DAT" 'E'
			// follows 'A'.
			return DictLabelKey.create("DATETIME_DATE_OTHERLABEL");
		} //getDatetimeDate
		
		public static DictLabelKey getDatetimeTime()
		{
			return DictLabelKey.create("DATETIME_TIME_OTHERLABEL");
		} //getDatetimeTime
		
		public static DictLabelKey getDbObject()
		{
			// DB_OBJECT follows DATETIME_ because 'B' follows 'A' at the second letter.
			return DictLabelKey.create("DB_OBJECT_OTHERLABEL");
		} //getDbObject
		
		public static DictLabelKey getDefaultColours()
		{
			// This key is spelled COLOURS, while the config dialog key uses COLORS. They are
			// different strings, and each must match its dictionary entry letter for letter.
			return DictLabelKey.create("DEFAULT_COLOURS_OTHERLABEL");
		} //getDefaultColours
		
		public static DictLabelKey getDefaultDateParamVal()
		{
			// DEFAULT_COLOURS, DEFAULT_DATE_PARAM_VAL, DEFAULT, DEFAULT_TEXT and
			// DEFAULT_TEXT_PARAM_VAL run in that order. After "DEFAULT_" they compare 'C', 'D',
			// 'O', 'T', and DEFAULT_TEXT_OTHERLABEL precedes DEFAULT_TEXT_PARAM because 'O' comes
			// before 'P'.
			return DictLabelKey.create("DEFAULT_DATE_PARAM_VAL_OTHERLABEL");
		} //getDefaultDateParamVal
		
		public static DictLabelKey getDefault()
		{
			return DictLabelKey.create("DEFAULT_OTHERLABEL");
		} //getDefault
		
		public static DictLabelKey getDefaultText()
		{
			return DictLabelKey.create("DEFAULT_TEXT_OTHERLABEL");
		} //getDefaultText
		
		public static DictLabelKey getDefaultTextParamVal()
		{
			return DictLabelKey.create("DEFAULT_TEXT_PARAM_VAL_OTHERLABEL");
		} //getDefaultTextParamVal
		
		public static DictLabelKey getDetailedRb()
		{
			// DETAILED_RB precedes the DETAILS_ keys because after "DETAIL" 'E' comes before 'S'.
			return DictLabelKey.create("DETAILED_RB_OTHERLABEL");
		} //getDetailedRb
		
		public static DictLabelKey getDetailsCollapsed()
		{
			return DictLabelKey.create("DETAILS_COLLAPSED_OTHERLABEL");
		} //getDetailsCollapsed
		
		public static DictLabelKey getDetailsExpanded()
		{
			// COLLAPSED and EXPANDED come before the plain DETAILS key because 'C' and 'E' precede
			// 'O' of OTHERLABEL.
			return DictLabelKey.create("DETAILS_EXPANDED_OTHERLABEL");
		} //getDetailsExpanded
		
		public static DictLabelKey getDetails()
		{
			return DictLabelKey.create("DETAILS_OTHERLABEL");
		} //getDetails
		
		public static DictLabelKey getDialogFileReplace()
		{
			// DIALOG_FILE_REPLACE and DIALOG_SELECT are the only keys that start with DIALOG_. The
			// many keys with DIALOG in the middle sort under their first word.
			return DictLabelKey.create("DIALOG_FILE_REPLACE_OTHERLABEL");
		} //getDialogFileReplace
		
		public static DictLabelKey getDialogSelect()
		{
			return DictLabelKey.create("DIALOG_SELECT_OTHERLABEL");
		} //getDialogSelect
		
		public static DictLabelKey getDisplayType()
		{
			// DISPLAY_TYPE, PARAMETER_TYPE and the plain TYPE are three separate entries.
			return DictLabelKey.create("DISPLAY_TYPE_OTHERLABEL");
		} //getDisplayType
		
		public static DictLabelKey getDocumentListName()
		{
			// The three DOCUMENT_LIST_ keys run NAME, NEW, REFRESH, splitting NAME from NEW on 'A'
			// before 'E'.
			return DictLabelKey.create("DOCUMENT_LIST_NAME_OTHERLABEL");
		} //getDocumentListName
		
		public static DictLabelKey getDocumentListNew()
		{
			return DictLabelKey.create("DOCUMENT_LIST_NEW_OTHERLABEL");
		} //getDocumentListNew
		
		public static DictLabelKey getDocumentListRefresh()
		{
			return DictLabelKey.create("DOCUMENT_LIST_REFRESH_OTHERLABEL");
		} //getDocumentListRefresh
		
		public static DictLabelKey getDontShow()
		{
			// DONT_SHOW is a different key from NOT_SHOW_OTHER, which sorts under N.
			return DictLabelKey.create("DONT_SHOW_OTHERLABEL");
		} //getDontShow
		
		public static DictLabelKey getDoubleSpacing()
		{
			return DictLabelKey.create("DOUBLE_SPACING_OTHERLABEL");
		} //getDoubleSpacing
		
		public static DictLabelKey getDoubleStrikeName()
		{
			// DOUBLE_STRIKE_NAME pairs by wording with SINGLE_STRIKE_NAME under S. Each is looked
			// up alone.
			return DictLabelKey.create("DOUBLE_STRIKE_NAME_OTHERLABEL");
		} //getDoubleStrikeName
		
		public static DictLabelKey getDriverClient()
		{
			// DRIVER_CLIENT precedes DRIVER_NATIVE because 'C' comes before 'N'.
			return DictLabelKey.create("DRIVER_CLIENT_OTHERLABEL");
		} //getDriverClient
		
		public static DictLabelKey getDriverNative()
		{
			return DictLabelKey.create("DRIVER_NATIVE_OTHERLABEL");
		} //getDriverNative
		
		public static DictLabelKey getDsnFileFilterDescr()
		{
			// DSN_FILE_FILTER_DESCR follows the DRIVER_ keys because 'S' follows 'R' at the second
			// letter.
			return DictLabelKey.create("DSN_FILE_FILTER_DESCR_OTHERLABEL");
		} //getDsnFileFilterDescr
		
		public static DictLabelKey getEasternArabicIndicNumberFormat()
		{
			// EASTERN_ARABIC_INDIC_NUMBER_FORMAT sorts under E, far from
			// ARABIC_INDIC_NUMBER_FORMAT.
			return DictLabelKey.create("EASTERN_ARABIC_INDIC_NUMBER_FORMAT_OTHERLABEL");
		} //getEasternArabicIndicNumberFormat
		
		public static DictLabelKey getEditReportParam()
		{
			// EDIT_REPORT_PARAM is singular, while REPORT_PARAMS and SELECT_REPORT_PARAMS are
			// plural. The spelling must match the dictionary exactly.
			return DictLabelKey.create("EDIT_REPORT_PARAM_OTHERLABEL");
		} //getEditReportParam
		
		public static DictLabelKey getEffectsName()
		{
			return DictLabelKey.create("EFFECTS_NAME_OTHERLABEL");
		} //getEffectsName
		
		public static DictLabelKey getEmptyDocumentGrsName()
		{
			// The three EMPTY_DOCUMENT_ keys run GRS, REP, UFN in letter order. Each is its own
			// entry.
			return DictLabelKey.create("EMPTY_DOCUMENT_GRS_NAME_OTHERLABEL");
		} //getEmptyDocumentGrsName
		
		public static DictLabelKey getEmptyDocumentRepName()
		{
			return DictLabelKey.create("EMPTY_DOCUMENT_REP_NAME_OTHERLABEL");
		} //getEmptyDocumentRepName
		
		public static DictLabelKey getEmptyDocumentUfnName()
		{
			return DictLabelKey.create("EMPTY_DOCUMENT_UFN_NAME_OTHERLABEL");
		} //getEmptyDocumentUfnName
		
		public static DictLabelKey getEmptyEnumList()
		{
			// EMPTY_ENUM_LIST precedes EMPTY_EXPR_FILTER_LABEL because 'N' comes before 'X'.
			// EMPTY_LIST follows both EMPTY_FILTER_LABEL and them, since 'L' follows 'F'.
			return DictLabelKey.create("EMPTY_ENUM_LIST_OTHERLABEL");
		} //getEmptyEnumList
		
		public static DictLabelKey getEmptyExprFilterLabel()
		{
			return DictLabelKey.create("EMPTY_EXPR_FILTER_LABEL_OTHERLABEL");
		} //getEmptyExprFilterLabel
		
		public static DictLabelKey getEmptyFilterLabel()
		{
			return DictLabelKey.create("EMPTY_FILTER_LABEL_OTHERLABEL");
		} //getEmptyFilterLabel
		
		public static DictLabelKey getEmptyList()
		{
			return DictLabelKey.create("EMPTY_LIST_OTHERLABEL");
		} //getEmptyList
		
		public static DictLabelKey getEntities()
		{
			// ENTITIES precedes the ENTITY_ keys because after "ENTIT" 'I' comes before 'Y'.
			return DictLabelKey.create("ENTITIES_OTHERLABEL");
		} //getEntities
		
		public static DictLabelKey getEntityAttrName()
		{
			return DictLabelKey.create("ENTITY_ATTR_NAME_OTHERLABEL");
		} //getEntityAttrName
		
		public static DictLabelKey getEntityParamsMapping()
		{
			// ENTITY_PARAMS_MAPPING precedes the plain ENTITY_PARAMS key because after "PARAMS_"
			// 'M' comes before 'O'.
			return DictLabelKey.create("ENTITY_PARAMS_MAPPING_OTHERLABEL");
		} //getEntityParamsMapping
		
		public static DictLabelKey getEntityParams()
		{
			return DictLabelKey.create("ENTITY_PARAMS_OTHERLABEL");
		} //getEntityParams
		
		public static DictLabelKey getEnumDefaultNone()
		{
			// ENUM_DEFAULT_NONE is separate from the plain NONE and from NONE_GROUP.
			return DictLabelKey.create("ENUM_DEFAULT_NONE_OTHERLABEL");
		} //getEnumDefaultNone
		
		public static DictLabelKey getEuropeanNumberFormat()
		{
			return DictLabelKey.create("EUROPEAN_NUMBER_FORMAT_OTHERLABEL");
		} //getEuropeanNumberFormat
		
		public static DictLabelKey getExistRecord()
		{
			// EXIST_RECORD follows EUROPEAN_NUMBER_FORMAT because 'X' follows 'U' at the second
			// letter.
			return DictLabelKey.create("EXIST_RECORD_OTHERLABEL");
		} //getExistRecord
		
		public static DictLabelKey getExpressionCreatorAllEntities()
		{
			// The two EXPRESSION_CREATOR_ keys run ALL_ENTITIES, REPORT_EXPRESSIONS.
			// UFSCOMP_ALL_ENTITIES is a separate key with a similar ending.
			return DictLabelKey.create("EXPRESSION_CREATOR_ALL_ENTITIES_OTHERLABEL");
		} //getExpressionCreatorAllEntities
		
		public static DictLabelKey getExpressionCreatorReportExpressions()
		{
			return DictLabelKey.create("EXPRESSION_CREATOR_REPORT_EXPRESSIONS_OTHERLABEL");
		} //getExpressionCreatorReportExpressions
		
		public static DictLabelKey getExpressionFormatName()
		{
			// EXPRESSION_FORMAT_NAME and EXPR_FORMAT_NAME are two keys, one with the full word and
			// one with the short form. All EXPRESSION_ keys precede the EXPR_ keys because 'E'
			// sorts before '_'.
			return DictLabelKey.create("EXPRESSION_FORMAT_NAME_OTHERLABEL");
		} //getExpressionFormatName
		
		public static DictLabelKey getExprFormatName()
		{
			return DictLabelKey.create("EXPR_FORMAT_NAME_OTHERLABEL");
		} //getExprFormatName
		
		public static DictLabelKey getExpr()
		{
			// The plain EXPR key comes after EXPR_FORMAT_NAME because 'F' precedes 'O'.
			return DictLabelKey.create("EXPR_OTHERLABEL");
		} //getExpr
		
		/// <summary>
		/// FALSE_C and FALSE are distinct keys, so each can be translated separately. The same
		/// holds for TRUE_C/TRUE and UNKNOWN_C.
		/// </summary>
		public static DictLabelKey getFalseC()
		{
			return DictLabelKey.create("FALSE_C_OTHERLABEL");
		} //getFalseC
		
		public static DictLabelKey getFalse()
		{
			// FALSE_C precedes FALSE because after "FALSE_" 'C' comes before 'O'.
			return DictLabelKey.create("FALSE_OTHERLABEL");
		} //getFalse
		
		public static DictLabelKey getFileRepActionName()
		{
			// FILE_REP_ACTION_NAME precedes the FILTER_ keys because after "FIL" 'E' comes before
			// 'T'.
			return DictLabelKey.create("FILE_REP_ACTION_NAME_OTHERLABEL");
		} //getFileRepActionName
		
		public static DictLabelKey getFilterBasicEmptyLabel()
		{
			// FILTER_BASIC_EMPTY_LABEL is a third empty-filter key besides EMPTY_FILTER_LABEL and
			// EMPTY_EXPR_FILTER_LABEL.
			return DictLabelKey.create("FILTER_BASIC_EMPTY_LABEL_OTHERLABEL");
		} //getFilterBasicEmptyLabel
		
		public static DictLabelKey getFilterEntCopyProperties()
		{
			return DictLabelKey.create("FILTER_ENT_COPY_PROPERTIES_OTHERLABEL");
		} //getFilterEntCopyProperties
		
		public static DictLabelKey getFilterEntCopyRelations()
		{
			return DictLabelKey.create("FILTER_ENT_COPY_RELATIONS_OTHERLABEL");
		} //getFilterEntCopyRelations
		
		public static DictLabelKey getFilterEntCopyRelationsWarning()
		{
			// COPY_RELATIONS precedes COPY_RELATIONS_WARNING because after "RELATIONS_" 'O' comes
			// before 'W'.
			return DictLabelKey.create("FILTER_ENT_COPY_RELATIONS_WARNING_OTHERLABEL");
		} //getFilterEntCopyRelationsWarning
		
		public static DictLabelKey getFilterEntFilterObject()
		{
			// FILTER_ENT_FILTER and FILTER_ENT_NAME exist only as _OBJECT keys. There is no
			// _SUBJECT variant for either.
			return DictLabelKey.create("FILTER_ENT_FILTER_OBJECT_OTHERLABEL");
		} //getFilterEntFilterObject
		
		public static DictLabelKey getFilterEntNameObject()
		{
			return DictLabelKey.create("FILTER_ENT_NAME_OBJECT_OTHERLABEL");
		} //getFilterEntNameObject
		
		public static DictLabelKey getFilterExprArgKind()
		{
			// Four FILTER_ keys end in _ARG_KIND: EXPR, PARAM, VALUE and VALUE_LIST.
			// VALUE_ARG_KIND precedes VALUE_LIST_ARG_KIND because 'A' comes before 'L'.
			return DictLabelKey.create("FILTER_EXPR_ARG_KIND_OTHERLABEL");
		} //getFilterExprArgKind
		
		public static DictLabelKey getFilterExprName()
		{
			return DictLabelKey.create("FILTER_EXPR_NAME_OTHERLABEL");
		} //getFilterExprName
		
		public static DictLabelKey getFilterParamArgKind()
		{
			return DictLabelKey.create("FILTER_PARAM_ARG_KIND_OTHERLABEL");
		} //getFilterParamArgKind
		
		public static DictLabelKey getFilterValueArgKind()
		{
			return DictLabelKey.create("FILTER_VALUE_ARG_KIND_OTHERLABEL");
		} //getFilterValueArgKind
		
		public static DictLabelKey getFilterValueListArgKind()
		{
			return DictLabelKey.create("FILTER_VALUE_LIST_ARG_KIND_OTHERLABEL");
		} //getFilterValueListArgKind
		
		public static DictLabelKey getFirstlineIndentation()
		{
			// FIRSTLINE_INDENTATION precedes FIRST_PAGE_HEADERS because after "FIRST" 'L' comes
			// before '_'. HANGING_ and NONE_INDENTATION sort under their own letters.
			return DictLabelKey.create("FIRSTLINE_INDENTATION_OTHERLABEL");
		} //getFirstlineIndentation
		
		public static DictLabelKey getFirstPageHeaders()
		{
			// FIRST_PAGE_HEADERS and LAST_PAGE_HEADERS are plural, while the
			// GRID_FIRST_PAGE_HEADER key is singular.
			return DictLabelKey.create("FIRST_PAGE_HEADERS_OTHERLABEL");
		} //getFirstPageHeaders
		
		public static DictLabelKey getFolderSelectedElems()
		{
			return DictLabelKey.create("FOLDER_SELECTED_ELEMS_OTHERLABEL");
		} //getFolderSelectedElems
		
		public static DictLabelKey getForbid()
		{
			// FORBID and PERMIT are separate single-word keys under F and P.
			return DictLabelKey.create("FORBID_OTHERLABEL");
		} //getForbid
		
		public static DictLabelKey getFormat()
		{
			return DictLabelKey.create("FORMAT_OTHERLABEL");
		} //getFormat
		
		public static DictLabelKey getFrom()
		{
			return DictLabelKey.create("FROM_OTHERLABEL");
		} //getFrom
		
		public static DictLabelKey getFunctionNodes()
		{
			// FUNCTION_NODES shares its ending with OTHER_NODES. The three FUNCTION_PARAMS_ keys
			// follow it because 'P' comes after 'N'.
			return DictLabelKey.create("FUNCTION_NODES_OTHERLABEL");
		} //getFunctionNodes
		
		public static DictLabelKey getFunctionParamsDefaultString()
		{
			return DictLabelKey.create("FUNCTION_PARAMS_DEFAULT_STRING_OTHERLABEL");
		} //getFunctionParamsDefaultString
		
		public static DictLabelKey getFunctionParamsSpecify()
		{
			return DictLabelKey.create("FUNCTION_PARAMS_SPECIFY_OTHERLABEL");
		} //getFunctionParamsSpecify
		
		public static DictLabelKey getFunctionParamsTitle()
		{
			return DictLabelKey.create("FUNCTION_PARAMS_TITLE_OTHERLABEL");
		} //getFunctionParamsTitle
		
		public static DictLabelKey getGlobalUfsOptions()
		{
			// GLOBAL_UFS_OPTIONS and LOCAL_UFS_OPTIONS differ only in their first word, so they
			// sit far apart under G and L.
			return DictLabelKey.create("GLOBAL_UFS_OPTIONS_OTHERLABEL");
		} //getGlobalUfsOptions
		
		public static DictLabelKey getGray()
		{
			return DictLabelKey.create("GRAY_OTHERLABEL");
		} //getGray
		
		public static DictLabelKey getGreen()
		{
			return DictLabelKey.create("GREEN_OTHERLABEL");
		} //getGreen
		
		public static DictLabelKey getGregorian()
		{
			// GREGORIAN and PERSIAN both read as calendar names. Each is an independent key under
			// its own letter.
			return DictLabelKey.create("GREGORIAN_OTHERLABEL");
		} //getGregorian
		
		public static DictLabelKey getGridAggrFieldsAvg()
		{
			// The four GRID_AGGR_FIELDS_ keys run AVG, MAX, MIN, SUM. They are separate from the
			// plain AVG, MAX, MIN and SUM keys.
			return DictLabelKey.create("GRID_AGGR_FIELDS_AVG_OTHERLABEL");
		} //getGridAggrFieldsAvg
		
		public static DictLabelKey getGridAggrFieldsMax()
		{
			return DictLabelKey.create("GRID_AGGR_FIELDS_MAX_OTHERLABEL");
		} //getGridAggrFieldsMax
		
		public static DictLabelKey getGridAggrFieldsMin()
		{
			return DictLabelKey.create("GRID_AGGR_FIELDS_MIN_OTHERLABEL");
		} //getGridAggrFieldsMin
		
		public static DictLabelKey getGridAggrFieldsSum()
		{
			return DictLabelKey.create("GRID_AGGR_FIELDS_SUM_OTHERLABEL");
		} //getGridAggrFieldsSum
		
		public static DictLabelKey getGridFirstPageHeader()
		{
			// The six GRID_ header and footer keys run FIRST_PAGE_HEADER, LAST_PAGE_FOOTER,
			// MAIN_FOOTER, MAIN_HEADER, PAGE_FOOTER, PAGE_HEADER. FOOTER precedes HEADER wherever
			// the rest is equal.
			return DictLabelKey.create("GRID_FIRST_PAGE_HEADER_OTHERLABEL");
		} //getGridFirstPageHeader
		
		public static DictLabelKey getGridLastPageFooter()
		{
			return DictLabelKey.create("GRID_LAST_PAGE_FOOTER_OTHERLABEL");
		} //getGridLastPageFooter
		
		public static DictLabelKey getGridMainFooter()
		{
			return DictLabelKey.create("GRID_MAIN_FOOTER_OTHERLABEL");
		} //getGridMainFooter
		
		public static DictLabelKey getGridMainHeader()
		{
			return DictLabelKey.create("GRID_MAIN_HEADER_OTHERLABEL");
		} //getGridMainHeader
		
		public static DictLabelKey getGridPageFooter()
		{
			return DictLabelKey.create("GRID_PAGE_FOOTER_OTHERLABEL");
		} //getGridPageFooter
		
		public static DictLabelKey getGridPageHeader()
		{
			return DictLabelKey.create("GRID_PAGE_HEADER_OTHERLABEL");
		} //getGridPageHeader
		
		public static DictLabelKey getGroupByDetails()
		{
			// GROUP_BY_DETAILS and GROUP_BY_DIALOG_LISTING come before the plain GROUP_BY because
			// 'D' precedes 'O'.
			return DictLabelKey.create("GROUP_BY_DETAILS_OTHERLABEL");
		} //getGroupByDetails
		
		public static DictLabelKey getGroupByDialogListing()
		{
			return DictLabelKey.create("GROUP_BY_DIALOG_LISTING_OTHERLABEL");
		} //getGroupByDialogListing
		
		public static DictLabelKey getGroupBy()
		{
			return DictLabelKey.create("GROUP_BY_OTHERLABEL");
		} //getGroupBy
		
		public static DictLabelKey getGroupItemExpr()
		{
			// GROUP_ITEM_EXPR precedes the KIND_ keys because 'E' comes before 'K'. KIND_EXPR and
			// KIND_LINK then split on 'E' before 'L'.
			return DictLabelKey.create("GROUP_ITEM_EXPR_OTHERLABEL");
		} //getGroupItemExpr
		
		public static DictLabelKey getGroupItemKindExpr()
		{
			return DictLabelKey.create("GROUP_ITEM_KIND_EXPR_OTHERLABEL");
		} //getGroupItemKindExpr
		
		public static DictLabelKey getGroupItemKindLink()
		{
			return DictLabelKey.create("GROUP_ITEM_KIND_LINK_OTHERLABEL");
		} //getGroupItemKindLink
		
		public static DictLabelKey getGrsFileCheckboxText()
		{
			// GRS_FILE_CHECKBOX_TEXT has a twin in UFN_FILE_CHECKBOX_TEXT near the end of the
			// file.
			return DictLabelKey.create("GRS_FILE_CHECKBOX_TEXT_OTHERLABEL");
		} //getGrsFileCheckboxText
		
		public static DictLabelKey getGuessWarningCaption()
		{
			return DictLabelKey.create("GUESS_WARNING_CAPTION_OTHERLABEL");
		} //getGuessWarningCaption
		
		public static DictLabelKey getHangingIndentation()
		{
			return DictLabelKey.create("HANGING_INDENTATION_OTHERLABEL");
		} //getHangingIndentation
		
		public static DictLabelKey getHeaderFooterDivider()
		{
			// HEADER_FOOTER_DIVIDER follows HANGING_INDENTATION because at the second letter 'E'
			// follows 'A'.
			return DictLabelKey.create("HEADER_FOOTER_DIVIDER_OTHERLABEL");
		} //getHeaderFooterDivider
		
		public static DictLabelKey getHideSelection()
		{
			return DictLabelKey.create("HIDE_SELECTION_OTHERLABEL");
		} //getHideSelection
		
		public static DictLabelKey getHtabAlignCenter()
		{
			return DictLabelKey.create("HTAB_ALIGN_CENTER_OTHERLABEL");
		} //getHtabAlignCenter
		
		public static DictLabelKey getHtabAlignLeft()
		{
			return DictLabelKey.create("HTAB_ALIGN_LEFT_OTHERLABEL");
		} //getHtabAlignLeft
		
		public static DictLabelKey getHtabAlignRight()
		{
			return DictLabelKey.create("HTAB_ALIGN_RIGHT_OTHERLABEL");
		} //getHtabAlignRight
		
		public static DictLabelKey getHtabDefSizeEmpty()
		{
			return DictLabelKey.create("HTAB_DEF_SIZE_EMPTY_OTHERLABEL");
		} //getHtabDefSizeEmpty
		
		public static DictLabelKey getHtabSetTabs()
		{
			// HTAB_DEF_SIZE_EMPTY precedes HTAB_SET_TABS because 'D' comes before 'S'. The plain
			// TAB key sorts under T.
			return DictLabelKey.create("HTAB_SET_TABS_OTHERLABEL");
		} //getHtabSetTabs
		
		public static DictLabelKey getHtmlFileFilterDescr()
		{
			return DictLabelKey.create("HTML_FILE_FILTER_DESCR_OTHERLABEL");
		} //getHtmlFileFilterDescr
		
		public static DictLabelKey getImageFileFilterDescr()
		{
			// IMAGE_FILE_FILTER_DESCR opens the IMAGE_ block, ahead of HORIZONTAL_SCALE because
			// 'F' precedes 'H'.
			return DictLabelKey.create("IMAGE_FILE_FILTER_DESCR_OTHERLABEL");
		} //getImageFileFilterDescr
		
		public static DictLabelKey getImageHorizontalScaleObject()
		{
			// The horizontal and vertical scale pairs are split by PRESERVE_RATIO and the SIZE_
			// pairs, because H, P, S and V fall in that order.
			return DictLabelKey.create("IMAGE_HORIZONTAL_SCALE_OBJECT_OTHERLABEL");
		} //getImageHorizontalScaleObject
		
		public static DictLabelKey getImageHorizontalScaleSubject()
		{
			return DictLabelKey.create("IMAGE_HORIZONTAL_SCALE_SUBJECT_OTHERLABEL");
		} //getImageHorizontalScaleSubject
		
		public static DictLabelKey getImagePreserveRatio()
		{
			return DictLabelKey.create("IMAGE_PRESERVE_RATIO_OTHERLABEL");
		} //getImagePreserveRatio
		
		public static DictLabelKey getImageSizeHeightObject()
		{
			// SIZE_HEIGHT precedes SIZE_WIDTH because 'H' comes before 'W'. Each has an _OBJECT
			// and a _SUBJECT key.
			return DictLabelKey.create("IMAGE_SIZE_HEIGHT_OBJECT_OTHERLABEL");
		} //getImageSizeHeightObject
		
		public static DictLabelKey getImageSizeHeightSubject()
		{
			return DictLabelKey.create("IMAGE_SIZE_HEIGHT_SUBJECT_OTHERLABEL");
		} //getImageSizeHeightSubject
		
		public static DictLabelKey getImageSizeWidthObject()
		{
			return DictLabelKey.create("IMAGE_SIZE_WIDTH_OBJECT_OTHERLABEL");
		} //getImageSizeWidthObject
		
		public static DictLabelKey getImageSizeWidthSubject()
		{
			return DictLabelKey.create("IMAGE_SIZE_WIDTH_SUBJECT_OTHERLABEL");
		} //getImageSizeWidthSubject
		
		public static DictLabelKey getImageVerticalScaleObject()
		{
			return DictLabelKey.create("IMAGE_VERTICAL_SCALE_OBJECT_OTHERLABEL");
		} //getImageVerticalScaleObject
		
		public static DictLabelKey getImageVerticalScaleSubject()
		{
			return DictLabelKey.create("IMAGE_VERTICAL_SCALE_SUBJECT_OTHERLABEL");
		} //getImageVerticalScaleSubject
		
		public static DictLabelKey getImportWizardAdvancedExpressionSupport()
		{
			// IMPORT_WIZARD_ keys run from ADVANCED_EXPRESSION_SUPPORT to WORK_OFFLINE, sorted on
			// the words after WIZARD_.
			return DictLabelKey.create("IMPORT_WIZARD_ADVANCED_EXPRESSION_SUPPORT_OTHERLABEL");
		} //getImportWizardAdvancedExpressionSupport
		
		public static DictLabelKey getImportWizardChooseSource()
		{
			return DictLabelKey.create("IMPORT_WIZARD_CHOOSE_SOURCE_OTHERLABEL");
		} //getImportWizardChooseSource
		
		public static DictLabelKey getImportWizardDatasourcesHistory()
		{
			// DATASOURCES_HISTORY precedes the DATA_LIMIT_ keys because after "DATA" 'S' comes
			// before '_'. DATA_SOURCE comes after DATA_LIMIT_ because 'L' precedes 'S'.
			return DictLabelKey.create("IMPORT_WIZARD_DATASOURCES_HISTORY_OTHERLABEL");
		} //getImportWizardDatasourcesHistory
		
		public static DictLabelKey getImportWizardDataLimitAll()
		{
			return DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_ALL_OTHERLABEL");
		} //getImportWizardDataLimitAll
		
		public static DictLabelKey getImportWizardDataLimitGet()
		{
			return DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_GET_OTHERLABEL");
		} //getImportWizardDataLimitGet
		
		public static DictLabelKey getImportWizardDataLimitNotMoreThan()
		{
			// The four DATA_LIMIT_ keys run ALL, GET, NOT_MORE_THAN, RECORDS. None has an _OBJECT
			// or _SUBJECT form.
			return DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_NOT_MORE_THAN_OTHERLABEL");
		} //getImportWizardDataLimitNotMoreThan
		
		public static DictLabelKey getImportWizardDataLimitRecords()
		{
			return DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_RECORDS_OTHERLABEL");
		} //getImportWizardDataLimitRecords
		
		public static DictLabelKey getImportWizardDataSource()
		{
			return DictLabelKey.create("IMPORT_WIZARD_DATA_SOURCE_OTHERLABEL");
		} //getImportWizardDataSource
		
		public static DictLabelKey getImportWizardHistoryRadioButton()
		{
			return DictLabelKey.create("IMPORT_WIZARD_HISTORY_RADIO_BUTTON_OTHERLABEL");
		} //getImportWizardHistoryRadioButton
		
		public static DictLabelKey getImportWizardNewDatasourceName()
		{
			// NEW_DATASOURCE_NAME, NEW_DSN_NAME and NEW_PARAMETER_NAME are three entries.
			// DATASOURCE precedes DSN because 'A' comes before 'S'.
			return DictLabelKey.create("IMPORT_WIZARD_NEW_DATASOURCE_NAME_OTHERLABEL");
		} //getImportWizardNewDatasourceName
		
		public static DictLabelKey getImportWizardNewDsnName()
		{
			return DictLabelKey.create("IMPORT_WIZARD_NEW_DSN_NAME_OTHERLABEL");
		} //getImportWizardNewDsnName
		
		public static DictLabelKey getImportWizardNewParameterName()
		{
			return DictLabelKey.create("IMPORT_WIZARD_NEW_PARAMETER_NAME_OTHERLABEL");
		} //getImportWizardNewParameterName
		
		public static DictLabelKey getImportWizardOdbcTypeDriver()
		{
			// The three ODBC_TYPE_ keys run DRIVER, DSN, FILE_DSN. DRIVER precedes DSN because 'R'
			// comes before 'S'.
			return DictLabelKey.create("IMPORT_WIZARD_ODBC_TYPE_DRIVER_OTHERLABEL");
		} //getImportWizardOdbcTypeDriver
		
		public static DictLabelKey getImportWizardOdbcTypeDsn()
		{
			return DictLabelKey.create("IMPORT_WIZARD_ODBC_TYPE_DSN_OTHERLABEL");
		} //getImportWizardOdbcTypeDsn
		
		public static DictLabelKey getImportWizardOdbcTypeFileDsn()
		{
			return DictLabelKey.create("IMPORT_WIZARD_ODBC_TYPE_FILE_DSN_OTHERLABEL");
		} //getImportWizardOdbcTypeFileDsn
		
		public static DictLabelKey getImportWizardParameterTitle()
		{
			return DictLabelKey.create("IMPORT_WIZARD_PARAMETER_TITLE_OTHERLABEL");
		} //getImportWizardParameterTitle
		
		public static DictLabelKey getImportWizardRecentlyUsed()
		{
			return DictLabelKey.create("IMPORT_WIZARD_RECENTLY_USED_OTHERLABEL");
		} //getImportWizardRecentlyUsed
		
		public static DictLabelKey getImportWizardSourceDb2()
		{
			return DictLabelKey.create("IMPORT_WIZARD_SOURCE_DB2_OTHERLABEL");
		} //getImportWizardSourceDb2
		
		public static DictLabelKey getImportWizardSourceLotus()
		{
			return DictLabelKey.create("IMPORT_WIZARD_SOURCE_LOTUS_OTHERLABEL");
		} //getImportWizardSourceLotus
		
		public static DictLabelKey getImportWizardSourceMssql()
		{
			return DictLabelKey.create("IMPORT_WIZARD_SOURCE_MSSQL_OTHERLABEL");
		} //getImportWizardSourceMssql
		
		public static DictLabelKey getImportWizardSourceOdbc()
		{
			// IMPORT_WIZARD_SOURCE_ODBC sits among the SOURCE_ keys by letter order. It is
			// separate from the ODBC_TYPE_ keys above.
			return DictLabelKey.create("IMPORT_WIZARD_SOURCE_ODBC_OTHERLABEL");
		} //getImportWizardSourceOdbc
		
		public static DictLabelKey getImportWizardSourceOracle()
		{
			return DictLabelKey.create("IMPORT_WIZARD_SOURCE_ORACLE_OTHERLABEL");
		} //getImportWizardSourceOracle
		
		public static DictLabelKey getImportWizardSourceXml()
		{
			return DictLabelKey.create("IMPORT_WIZARD_SOURCE_XML_OTHERLABEL");
		} //getImportWizardSourceXml
		
		public static DictLabelKey getImportWizardSqlCommand()
		{
			return DictLabelKey.create("IMPORT_WIZARD_SQL_COMMAND_OTHERLABEL");
		} //getImportWizardSqlCommand
		
		public static DictLabelKey getImportWizardTrustedConnectionChkbox()
		{
			return DictLabelKey.create("IMPORT_WIZARD_TRUSTED_CONNECTION_CHKBOX_OTHERLABEL");
		} //getImportWizardTrustedConnectionChkbox
		
		public static DictLabelKey getImportWizardWorkOffline()
		{
			// IMPORT_WIZARD_WORK_OFFLINE and SERVER_OFFLINE are separate entries with a shared
			// last word.
			return DictLabelKey.create("IMPORT_WIZARD_WORK_OFFLINE_OTHERLABEL");
		} //getImportWizardWorkOffline
		
		public static DictLabelKey getIndentationByObject()
		{
			// INDENTATION_BY, LEFT and RIGHT each come as an _OBJECT/_SUBJECT pair, which makes
			// six keys in letter order.
			return DictLabelKey.create("INDENTATION_BY_OBJECT_OTHERLABEL");
		} //getIndentationByObject
		
		public static DictLabelKey getIndentationBySubject()
		{
			return DictLabelKey.create("INDENTATION_BY_SUBJECT_OTHERLABEL");
		} //getIndentationBySubject
		
		public static DictLabelKey getIndentationLeftObject()
		{
			return DictLabelKey.create("INDENTATION_LEFT_OBJECT_OTHERLABEL");
		} //getIndentationLeftObject
		
		public static DictLabelKey getIndentationLeftSubject()
		{
			return DictLabelKey.create("INDENTATION_LEFT_SUBJECT_OTHERLABEL");
		} //getIndentationLeftSubject
		
		public static DictLabelKey getIndentationRightObject()
		{
			return DictLabelKey.create("INDENTATION_RIGHT_OBJECT_OTHERLABEL");
		} //getIndentationRightObject
		
		public static DictLabelKey getIndentationRightSubject()
		{
			return DictLabelKey.create("INDENTATION_RIGHT_SUBJECT_OTHERLABEL");
		} //getIndentationRightSubject
		
		public static DictLabelKey getInformation()
		{
			// The plain INFORMATION key is separate from MESSAGE_INFORMATION under M.
			return DictLabelKey.create("INFORMATION_OTHERLABEL");
		} //getInformation
		
		public static DictLabelKey getInsertDomain()
		{
			// INSERT_DOMAIN, INSERT_LINK and INSERT_PROCEDURE are split by the INSERT_PAGE_NUMBER_
			// block, since "PA" sorts before "PR".
			return DictLabelKey.create("INSERT_DOMAIN_OTHERLABEL");
		} //getInsertDomain
		
		public static DictLabelKey getInsertLink()
		{
			return DictLabelKey.create("INSERT_LINK_OTHERLABEL");
		} //getInsertLink
		
		public static DictLabelKey getInsertPageNumberAlignCenter()
		{
			return DictLabelKey.create("INSERT_PAGE_NUMBER_ALIGN_CENTER_OTHERLABEL");
		} //getInsertPageNumberAlignCenter
		
		public static DictLabelKey getInsertPageNumberAlignLeft()
		{
			return DictLabelKey.create("INSERT_PAGE_NUMBER_ALIGN_LEFT_OTHERLABEL");
		} //getInsertPageNumberAlignLeft
		
		public static DictLabelKey getInsertPageNumberAlignRight()
		{
			return DictLabelKey.create("INSERT_PAGE_NUMBER_ALIGN_RIGHT_OTHERLABEL");
		} //getInsertPageNumberAlignRight
		
		public static DictLabelKey getInsertPageNumberDialog()
		{
			// INSERT_PAGE_NUMBER_DIALOG follows the three ALIGN_ keys because 'D' comes after 'A'.
			// FIRST, LAST and OPTIONS follow in letter order.
			return DictLabelKey.create("INSERT_PAGE_NUMBER_DIALOG_OTHERLABEL");
		} //getInsertPageNumberDialog
		
		public static DictLabelKey getInsertPageNumberFirst()
		{
			return DictLabelKey.create("INSERT_PAGE_NUMBER_FIRST_OTHERLABEL");
		} //getInsertPageNumberFirst
		
		public static DictLabelKey getInsertPageNumberLast()
		{
			return DictLabelKey.create("INSERT_PAGE_NUMBER_LAST_OTHERLABEL");
		} //getInsertPageNumberLast
		
		public static DictLabelKey getInsertPageNumberOptions()
		{
			return DictLabelKey.create("INSERT_PAGE_NUMBER_OPTIONS_OTHERLABEL");
		} //getInsertPageNumberOptions
		
		public static DictLabelKey getInsertPageNumberPlaceFooter()
		{
			// PLACE_FOOTER precedes PLACE_HEADER because 'F' comes before 'H'.
			return DictLabelKey.create("INSERT_PAGE_NUMBER_PLACE_FOOTER_OTHERLABEL");
		} //getInsertPageNumberPlaceFooter
		
		public static DictLabelKey getInsertPageNumberPlaceHeader()
		{
			return DictLabelKey.create("INSERT_PAGE_NUMBER_PLACE_HEADER_OTHERLABEL");
		} //getInsertPageNumberPlaceHeader
		
		public static DictLabelKey getInsertProcedure()
		{
			return DictLabelKey.create("INSERT_PROCEDURE_OTHERLABEL");
		} //getInsertProcedure
		
		public static DictLabelKey getInvalidBottomMargin()
		{
			// The four INVALID_ margin keys run BOTTOM, LEFT, RIGHT, TOP and have no PAGE word.
			// They are separate from the *_PAGE_MARGIN_ pairs.
			return DictLabelKey.create("INVALID_BOTTOM_MARGIN_OTHERLABEL");
		} //getInvalidBottomMargin
		
		public static DictLabelKey getInvalidLeftMargin()
		{
			return DictLabelKey.create("INVALID_LEFT_MARGIN_OTHERLABEL");
		} //getInvalidLeftMargin
		
		public static DictLabelKey getInvalidRightMargin()
		{
			return DictLabelKey.create("INVALID_RIGHT_MARGIN_OTHERLABEL");
		} //getInvalidRightMargin
		
		public static DictLabelKey getInvalidTopMargin()
		{
			return DictLabelKey.create("INVALID_TOP_MARGIN_OTHERLABEL");
		} //getInvalidTopMargin
		
		/// <summary>
		/// Short keys such as IN, IS, AND and OR are whole dictionary entries of their own, not
		/// prefixes of longer keys like IS_EMPTY.
		/// </summary>
		public static DictLabelKey getIn()
		{
			return DictLabelKey.create("IN_OTHERLABEL");
		} //getIn
		
		public static DictLabelKey getIsEmpty()
		{
			// IS_EMPTY, IS_NOT_EMPTY, IS and IS_TREE_EDITABLE run in that order. After "IS_" they
			// compare 'E', 'N', 'O' of OTHERLABEL, then 'T'.
			return DictLabelKey.create("IS_EMPTY_OTHERLABEL");
		} //getIsEmpty
		
		public static DictLabelKey getIsNotEmpty()
		{
			return DictLabelKey.create("IS_NOT_EMPTY_OTHERLABEL");
		} //getIsNotEmpty
		
		public static DictLabelKey getIs()
		{
			return DictLabelKey.create("IS_OTHERLABEL");
		} //getIs
		
		public static DictLabelKey getIsTreeEditable()
		{
			return DictLabelKey.create("IS_TREE_EDITABLE_OTHERLABEL");
		} //getIsTreeEditable
		
		public static DictLabelKey getLanguage()
		{
			// LANGUAGE precedes LANG_ARG because after "LANG" 'U' comes before '_'.
			return DictLabelKey.create("LANGUAGE_OTHERLABEL");
		} //getLanguage
		
		public static DictLabelKey getLangArg()
		{
			return DictLabelKey.create("LANG_ARG_OTHERLABEL");
		} //getLangArg
		
		public static DictLabelKey getLastPageHeaders()
		{
			// LAST_PAGE_HEADERS follows LANG_ARG because at the third letter 'S' follows 'N'.
			return DictLabelKey.create("LAST_PAGE_HEADERS_OTHERLABEL");
		} //getLastPageHeaders
		
		public static DictLabelKey getLeft()
		{
			return DictLabelKey.create("LEFT_OTHERLABEL");
		} //getLeft
		
		public static DictLabelKey getLeftPageMarginObject()
		{
			return DictLabelKey.create("LEFT_PAGE_MARGIN_OBJECT_OTHERLABEL");
		} //getLeftPageMarginObject
		
		public static DictLabelKey getLeftPageMarginSubject()
		{
			return DictLabelKey.create("LEFT_PAGE_MARGIN_SUBJECT_OTHERLABEL");
		} //getLeftPageMarginSubject
		
		public static DictLabelKey getLengthArg()
		{
			// LENGTH_ARG is one of the _ARG keys with LANG_ARG, PARAMETER_ARG and POSITION_ARG,
			// each sorted under its own first word.
			return DictLabelKey.create("LENGTH_ARG_OTHERLABEL");
		} //getLengthArg
		
		public static DictLabelKey getLimitNeighbour()
		{
			// LIMIT_NEIGHBOUR precedes LIMIT_NO_LIMIT because after "N" 'E' comes before 'O'.
			return DictLabelKey.create("LIMIT_NEIGHBOUR_OTHERLABEL");
		} //getLimitNeighbour
		
		public static DictLabelKey getLimitNoLimit()
		{
			return DictLabelKey.create("LIMIT_NO_LIMIT_OTHERLABEL");
		} //getLimitNoLimit
		
		public static DictLabelKey getLinespacingAtObject()
		{
			// LINESPACING_AT is one word plus AT in the key, so the getter is getLinespacingAt.
			// The pair follows the _OBJECT/_SUBJECT layout.
			return DictLabelKey.create("LINESPACING_AT_OBJECT_OTHERLABEL");
		} //getLinespacingAtObject
		
		public static DictLabelKey getLinespacingAtSubject()
		{
			return DictLabelKey.create("LINESPACING_AT_SUBJECT_OTHERLABEL");
		} //getLinespacingAtSubject
		
		public static DictLabelKey getListings()
		{
			return DictLabelKey.create("LISTINGS_OTHERLABEL");
		} //getListings
		
		public static DictLabelKey getLocalUfsOptions()
		{
			return DictLabelKey.create("LOCAL_UFS_OPTIONS_OTHERLABEL");
		} //getLocalUfsOptions
		
		public static DictLabelKey getLotusDbObject()
		{
			return DictLabelKey.create("LOTUS_DB_OBJECT_OTHERLABEL");
		} //getLotusDbObject
		
		public static DictLabelKey getMarginsDivider()
		{
			// MARGINS_DIVIDER is separate from the page margin and INVALID_ margin keys. It sorts
			// under M.
			return DictLabelKey.create("MARGINS_DIVIDER_OTHERLABEL");
		} //getMarginsDivider
		
		public static DictLabelKey getMaxFilter()
		{
			return DictLabelKey.create("MAX_FILTER_OTHERLABEL");
		} //getMaxFilter
		
		public static DictLabelKey getMax()
		{
			return DictLabelKey.create("MAX_OTHERLABEL");
		} //getMax
		
		public static DictLabelKey getMessageError()
		{
			// MESSAGE_ERROR, MESSAGE_INFORMATION and MESSAGE_WARNING run in letter order. Each is
			// its own entry.
			return DictLabelKey.create("MESSAGE_ERROR_OTHERLABEL");
		} //getMessageError
		
		public static DictLabelKey getMessageInformation()
		{
			return DictLabelKey.create("MESSAGE_INFORMATION_OTHERLABEL");
		} //getMessageInformation
		
		public static DictLabelKey getMessageWarning()
		{
			return DictLabelKey.create("MESSAGE_WARNING_OTHERLABEL");
		} //getMessageWarning
		
		public static DictLabelKey getMetadataAddOnlyNewElems()
		{
			// METADATA_ADD_ONLY_NEW_ELEMS opens the METADATA_ block, the longest group in the
			// file. It runs up to METADATA_UNION_ENTITY_NEW.
			return DictLabelKey.create("METADATA_ADD_ONLY_NEW_ELEMS_OTHERLABEL");
		} //getMetadataAddOnlyNewElems
		
		public static DictLabelKey getMetadataAddWholeNewSchema()
		{
			// ADD_WHOLE_NEW_SCHEMA is a separate entry from LEAVE_OLD_SCHEMA, which sorts later
			// under L.
			return DictLabelKey.create("METADATA_ADD_WHOLE_NEW_SCHEMA_OTHERLABEL");
		} //getMetadataAddWholeNewSchema
		
		public static DictLabelKey getMetadataAttrNameObject()
		{
			// The three METADATA_ATTR_ keys NAME, SQL_NAME and TYPE exist only as _OBJECT keys.
			// NAME_SUBJECT and SQL_NAME_SUBJECT are keys without the ATTR word.
			return DictLabelKey.create("METADATA_ATTR_NAME_OBJECT_OTHERLABEL");
		} //getMetadataAttrNameObject
		
		public static DictLabelKey getMetadataAttrSqlNameObject()
		{
			return DictLabelKey.create("METADATA_ATTR_SQL_NAME_OBJECT_OTHERLABEL");
		} //getMetadataAttrSqlNameObject
		
		public static DictLabelKey getMetadataAttrTypeObject()
		{
			return DictLabelKey.create("METADATA_ATTR_TYPE_OBJECT_OTHERLABEL");
		} //getMetadataAttrTypeObject
		
		public static DictLabelKey getMetadataAutoRetrieving()
		{
			return DictLabelKey.create("METADATA_AUTO_RETRIEVING_OTHERLABEL");
		} //getMetadataAutoRetrieving
		
		public static DictLabelKey getMetadataConflicts()
		{
			return DictLabelKey.create("METADATA_CONFLICTS_OTHERLABEL");
		} //getMetadataConflicts
		
		public static DictLabelKey getMetadataCustom()
		{
			return DictLabelKey.create("METADATA_CUSTOM_OTHERLABEL");
		} //getMetadataCustom
		
		public static DictLabelKey getMetadataDiffAttrs()
		{
			// The METADATA_DIFF_ keys run ATTRS through UNION in letter order. DATA_SET precedes
			// ENT_FILTER because 'D' comes before 'E'.
			return DictLabelKey.create("METADATA_DIFF_ATTRS_OTHERLABEL");
		} //getMetadataDiffAttrs
		
		public static DictLabelKey getMetadataDiffDataSet()
		{
			return DictLabelKey.create("METADATA_DIFF_DATA_SET_OTHERLABEL");
		} //getMetadataDiffDataSet
		
		public static DictLabelKey getMetadataDiffEntFilter()
		{
			return DictLabelKey.create("METADATA_DIFF_ENT_FILTER_OTHERLABEL");
		} //getMetadataDiffEntFilter
		
		public static DictLabelKey getMetadataDiffEqcols()
		{
			return DictLabelKey.create("METADATA_DIFF_EQCOLS_OTHERLABEL");
		} //getMetadataDiffEqcols
		
		public static DictLabelKey getMetadataDiffFuncKind()
		{
			// FUNC_KIND, FUNC_PARAMS and FUNC_RESULT split on their last word: 'K', 'P', 'R'.
			return DictLabelKey.create("METADATA_DIFF_FUNC_KIND_OTHERLABEL");
		} //getMetadataDiffFuncKind
		
		public static DictLabelKey getMetadataDiffFuncParams()
		{
			return DictLabelKey.create("METADATA_DIFF_FUNC_PARAMS_OTHERLABEL");
		} //getMetadataDiffFuncParams
		
		public static DictLabelKey getMetadataDiffFuncResult()
		{
			return DictLabelKey.create("METADATA_DIFF_FUNC_RESULT_OTHERLABEL");
		} //getMetadataDiffFuncResult
		
		public static DictLabelKey getMetadataDiffPk()
		{
			return DictLabelKey.create("METADATA_DIFF_PK_OTHERLABEL");
		} //getMetadataDiffPk
		
		public static DictLabelKey getMetadataDiffQty()
		{
			return DictLabelKey.create("METADATA_DIFF_QTY_OTHERLABEL");
		} //getMetadataDiffQty
		
		public static DictLabelKey getMetadataDiffQuery()
		{
			return DictLabelKey.create("METADATA_DIFF_QUERY_OTHERLABEL");
		} //getMetadataDiffQuery
		
		public static DictLabelKey getMetadataDiffRelEnts()
		{
			return DictLabelKey.create("METADATA_DIFF_REL_ENTS_OTHERLABEL");
		} //getMetadataDiffRelEnts
		
		public static DictLabelKey getMetadataDiffUnion()
		{
			return DictLabelKey.create("METADATA_DIFF_UNION_OTHERLABEL");
		} //getMetadataDiffUnion
		
		public static DictLabelKey getMetadataEmptyColumnName()
		{
			return DictLabelKey.create("METADATA_EMPTY_COLUMN_NAME_OTHERLABEL");
		} //getMetadataEmptyColumnName
		
		public static DictLabelKey getMetadataEntities()
		{
			return DictLabelKey.create("METADATA_ENTITIES_OTHERLABEL");
		} //getMetadataEntities
		
		public static DictLabelKey getMetadataEntityDriverNamed()
		{
			// ENTITY_DRIVER_NAMED precedes ENTITY_DRIVER_NORMAL because 'A' comes before 'O'.
			// NAMED_DRIVER_NAME_OBJECT is a further separate key.
			return DictLabelKey.create("METADATA_ENTITY_DRIVER_NAMED_OTHERLABEL");
		} //getMetadataEntityDriverNamed
		
		public static DictLabelKey getMetadataEntityDriverNormal()
		{
			return DictLabelKey.create("METADATA_ENTITY_DRIVER_NORMAL_OTHERLABEL");
		} //getMetadataEntityDriverNormal
		
		public static DictLabelKey getMetadataEntityNamedDriverNameObject()
		{
			return DictLabelKey.create("METADATA_ENTITY_NAMED_DRIVER_NAME_OBJECT_OTHERLABEL");
		} //getMetadataEntityNamedDriverNameObject
		
		public static DictLabelKey getMetadataEntityStatusNotChecked()
		{
			// The entity status keys run NOT_CHECKED, OK, WRONG. NOT_CHECKED precedes OK because
			// 'N' comes before 'O'.
			return DictLabelKey.create("METADATA_ENTITY_STATUS_NOT_CHECKED_OTHERLABEL");
		} //getMetadataEntityStatusNotChecked
		
		public static DictLabelKey getMetadataEntityStatusOk()
		{
			return DictLabelKey.create("METADATA_ENTITY_STATUS_OK_OTHERLABEL");
		} //getMetadataEntityStatusOk
		
		public static DictLabelKey getMetadataEntityStatusWrong()
		{
			return DictLabelKey.create("METADATA_ENTITY_STATUS_WRONG_OTHERLABEL");
		} //getMetadataEntityStatusWrong
		
		public static DictLabelKey getMetadataFunctionReturnEntity()
		{
			return DictLabelKey.create("METADATA_FUNCTION_RETURN_ENTITY_OTHERLABEL");
		} //getMetadataFunctionReturnEntity
		
		public static DictLabelKey getMetadataFunctionSimpleTypeValue()
		{
			return DictLabelKey.create("METADATA_FUNCTION_SIMPLE_TYPE_VALUE_OTHERLABEL");
		} //getMetadataFunctionSimpleTypeValue
		
		public static DictLabelKey getMetadataFunctionStatusOk()
		{
			// METADATA_FUNCTION_STATUS_ has OK and WRONG, but no NOT_CHECKED key like the entity
			// status.
			return DictLabelKey.create("METADATA_FUNCTION_STATUS_OK_OTHERLABEL");
		} //getMetadataFunctionStatusOk
		
		public static DictLabelKey getMetadataFunctionStatusWrong()
		{
			return DictLabelKey.create("METADATA_FUNCTION_STATUS_WRONG_OTHERLABEL");
		} //getMetadataFunctionStatusWrong
		
		public static DictLabelKey getMetadataFunctionTableType()
		{
			return DictLabelKey.create("METADATA_FUNCTION_TABLE_TYPE_OTHERLABEL");
		} //getMetadataFunctionTableType
		
		public static DictLabelKey getMetadataFunctionType()
		{
			return DictLabelKey.create("METADATA_FUNCTION_TYPE_OTHERLABEL");
		} //getMetadataFunctionType
		
		public static DictLabelKey getMetadataFunctionUnknownType()
		{
			return DictLabelKey.create("METADATA_FUNCTION_UNKNOWN_TYPE_OTHERLABEL");
		} //getMetadataFunctionUnknownType
		
		public static DictLabelKey getMetadataFuncEntConflict()
		{
			// FUNCTION_ precedes FUNC_ENT_CONFLICT, which precedes FUNS, which precedes FUN_.
			// After "FUNC" 'T' comes before '_', 'C' before 'S', and 'S' before '_'.
			return DictLabelKey.create("METADATA_FUNC_ENT_CONFLICT_OTHERLABEL");
		} //getMetadataFuncEntConflict
		
		public static DictLabelKey getMetadataFuns()
		{
			return DictLabelKey.create("METADATA_FUNS_OTHERLABEL");
		} //getMetadataFuns
		
		public static DictLabelKey getMetadataFunMappingNameObject()
		{
			return DictLabelKey.create("METADATA_FUN_MAPPING_NAME_OBJECT_OTHERLABEL");
		} //getMetadataFunMappingNameObject
		
		public static DictLabelKey getMetadataFunNameObject()
		{
			return DictLabelKey.create("METADATA_FUN_NAME_OBJECT_OTHERLABEL");
		} //getMetadataFunNameObject
		
		public static DictLabelKey getMetadataLeaveOldSchema()
		{
			// LEAVE_OLD_SCHEMA sorts after the FUN_ keys under L. It is separate from
			// ADD_WHOLE_NEW_SCHEMA and ADD_ONLY_NEW_ELEMS.
			return DictLabelKey.create("METADATA_LEAVE_OLD_SCHEMA_OTHERLABEL");
		} //getMetadataLeaveOldSchema
		
		public static DictLabelKey getMetadataNameSubject()
		{
			return DictLabelKey.create("METADATA_NAME_SUBJECT_OTHERLABEL");
		} //getMetadataNameSubject
		
		public static DictLabelKey getMetadataNewAttrs()
		{
			// NEW_ATTRS precedes NEW_ATTR_INITIAL_NAME because after "ATTR" 'S' comes before '_'.
			return DictLabelKey.create("METADATA_NEW_ATTRS_OTHERLABEL");
		} //getMetadataNewAttrs
		
		public static DictLabelKey getMetadataNewAttrInitialName()
		{
			return DictLabelKey.create("METADATA_NEW_ATTR_INITIAL_NAME_OTHERLABEL");
		} //getMetadataNewAttrInitialName
		
		public static DictLabelKey getMetadataNewDataSet()
		{
			return DictLabelKey.create("METADATA_NEW_DATA_SET_OTHERLABEL");
		} //getMetadataNewDataSet
		
		public static DictLabelKey getMetadataNewElemsQuestion()
		{
			return DictLabelKey.create("METADATA_NEW_ELEMS_QUESTION_OTHERLABEL");
		} //getMetadataNewElemsQuestion
		
		public static DictLabelKey getMetadataNewEntity()
		{
			return DictLabelKey.create("METADATA_NEW_ENTITY_OTHERLABEL");
		} //getMetadataNewEntity
		
		public static DictLabelKey getMetadataNewEntityWithFilter()
		{
			// NEW_ENTITY precedes NEW_ENTITY_WITH_FILTER because after "ENTITY_" 'O' of OTHERLABEL
			// comes before 'W'.
			return DictLabelKey.create("METADATA_NEW_ENTITY_WITH_FILTER_OTHERLABEL");
		} //getMetadataNewEntityWithFilter
		
		public static DictLabelKey getMetadataNewFunc()
		{
			// NEW_FUNC and NEW_FUNC_RET_DATA_SET precede NEW_FUN_INITIAL_NAME because after "FUN"
			// 'C' comes before '_'.
			return DictLabelKey.create("METADATA_NEW_FUNC_OTHERLABEL");
		} //getMetadataNewFunc
		
		public static DictLabelKey getMetadataNewFuncRetDataSet()
		{
			return DictLabelKey.create("METADATA_NEW_FUNC_RET_DATA_SET_OTHERLABEL");
		} //getMetadataNewFuncRetDataSet
		
		public static DictLabelKey getMetadataNewFunInitialName()
		{
			return DictLabelKey.create("METADATA_NEW_FUN_INITIAL_NAME_OTHERLABEL");
		} //getMetadataNewFunInitialName
		
		public static DictLabelKey getMetadataNewRelation()
		{
			// NEW_RELATION and NEW_REL_INITIAL_NAME are separate entries. RELATION precedes REL_
			// because 'A' comes before '_'.
			return DictLabelKey.create("METADATA_NEW_RELATION_OTHERLABEL");
		} //getMetadataNewRelation
		
		public static DictLabelKey getMetadataNewRelInitialName()
		{
			return DictLabelKey.create("METADATA_NEW_REL_INITIAL_NAME_OTHERLABEL");
		} //getMetadataNewRelInitialName
		
		public static DictLabelKey getMetadataNewSqlEntity()
		{
			return DictLabelKey.create("METADATA_NEW_SQL_ENTITY_OTHERLABEL");
		} //getMetadataNewSqlEntity
		
		public static DictLabelKey getMetadataNewSqlUnionEntity()
		{
			// NEW_SQL_ENTITY precedes NEW_SQL_UNION_ENTITY because 'E' comes before 'U'.
			return DictLabelKey.create("METADATA_NEW_SQL_UNION_ENTITY_OTHERLABEL");
		} //getMetadataNewSqlUnionEntity
		
		public static DictLabelKey getMetadataParamNameObject()
		{
			// METADATA_PARAM_NAME_OBJECT is separate from the top-level PARAM_NAME_OBJECT under P.
			return DictLabelKey.create("METADATA_PARAM_NAME_OBJECT_OTHERLABEL");
		} //getMetadataParamNameObject
		
		public static DictLabelKey getMetadataPosInvalid()
		{
			// POS_INVALID precedes POS_SUBJECT because 'I' comes before 'S'. There is no
			// METADATA_POS_OBJECT key.
			return DictLabelKey.create("METADATA_POS_INVALID_OTHERLABEL");
		} //getMetadataPosInvalid
		
		public static DictLabelKey getMetadataPosSubject()
		{
			return DictLabelKey.create("METADATA_POS_SUBJECT_OTHERLABEL");
		} //getMetadataPosSubject
		
		public static DictLabelKey getMetadataProcedureType()
		{
			// METADATA_PROCEDURE_TYPE is separate from METADATA_FUNCTION_TYPE and from
			// INSERT_PROCEDURE.
			return DictLabelKey.create("METADATA_PROCEDURE_TYPE_OTHERLABEL");
		} //getMetadataProcedureType
		
		public static DictLabelKey getMetadataRels()
		{
			return DictLabelKey.create("METADATA_RELS_OTHERLABEL");
		} //getMetadataRels
		
		public static DictLabelKey getMetadataRelNameObject()
		{
			return DictLabelKey.create("METADATA_REL_NAME_OBJECT_OTHERLABEL");
		} //getMetadataRelNameObject
		
		public static DictLabelKey getMetadataRelQtyMany()
		{
			return DictLabelKey.create("METADATA_REL_QTY_MANY_OTHERLABEL");
		} //getMetadataRelQtyMany
		
		/// <summary>
		/// ONE_OR_NULL precedes the plain ONE key. After "ONE_O" the texts continue with 'R' and
		/// 'T', and 'R' sorts first.
		/// </summary>
		public static DictLabelKey getMetadataRelQtyOneOrNull()
		{
			return DictLabelKey.create("METADATA_REL_QTY_ONE_OR_NULL_OTHERLABEL");
		} //getMetadataRelQtyOneOrNull
		
		public static DictLabelKey getMetadataRelQtyOne()
		{
			return DictLabelKey.create("METADATA_REL_QTY_ONE_OTHERLABEL");
		} //getMetadataRelQtyOne
		
		public static DictLabelKey getMetadataRelQtyTo()
		{
			// REL_QTY_TO follows the three ONE and MANY quantity keys because 'T' is the largest
			// of the first letters M, O and T.
			return DictLabelKey.create("METADATA_REL_QTY_TO_OTHERLABEL");
		} //getMetadataRelQtyTo
		
		public static DictLabelKey getMetadataSqlNameSubject()
		{
			// SQL_NAME_SUBJECT follows the REL_ keys under S. Its _OBJECT form is
			// METADATA_ATTR_SQL_NAME_OBJECT, a key with a different prefix.
			return DictLabelKey.create("METADATA_SQL_NAME_SUBJECT_OTHERLABEL");
		} //getMetadataSqlNameSubject
		
		public static DictLabelKey getMetadataSubtitle()
		{
			return DictLabelKey.create("METADATA_SUBTITLE_OTHERLABEL");
		} //getMetadataSubtitle
		
		public static DictLabelKey getMetadataUnionEntityEdit()
		{
			return DictLabelKey.create("METADATA_UNION_ENTITY_EDIT_OTHERLABEL");
		} //getMetadataUnionEntityEdit
		
		public static DictLabelKey getMetadataUnionEntityNew()
		{
			// UNION_ENTITY_EDIT precedes UNION_ENTITY_NEW because 'E' comes before 'N'. These
			// close the METADATA_ block.
			return DictLabelKey.create("METADATA_UNION_ENTITY_NEW_OTHERLABEL");
		} //getMetadataUnionEntityNew
		
		public static DictLabelKey getMinFilter()
		{
			// MIN_FILTER precedes the plain MIN key, matching the AVG, MAX and SUM pattern of
			// _FILTER before the plain key.
			return DictLabelKey.create("MIN_FILTER_OTHERLABEL");
		} //getMinFilter
		
		public static DictLabelKey getMin()
		{
			return DictLabelKey.create("MIN_OTHERLABEL");
		} //getMin
		
		public static DictLabelKey getModification()
		{
			return DictLabelKey.create("MODIFICATION_OTHERLABEL");
		} //getModification
		
		public static DictLabelKey getMultipleSpacing()
		{
			// MULTIPLE_SPACING follows MODIFICATION because at the second letter 'U' follows 'O'.
			return DictLabelKey.create("MULTIPLE_SPACING_OTHERLABEL");
		} //getMultipleSpacing
		
		public static DictLabelKey getName()
		{
			return DictLabelKey.create("NAME_OTHERLABEL");
		} //getName
		
		public static DictLabelKey getNegElems()
		{
			// NEG_ELEMS sits under N, while POS_ELEMS sits under P. The two pairs never appear
			// together in the file.
			return DictLabelKey.create("NEG_ELEMS_OTHERLABEL");
		} //getNegElems
		
		public static DictLabelKey getNegFormatMinus()
		{
			// NEG_FORMAT_MINUS precedes NEG_FORMAT_PARENTHESIS because 'M' comes before 'P'.
			return DictLabelKey.create("NEG_FORMAT_MINUS_OTHERLABEL");
		} //getNegFormatMinus
		
		public static DictLabelKey getNegFormatParenthesis()
		{
			return DictLabelKey.create("NEG_FORMAT_PARENTHESIS_OTHERLABEL");
		} //getNegFormatParenthesis
		
		public static DictLabelKey getNeverAdd()
		{
			// NEVER_ADD follows the NEG_ keys because at the third letter 'V' follows 'G'.
			return DictLabelKey.create("NEVER_ADD_OTHERLABEL");
		} //getNeverAdd
		
		public static DictLabelKey getNewElement()
		{
			return DictLabelKey.create("NEW_ELEMENT_OTHERLABEL");
		} //getNewElement
		
		public static DictLabelKey getNewFolderInitName()
		{
			// NEW_FOLDER_INIT_NAME, NEW_FOLDER_NAME and NEW_FOLDER run in that order. After
			// "FOLDER_" they compare 'I', 'N', then 'O' of OTHERLABEL.
			return DictLabelKey.create("NEW_FOLDER_INIT_NAME_OTHERLABEL");
		} //getNewFolderInitName
		
		public static DictLabelKey getNewFolderName()
		{
			return DictLabelKey.create("NEW_FOLDER_NAME_OTHERLABEL");
		} //getNewFolderName
		
		public static DictLabelKey getNewFolder()
		{
			return DictLabelKey.create("NEW_FOLDER_OTHERLABEL");
		} //getNewFolder
		
		public static DictLabelKey getNewLinkName()
		{
			// NEW_LINK_NAME is separate from INSERT_LINK and REMAPPER_LINK_TO_ keys.
			return DictLabelKey.create("NEW_LINK_NAME_OTHERLABEL");
		} //getNewLinkName
		
		public static DictLabelKey getNoneGroup()
		{
			// NONE_GROUP, NONE_INDENTATION and NONE precede NOT_FOUND and NOT_SHOW_OTHER, which
			// precede NO_CHANGES_SPACING. At the third letter 'N' and 'T' both come before '_'.
			return DictLabelKey.create("NONE_GROUP_OTHERLABEL");
		} //getNoneGroup
		
		public static DictLabelKey getNoneIndentation()
		{
			return DictLabelKey.create("NONE_INDENTATION_OTHERLABEL");
		} //getNoneIndentation
		
		public static DictLabelKey getNone()
		{
			return DictLabelKey.create("NONE_OTHERLABEL");
		} //getNone
		
		public static DictLabelKey getNotFound()
		{
			return DictLabelKey.create("NOT_FOUND_OTHERLABEL");
		} //getNotFound
		
		public static DictLabelKey getNotShowOther()
		{
			return DictLabelKey.create("NOT_SHOW_OTHER_OTHERLABEL");
		} //getNotShowOther
		
		public static DictLabelKey getNoChangesSpacing()
		{
			return DictLabelKey.create("NO_CHANGES_SPACING_OTHERLABEL");
		} //getNoChangesSpacing
		
		public static DictLabelKey getNumberOfRecord()
		{
			// NUMBER_OF_RECORD follows NO_CHANGES_SPACING because at the second letter 'U' follows
			// 'O'.
			return DictLabelKey.create("NUMBER_OF_RECORD_OTHERLABEL");
		} //getNumberOfRecord
		
		public static DictLabelKey getOddlParamBoolType()
		{
			// The five ODDL_PARAM_ keys run BOOL_TYPE, DATE_TYPE, IS_LIST, NUM_TYPE, TEXT_TYPE in
			// letter order.
			return DictLabelKey.create("ODDL_PARAM_BOOL_TYPE_OTHERLABEL");
		} //getOddlParamBoolType
		
		public static DictLabelKey getOddlParamDateType()
		{
			return DictLabelKey.create("ODDL_PARAM_DATE_TYPE_OTHERLABEL");
		} //getOddlParamDateType
		
		public static DictLabelKey getOddlParamIsList()
		{
			return DictLabelKey.create("ODDL_PARAM_IS_LIST_OTHERLABEL");
		} //getOddlParamIsList
		
		public static DictLabelKey getOddlParamNumType()
		{
			return DictLabelKey.create("ODDL_PARAM_NUM_TYPE_OTHERLABEL");
		} //getOddlParamNumType
		
		public static DictLabelKey getOddlParamTextType()
		{
			return DictLabelKey.create("ODDL_PARAM_TEXT_TYPE_OTHERLABEL");
		} //getOddlParamTextType
		
		public static DictLabelKey getOldReportFileFilterDescr()
		{
			// OLD_REPORT_FILE_FILTER_DESCR, REPORT_FILE_FILTER_DESCR and REP_FILE_FILTER_DESCR are
			// three file-filter keys that sort under O and R.
			return DictLabelKey.create("OLD_REPORT_FILE_FILTER_DESCR_OTHERLABEL");
		} //getOldReportFileFilterDescr
		
		public static DictLabelKey getOledbDatasourceName()
		{
			// OLEDB_DATASOURCE_NAME precedes OLEDB_PROVIDER_NAME because 'D' comes before 'P'.
			return DictLabelKey.create("OLEDB_DATASOURCE_NAME_OTHERLABEL");
		} //getOledbDatasourceName
		
		public static DictLabelKey getOledbProviderName()
		{
			return DictLabelKey.create("OLEDB_PROVIDER_NAME_OTHERLABEL");
		} //getOledbProviderName
		
		public static DictLabelKey getOneandahalfSpacing()
		{
			// ONEANDAHALF is one word in the key, so the getter is getOneandahalfSpacing.
			return DictLabelKey.create("ONEANDAHALF_SPACING_OTHERLABEL");
		} //getOneandahalfSpacing
		
		public static DictLabelKey getOpenRemoteDocMenuName()
		{
			return DictLabelKey.create("OPEN_REMOTE_DOC_MENU_NAME_OTHERLABEL");
		} //getOpenRemoteDocMenuName
		
		public static DictLabelKey getOraDriverName()
		{
			// ORA_DRIVER_NAME is one of three _DRIVER_NAME keys with SQL_ and XML_, each under its
			// own letter.
			return DictLabelKey.create("ORA_DRIVER_NAME_OTHERLABEL");
		} //getOraDriverName
		
		public static DictLabelKey getOr()
		{
			// OR follows ORA_DRIVER_NAME because after "OR" 'A' comes before '_'.
			return DictLabelKey.create("OR_OTHERLABEL");
		} //getOr
		
		public static DictLabelKey getOtherElems()
		{
			return DictLabelKey.create("OTHER_ELEMS_OTHERLABEL");
		} //getOtherElems
		
		public static DictLabelKey getOtherNodes()
		{
			return DictLabelKey.create("OTHER_NODES_OTHERLABEL");
		} //getOtherNodes
		
		public static DictLabelKey getOwnerPasswdConfirmObject()
		{
			// OWNER_PASSWD_CONFIRM_OBJECT precedes OWNER_PASSWD_OBJECT because 'C' comes before
			// 'O'. USER_PASSWD_ has the same pair under U.
			return DictLabelKey.create("OWNER_PASSWD_CONFIRM_OBJECT_OTHERLABEL");
		} //getOwnerPasswdConfirmObject
		
		public static DictLabelKey getOwnerPasswdObject()
		{
			return DictLabelKey.create("OWNER_PASSWD_OBJECT_OTHERLABEL");
		} //getOwnerPasswdObject
		
		public static DictLabelKey getPageFooterObject()
		{
			// PAGE_FOOTER and PAGE_HEADER each have a plain key between _OBJECT and _SUBJECT,
			// because "OB" < "OT" < "S".
			return DictLabelKey.create("PAGE_FOOTER_OBJECT_OTHERLABEL");
		} //getPageFooterObject
		
		public static DictLabelKey getPageFooter()
		{
			return DictLabelKey.create("PAGE_FOOTER_OTHERLABEL");
		} //getPageFooter
		
		public static DictLabelKey getPageFooterSubject()
		{
			return DictLabelKey.create("PAGE_FOOTER_SUBJECT_OTHERLABEL");
		} //getPageFooterSubject
		
		public static DictLabelKey getPageHeaderObject()
		{
			return DictLabelKey.create("PAGE_HEADER_OBJECT_OTHERLABEL");
		} //getPageHeaderObject
		
		public static DictLabelKey getPageHeader()
		{
			return DictLabelKey.create("PAGE_HEADER_OTHERLABEL");
		} //getPageHeader
		
		public static DictLabelKey getPageHeaderSubject()
		{
			return DictLabelKey.create("PAGE_HEADER_SUBJECT_OTHERLABEL");
		} //getPageHeaderSubject
		
		public static DictLabelKey getPageHeightObject()
		{
			// PAGE_HEIGHT and PAGE_WIDTH each have an _OBJECT/_SUBJECT pair.
			// PAGE_LANDSCAPE_ORIENT, PAGE_PORTRAIT_ORIENT and PAGE_SETUP_HEADER sort between them.
			return DictLabelKey.create("PAGE_HEIGHT_OBJECT_OTHERLABEL");
		} //getPageHeightObject
		
		public static DictLabelKey getPageHeightSubject()
		{
			return DictLabelKey.create("PAGE_HEIGHT_SUBJECT_OTHERLABEL");
		} //getPageHeightSubject
		
		public static DictLabelKey getPageLandscapeOrient()
		{
			// LANDSCAPE precedes PORTRAIT because 'L' comes before 'P'.
			return DictLabelKey.create("PAGE_LANDSCAPE_ORIENT_OTHERLABEL");
		} //getPageLandscapeOrient
		
		public static DictLabelKey getPagePortraitOrient()
		{
			return DictLabelKey.create("PAGE_PORTRAIT_ORIENT_OTHERLABEL");
		} //getPagePortraitOrient
		
		public static DictLabelKey getPageSetupHeader()
		{
			return DictLabelKey.create("PAGE_SETUP_HEADER_OTHERLABEL");
		} //getPageSetupHeader
		
		public static DictLabelKey getPageWidthObject()
		{
			return DictLabelKey.create("PAGE_WIDTH_OBJECT_OTHERLABEL");
		} //getPageWidthObject
		
		public static DictLabelKey getPageWidthSubject()
		{
			return DictLabelKey.create("PAGE_WIDTH_SUBJECT_OTHERLABEL");
		} //getPageWidthSubject
		
		public static DictLabelKey getPageWidthZoom()
		{
			// PAGE_WIDTH_ZOOM follows PAGE_WIDTH_SUBJECT because 'Z' follows 'S'.
			return DictLabelKey.create("PAGE_WIDTH_ZOOM_OTHERLABEL");
		} //getPageWidthZoom
		
		public static DictLabelKey getPaperDivider()
		{
			return DictLabelKey.create("PAPER_DIVIDER_OTHERLABEL");
		} //getPaperDivider
		
		public static DictLabelKey getParameterArg()
		{
			// PARAMETER_ARG, PARAMETER, PARAMETER_TYPE, PARAMKIND_TEXT and PARAM_ keys run in that
			// order. After "PARAM" 'E' and 'K' precede '_'.
			return DictLabelKey.create("PARAMETER_ARG_OTHERLABEL");
		} //getParameterArg
		
		public static DictLabelKey getParameter()
		{
			return DictLabelKey.create("PARAMETER_OTHERLABEL");
		} //getParameter
		
		public static DictLabelKey getParameterType()
		{
			return DictLabelKey.create("PARAMETER_TYPE_OTHERLABEL");
		} //getParameterType
		
		public static DictLabelKey getParamkindText()
		{
			return DictLabelKey.create("PARAMKIND_TEXT_OTHERLABEL");
		} //getParamkindText
		
		public static DictLabelKey getParamNameChanging()
		{
			// PARAM_NAME_CHANGING precedes PARAM_NAME_OBJECT because 'C' comes before 'O'.
			return DictLabelKey.create("PARAM_NAME_CHANGING_OTHERLABEL");
		} //getParamNameChanging
		
		public static DictLabelKey getParamNameObject()
		{
			return DictLabelKey.create("PARAM_NAME_OBJECT_OTHERLABEL");
		} //getParamNameObject
		
		public static DictLabelKey getParamNameSubject()
		{
			return DictLabelKey.create("PARAM_NAME_SUBJECT_OTHERLABEL");
		} //getParamNameSubject
		
		public static DictLabelKey getParamValueObject()
		{
			return DictLabelKey.create("PARAM_VALUE_OBJECT_OTHERLABEL");
		} //getParamValueObject
		
		public static DictLabelKey getParamValueSubject()
		{
			return DictLabelKey.create("PARAM_VALUE_SUBJECT_OTHERLABEL");
		} //getParamValueSubject
		
		public static DictLabelKey getPasswordName()
		{
			// PASSWORD_NAME precedes PASS_OBJECT because after "PASS" 'W' comes before '_'. The
			// PASTE_ keys follow because 'T' follows 'S'.
			return DictLabelKey.create("PASSWORD_NAME_OTHERLABEL");
		} //getPasswordName
		
		public static DictLabelKey getPassObject()
		{
			return DictLabelKey.create("PASS_OBJECT_OTHERLABEL");
		} //getPassObject
		
		public static DictLabelKey getPasteCondSelActionName()
		{
			return DictLabelKey.create("PASTE_COND_SEL_ACTION_NAME_OTHERLABEL");
		} //getPasteCondSelActionName
		
		public static DictLabelKey getPaste()
		{
			return DictLabelKey.create("PASTE_OTHERLABEL");
		} //getPaste
		
		public static DictLabelKey getPdfFileFilterDescr()
		{
			return DictLabelKey.create("PDF_FILE_FILTER_DESCR_OTHERLABEL");
		} //getPdfFileFilterDescr
		
		public static DictLabelKey getPdfObject()
		{
			// PDF_FILE_FILTER_DESCR precedes PDF_OBJECT because 'F' comes before 'O'.
			return DictLabelKey.create("PDF_OBJECT_OTHERLABEL");
		} //getPdfObject
		
		public static DictLabelKey getPermit()
		{
			return DictLabelKey.create("PERMIT_OTHERLABEL");
		} //getPermit
		
		public static DictLabelKey getPersian()
		{
			return DictLabelKey.create("PERSIAN_OTHERLABEL");
		} //getPersian
		
		public static DictLabelKey getPlainFormat()
		{
			return DictLabelKey.create("PLAIN_FORMAT_OTHERLABEL");
		} //getPlainFormat
		
		public static DictLabelKey getPositionArg()
		{
			return DictLabelKey.create("POSITION_ARG_OTHERLABEL");
		} //getPositionArg
		
		public static DictLabelKey getPositivePrivileges()
		{
			// POSITIVE_PRIVILEGES precedes POS_ELEMS because after "POS" 'I' comes before '_'.
			// PRIVILEGES_ACTION_NAME sorts later under PR.
			return DictLabelKey.create("POSITIVE_PRIVILEGES_OTHERLABEL");
		} //getPositivePrivileges
		
		public static DictLabelKey getPosElems()
		{
			return DictLabelKey.create("POS_ELEMS_OTHERLABEL");
		} //getPosElems
		
		public static DictLabelKey getPreviewName()
		{
			return DictLabelKey.create("PREVIEW_NAME_OTHERLABEL");
		} //getPreviewName
		
		public static DictLabelKey getPrimaryKey()
		{
			// PRIMARY_KEY is separate from UNION_COLUMN_PRIMARY_KEY and USER_QUERY_PK.
			return DictLabelKey.create("PRIMARY_KEY_OTHERLABEL");
		} //getPrimaryKey
		
		public static DictLabelKey getPrint()
		{
			return DictLabelKey.create("PRINT_OTHERLABEL");
		} //getPrint
		
		public static DictLabelKey getPrintPreviewOnePage()
		{
			// PRINT precedes PRINT_PREVIEW_ONE_PAGE because after "PRINT_" 'O' of OTHERLABEL comes
			// before 'P'. ONE_PAGE then precedes TWO_PAGES.
			return DictLabelKey.create("PRINT_PREVIEW_ONE_PAGE_OTHERLABEL");
		} //getPrintPreviewOnePage
		
		public static DictLabelKey getPrintPreviewTwoPages()
		{
			return DictLabelKey.create("PRINT_PREVIEW_TWO_PAGES_OTHERLABEL");
		} //getPrintPreviewTwoPages
		
		public static DictLabelKey getPrivilegesActionName()
		{
			return DictLabelKey.create("PRIVILEGES_ACTION_NAME_OTHERLABEL");
		} //getPrivilegesActionName
		
		public static DictLabelKey getPromptDescriptionDefault()
		{
			// The PROMPT_ keys run DESCRIPTION_DEFAULT, DIALOG_ALL_HIDDEN, LABEL_DEFAULT,
			// REQUIRED, SETTINGS_ADVANCED_TAB, SETTINGS_BASIC_TAB.
			return DictLabelKey.create("PROMPT_DESCRIPTION_DEFAULT_OTHERLABEL");
		} //getPromptDescriptionDefault
		
		public static DictLabelKey getPromptDialogAllHidden()
		{
			return DictLabelKey.create("PROMPT_DIALOG_ALL_HIDDEN_OTHERLABEL");
		} //getPromptDialogAllHidden
		
		public static DictLabelKey getPromptLabelDefault()
		{
			return DictLabelKey.create("PROMPT_LABEL_DEFAULT_OTHERLABEL");
		} //getPromptLabelDefault
		
		public static DictLabelKey getPromptRequired()
		{
			return DictLabelKey.create("PROMPT_REQUIRED_OTHERLABEL");
		} //getPromptRequired
		
		public static DictLabelKey getPromptSettingsAdvancedTab()
		{
			return DictLabelKey.create("PROMPT_SETTINGS_ADVANCED_TAB_OTHERLABEL");
		} //getPromptSettingsAdvancedTab
		
		public static DictLabelKey getPromptSettingsBasicTab()
		{
			return DictLabelKey.create("PROMPT_SETTINGS_BASIC_TAB_OTHERLABEL");
		} //getPromptSettingsBasicTab
		
		public static DictLabelKey getProperties()
		{
			return DictLabelKey.create("PROPERTIES_OTHERLABEL");
		} //getProperties
		
		public static DictLabelKey getPsFileFilterDescr()
		{
			return DictLabelKey.create("PS_FILE_FILTER_DESCR_OTHERLABEL");
		} //getPsFileFilterDescr
		
		public static DictLabelKey getRed()
		{
			// RED follows PS_FILE_FILTER_DESCR because 'R' follows 'P'.
			return DictLabelKey.create("RED_OTHERLABEL");
		} //getRed
		
		public static DictLabelKey getRegisterDialogInput()
		{
			// REGISTER_DIALOG_INPUT precedes REGISTRATION_CODE_OBJECT because after "REGIST" 'E'
			// comes before 'R'.
			return DictLabelKey.create("REGISTER_DIALOG_INPUT_OTHERLABEL");
		} //getRegisterDialogInput
		
		public static DictLabelKey getRegistrationCodeObject()
		{
			return DictLabelKey.create("REGISTRATION_CODE_OBJECT_OTHERLABEL");
		} //getRegistrationCodeObject
		
		public static DictLabelKey getRemapperAddValueParam()
		{
			// The REMAPPER_ keys run ADD_VALUE_PARAM, EMPTY_VIEW, then three LINK_TO_ keys, AS,
			// GROUP_ITEM, VALUE_PARAM.
			return DictLabelKey.create("REMAPPER_ADD_VALUE_PARAM_OTHERLABEL");
		} //getRemapperAddValueParam
		
		public static DictLabelKey getRemapperEmptyView()
		{
			return DictLabelKey.create("REMAPPER_EMPTY_VIEW_OTHERLABEL");
		} //getRemapperEmptyView
		
		public static DictLabelKey getRemapperLinkToAs()
		{
			return DictLabelKey.create("REMAPPER_LINK_TO_AS_OTHERLABEL");
		} //getRemapperLinkToAs
		
		public static DictLabelKey getRemapperLinkToGroupItem()
		{
			return DictLabelKey.create("REMAPPER_LINK_TO_GROUP_ITEM_OTHERLABEL");
		} //getRemapperLinkToGroupItem
		
		public static DictLabelKey getRemapperLinkToValueParam()
		{
			return DictLabelKey.create("REMAPPER_LINK_TO_VALUE_PARAM_OTHERLABEL");
		} //getRemapperLinkToValueParam
		
		public static DictLabelKey getRemoveUfname()
		{
			return DictLabelKey.create("REMOVE_UFNAME_OTHERLABEL");
		} //getRemoveUfname
		
		public static DictLabelKey getReportFileFilterDescr()
		{
			// REPORT_FILE_FILTER_DESCR and REPORT_PARAMS precede REP_FILE_FILTER_DESCR because
			// after "REP" 'O' comes before '_'.
			return DictLabelKey.create("REPORT_FILE_FILTER_DESCR_OTHERLABEL");
		} //getReportFileFilterDescr
		
		public static DictLabelKey getReportParams()
		{
			return DictLabelKey.create("REPORT_PARAMS_OTHERLABEL");
		} //getReportParams
		
		public static DictLabelKey getRepFileFilterDescr()
		{
			return DictLabelKey.create("REP_FILE_FILTER_DESCR_OTHERLABEL");
		} //getRepFileFilterDescr
		
		public static DictLabelKey getRight()
		{
			return DictLabelKey.create("RIGHT_OTHERLABEL");
		} //getRight
		
		public static DictLabelKey getRightPageMarginObject()
		{
			return DictLabelKey.create("RIGHT_PAGE_MARGIN_OBJECT_OTHERLABEL");
		} //getRightPageMarginObject
		
		public static DictLabelKey getRightPageMarginSubject()
		{
			return DictLabelKey.create("RIGHT_PAGE_MARGIN_SUBJECT_OTHERLABEL");
		} //getRightPageMarginSubject
		
		public static DictLabelKey getRowCountObject()
		{
			// ROW_COUNT precedes ROW_HEIGHT because 'C' comes before 'H'. Each has an
			// _OBJECT/_SUBJECT pair.
			return DictLabelKey.create("ROW_COUNT_OBJECT_OTHERLABEL");
		} //getRowCountObject
		
		public static DictLabelKey getRowCountSubject()
		{
			return DictLabelKey.create("ROW_COUNT_SUBJECT_OTHERLABEL");
		} //getRowCountSubject
		
		public static DictLabelKey getRowHeightObject()
		{
			return DictLabelKey.create("ROW_HEIGHT_OBJECT_OTHERLABEL");
		} //getRowHeightObject
		
		public static DictLabelKey getRowHeightSubject()
		{
			return DictLabelKey.create("ROW_HEIGHT_SUBJECT_OTHERLABEL");
		} //getRowHeightSubject
		
		public static DictLabelKey getRtfFileFilterDescr()
		{
			return DictLabelKey.create("RTF_FILE_FILTER_DESCR_OTHERLABEL");
		} //getRtfFileFilterDescr
		
		/// <summary>
		/// The getter name carries the digits of the key literally. If the key changes, the getter
		/// name changes with it.
		/// </summary>
		public static DictLabelKey getSaveAsElmevioGrsVersion2006()
		{
			return DictLabelKey.create("SAVE_AS_ELMEVIO_GRS_VERSION_2006_OTHERLABEL");
		} //getSaveAsElmevioGrsVersion2006
		
		public static DictLabelKey getSaveAsElmevioUfnVersion2006()
		{
			return DictLabelKey.create("SAVE_AS_ELMEVIO_UFN_VERSION_2006_OTHERLABEL");
		} //getSaveAsElmevioUfnVersion2006
		
		public static DictLabelKey getSearchCaseSensitive()
		{
			// SEARCH_CASE_SENSITIVE is separate from UFSCOMP_FILTER_SETTINGS_CASE_SENSITIVE. The
			// search keys run CASE, DIR, IN, TEXT.
			return DictLabelKey.create("SEARCH_CASE_SENSITIVE_OTHERLABEL");
		} //getSearchCaseSensitive
		
		public static DictLabelKey getSearchDirBackwards()
		{
			// SEARCH_DIR_BACKWARDS precedes SEARCH_DIR_FORWARDS because 'B' comes before 'F'.
			return DictLabelKey.create("SEARCH_DIR_BACKWARDS_OTHERLABEL");
		} //getSearchDirBackwards
		
		public static DictLabelKey getSearchDirForwards()
		{
			return DictLabelKey.create("SEARCH_DIR_FORWARDS_OTHERLABEL");
		} //getSearchDirForwards
		
		public static DictLabelKey getSearchInData()
		{
			return DictLabelKey.create("SEARCH_IN_DATA_OTHERLABEL");
		} //getSearchInData
		
		public static DictLabelKey getSearchTextObject()
		{
			return DictLabelKey.create("SEARCH_TEXT_OBJECT_OTHERLABEL");
		} //getSearchTextObject
		
		public static DictLabelKey getSelectEntities()
		{
			// SELECT_ENTITIES, SELECT_EXPR and SELECT_REPORT_PARAMS run in that order because 'N'
			// precedes 'X' and 'E' precedes 'R'.
			return DictLabelKey.create("SELECT_ENTITIES_OTHERLABEL");
		} //getSelectEntities
		
		public static DictLabelKey getSelectExpr()
		{
			return DictLabelKey.create("SELECT_EXPR_OTHERLABEL");
		} //getSelectExpr
		
		public static DictLabelKey getSelectReportParams()
		{
			return DictLabelKey.create("SELECT_REPORT_PARAMS_OTHERLABEL");
		} //getSelectReportParams
		
		public static DictLabelKey getSeparateOther()
		{
			// SEPARATE_OTHER precedes SEPARATE_UFN_BOTH and SEPARATE_UFN_NO because 'O' comes
			// before 'U'.
			return DictLabelKey.create("SEPARATE_OTHER_OTHERLABEL");
		} //getSeparateOther
		
		public static DictLabelKey getSeparateUfnBoth()
		{
			return DictLabelKey.create("SEPARATE_UFN_BOTH_OTHERLABEL");
		} //getSeparateUfnBoth
		
		public static DictLabelKey getSeparateUfnNo()
		{
			return DictLabelKey.create("SEPARATE_UFN_NO_OTHERLABEL");
		} //getSeparateUfnNo
		
		public static DictLabelKey getServerConnect()
		{
			// The SERVER_ keys run CONNECT, DIALOG, NAME, OBJECT, OFFLINE, XML. OBJECT precedes
			// OFFLINE because 'B' comes before 'F'.
			return DictLabelKey.create("SERVER_CONNECT_OTHERLABEL");
		} //getServerConnect
		
		public static DictLabelKey getServerDialog()
		{
			return DictLabelKey.create("SERVER_DIALOG_OTHERLABEL");
		} //getServerDialog
		
		public static DictLabelKey getServerName()
		{
			return DictLabelKey.create("SERVER_NAME_OTHERLABEL");
		} //getServerName
		
		public static DictLabelKey getServerObject()
		{
			return DictLabelKey.create("SERVER_OBJECT_OTHERLABEL");
		} //getServerObject
		
		public static DictLabelKey getServerOffline()
		{
			return DictLabelKey.create("SERVER_OFFLINE_OTHERLABEL");
		} //getServerOffline
		
		public static DictLabelKey getServerXml()
		{
			return DictLabelKey.create("SERVER_XML_OTHERLABEL");
		} //getServerXml
		
		public static DictLabelKey getSetLabel()
		{
			return DictLabelKey.create("SET_LABEL_OTHERLABEL");
		} //getSetLabel
		
		public static DictLabelKey getSetName()
		{
			return DictLabelKey.create("SET_NAME_OTHERLABEL");
		} //getSetName
		
		public static DictLabelKey getShadeName()
		{
			return DictLabelKey.create("SHADE_NAME_OTHERLABEL");
		} //getShadeName
		
		public static DictLabelKey getShowhideFirstPageheader()
		{
			// The SHOWHIDE_ keys precede every SHOW_ key because after "SHOW" 'H' comes before
			// '_'.
			return DictLabelKey.create("SHOWHIDE_FIRST_PAGEHEADER_OTHERLABEL");
		} //getShowhideFirstPageheader
		
		public static DictLabelKey getShowhideLastPagefooter()
		{
			return DictLabelKey.create("SHOWHIDE_LAST_PAGEFOOTER_OTHERLABEL");
		} //getShowhideLastPagefooter
		
		public static DictLabelKey getShowConditionsActionName()
		{
			// SHOW_CONDITIONS_ACTION_NAME precedes SHOW_CONDITIONS because 'A' comes before 'O'.
			return DictLabelKey.create("SHOW_CONDITIONS_ACTION_NAME_OTHERLABEL");
		} //getShowConditionsActionName
		
		public static DictLabelKey getShowConditions()
		{
			return DictLabelKey.create("SHOW_CONDITIONS_OTHERLABEL");
		} //getShowConditions
		
		public static DictLabelKey getShowContext()
		{
			return DictLabelKey.create("SHOW_CONTEXT_OTHERLABEL");
		} //getShowContext
		
		public static DictLabelKey getShowFunctions()
		{
			// SHOW_FUNCTIONS precedes SHOW_FUNC_HIERARCHY because after "FUNC" 'T' comes before
			// '_'.
			return DictLabelKey.create("SHOW_FUNCTIONS_OTHERLABEL");
		} //getShowFunctions
		
		public static DictLabelKey getShowFuncHierarchy()
		{
			return DictLabelKey.create("SHOW_FUNC_HIERARCHY_OTHERLABEL");
		} //getShowFuncHierarchy
		
		public static DictLabelKey getShowSeparateFolder()
		{
			return DictLabelKey.create("SHOW_SEPARATE_FOLDER_OTHERLABEL");
		} //getShowSeparateFolder
		
		public static DictLabelKey getShowSeparateUserDefRel()
		{
			// SHOW_SEPARATE_USER_DEF_REL and SHOW_USER_DEF_REL_IN_ENTITY share USER_DEF_REL. They
			// are independent of the USER_DEF_REL_ keys under U.
			return DictLabelKey.create("SHOW_SEPARATE_USER_DEF_REL_OTHERLABEL");
		} //getShowSeparateUserDefRel
		
		public static DictLabelKey getShowTypes()
		{
			return DictLabelKey.create("SHOW_TYPES_OTHERLABEL");
		} //getShowTypes
		
		public static DictLabelKey getShowUfexpr()
		{
			return DictLabelKey.create("SHOW_UFEXPR_OTHERLABEL");
		} //getShowUfexpr
		
		public static DictLabelKey getShowUfnames()
		{
			// SHOW_UFEXPR precedes SHOW_UFNAMES because 'E' comes before 'N'. SHOW_USER_ and
			// SHOW_VALID_ONLY follow.
			return DictLabelKey.create("SHOW_UFNAMES_OTHERLABEL");
		} //getShowUfnames
		
		public static DictLabelKey getShowUserDefRelInEntity()
		{
			return DictLabelKey.create("SHOW_USER_DEF_REL_IN_ENTITY_OTHERLABEL");
		} //getShowUserDefRelInEntity
		
		public static DictLabelKey getShowValidOnly()
		{
			return DictLabelKey.create("SHOW_VALID_ONLY_OTHERLABEL");
		} //getShowValidOnly
		
		public static DictLabelKey getSingleNameObject()
		{
			// SINGLE_NAME_OBJECT, SINGLE_SPACING and SINGLE_STRIKE_NAME run N, SP, ST in letter
			// order.
			return DictLabelKey.create("SINGLE_NAME_OBJECT_OTHERLABEL");
		} //getSingleNameObject
		
		public static DictLabelKey getSingleSpacing()
		{
			return DictLabelKey.create("SINGLE_SPACING_OTHERLABEL");
		} //getSingleSpacing
		
		public static DictLabelKey getSingleStrikeName()
		{
			return DictLabelKey.create("SINGLE_STRIKE_NAME_OTHERLABEL");
		} //getSingleStrikeName
		
		public static DictLabelKey getSortDialogAscending()
		{
			// SORT_DIALOG_ASCENDING precedes SORT_DIALOG_DESCENDING because 'A' comes before 'D'.
			return DictLabelKey.create("SORT_DIALOG_ASCENDING_OTHERLABEL");
		} //getSortDialogAscending
		
		public static DictLabelKey getSortDialogDescending()
		{
			return DictLabelKey.create("SORT_DIALOG_DESCENDING_OTHERLABEL");
		} //getSortDialogDescending
		
		public static DictLabelKey getSpacingAfterObject()
		{
			// The SPACING_AFTER pair precedes the SPACING_BEFORE pair because 'A' comes before
			// 'B'. Each pair is _OBJECT then _SUBJECT.
			return DictLabelKey.create("SPACING_AFTER_OBJECT_OTHERLABEL");
		} //getSpacingAfterObject
		
		public static DictLabelKey getSpacingAfterSubject()
		{
			return DictLabelKey.create("SPACING_AFTER_SUBJECT_OTHERLABEL");
		} //getSpacingAfterSubject
		
		public static DictLabelKey getSpacingBeforeObject()
		{
			return DictLabelKey.create("SPACING_BEFORE_OBJECT_OTHERLABEL");
		} //getSpacingBeforeObject
		
		public static DictLabelKey getSpacingBeforeSubject()
		{
			return DictLabelKey.create("SPACING_BEFORE_SUBJECT_OTHERLABEL");
		} //getSpacingBeforeSubject
		
		/// <summary>
		/// The getter name reproduces the key's spelling ("GUSS") so that the pair stays in step.
		/// Changing one without the other breaks the name-to-key pattern.
		/// </summary>
		public static DictLabelKey getSpAutoGussName()
		{
			return DictLabelKey.create("SP_AUTO_GUSS_NAME_OTHERLABEL");
		} //getSpAutoGussName
		
		public static DictLabelKey getSpRefresh()
		{
			// SP_REFRESH is the second of two SP_ keys. It follows the other because 'R' comes
			// after 'A'.
			return DictLabelKey.create("SP_REFRESH_OTHERLABEL");
		} //getSpRefresh
		
		public static DictLabelKey getSqlDriverName()
		{
			// SQL_DRIVER_NAME precedes SQL_FORBIDDEN because 'D' comes before 'F'. WHERE_FORBIDDEN
			// is a separate key under W.
			return DictLabelKey.create("SQL_DRIVER_NAME_OTHERLABEL");
		} //getSqlDriverName
		
		public static DictLabelKey getSqlForbidden()
		{
			return DictLabelKey.create("SQL_FORBIDDEN_OTHERLABEL");
		} //getSqlForbidden
		
		public static DictLabelKey getStratDateIntervalObject()
		{
			// The STRAT_DATE_ keys mirror the plain STRAT_ keys (INTERVAL, MAXVALUE, MINVALUE) and
			// add three UNIT_ keys. They come first because 'D' precedes 'I'.
			return DictLabelKey.create("STRAT_DATE_INTERVAL_OBJECT_OTHERLABEL");
		} //getStratDateIntervalObject
		
		public static DictLabelKey getStratDateIntervalRangeDivider()
		{
			return DictLabelKey.create("STRAT_DATE_INTERVAL_RANGE_DIVIDER_OTHERLABEL");
		} //getStratDateIntervalRangeDivider
		
		public static DictLabelKey getStratDateIntervalSubject()
		{
			return DictLabelKey.create("STRAT_DATE_INTERVAL_SUBJECT_OTHERLABEL");
		} //getStratDateIntervalSubject
		
		public static DictLabelKey getStratDateMaxvalueObject()
		{
			return DictLabelKey.create("STRAT_DATE_MAXVALUE_OBJECT_OTHERLABEL");
		} //getStratDateMaxvalueObject
		
		public static DictLabelKey getStratDateMaxvalueSubject()
		{
			return DictLabelKey.create("STRAT_DATE_MAXVALUE_SUBJECT_OTHERLABEL");
		} //getStratDateMaxvalueSubject
		
		public static DictLabelKey getStratDateMinvalueFromOption()
		{
			// MINVALUE_FROM_OPTION precedes MINVALUE_OBJECT because 'F' comes before 'O'. The same
			// order repeats in the plain STRAT_MINVALUE keys.
			return DictLabelKey.create("STRAT_DATE_MINVALUE_FROM_OPTION_OTHERLABEL");
		} //getStratDateMinvalueFromOption
		
		public static DictLabelKey getStratDateMinvalueObject()
		{
			return DictLabelKey.create("STRAT_DATE_MINVALUE_OBJECT_OTHERLABEL");
		} //getStratDateMinvalueObject
		
		public static DictLabelKey getStratDateMinvalueSubject()
		{
			return DictLabelKey.create("STRAT_DATE_MINVALUE_SUBJECT_OTHERLABEL");
		} //getStratDateMinvalueSubject
		
		public static DictLabelKey getStratDateUnitDays()
		{
			// The UNIT_ keys run DAYS, MONTHS, YEARS, which happens to be both letter order and
			// size order.
			return DictLabelKey.create("STRAT_DATE_UNIT_DAYS_OTHERLABEL");
		} //getStratDateUnitDays
		
		public static DictLabelKey getStratDateUnitMonths()
		{
			return DictLabelKey.create("STRAT_DATE_UNIT_MONTHS_OTHERLABEL");
		} //getStratDateUnitMonths
		
		public static DictLabelKey getStratDateUnitYears()
		{
			return DictLabelKey.create("STRAT_DATE_UNIT_YEARS_OTHERLABEL");
		} //getStratDateUnitYears
		
		public static DictLabelKey getStratIntervalObject()
		{
			return DictLabelKey.create("STRAT_INTERVAL_OBJECT_OTHERLABEL");
		} //getStratIntervalObject
		
		public static DictLabelKey getStratIntervalRangeDivider()
		{
			return DictLabelKey.create("STRAT_INTERVAL_RANGE_DIVIDER_OTHERLABEL");
		} //getStratIntervalRangeDivider
		
		public static DictLabelKey getStratIntervalSubject()
		{
			return DictLabelKey.create("STRAT_INTERVAL_SUBJECT_OTHERLABEL");
		} //getStratIntervalSubject
		
		public static DictLabelKey getStratMaxvalueObject()
		{
			return DictLabelKey.create("STRAT_MAXVALUE_OBJECT_OTHERLABEL");
		} //getStratMaxvalueObject
		
		public static DictLabelKey getStratMaxvalueSubject()
		{
			return DictLabelKey.create("STRAT_MAXVALUE_SUBJECT_OTHERLABEL");
		} //getStratMaxvalueSubject
		
		public static DictLabelKey getStratMinvalueFromOption()
		{
			return DictLabelKey.create("STRAT_MINVALUE_FROM_OPTION_OTHERLABEL");
		} //getStratMinvalueFromOption
		
		public static DictLabelKey getStratMinvalueObject()
		{
			return DictLabelKey.create("STRAT_MINVALUE_OBJECT_OTHERLABEL");
		} //getStratMinvalueObject
		
		public static DictLabelKey getStratMinvalueSubject()
		{
			return DictLabelKey.create("STRAT_MINVALUE_SUBJECT_OTHERLABEL");
		} //getStratMinvalueSubject
		
		public static DictLabelKey getStratOptionsCount()
		{
			// STRAT_OPTIONS_COUNT, STRAT_OPTIONS and STRAT_OPTIONS_SUM run in that order because
			// after "OPTIONS_" 'C' precedes 'O', which precedes 'S'.
			return DictLabelKey.create("STRAT_OPTIONS_COUNT_OTHERLABEL");
		} //getStratOptionsCount
		
		public static DictLabelKey getStratOptions()
		{
			return DictLabelKey.create("STRAT_OPTIONS_OTHERLABEL");
		} //getStratOptions
		
		public static DictLabelKey getStratOptionsSum()
		{
			return DictLabelKey.create("STRAT_OPTIONS_SUM_OTHERLABEL");
		} //getStratOptionsSum
		
		public static DictLabelKey getSubName()
		{
			// SUB_NAME, SUM_FILTER, SUM and SUP_NAME run in that order because at the third letter
			// 'B' comes before 'M', which comes before 'P'.
			return DictLabelKey.create("SUB_NAME_OTHERLABEL");
		} //getSubName
		
		public static DictLabelKey getSumFilter()
		{
			return DictLabelKey.create("SUM_FILTER_OTHERLABEL");
		} //getSumFilter
		
		public static DictLabelKey getSum()
		{
			return DictLabelKey.create("SUM_OTHERLABEL");
		} //getSum
		
		public static DictLabelKey getSupName()
		{
			return DictLabelKey.create("SUP_NAME_OTHERLABEL");
		} //getSupName
		
		public static DictLabelKey getTab()
		{
			// The plain TAB key is separate from HTAB_SET_TABS and from the CHART_ *_TAB keys.
			return DictLabelKey.create("TAB_OTHERLABEL");
		} //getTab
		
		public static DictLabelKey getTnsnameObject()
		{
			// TNSNAME_OBJECT is separate from DATA_SOURCE_HIST_BROWSER_TNSALIAS.
			return DictLabelKey.create("TNSNAME_OBJECT_OTHERLABEL");
		} //getTnsnameObject
		
		public static DictLabelKey getTop()
		{
			// TOP precedes the TOP_PAGE_MARGIN pair because 'O' of OTHERLABEL comes before 'P'.
			return DictLabelKey.create("TOP_OTHERLABEL");
		} //getTop
		
		public static DictLabelKey getTopPageMarginObject()
		{
			return DictLabelKey.create("TOP_PAGE_MARGIN_OBJECT_OTHERLABEL");
		} //getTopPageMarginObject
		
		public static DictLabelKey getTopPageMarginSubject()
		{
			return DictLabelKey.create("TOP_PAGE_MARGIN_SUBJECT_OTHERLABEL");
		} //getTopPageMarginSubject
		
		public static DictLabelKey getTransparent()
		{
			return DictLabelKey.create("TRANSPARENT_OTHERLABEL");
		} //getTransparent
		
		/// <summary>
		/// The TRUE_C key is kept apart from TRUE, mirroring the FALSE_C and FALSE pair.
		/// </summary>
		public static DictLabelKey getTrueC()
		{
			return DictLabelKey.create("TRUE_C_OTHERLABEL");
		} //getTrueC
		
		public static DictLabelKey getTrue()
		{
			// TRUE follows TRUE_C because after "TRUE_" 'C' comes before 'O'. TRUSTED_CONN_VAL
			// follows both because 'S' follows 'E'.
			return DictLabelKey.create("TRUE_OTHERLABEL");
		} //getTrue
		
		public static DictLabelKey getTrustedConnVal()
		{
			return DictLabelKey.create("TRUSTED_CONN_VAL_OTHERLABEL");
		} //getTrustedConnVal
		
		public static DictLabelKey getType()
		{
			// TYPE is the plain key, separate from DISPLAY_TYPE, PARAMETER_TYPE and the METADATA_
			// *_TYPE keys.
			return DictLabelKey.create("TYPE_OTHERLABEL");
		} //getType
		
		public static DictLabelKey getUfexprDefaultName()
		{
			// The UFEXPR_ keys run DEFAULT_NAME, DIALOG_EXPR_OBJECT, WIZARD_DIALOG_LABEL_OBJECT.
			// DEFAULT precedes DIALOG because 'E' comes before 'I'.
			return DictLabelKey.create("UFEXPR_DEFAULT_NAME_OTHERLABEL");
		} //getUfexprDefaultName
		
		public static DictLabelKey getUfexprDialogExprObject()
		{
			return DictLabelKey.create("UFEXPR_DIALOG_EXPR_OBJECT_OTHERLABEL");
		} //getUfexprDialogExprObject
		
		public static DictLabelKey getUfexprWizardDialogLabelObject()
		{
			return DictLabelKey.create("UFEXPR_WIZARD_DIALOG_LABEL_OBJECT_OTHERLABEL");
		} //getUfexprWizardDialogLabelObject
		
		public static DictLabelKey getUfnamesOptions()
		{
			// UFNAMES_OPTIONS precedes the UFNAME_ keys because after "UFNAME" 'S' comes before
			// '_'. The UFN_ keys follow because 'A' comes before '_'.
			return DictLabelKey.create("UFNAMES_OPTIONS_OTHERLABEL");
		} //getUfnamesOptions
		
		public static DictLabelKey getUfnameObject()
		{
			return DictLabelKey.create("UFNAME_OBJECT_OTHERLABEL");
		} //getUfnameObject
		
		public static DictLabelKey getUfnamePromptAttr()
		{
			// The UFNAME_PROMPT_ keys run ATTR, BEGIN, END, ENTITY, MID. END precedes ENTITY
			// because after "EN" 'D' comes before 'T'.
			return DictLabelKey.create("UFNAME_PROMPT_ATTR_OTHERLABEL");
		} //getUfnamePromptAttr
		
		public static DictLabelKey getUfnamePromptBegin()
		{
			return DictLabelKey.create("UFNAME_PROMPT_BEGIN_OTHERLABEL");
		} //getUfnamePromptBegin
		
		public static DictLabelKey getUfnamePromptEnd()
		{
			return DictLabelKey.create("UFNAME_PROMPT_END_OTHERLABEL");
		} //getUfnamePromptEnd
		
		public static DictLabelKey getUfnamePromptEntity()
		{
			return DictLabelKey.create("UFNAME_PROMPT_ENTITY_OTHERLABEL");
		} //getUfnamePromptEntity
		
		public static DictLabelKey getUfnamePromptMid()
		{
			return DictLabelKey.create("UFNAME_PROMPT_MID_OTHERLABEL");
		} //getUfnamePromptMid
		
		public static DictLabelKey getUfnameTitle()
		{
			return DictLabelKey.create("UFNAME_TITLE_OTHERLABEL");
		} //getUfnameTitle
		
		public static DictLabelKey getUfnFileCheckboxText()
		{
			// UFN_FILE_CHECKBOX_TEXT precedes UFN_FILE_FILTER_DESCR because 'C' comes before 'F'.
			return DictLabelKey.create("UFN_FILE_CHECKBOX_TEXT_OTHERLABEL");
		} //getUfnFileCheckboxText
		
		public static DictLabelKey getUfnFileFilterDescr()
		{
			return DictLabelKey.create("UFN_FILE_FILTER_DESCR_OTHERLABEL");
		} //getUfnFileFilterDescr
		
		public static DictLabelKey getUfscompAllEntities()
		{
			// The UFSCOMP_ block runs from ALL_ENTITIES to WORK_WITH_READY_MODE. Several keys end
			// in _MODE: CUSTOM, FULL_EDIT, ONLY_UFN, READ_ONLY and WORK_WITH_READY.
			return DictLabelKey.create("UFSCOMP_ALL_ENTITIES_OTHERLABEL");
		} //getUfscompAllEntities
		
		public static DictLabelKey getUfscompCustomMode()
		{
			return DictLabelKey.create("UFSCOMP_CUSTOM_MODE_OTHERLABEL");
		} //getUfscompCustomMode
		
		public static DictLabelKey getUfscompEmptySchema()
		{
			return DictLabelKey.create("UFSCOMP_EMPTY_SCHEMA_OTHERLABEL");
		} //getUfscompEmptySchema
		
		public static DictLabelKey getUfscompFilterSettingsCaseSensitive()
		{
			// The UFSCOMP_FILTER_SETTINGS_ keys run CASE_SENSITIVE, four FILTER_ keys, three
			// NAMES_ keys and PREFIX_MODE.
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_CASE_SENSITIVE_OTHERLABEL");
		} //getUfscompFilterSettingsCaseSensitive
		
		public static DictLabelKey getUfscompFilterSettingsFilterAttributes()
		{
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_ATTRIBUTES_OTHERLABEL");
		} //getUfscompFilterSettingsFilterAttributes
		
		public static DictLabelKey getUfscompFilterSettingsFilterEntities()
		{
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_ENTITIES_OTHERLABEL");
		} //getUfscompFilterSettingsFilterEntities
		
		public static DictLabelKey getUfscompFilterSettingsFilterFunctions()
		{
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_FUNCTIONS_OTHERLABEL");
		} //getUfscompFilterSettingsFilterFunctions
		
		public static DictLabelKey getUfscompFilterSettingsFilterRels()
		{
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_RELS_OTHERLABEL");
		} //getUfscompFilterSettingsFilterRels
		
		public static DictLabelKey getUfscompFilterSettingsNamesSchemaOnly()
		{
			// NAMES_SCHEMA_ONLY precedes NAMES_UFN_AND_SCHEMA, which precedes NAMES_UFN_ONLY: 'S'
			// before 'U', then 'A' before 'O'.
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_NAMES_SCHEMA_ONLY_OTHERLABEL");
		} //getUfscompFilterSettingsNamesSchemaOnly
		
		public static DictLabelKey getUfscompFilterSettingsNamesUfnAndSchema()
		{
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_NAMES_UFN_AND_SCHEMA_OTHERLABEL");
		} //getUfscompFilterSettingsNamesUfnAndSchema
		
		public static DictLabelKey getUfscompFilterSettingsNamesUfnOnly()
		{
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_NAMES_UFN_ONLY_OTHERLABEL");
		} //getUfscompFilterSettingsNamesUfnOnly
		
		public static DictLabelKey getUfscompFilterSettingsPrefixMode()
		{
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_PREFIX_MODE_OTHERLABEL");
		} //getUfscompFilterSettingsPrefixMode
		
		public static DictLabelKey getUfscompFullEditMode()
		{
			return DictLabelKey.create("UFSCOMP_FULL_EDIT_MODE_OTHERLABEL");
		} //getUfscompFullEditMode
		
		public static DictLabelKey getUfscompNoUfnamedElements()
		{
			return DictLabelKey.create("UFSCOMP_NO_UFNAMED_ELEMENTS_OTHERLABEL");
		} //getUfscompNoUfnamedElements
		
		public static DictLabelKey getUfscompOnlyUfnMode()
		{
			return DictLabelKey.create("UFSCOMP_ONLY_UFN_MODE_OTHERLABEL");
		} //getUfscompOnlyUfnMode
		
		public static DictLabelKey getUfscompOtherEntities()
		{
			return DictLabelKey.create("UFSCOMP_OTHER_ENTITIES_OTHERLABEL");
		} //getUfscompOtherEntities
		
		public static DictLabelKey getUfscompOtherOptions()
		{
			return DictLabelKey.create("UFSCOMP_OTHER_OPTIONS_OTHERLABEL");
		} //getUfscompOtherOptions
		
		public static DictLabelKey getUfscompReadOnlyMode()
		{
			return DictLabelKey.create("UFSCOMP_READ_ONLY_MODE_OTHERLABEL");
		} //getUfscompReadOnlyMode
		
		public static DictLabelKey getUfscompUfsEntities()
		{
			return DictLabelKey.create("UFSCOMP_UFS_ENTITIES_OTHERLABEL");
		} //getUfscompUfsEntities
		
		public static DictLabelKey getUfscompUserdefRels()
		{
			return DictLabelKey.create("UFSCOMP_USERDEF_RELS_OTHERLABEL");
		} //getUfscompUserdefRels
		
		public static DictLabelKey getUfscompWorkWithReadyMode()
		{
			return DictLabelKey.create("UFSCOMP_WORK_WITH_READY_MODE_OTHERLABEL");
		} //getUfscompWorkWithReadyMode
		
		public static DictLabelKey getUfstOptions()
		{
			// UFST_OPTIONS precedes the UFS_ keys because after "UFS" 'T' comes before '_'. Both
			// groups follow UFSCOMP_ because 'C' comes before 'T'.
			return DictLabelKey.create("UFST_OPTIONS_OTHERLABEL");
		} //getUfstOptions
		
		public static DictLabelKey getUfsOnlyOption()
		{
			return DictLabelKey.create("UFS_ONLY_OPTION_OTHERLABEL");
		} //getUfsOnlyOption
		
		public static DictLabelKey getUfsPropertiesChoice()
		{
			return DictLabelKey.create("UFS_PROPERTIES_CHOICE_OTHERLABEL");
		} //getUfsPropertiesChoice
		
		public static DictLabelKey getUfsWorkingModeChoice()
		{
			return DictLabelKey.create("UFS_WORKING_MODE_CHOICE_OTHERLABEL");
		} //getUfsWorkingModeChoice
		
		public static DictLabelKey getUfFirst()
		{
			// The UF_ keys come after every UFS key because after "UF" 'S' comes before '_'.
			return DictLabelKey.create("UF_FIRST_OTHERLABEL");
		} //getUfFirst
		
		public static DictLabelKey getUfPropertyInitName()
		{
			return DictLabelKey.create("UF_PROPERTY_INIT_NAME_OTHERLABEL");
		} //getUfPropertyInitName
		
		public static DictLabelKey getUnionAllValues()
		{
			// The UNION_ keys run ALL_VALUES, COLUMN_DATASETS, COLUMN_PRIMARY_KEY, DATASETS,
			// DISTINCT_VALUES.
			return DictLabelKey.create("UNION_ALL_VALUES_OTHERLABEL");
		} //getUnionAllValues
		
		public static DictLabelKey getUnionColumnDatasets()
		{
			return DictLabelKey.create("UNION_COLUMN_DATASETS_OTHERLABEL");
		} //getUnionColumnDatasets
		
		public static DictLabelKey getUnionColumnPrimaryKey()
		{
			return DictLabelKey.create("UNION_COLUMN_PRIMARY_KEY_OTHERLABEL");
		} //getUnionColumnPrimaryKey
		
		public static DictLabelKey getUnionDatasets()
		{
			return DictLabelKey.create("UNION_DATASETS_OTHERLABEL");
		} //getUnionDatasets
		
		public static DictLabelKey getUnionDistinctValues()
		{
			return DictLabelKey.create("UNION_DISTINCT_VALUES_OTHERLABEL");
		} //getUnionDistinctValues
		
		public static DictLabelKey getUnknownC()
		{
			// UNKNOWN_C completes the _C trio with FALSE_C and TRUE_C. The other UNKNOWN_ keys run
			// DATASET, ENTITY, IDENT, MALE.
			return DictLabelKey.create("UNKNOWN_C_OTHERLABEL");
		} //getUnknownC
		
		public static DictLabelKey getUnknownDataset()
		{
			return DictLabelKey.create("UNKNOWN_DATASET_OTHERLABEL");
		} //getUnknownDataset
		
		public static DictLabelKey getUnknownEntity()
		{
			return DictLabelKey.create("UNKNOWN_ENTITY_OTHERLABEL");
		} //getUnknownEntity
		
		public static DictLabelKey getUnknownIdent()
		{
			return DictLabelKey.create("UNKNOWN_IDENT_OTHERLABEL");
		} //getUnknownIdent
		
		public static DictLabelKey getUnknownMale()
		{
			return DictLabelKey.create("UNKNOWN_MALE_OTHERLABEL");
		} //getUnknownMale
		
		public static DictLabelKey getUnregisteredVersion()
		{
			// UNREGISTERED_VERSION follows the UNKNOWN_ keys because after "UN" 'R' follows 'K'.
			return DictLabelKey.create("UNREGISTERED_VERSION_OTHERLABEL");
		} //getUnregisteredVersion
		
		public static DictLabelKey getUserdefrelDialogCond()
		{
			// The USERDEFREL_ keys, written as one word, precede the USER_DEF_REL_ keys because
			// after "USER" 'D' comes before '_'.
			return DictLabelKey.create("USERDEFREL_DIALOG_COND_OTHERLABEL");
		} //getUserdefrelDialogCond
		
		/// <summary>
		/// The trailing 1 and 2 are part of the key. ENTITY1/ENTITY2 and QTY1/QTY2 are four
		/// separate entries.
		/// </summary>
		public static DictLabelKey getUserdefrelDialogEntity1()
		{
			return DictLabelKey.create("USERDEFREL_DIALOG_ENTITY1_OTHERLABEL");
		} //getUserdefrelDialogEntity1
		
		public static DictLabelKey getUserdefrelDialogEntity2()
		{
			return DictLabelKey.create("USERDEFREL_DIALOG_ENTITY2_OTHERLABEL");
		} //getUserdefrelDialogEntity2
		
		public static DictLabelKey getUserdefrelDialogName()
		{
			return DictLabelKey.create("USERDEFREL_DIALOG_NAME_OTHERLABEL");
		} //getUserdefrelDialogName
		
		public static DictLabelKey getUserdefrelDialogQty1()
		{
			return DictLabelKey.create("USERDEFREL_DIALOG_QTY1_OTHERLABEL");
		} //getUserdefrelDialogQty1
		
		public static DictLabelKey getUserdefrelDialogQty2()
		{
			return DictLabelKey.create("USERDEFREL_DIALOG_QTY2_OTHERLABEL");
		} //getUserdefrelDialogQty2
		
		/// <summary>
		/// QTY_MANY and QTY_ONE follow QTY1 and QTY2 because digits sort before '_'. They are
		/// separate from METADATA_REL_QTY_MANY and METADATA_REL_QTY_ONE.
		/// </summary>
		public static DictLabelKey getUserdefrelDialogQtyMany()
		{
			return DictLabelKey.create("USERDEFREL_DIALOG_QTY_MANY_OTHERLABEL");
		} //getUserdefrelDialogQtyMany
		
		public static DictLabelKey getUserdefrelDialogQtyOne()
		{
			return DictLabelKey.create("USERDEFREL_DIALOG_QTY_ONE_OTHERLABEL");
		} //getUserdefrelDialogQtyOne
		
		public static DictLabelKey getUserDefRelDefaultBkwName()
		{
			// DEFAULT_BKW_NAME precedes DEFAULT_NAME because 'B' comes before 'N'.
			// FROM_NAME_OBJECT follows under F.
			return DictLabelKey.create("USER_DEF_REL_DEFAULT_BKW_NAME_OTHERLABEL");
		} //getUserDefRelDefaultBkwName
		
		public static DictLabelKey getUserDefRelDefaultName()
		{
			return DictLabelKey.create("USER_DEF_REL_DEFAULT_NAME_OTHERLABEL");
		} //getUserDefRelDefaultName
		
		public static DictLabelKey getUserDefRelFromNameObject()
		{
			return DictLabelKey.create("USER_DEF_REL_FROM_NAME_OBJECT_OTHERLABEL");
		} //getUserDefRelFromNameObject
		
		public static DictLabelKey getUserDefRelManyToMany()
		{
			// The four cardinality keys run MANY_TO_MANY, MANY_TO_ONE, ONE_TO_MANY, ONE_TO_ONE.
			return DictLabelKey.create("USER_DEF_REL_MANY_TO_MANY_OTHERLABEL");
		} //getUserDefRelManyToMany
		
		public static DictLabelKey getUserDefRelManyToOne()
		{
			return DictLabelKey.create("USER_DEF_REL_MANY_TO_ONE_OTHERLABEL");
		} //getUserDefRelManyToOne
		
		public static DictLabelKey getUserDefRelOneToMany()
		{
			return DictLabelKey.create("USER_DEF_REL_ONE_TO_MANY_OTHERLABEL");
		} //getUserDefRelOneToMany
		
		public static DictLabelKey getUserDefRelOneToOne()
		{
			return DictLabelKey.create("USER_DEF_REL_ONE_TO_ONE_OTHERLABEL");
		} //getUserDefRelOneToOne
		
		public static DictLabelKey getUserDefRelToNameObject()
		{
			// USER_DEF_REL_TO_NAME_OBJECT pairs by wording with FROM_NAME_OBJECT, but the
			// cardinality keys sort between them.
			return DictLabelKey.create("USER_DEF_REL_TO_NAME_OBJECT_OTHERLABEL");
		} //getUserDefRelToNameObject
		
		public static DictLabelKey getUserName()
		{
			// USER_NAME precedes USER_OBJECT because 'N' comes before 'O'. The USER_PASSWD_ keys
			// then mirror the OWNER_PASSWD_ pair.
			return DictLabelKey.create("USER_NAME_OTHERLABEL");
		} //getUserName
		
		public static DictLabelKey getUserObject()
		{
			return DictLabelKey.create("USER_OBJECT_OTHERLABEL");
		} //getUserObject
		
		public static DictLabelKey getUserPasswdConfirmObject()
		{
			return DictLabelKey.create("USER_PASSWD_CONFIRM_OBJECT_OTHERLABEL");
		} //getUserPasswdConfirmObject
		
		public static DictLabelKey getUserPasswdObject()
		{
			return DictLabelKey.create("USER_PASSWD_OBJECT_OTHERLABEL");
		} //getUserPasswdObject
		
		public static DictLabelKey getUserQueryInsertParameter()
		{
			// The USER_QUERY_ keys run INSERT_PARAMETER, INSERT_WHERE, NEW_COL_NAME, NEW_ENTITY,
			// NEW_PARAMETER_NAME, PK, RETRIEVE_ON_NEXT, TEST_OK and TEST_RESULT_CAPTION.
			return DictLabelKey.create("USER_QUERY_INSERT_PARAMETER_OTHERLABEL");
		} //getUserQueryInsertParameter
		
		public static DictLabelKey getUserQueryInsertWhere()
		{
			return DictLabelKey.create("USER_QUERY_INSERT_WHERE_OTHERLABEL");
		} //getUserQueryInsertWhere
		
		public static DictLabelKey getUserQueryNewColName()
		{
			return DictLabelKey.create("USER_QUERY_NEW_COL_NAME_OTHERLABEL");
		} //getUserQueryNewColName
		
		public static DictLabelKey getUserQueryNewEntity()
		{
			return DictLabelKey.create("USER_QUERY_NEW_ENTITY_OTHERLABEL");
		} //getUserQueryNewEntity
		
		public static DictLabelKey getUserQueryNewParameterName()
		{
			return DictLabelKey.create("USER_QUERY_NEW_PARAMETER_NAME_OTHERLABEL");
		} //getUserQueryNewParameterName
		
		public static DictLabelKey getUserQueryPk()
		{
			return DictLabelKey.create("USER_QUERY_PK_OTHERLABEL");
		} //getUserQueryPk
		
		public static DictLabelKey getUserQueryRetrieveOnNext()
		{
			return DictLabelKey.create("USER_QUERY_RETRIEVE_ON_NEXT_OTHERLABEL");
		} //getUserQueryRetrieveOnNext
		
		public static DictLabelKey getUserQueryTestOk()
		{
			return DictLabelKey.create("USER_QUERY_TEST_OK_OTHERLABEL");
		} //getUserQueryTestOk
		
		public static DictLabelKey getUserQueryTestResultCaption()
		{
			return DictLabelKey.create("USER_QUERY_TEST_RESULT_CAPTION_OTHERLABEL");
		} //getUserQueryTestResultCaption
		
		public static DictLabelKey getUseDefaultExprFormat()
		{
			// USE_DEFAULT_EXPR_FORMAT precedes USE_DEFAULT_FORMAT because 'E' comes before 'F'.
			// All USE_ keys follow USER_ because 'R' comes before '_'.
			return DictLabelKey.create("USE_DEFAULT_EXPR_FORMAT_OTHERLABEL");
		} //getUseDefaultExprFormat
		
		public static DictLabelKey getUseDefaultFormat()
		{
			return DictLabelKey.create("USE_DEFAULT_FORMAT_OTHERLABEL");
		} //getUseDefaultFormat
		
		public static DictLabelKey getUseOwnerPasswd()
		{
			// USE_OWNER_PASSWD precedes USE_USER_PASSWD because 'O' comes before 'U'.
			return DictLabelKey.create("USE_OWNER_PASSWD_OTHERLABEL");
		} //getUseOwnerPasswd
		
		public static DictLabelKey getUseUserPasswd()
		{
			return DictLabelKey.create("USE_USER_PASSWD_OTHERLABEL");
		} //getUseUserPasswd
		
		public static DictLabelKey getValue()
		{
			// VALUE precedes VALUE_REFKIND_TEXT because after "VALUE_" 'O' comes before 'R'.
			return DictLabelKey.create("VALUE_OTHERLABEL");
		} //getValue
		
		public static DictLabelKey getValueRefkindText()
		{
			return DictLabelKey.create("VALUE_REFKIND_TEXT_OTHERLABEL");
		} //getValueRefkindText
		
		public static DictLabelKey getViewOptions()
		{
			return DictLabelKey.create("VIEW_OPTIONS_OTHERLABEL");
		} //getViewOptions
		
		public static DictLabelKey getWhereForbidden()
		{
			// WHERE_FORBIDDEN is separate from SQL_FORBIDDEN and from the single-word FORBID key.
			return DictLabelKey.create("WHERE_FORBIDDEN_OTHERLABEL");
		} //getWhereForbidden
		
		public static DictLabelKey getWhite()
		{
			return DictLabelKey.create("WHITE_OTHERLABEL");
		} //getWhite
		
		public static DictLabelKey getWizardsSetupEcHeightObject()
		{
			// The WIZARDS_SETUP_ keys hold two pairs of size keys, EC_ and PD_, each with HEIGHT
			// and WIDTH as _OBJECT/_SUBJECT pairs, split by EXPR_CREATOR, HEADER and
			// PARAMS_DIALOG.
			return DictLabelKey.create("WIZARDS_SETUP_EC_HEIGHT_OBJECT_OTHERLABEL");
		} //getWizardsSetupEcHeightObject
		
		public static DictLabelKey getWizardsSetupEcHeightSubject()
		{
			return DictLabelKey.create("WIZARDS_SETUP_EC_HEIGHT_SUBJECT_OTHERLABEL");
		} //getWizardsSetupEcHeightSubject
		
		public static DictLabelKey getWizardsSetupEcWidthObject()
		{
			return DictLabelKey.create("WIZARDS_SETUP_EC_WIDTH_OBJECT_OTHERLABEL");
		} //getWizardsSetupEcWidthObject
		
		public static DictLabelKey getWizardsSetupEcWidthSubject()
		{
			return DictLabelKey.create("WIZARDS_SETUP_EC_WIDTH_SUBJECT_OTHERLABEL");
		} //getWizardsSetupEcWidthSubject
		
		public static DictLabelKey getWizardsSetupExprCreator()
		{
			return DictLabelKey.create("WIZARDS_SETUP_EXPR_CREATOR_OTHERLABEL");
		} //getWizardsSetupExprCreator
		
		public static DictLabelKey getWizardsSetupHeader()
		{
			return DictLabelKey.create("WIZARDS_SETUP_HEADER_OTHERLABEL");
		} //getWizardsSetupHeader
		
		public static DictLabelKey getWizardsSetupParamsDialog()
		{
			return DictLabelKey.create("WIZARDS_SETUP_PARAMS_DIALOG_OTHERLABEL");
		} //getWizardsSetupParamsDialog
		
		public static DictLabelKey getWizardsSetupPdHeightObject()
		{
			// The PD_ keys follow PARAMS_DIALOG because after "P" 'A' comes before 'D'.
			return DictLabelKey.create("WIZARDS_SETUP_PD_HEIGHT_OBJECT_OTHERLABEL");
		} //getWizardsSetupPdHeightObject
		
		public static DictLabelKey getWizardsSetupPdHeightSubject()
		{
			return DictLabelKey.create("WIZARDS_SETUP_PD_HEIGHT_SUBJECT_OTHERLABEL");
		} //getWizardsSetupPdHeightSubject
		
		public static DictLabelKey getWizardsSetupPdWidthObject()
		{
			return DictLabelKey.create("WIZARDS_SETUP_PD_WIDTH_OBJECT_OTHERLABEL");
		} //getWizardsSetupPdWidthObject
		
		public static DictLabelKey getWizardsSetupPdWidthSubject()
		{
			return DictLabelKey.create("WIZARDS_SETUP_PD_WIDTH_SUBJECT_OTHERLABEL");
		} //getWizardsSetupPdWidthSubject
		
		public static DictLabelKey getXlsFileFilterDescr()
		{
			return DictLabelKey.create("XLS_FILE_FILTER_DESCR_OTHERLABEL");
		} //getXlsFileFilterDescr
		
		public static DictLabelKey getXmlDataFileFilterDescr()
		{
			// The XML_ keys run DATA_FILE_FILTER_DESCR, DRIVER_NAME, OBJECT, URI. The XSD_ keys
			// run OBJECT, SCHEMA_FILE_FILTER_DESCR, URI.
			return DictLabelKey.create("XML_DATA_FILE_FILTER_DESCR_OTHERLABEL");
		} //getXmlDataFileFilterDescr
		
		public static DictLabelKey getXmlDriverName()
		{
			return DictLabelKey.create("XML_DRIVER_NAME_OTHERLABEL");
		} //getXmlDriverName
		
		public static DictLabelKey getXmlObject()
		{
			return DictLabelKey.create("XML_OBJECT_OTHERLABEL");
		} //getXmlObject
		
		public static DictLabelKey getXmlUri()
		{
			return DictLabelKey.create("XML_URI_OTHERLABEL");
		} //getXmlUri
		
		public static DictLabelKey getXsdObject()
		{
			return DictLabelKey.create("XSD_OBJECT_OTHERLABEL");
		} //getXsdObject
		
		public static DictLabelKey getXsdSchemaFileFilterDescr()
		{
			// XSD_SCHEMA_FILE_FILTER_DESCR is the last of the FILE_FILTER_DESCR keys in this file.
			return DictLabelKey.create("XSD_SCHEMA_FILE_FILTER_DESCR_OTHERLABEL");
		} //getXsdSchemaFileFilterDescr
		
		/// <summary>
		/// This is the last key in sort order. A new key that sorts after "XSD_URI_OTHERLABEL" goes
		/// below this getter.
		/// </summary>
		public static DictLabelKey getXsdUri()
		{
			return DictLabelKey.create("XSD_URI_OTHERLABEL");
		} //getXsdUri
	} //OtherlabelDictLabelKeys
} //namespace genrap.lang.helpers
