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
			DictLabelKey dlk = DictLabelKey.create("ABOUT_BUILD_OTHERLABEL");
			return dlk;
		} //getAboutBuild
		
		public static DictLabelKey getAboutCopyright()
		{
			DictLabelKey dlk = DictLabelKey.create("ABOUT_COPYRIGHT_OTHERLABEL");
			return dlk;
		} //getAboutCopyright
		
		public static DictLabelKey getAboutVersion()
		{
			DictLabelKey dlk = DictLabelKey.create("ABOUT_VERSION_OTHERLABEL");
			return dlk;
		} //getAboutVersion
		
		public static DictLabelKey getAboutVisit()
		{
			DictLabelKey dlk = DictLabelKey.create("ABOUT_VISIT_OTHERLABEL");
			return dlk;
		} //getAboutVisit
		
		public static DictLabelKey getAboutWebsite()
		{
			DictLabelKey dlk = DictLabelKey.create("ABOUT_WEBSITE_OTHERLABEL");
			return dlk;
		} //getAboutWebsite
		
		public static DictLabelKey getAcceptAllFileFilter()
		{
			DictLabelKey dlk = DictLabelKey.create("ACCEPT_ALL_FILE_FILTER_OTHERLABEL");
			return dlk;
		} //getAcceptAllFileFilter
		
		public static DictLabelKey getAccurateSpacing()
		{
			DictLabelKey dlk = DictLabelKey.create("ACCURATE_SPACING_OTHERLABEL");
			return dlk;
		} //getAccurateSpacing
		
		public static DictLabelKey getAddedColumnEntity()
		{
			DictLabelKey dlk = DictLabelKey.create("ADDED_COLUMN_ENTITY_OTHERLABEL");
			return dlk;
		} //getAddedColumnEntity
		
		public static DictLabelKey getAllowedCopying()
		{
			DictLabelKey dlk = DictLabelKey.create("ALLOWED_COPYING_OTHERLABEL");
			return dlk;
		} //getAllowedCopying
		
		public static DictLabelKey getAllowedHighResPics()
		{
			DictLabelKey dlk = DictLabelKey.create("ALLOWED_HIGH_RES_PICS_OTHERLABEL");
			return dlk;
		} //getAllowedHighResPics
		
		public static DictLabelKey getAllowedModifyingContent()
		{
			DictLabelKey dlk = DictLabelKey.create("ALLOWED_MODIFYING_CONTENT_OTHERLABEL");
			return dlk;
		} //getAllowedModifyingContent
		
		public static DictLabelKey getAllowedModifyAnnotations()
		{
			DictLabelKey dlk = DictLabelKey.create("ALLOWED_MODIFY_ANNOTATIONS_OTHERLABEL");
			return dlk;
		} //getAllowedModifyAnnotations
		
		public static DictLabelKey getAllowedMswordpadCompatibility()
		{
			DictLabelKey dlk = DictLabelKey.create("ALLOWED_MSWORDPAD_COMPATIBILITY_OTHERLABEL");
			return dlk;
		} //getAllowedMswordpadCompatibility
		
		public static DictLabelKey getAllowedPrinting()
		{
			DictLabelKey dlk = DictLabelKey.create("ALLOWED_PRINTING_OTHERLABEL");
			return dlk;
		} //getAllowedPrinting
		
		public static DictLabelKey getAllAttributes()
		{
			DictLabelKey dlk = DictLabelKey.create("ALL_ATTRIBUTES_OTHERLABEL");
			return dlk;
		} //getAllAttributes
		
		public static DictLabelKey getAllElems()
		{
			DictLabelKey dlk = DictLabelKey.create("ALL_ELEMS_OTHERLABEL");
			return dlk;
		} //getAllElems
		
		public static DictLabelKey getAllPageZoom()
		{
			DictLabelKey dlk = DictLabelKey.create("ALL_PAGE_ZOOM_OTHERLABEL");
			return dlk;
		} //getAllPageZoom
		
		public static DictLabelKey getAlwaysAsk()
		{
			DictLabelKey dlk = DictLabelKey.create("ALWAYS_ASK_OTHERLABEL");
			return dlk;
		} //getAlwaysAsk
		
		/// <summary>
		/// The two Benford series keys ("BENFORD" and "REAL") are separate entries, so the chart
		/// can label each series independently.
		/// </summary>
		public static DictLabelKey getAnalysisBenfordChartSerieBenford()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_BENFORD_CHART_SERIE_BENFORD_OTHERLABEL");
			return dlk;
		} //getAnalysisBenfordChartSerieBenford
		
		public static DictLabelKey getAnalysisBenfordChartSerieReal()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_BENFORD_CHART_SERIE_REAL_OTHERLABEL");
			return dlk;
		} //getAnalysisBenfordChartSerieReal
		
		/// <summary>
		/// The title keys end in ONE, TWO and THREE, and in key order they sort as ONE, THREE, TWO.
		/// The getters follow the key order, not the numeric one.
		/// </summary>
		public static DictLabelKey getAnalysisBenfordChartTitleOne()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_BENFORD_CHART_TITLE_ONE_OTHERLABEL");
			return dlk;
		} //getAnalysisBenfordChartTitleOne
		
		public static DictLabelKey getAnalysisBenfordChartTitleThree()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_BENFORD_CHART_TITLE_THREE_OTHERLABEL");
			return dlk;
		} //getAnalysisBenfordChartTitleThree
		
		public static DictLabelKey getAnalysisBenfordChartTitleTwo()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_BENFORD_CHART_TITLE_TWO_OTHERLABEL");
			return dlk;
		} //getAnalysisBenfordChartTitleTwo
		
		public static DictLabelKey getAnalysisDuplicateDetectionDialog()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_DUPLICATE_DETECTION_DIALOG_OTHERLABEL");
			return dlk;
		} //getAnalysisDuplicateDetectionDialog
		
		public static DictLabelKey getAnalysisGapDetectionDialogAddOptionsGap()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_ADD_OPTIONS_GAP_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogAddOptionsGap
		
		public static DictLabelKey getAnalysisGapDetectionDialogAddOptionsGapRange()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_ADD_OPTIONS_GAP_RANGE_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogAddOptionsGapRange
		
		public static DictLabelKey getAnalysisGapDetectionDialogAddOptionsInfo()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_ADD_OPTIONS_INFO_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogAddOptionsInfo
		
		public static DictLabelKey getAnalysisGapDetectionDialogAddOptionsTreatNull()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_ADD_OPTIONS_TREAT_NULL_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogAddOptionsTreatNull
		
		/// <summary>
		/// The six DATEPART getters (DAY, HOUR, MINUTE, MONTH, SECOND, YEAR) are listed
		/// alphabetically, not from the largest date part to the smallest.
		/// </summary>
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartDay()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_DAY_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogEditDatepartDay
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartHour()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_HOUR_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogEditDatepartHour
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartMinute()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_MINUTE_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogEditDatepartMinute
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartMonth()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_MONTH_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogEditDatepartMonth
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartSecond()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_SECOND_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogEditDatepartSecond
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditDatepartYear()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_YEAR_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogEditDatepartYear
		
		public static DictLabelKey getAnalysisGapDetectionDialogEditGapSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_GAP_SUBJECT_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogEditGapSubject
		
		public static DictLabelKey getAnalysisGapDetectionDialogFormatInfo()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_FORMAT_INFO_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogFormatInfo
		
		public static DictLabelKey getAnalysisGapDetectionDialogPresentation()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_PRESENTATION_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionDialogPresentation
		
		public static DictLabelKey getAnalysisGapDetectionSelectionName()
		{
			DictLabelKey dlk = DictLabelKey.create("ANALYSIS_GAP_DETECTION_SELECTION_NAME_OTHERLABEL");
			return dlk;
		} //getAnalysisGapDetectionSelectionName
		
		public static DictLabelKey getAnd()
		{
			DictLabelKey dlk = DictLabelKey.create("AND_OTHERLABEL");
			return dlk;
		} //getAnd
		
		public static DictLabelKey getAnonymousListing()
		{
			DictLabelKey dlk = DictLabelKey.create("ANONYMOUS_LISTING_OTHERLABEL");
			return dlk;
		} //getAnonymousListing
		
		public static DictLabelKey getArabicIndicNumberFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("ARABIC_INDIC_NUMBER_FORMAT_OTHERLABEL");
			return dlk;
		} //getArabicIndicNumberFormat
		
		public static DictLabelKey getAtleastSpacing()
		{
			DictLabelKey dlk = DictLabelKey.create("ATLEAST_SPACING_OTHERLABEL");
			return dlk;
		} //getAtleastSpacing
		
		public static DictLabelKey getAutoAdd()
		{
			DictLabelKey dlk = DictLabelKey.create("AUTO_ADD_OTHERLABEL");
			return dlk;
		} //getAutoAdd
		
		public static DictLabelKey getAvgFilter()
		{
			DictLabelKey dlk = DictLabelKey.create("AVG_FILTER_OTHERLABEL");
			return dlk;
		} //getAvgFilter
		
		public static DictLabelKey getAvg()
		{
			DictLabelKey dlk = DictLabelKey.create("AVG_OTHERLABEL");
			return dlk;
		} //getAvg
		
		public static DictLabelKey getBackgroundDialogPreview()
		{
			DictLabelKey dlk = DictLabelKey.create("BACKGROUND_DIALOG_PREVIEW_OTHERLABEL");
			return dlk;
		} //getBackgroundDialogPreview
		
		public static DictLabelKey getBackgroundDialogProperties()
		{
			DictLabelKey dlk = DictLabelKey.create("BACKGROUND_DIALOG_PROPERTIES_OTHERLABEL");
			return dlk;
		} //getBackgroundDialogProperties
		
		public static DictLabelKey getBarcodeColors()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_COLORS_OTHERLABEL");
			return dlk;
		} //getBarcodeColors
		
		public static DictLabelKey getBarcodeContent()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_CONTENT_OTHERLABEL");
			return dlk;
		} //getBarcodeContent
		
		public static DictLabelKey getBarcodeDimensions()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_DIMENSIONS_OTHERLABEL");
			return dlk;
		} //getBarcodeDimensions
		
		public static DictLabelKey getBarcodeExpressionObject()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_EXPRESSION_OBJECT_OTHERLABEL");
			return dlk;
		} //getBarcodeExpressionObject
		
		public static DictLabelKey getBarcodeHeightObject()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_HEIGHT_OBJECT_OTHERLABEL");
			return dlk;
		} //getBarcodeHeightObject
		
		/// <summary>
		/// Many labels come in pairs ending in _OBJECT and _SUBJECT, such as the barcode height
		/// keys here. Each half is a separate dictionary entry, so adding one half does not supply
		/// the other.
		/// </summary>
		public static DictLabelKey getBarcodeHeightSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_HEIGHT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getBarcodeHeightSubject
		
		public static DictLabelKey getBarcodeTypeCode128()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_TYPE_CODE128_OTHERLABEL");
			return dlk;
		} //getBarcodeTypeCode128
		
		public static DictLabelKey getBarcodeTypeCode39()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_TYPE_CODE39_OTHERLABEL");
			return dlk;
		} //getBarcodeTypeCode39
		
		public static DictLabelKey getBarcodeTypeEan128()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_TYPE_EAN128_OTHERLABEL");
			return dlk;
		} //getBarcodeTypeEan128
		
		public static DictLabelKey getBarcodeTypeEan13()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_TYPE_EAN13_OTHERLABEL");
			return dlk;
		} //getBarcodeTypeEan13
		
		public static DictLabelKey getBarcodeTypeEan8()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_TYPE_EAN8_OTHERLABEL");
			return dlk;
		} //getBarcodeTypeEan8
		
		public static DictLabelKey getBarcodeTypeInterleaved()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_TYPE_INTERLEAVED_OTHERLABEL");
			return dlk;
		} //getBarcodeTypeInterleaved
		
		public static DictLabelKey getBarcodeWidthObject()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_WIDTH_OBJECT_OTHERLABEL");
			return dlk;
		} //getBarcodeWidthObject
		
		public static DictLabelKey getBarcodeWidthSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("BARCODE_WIDTH_SUBJECT_OTHERLABEL");
			return dlk;
		} //getBarcodeWidthSubject
		
		public static DictLabelKey getBlack()
		{
			DictLabelKey dlk = DictLabelKey.create("BLACK_OTHERLABEL");
			return dlk;
		} //getBlack
		
		public static DictLabelKey getBlue()
		{
			DictLabelKey dlk = DictLabelKey.create("BLUE_OTHERLABEL");
			return dlk;
		} //getBlue
		
		public static DictLabelKey getBottom()
		{
			DictLabelKey dlk = DictLabelKey.create("BOTTOM_OTHERLABEL");
			return dlk;
		} //getBottom
		
		public static DictLabelKey getBottomPageMarginObject()
		{
			DictLabelKey dlk = DictLabelKey.create("BOTTOM_PAGE_MARGIN_OBJECT_OTHERLABEL");
			return dlk;
		} //getBottomPageMarginObject
		
		public static DictLabelKey getBottomPageMarginSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("BOTTOM_PAGE_MARGIN_SUBJECT_OTHERLABEL");
			return dlk;
		} //getBottomPageMarginSubject
		
		public static DictLabelKey getCanEditUfnames()
		{
			DictLabelKey dlk = DictLabelKey.create("CAN_EDIT_UFNAMES_OTHERLABEL");
			return dlk;
		} //getCanEditUfnames
		
		public static DictLabelKey getChangeName()
		{
			DictLabelKey dlk = DictLabelKey.create("CHANGE_NAME_OTHERLABEL");
			return dlk;
		} //getChangeName
		
		public static DictLabelKey getChartAutoscale()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_AUTOSCALE_OTHERLABEL");
			return dlk;
		} //getChartAutoscale
		
		public static DictLabelKey getChartAxisLabelTab()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_AXIS_LABEL_TAB_OTHERLABEL");
			return dlk;
		} //getChartAxisLabelTab
		
		public static DictLabelKey getChartAxisTab()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_AXIS_TAB_OTHERLABEL");
			return dlk;
		} //getChartAxisTab
		
		public static DictLabelKey getChartAxisXVisible()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_AXIS_X_VISIBLE_OTHERLABEL");
			return dlk;
		} //getChartAxisXVisible
		
		public static DictLabelKey getChartAxisYVisible()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_AXIS_Y_VISIBLE_OTHERLABEL");
			return dlk;
		} //getChartAxisYVisible
		
		public static DictLabelKey getChartBaseObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_BASE_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartBaseObject
		
		public static DictLabelKey getChartBgBorderDivider()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_BG_BORDER_DIVIDER_OTHERLABEL");
			return dlk;
		} //getChartBgBorderDivider
		
		public static DictLabelKey getChartBgTab()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_BG_TAB_OTHERLABEL");
			return dlk;
		} //getChartBgTab
		
		public static DictLabelKey getChartCondSelXAxis()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_COND_SEL_X_AXIS_OTHERLABEL");
			return dlk;
		} //getChartCondSelXAxis
		
		public static DictLabelKey getChartCondSelYAxis()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_COND_SEL_Y_AXIS_OTHERLABEL");
			return dlk;
		} //getChartCondSelYAxis
		
		public static DictLabelKey getChartDefLabelsExpr()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_DEF_LABELS_EXPR_OTHERLABEL");
			return dlk;
		} //getChartDefLabelsExpr
		
		public static DictLabelKey getChartFontTab()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_FONT_TAB_OTHERLABEL");
			return dlk;
		} //getChartFontTab
		
		public static DictLabelKey getChartFormatValueLabelTab()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_FORMAT_VALUE_LABEL_TAB_OTHERLABEL");
			return dlk;
		} //getChartFormatValueLabelTab
		
		public static DictLabelKey getChartHgridLineVisible()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_HGRID_LINE_VISIBLE_OTHERLABEL");
			return dlk;
		} //getChartHgridLineVisible
		
		public static DictLabelKey getChartImageEmptyPath()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_IMAGE_EMPTY_PATH_OTHERLABEL");
			return dlk;
		} //getChartImageEmptyPath
		
		public static DictLabelKey getChartImageInvalidImage()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_IMAGE_INVALID_IMAGE_OTHERLABEL");
			return dlk;
		} //getChartImageInvalidImage
		
		public static DictLabelKey getChartImageInvalidPath()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_IMAGE_INVALID_PATH_OTHERLABEL");
			return dlk;
		} //getChartImageInvalidPath
		
		public static DictLabelKey getChartLabelsObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_LABELS_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartLabelsObject
		
		public static DictLabelKey getChartLegendKeyTab()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_LEGEND_KEY_TAB_OTHERLABEL");
			return dlk;
		} //getChartLegendKeyTab
		
		public static DictLabelKey getChartLegendPosBottom()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_LEGEND_POS_BOTTOM_OTHERLABEL");
			return dlk;
		} //getChartLegendPosBottom
		
		public static DictLabelKey getChartLegendPosLeft()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_LEGEND_POS_LEFT_OTHERLABEL");
			return dlk;
		} //getChartLegendPosLeft
		
		public static DictLabelKey getChartLegendPosNone()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_LEGEND_POS_NONE_OTHERLABEL");
			return dlk;
		} //getChartLegendPosNone
		
		public static DictLabelKey getChartLegendPosRight()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_LEGEND_POS_RIGHT_OTHERLABEL");
			return dlk;
		} //getChartLegendPosRight
		
		public static DictLabelKey getChartLegendPosTop()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_LEGEND_POS_TOP_OTHERLABEL");
			return dlk;
		} //getChartLegendPosTop
		
		public static DictLabelKey getChartMaxValueObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_MAX_VALUE_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartMaxValueObject
		
		public static DictLabelKey getChartMaxValueSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_MAX_VALUE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getChartMaxValueSubject
		
		public static DictLabelKey getChartMinValueObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_MIN_VALUE_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartMinValueObject
		
		public static DictLabelKey getChartMinValueSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_MIN_VALUE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getChartMinValueSubject
		
		public static DictLabelKey getChartNewSerieExpr()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_NEW_SERIE_EXPR_OTHERLABEL");
			return dlk;
		} //getChartNewSerieExpr
		
		public static DictLabelKey getChartNewSerieName()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_NEW_SERIE_NAME_OTHERLABEL");
			return dlk;
		} //getChartNewSerieName
		
		public static DictLabelKey getChartPosHeightObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_POS_HEIGHT_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartPosHeightObject
		
		public static DictLabelKey getChartPosHeightSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_POS_HEIGHT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getChartPosHeightSubject
		
		public static DictLabelKey getChartPosIndentObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_POS_INDENT_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartPosIndentObject
		
		public static DictLabelKey getChartPosIndentSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_POS_INDENT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getChartPosIndentSubject
		
		public static DictLabelKey getChartPosWidhtObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_POS_WIDHT_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartPosWidhtObject
		
		public static DictLabelKey getChartPosWidthSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_POS_WIDTH_SUBJECT_OTHERLABEL");
			return dlk;
		} //getChartPosWidthSubject
		
		public static DictLabelKey getChartPropertiesTab()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_PROPERTIES_TAB_OTHERLABEL");
			return dlk;
		} //getChartPropertiesTab
		
		public static DictLabelKey getChartRotation()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_ROTATION_OTHERLABEL");
			return dlk;
		} //getChartRotation
		
		public static DictLabelKey getChartSeriesDivider()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_SERIES_DIVIDER_OTHERLABEL");
			return dlk;
		} //getChartSeriesDivider
		
		public static DictLabelKey getChartSeriesTab()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_SERIES_TAB_OTHERLABEL");
			return dlk;
		} //getChartSeriesTab
		
		public static DictLabelKey getChartSeriesVisible()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_SERIES_VISIBLE_OTHERLABEL");
			return dlk;
		} //getChartSeriesVisible
		
		public static DictLabelKey getChartSerieAlpha()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_SERIE_ALPHA_OTHERLABEL");
			return dlk;
		} //getChartSerieAlpha
		
		public static DictLabelKey getChartSerieDescVisible()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_SERIE_DESC_VISIBLE_OTHERLABEL");
			return dlk;
		} //getChartSerieDescVisible
		
		public static DictLabelKey getChartSerieExprObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_SERIE_EXPR_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartSerieExprObject
		
		public static DictLabelKey getChartSerieNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_SERIE_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartSerieNameObject
		
		public static DictLabelKey getChartShade()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_SHADE_OTHERLABEL");
			return dlk;
		} //getChartShade
		
		public static DictLabelKey getChartSize()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_SIZE_OTHERLABEL");
			return dlk;
		} //getChartSize
		
		public static DictLabelKey getChartTitleObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_TITLE_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartTitleObject
		
		public static DictLabelKey getChartUnitValueObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_UNIT_VALUE_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartUnitValueObject
		
		public static DictLabelKey getChartUnitValueSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_UNIT_VALUE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getChartUnitValueSubject
		
		public static DictLabelKey getChartVgridLineVisible()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_VGRID_LINE_VISIBLE_OTHERLABEL");
			return dlk;
		} //getChartVgridLineVisible
		
		public static DictLabelKey getChartXAxisLabelObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_X_AXIS_LABEL_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartXAxisLabelObject
		
		public static DictLabelKey getChartYAxisLabelObject()
		{
			DictLabelKey dlk = DictLabelKey.create("CHART_Y_AXIS_LABEL_OBJECT_OTHERLABEL");
			return dlk;
		} //getChartYAxisLabelObject
		
		public static DictLabelKey getClearCondSelSelection()
		{
			DictLabelKey dlk = DictLabelKey.create("CLEAR_COND_SEL_SELECTION_OTHERLABEL");
			return dlk;
		} //getClearCondSelSelection
		
		public static DictLabelKey getClipContextEmpty()
		{
			DictLabelKey dlk = DictLabelKey.create("CLIP_CONTEXT_EMPTY_OTHERLABEL");
			return dlk;
		} //getClipContextEmpty
		
		public static DictLabelKey getClipContextNoSelection()
		{
			DictLabelKey dlk = DictLabelKey.create("CLIP_CONTEXT_NO_SELECTION_OTHERLABEL");
			return dlk;
		} //getClipContextNoSelection
		
		public static DictLabelKey getCloseConnectionMenuName()
		{
			DictLabelKey dlk = DictLabelKey.create("CLOSE_CONNECTION_MENU_NAME_OTHERLABEL");
			return dlk;
		} //getCloseConnectionMenuName
		
		/// <summary>
		/// Only the _SUBJECT key exists for COLUMN here. No matching _OBJECT key appears in this
		/// class.
		/// </summary>
		public static DictLabelKey getColumnSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("COLUMN_SUBJECT_OTHERLABEL");
			return dlk;
		} //getColumnSubject
		
		public static DictLabelKey getColAutomatic()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_AUTOMATIC_OTHERLABEL");
			return dlk;
		} //getColAutomatic
		
		public static DictLabelKey getColCountObject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_COUNT_OBJECT_OTHERLABEL");
			return dlk;
		} //getColCountObject
		
		public static DictLabelKey getColCountSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_COUNT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getColCountSubject
		
		public static DictLabelKey getColFormatBreakSymbolDefault()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_DEFAULT_OTHERLABEL");
			return dlk;
		} //getColFormatBreakSymbolDefault
		
		public static DictLabelKey getColFormatBreakSymbolName()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_NAME_OTHERLABEL");
			return dlk;
		} //getColFormatBreakSymbolName
		
		public static DictLabelKey getColFormatBreakSymbolNone()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_NONE_OTHERLABEL");
			return dlk;
		} //getColFormatBreakSymbolNone
		
		public static DictLabelKey getColFormatBreakSymbolObject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_OBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatBreakSymbolObject
		
		public static DictLabelKey getColFormatCurrencyObject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_CURRENCY_OBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatCurrencyObject
		
		/// <summary>
		/// COL_FORMAT_CURRENCY has three separate keys: the plain one, _OBJECT and _SUBJECT. Each
		/// is looked up independently.
		/// </summary>
		public static DictLabelKey getColFormatCurrency()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_CURRENCY_OTHERLABEL");
			return dlk;
		} //getColFormatCurrency
		
		public static DictLabelKey getColFormatCurrencySubject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_CURRENCY_SUBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatCurrencySubject
		
		public static DictLabelKey getColFormatDateObject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_DATE_OBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatDateObject
		
		public static DictLabelKey getColFormatDate()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_DATE_OTHERLABEL");
			return dlk;
		} //getColFormatDate
		
		public static DictLabelKey getColFormatDateSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_DATE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatDateSubject
		
		public static DictLabelKey getColFormatDigitsObject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_DIGITS_OBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatDigitsObject
		
		public static DictLabelKey getColFormatDigitsSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_DIGITS_SUBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatDigitsSubject
		
		public static DictLabelKey getColFormatGroupField()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_GROUP_FIELD_OTHERLABEL");
			return dlk;
		} //getColFormatGroupField
		
		public static DictLabelKey getColFormatGroupObject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_GROUP_OBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatGroupObject
		
		public static DictLabelKey getColFormatGroupSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_GROUP_SUBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatGroupSubject
		
		public static DictLabelKey getColFormatNumber()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_NUMBER_OTHERLABEL");
			return dlk;
		} //getColFormatNumber
		
		public static DictLabelKey getColFormatPercent()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_PERCENT_OTHERLABEL");
			return dlk;
		} //getColFormatPercent
		
		public static DictLabelKey getColFormatPlain()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_PLAIN_OTHERLABEL");
			return dlk;
		} //getColFormatPlain
		
		public static DictLabelKey getColFormatSeparatorObject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_SEPARATOR_OBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatSeparatorObject
		
		public static DictLabelKey getColFormatSeparatorSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_SEPARATOR_SUBJECT_OTHERLABEL");
			return dlk;
		} //getColFormatSeparatorSubject
		
		public static DictLabelKey getColFormatText()
		{
			DictLabelKey dlk = DictLabelKey.create("COL_FORMAT_TEXT_OTHERLABEL");
			return dlk;
		} //getColFormatText
		
		public static DictLabelKey getCondSelFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("COND_SEL_FORMAT_OTHERLABEL");
			return dlk;
		} //getCondSelFormat
		
		public static DictLabelKey getCondSelGridCells()
		{
			DictLabelKey dlk = DictLabelKey.create("COND_SEL_GRID_CELLS_OTHERLABEL");
			return dlk;
		} //getCondSelGridCells
		
		public static DictLabelKey getConfigDialogAdvancedFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_ADVANCED_FORMAT_OTHERLABEL");
			return dlk;
		} //getConfigDialogAdvancedFormat
		
		public static DictLabelKey getConfigDialogChart()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_CHART_OTHERLABEL");
			return dlk;
		} //getConfigDialogChart
		
		public static DictLabelKey getConfigDialogColors()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_COLORS_OTHERLABEL");
			return dlk;
		} //getConfigDialogColors
		
		public static DictLabelKey getConfigDialogDataAdvance()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_DATA_ADVANCE_OTHERLABEL");
			return dlk;
		} //getConfigDialogDataAdvance
		
		public static DictLabelKey getConfigDialogDataLimit()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_DATA_LIMIT_OTHERLABEL");
			return dlk;
		} //getConfigDialogDataLimit
		
		public static DictLabelKey getConfigDialogData()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_DATA_OTHERLABEL");
			return dlk;
		} //getConfigDialogData
		
		public static DictLabelKey getConfigDialogDisplayOpts()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_DISPLAY_OPTS_OTHERLABEL");
			return dlk;
		} //getConfigDialogDisplayOpts
		
		public static DictLabelKey getConfigDialogElemsVisibility()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_ELEMS_VISIBILITY_OTHERLABEL");
			return dlk;
		} //getConfigDialogElemsVisibility
		
		public static DictLabelKey getConfigDialogExportImportPaths()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_EXPORT_IMPORT_PATHS_OTHERLABEL");
			return dlk;
		} //getConfigDialogExportImportPaths
		
		public static DictLabelKey getConfigDialogExpression()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_EXPRESSION_OTHERLABEL");
			return dlk;
		} //getConfigDialogExpression
		
		public static DictLabelKey getConfigDialogExprBodies()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_EXPR_BODIES_OTHERLABEL");
			return dlk;
		} //getConfigDialogExprBodies
		
		public static DictLabelKey getConfigDialogExprHighlight()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_EXPR_HIGHLIGHT_OTHERLABEL");
			return dlk;
		} //getConfigDialogExprHighlight
		
		public static DictLabelKey getConfigDialogFilterOpts()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_FILTER_OPTS_OTHERLABEL");
			return dlk;
		} //getConfigDialogFilterOpts
		
		public static DictLabelKey getConfigDialogFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_FORMAT_OTHERLABEL");
			return dlk;
		} //getConfigDialogFormat
		
		public static DictLabelKey getConfigDialogGridLines()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_GRID_LINES_OTHERLABEL");
			return dlk;
		} //getConfigDialogGridLines
		
		public static DictLabelKey getConfigDialogLanguage()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_LANGUAGE_OTHERLABEL");
			return dlk;
		} //getConfigDialogLanguage
		
		public static DictLabelKey getConfigDialogListing()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_LISTING_OTHERLABEL");
			return dlk;
		} //getConfigDialogListing
		
		public static DictLabelKey getConfigDialogNavigation()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_NAVIGATION_OTHERLABEL");
			return dlk;
		} //getConfigDialogNavigation
		
		public static DictLabelKey getConfigDialogParams()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_PARAMS_OTHERLABEL");
			return dlk;
		} //getConfigDialogParams
		
		public static DictLabelKey getConfigDialogRepository()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_REPOSITORY_OTHERLABEL");
			return dlk;
		} //getConfigDialogRepository
		
		public static DictLabelKey getConfigDialogSave()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_SAVE_OTHERLABEL");
			return dlk;
		} //getConfigDialogSave
		
		public static DictLabelKey getConfigDialogSelections()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_SELECTIONS_OTHERLABEL");
			return dlk;
		} //getConfigDialogSelections
		
		public static DictLabelKey getConfigDialogShowSelectionsElems()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_SHOW_SELECTIONS_ELEMS_OTHERLABEL");
			return dlk;
		} //getConfigDialogShowSelectionsElems
		
		public static DictLabelKey getConfigDialogShowToolbox()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_SHOW_TOOLBOX_OTHERLABEL");
			return dlk;
		} //getConfigDialogShowToolbox
		
		public static DictLabelKey getConfigDialogSpecialSigns()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_SPECIAL_SIGNS_OTHERLABEL");
			return dlk;
		} //getConfigDialogSpecialSigns
		
		public static DictLabelKey getConfigDialogStandard()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_STANDARD_OTHERLABEL");
			return dlk;
		} //getConfigDialogStandard
		
		public static DictLabelKey getConfigDialogTables()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_TABLES_OTHERLABEL");
			return dlk;
		} //getConfigDialogTables
		
		public static DictLabelKey getConfigDialogToolbars()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_TOOLBARS_OTHERLABEL");
			return dlk;
		} //getConfigDialogToolbars
		
		public static DictLabelKey getConfigDialogToolbox()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_TOOLBOX_OTHERLABEL");
			return dlk;
		} //getConfigDialogToolbox
		
		public static DictLabelKey getConfigDialogView()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_VIEW_OTHERLABEL");
			return dlk;
		} //getConfigDialogView
		
		public static DictLabelKey getConfigDialogWizardsConfig()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_WIZARDS_CONFIG_OTHERLABEL");
			return dlk;
		} //getConfigDialogWizardsConfig
		
		public static DictLabelKey getConfigDialogZoom()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_DIALOG_ZOOM_OTHERLABEL");
			return dlk;
		} //getConfigDialogZoom
		
		public static DictLabelKey getConfigFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIG_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getConfigFileFilterDescr
		
		public static DictLabelKey getConfirmRemove()
		{
			DictLabelKey dlk = DictLabelKey.create("CONFIRM_REMOVE_OTHERLABEL");
			return dlk;
		} //getConfirmRemove
		
		public static DictLabelKey getCopyCondSelActionName()
		{
			DictLabelKey dlk = DictLabelKey.create("COPY_COND_SEL_ACTION_NAME_OTHERLABEL");
			return dlk;
		} //getCopyCondSelActionName
		
		public static DictLabelKey getCopy()
		{
			DictLabelKey dlk = DictLabelKey.create("COPY_OTHERLABEL");
			return dlk;
		} //getCopy
		
		public static DictLabelKey getCurrencyPosAfter()
		{
			DictLabelKey dlk = DictLabelKey.create("CURRENCY_POS_AFTER_OTHERLABEL");
			return dlk;
		} //getCurrencyPosAfter
		
		public static DictLabelKey getCurrencyPosBefore()
		{
			DictLabelKey dlk = DictLabelKey.create("CURRENCY_POS_BEFORE_OTHERLABEL");
			return dlk;
		} //getCurrencyPosBefore
		
		public static DictLabelKey getCustomPageFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("CUSTOM_PAGE_FORMAT_OTHERLABEL");
			return dlk;
		} //getCustomPageFormat
		
		public static DictLabelKey getCut()
		{
			DictLabelKey dlk = DictLabelKey.create("CUT_OTHERLABEL");
			return dlk;
		} //getCut
		
		public static DictLabelKey getDatabaseName()
		{
			DictLabelKey dlk = DictLabelKey.create("DATABASE_NAME_OTHERLABEL");
			return dlk;
		} //getDatabaseName
		
		/// <summary>
		/// DATALIMIT_ (one word) and DATA_LIMIT_ (two words) are different key prefixes. Both
		/// appear in this class, and they must match the dictionary exactly as written.
		/// </summary>
		public static DictLabelKey getDatalimitDialogFetchAll()
		{
			DictLabelKey dlk = DictLabelKey.create("DATALIMIT_DIALOG_FETCH_ALL_OTHERLABEL");
			return dlk;
		} //getDatalimitDialogFetchAll
		
		public static DictLabelKey getDatalimitDialogRowLimit()
		{
			DictLabelKey dlk = DictLabelKey.create("DATALIMIT_DIALOG_ROW_LIMIT_OTHERLABEL");
			return dlk;
		} //getDatalimitDialogRowLimit
		
		public static DictLabelKey getDataLimitObject()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_LIMIT_OBJECT_OTHERLABEL");
			return dlk;
		} //getDataLimitObject
		
		public static DictLabelKey getDataLimitSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_LIMIT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getDataLimitSubject
		
		public static DictLabelKey getDataSet()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SET_OTHERLABEL");
			return dlk;
		} //getDataSet
		
		public static DictLabelKey getDataSourceHistBrowserAddress()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_ADDRESS_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserAddress
		
		public static DictLabelKey getDataSourceHistBrowserClient()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_CLIENT_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserClient
		
		public static DictLabelKey getDataSourceHistBrowserDatabase()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_DATABASE_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserDatabase
		
		public static DictLabelKey getDataSourceHistBrowserDatasource()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_DATASOURCE_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserDatasource
		
		public static DictLabelKey getDataSourceHistBrowserDb2()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_DB2_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserDb2
		
		public static DictLabelKey getDataSourceHistBrowserDriver()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_DRIVER_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserDriver
		
		public static DictLabelKey getDataSourceHistBrowserLotusFile()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_LOTUS_FILE_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserLotusFile
		
		public static DictLabelKey getDataSourceHistBrowserLotusServer()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_LOTUS_SERVER_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserLotusServer
		
		public static DictLabelKey getDataSourceHistBrowserMssql()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_MSSQL_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserMssql
		
		public static DictLabelKey getDataSourceHistBrowserNative()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_NATIVE_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserNative
		
		public static DictLabelKey getDataSourceHistBrowserOracle()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_ORACLE_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserOracle
		
		public static DictLabelKey getDataSourceHistBrowserProvider()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_PROVIDER_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserProvider
		
		public static DictLabelKey getDataSourceHistBrowserTnsalias()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_TNSALIAS_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserTnsalias
		
		public static DictLabelKey getDataSourceHistBrowserTrustedConn()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_TRUSTED_CONN_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserTrustedConn
		
		public static DictLabelKey getDataSourceHistBrowserUri()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_URI_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserUri
		
		public static DictLabelKey getDataSourceHistBrowserUser()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_USER_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserUser
		
		public static DictLabelKey getDataSourceHistBrowserXml()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_XML_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserXml
		
		public static DictLabelKey getDataSourceHistBrowserXsd()
		{
			DictLabelKey dlk = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_XSD_OTHERLABEL");
			return dlk;
		} //getDataSourceHistBrowserXsd
		
		public static DictLabelKey getDatetimeDate()
		{
			DictLabelKey dlk = DictLabelKey.create("DATETIME_DATE_OTHERLABEL");
			return dlk;
		} //getDatetimeDate
		
		public static DictLabelKey getDatetimeTime()
		{
			DictLabelKey dlk = DictLabelKey.create("DATETIME_TIME_OTHERLABEL");
			return dlk;
		} //getDatetimeTime
		
		public static DictLabelKey getDbObject()
		{
			DictLabelKey dlk = DictLabelKey.create("DB_OBJECT_OTHERLABEL");
			return dlk;
		} //getDbObject
		
		public static DictLabelKey getDefaultColours()
		{
			DictLabelKey dlk = DictLabelKey.create("DEFAULT_COLOURS_OTHERLABEL");
			return dlk;
		} //getDefaultColours
		
		public static DictLabelKey getDefaultDateParamVal()
		{
			DictLabelKey dlk = DictLabelKey.create("DEFAULT_DATE_PARAM_VAL_OTHERLABEL");
			return dlk;
		} //getDefaultDateParamVal
		
		public static DictLabelKey getDefault()
		{
			DictLabelKey dlk = DictLabelKey.create("DEFAULT_OTHERLABEL");
			return dlk;
		} //getDefault
		
		public static DictLabelKey getDefaultText()
		{
			DictLabelKey dlk = DictLabelKey.create("DEFAULT_TEXT_OTHERLABEL");
			return dlk;
		} //getDefaultText
		
		public static DictLabelKey getDefaultTextParamVal()
		{
			DictLabelKey dlk = DictLabelKey.create("DEFAULT_TEXT_PARAM_VAL_OTHERLABEL");
			return dlk;
		} //getDefaultTextParamVal
		
		public static DictLabelKey getDetailedRb()
		{
			DictLabelKey dlk = DictLabelKey.create("DETAILED_RB_OTHERLABEL");
			return dlk;
		} //getDetailedRb
		
		public static DictLabelKey getDetailsCollapsed()
		{
			DictLabelKey dlk = DictLabelKey.create("DETAILS_COLLAPSED_OTHERLABEL");
			return dlk;
		} //getDetailsCollapsed
		
		public static DictLabelKey getDetailsExpanded()
		{
			DictLabelKey dlk = DictLabelKey.create("DETAILS_EXPANDED_OTHERLABEL");
			return dlk;
		} //getDetailsExpanded
		
		public static DictLabelKey getDetails()
		{
			DictLabelKey dlk = DictLabelKey.create("DETAILS_OTHERLABEL");
			return dlk;
		} //getDetails
		
		public static DictLabelKey getDialogFileReplace()
		{
			DictLabelKey dlk = DictLabelKey.create("DIALOG_FILE_REPLACE_OTHERLABEL");
			return dlk;
		} //getDialogFileReplace
		
		public static DictLabelKey getDialogSelect()
		{
			DictLabelKey dlk = DictLabelKey.create("DIALOG_SELECT_OTHERLABEL");
			return dlk;
		} //getDialogSelect
		
		public static DictLabelKey getDisplayType()
		{
			DictLabelKey dlk = DictLabelKey.create("DISPLAY_TYPE_OTHERLABEL");
			return dlk;
		} //getDisplayType
		
		public static DictLabelKey getDocumentListName()
		{
			DictLabelKey dlk = DictLabelKey.create("DOCUMENT_LIST_NAME_OTHERLABEL");
			return dlk;
		} //getDocumentListName
		
		public static DictLabelKey getDocumentListNew()
		{
			DictLabelKey dlk = DictLabelKey.create("DOCUMENT_LIST_NEW_OTHERLABEL");
			return dlk;
		} //getDocumentListNew
		
		public static DictLabelKey getDocumentListRefresh()
		{
			DictLabelKey dlk = DictLabelKey.create("DOCUMENT_LIST_REFRESH_OTHERLABEL");
			return dlk;
		} //getDocumentListRefresh
		
		public static DictLabelKey getDontShow()
		{
			DictLabelKey dlk = DictLabelKey.create("DONT_SHOW_OTHERLABEL");
			return dlk;
		} //getDontShow
		
		public static DictLabelKey getDoubleSpacing()
		{
			DictLabelKey dlk = DictLabelKey.create("DOUBLE_SPACING_OTHERLABEL");
			return dlk;
		} //getDoubleSpacing
		
		public static DictLabelKey getDoubleStrikeName()
		{
			DictLabelKey dlk = DictLabelKey.create("DOUBLE_STRIKE_NAME_OTHERLABEL");
			return dlk;
		} //getDoubleStrikeName
		
		public static DictLabelKey getDriverClient()
		{
			DictLabelKey dlk = DictLabelKey.create("DRIVER_CLIENT_OTHERLABEL");
			return dlk;
		} //getDriverClient
		
		public static DictLabelKey getDriverNative()
		{
			DictLabelKey dlk = DictLabelKey.create("DRIVER_NATIVE_OTHERLABEL");
			return dlk;
		} //getDriverNative
		
		public static DictLabelKey getDsnFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("DSN_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getDsnFileFilterDescr
		
		public static DictLabelKey getEasternArabicIndicNumberFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("EASTERN_ARABIC_INDIC_NUMBER_FORMAT_OTHERLABEL");
			return dlk;
		} //getEasternArabicIndicNumberFormat
		
		public static DictLabelKey getEditReportParam()
		{
			DictLabelKey dlk = DictLabelKey.create("EDIT_REPORT_PARAM_OTHERLABEL");
			return dlk;
		} //getEditReportParam
		
		public static DictLabelKey getEffectsName()
		{
			DictLabelKey dlk = DictLabelKey.create("EFFECTS_NAME_OTHERLABEL");
			return dlk;
		} //getEffectsName
		
		public static DictLabelKey getEmptyDocumentGrsName()
		{
			DictLabelKey dlk = DictLabelKey.create("EMPTY_DOCUMENT_GRS_NAME_OTHERLABEL");
			return dlk;
		} //getEmptyDocumentGrsName
		
		public static DictLabelKey getEmptyDocumentRepName()
		{
			DictLabelKey dlk = DictLabelKey.create("EMPTY_DOCUMENT_REP_NAME_OTHERLABEL");
			return dlk;
		} //getEmptyDocumentRepName
		
		public static DictLabelKey getEmptyDocumentUfnName()
		{
			DictLabelKey dlk = DictLabelKey.create("EMPTY_DOCUMENT_UFN_NAME_OTHERLABEL");
			return dlk;
		} //getEmptyDocumentUfnName
		
		public static DictLabelKey getEmptyEnumList()
		{
			DictLabelKey dlk = DictLabelKey.create("EMPTY_ENUM_LIST_OTHERLABEL");
			return dlk;
		} //getEmptyEnumList
		
		public static DictLabelKey getEmptyExprFilterLabel()
		{
			DictLabelKey dlk = DictLabelKey.create("EMPTY_EXPR_FILTER_LABEL_OTHERLABEL");
			return dlk;
		} //getEmptyExprFilterLabel
		
		public static DictLabelKey getEmptyFilterLabel()
		{
			DictLabelKey dlk = DictLabelKey.create("EMPTY_FILTER_LABEL_OTHERLABEL");
			return dlk;
		} //getEmptyFilterLabel
		
		public static DictLabelKey getEmptyList()
		{
			DictLabelKey dlk = DictLabelKey.create("EMPTY_LIST_OTHERLABEL");
			return dlk;
		} //getEmptyList
		
		public static DictLabelKey getEntities()
		{
			DictLabelKey dlk = DictLabelKey.create("ENTITIES_OTHERLABEL");
			return dlk;
		} //getEntities
		
		public static DictLabelKey getEntityAttrName()
		{
			DictLabelKey dlk = DictLabelKey.create("ENTITY_ATTR_NAME_OTHERLABEL");
			return dlk;
		} //getEntityAttrName
		
		public static DictLabelKey getEntityParamsMapping()
		{
			DictLabelKey dlk = DictLabelKey.create("ENTITY_PARAMS_MAPPING_OTHERLABEL");
			return dlk;
		} //getEntityParamsMapping
		
		public static DictLabelKey getEntityParams()
		{
			DictLabelKey dlk = DictLabelKey.create("ENTITY_PARAMS_OTHERLABEL");
			return dlk;
		} //getEntityParams
		
		public static DictLabelKey getEnumDefaultNone()
		{
			DictLabelKey dlk = DictLabelKey.create("ENUM_DEFAULT_NONE_OTHERLABEL");
			return dlk;
		} //getEnumDefaultNone
		
		public static DictLabelKey getEuropeanNumberFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("EUROPEAN_NUMBER_FORMAT_OTHERLABEL");
			return dlk;
		} //getEuropeanNumberFormat
		
		public static DictLabelKey getExistRecord()
		{
			DictLabelKey dlk = DictLabelKey.create("EXIST_RECORD_OTHERLABEL");
			return dlk;
		} //getExistRecord
		
		public static DictLabelKey getExpressionCreatorAllEntities()
		{
			DictLabelKey dlk = DictLabelKey.create("EXPRESSION_CREATOR_ALL_ENTITIES_OTHERLABEL");
			return dlk;
		} //getExpressionCreatorAllEntities
		
		public static DictLabelKey getExpressionCreatorReportExpressions()
		{
			DictLabelKey dlk = DictLabelKey.create("EXPRESSION_CREATOR_REPORT_EXPRESSIONS_OTHERLABEL");
			return dlk;
		} //getExpressionCreatorReportExpressions
		
		public static DictLabelKey getExpressionFormatName()
		{
			DictLabelKey dlk = DictLabelKey.create("EXPRESSION_FORMAT_NAME_OTHERLABEL");
			return dlk;
		} //getExpressionFormatName
		
		public static DictLabelKey getExprFormatName()
		{
			DictLabelKey dlk = DictLabelKey.create("EXPR_FORMAT_NAME_OTHERLABEL");
			return dlk;
		} //getExprFormatName
		
		public static DictLabelKey getExpr()
		{
			DictLabelKey dlk = DictLabelKey.create("EXPR_OTHERLABEL");
			return dlk;
		} //getExpr
		
		/// <summary>
		/// FALSE_C and FALSE are distinct keys, so each can be translated separately. The same
		/// holds for TRUE_C/TRUE and UNKNOWN_C.
		/// </summary>
		public static DictLabelKey getFalseC()
		{
			DictLabelKey dlk = DictLabelKey.create("FALSE_C_OTHERLABEL");
			return dlk;
		} //getFalseC
		
		public static DictLabelKey getFalse()
		{
			DictLabelKey dlk = DictLabelKey.create("FALSE_OTHERLABEL");
			return dlk;
		} //getFalse
		
		public static DictLabelKey getFileRepActionName()
		{
			DictLabelKey dlk = DictLabelKey.create("FILE_REP_ACTION_NAME_OTHERLABEL");
			return dlk;
		} //getFileRepActionName
		
		public static DictLabelKey getFilterBasicEmptyLabel()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_BASIC_EMPTY_LABEL_OTHERLABEL");
			return dlk;
		} //getFilterBasicEmptyLabel
		
		public static DictLabelKey getFilterEntCopyProperties()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_ENT_COPY_PROPERTIES_OTHERLABEL");
			return dlk;
		} //getFilterEntCopyProperties
		
		public static DictLabelKey getFilterEntCopyRelations()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_ENT_COPY_RELATIONS_OTHERLABEL");
			return dlk;
		} //getFilterEntCopyRelations
		
		public static DictLabelKey getFilterEntCopyRelationsWarning()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_ENT_COPY_RELATIONS_WARNING_OTHERLABEL");
			return dlk;
		} //getFilterEntCopyRelationsWarning
		
		public static DictLabelKey getFilterEntFilterObject()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_ENT_FILTER_OBJECT_OTHERLABEL");
			return dlk;
		} //getFilterEntFilterObject
		
		public static DictLabelKey getFilterEntNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_ENT_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getFilterEntNameObject
		
		public static DictLabelKey getFilterExprArgKind()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_EXPR_ARG_KIND_OTHERLABEL");
			return dlk;
		} //getFilterExprArgKind
		
		public static DictLabelKey getFilterExprName()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_EXPR_NAME_OTHERLABEL");
			return dlk;
		} //getFilterExprName
		
		public static DictLabelKey getFilterParamArgKind()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_PARAM_ARG_KIND_OTHERLABEL");
			return dlk;
		} //getFilterParamArgKind
		
		public static DictLabelKey getFilterValueArgKind()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_VALUE_ARG_KIND_OTHERLABEL");
			return dlk;
		} //getFilterValueArgKind
		
		public static DictLabelKey getFilterValueListArgKind()
		{
			DictLabelKey dlk = DictLabelKey.create("FILTER_VALUE_LIST_ARG_KIND_OTHERLABEL");
			return dlk;
		} //getFilterValueListArgKind
		
		public static DictLabelKey getFirstlineIndentation()
		{
			DictLabelKey dlk = DictLabelKey.create("FIRSTLINE_INDENTATION_OTHERLABEL");
			return dlk;
		} //getFirstlineIndentation
		
		public static DictLabelKey getFirstPageHeaders()
		{
			DictLabelKey dlk = DictLabelKey.create("FIRST_PAGE_HEADERS_OTHERLABEL");
			return dlk;
		} //getFirstPageHeaders
		
		public static DictLabelKey getFolderSelectedElems()
		{
			DictLabelKey dlk = DictLabelKey.create("FOLDER_SELECTED_ELEMS_OTHERLABEL");
			return dlk;
		} //getFolderSelectedElems
		
		public static DictLabelKey getForbid()
		{
			DictLabelKey dlk = DictLabelKey.create("FORBID_OTHERLABEL");
			return dlk;
		} //getForbid
		
		public static DictLabelKey getFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("FORMAT_OTHERLABEL");
			return dlk;
		} //getFormat
		
		public static DictLabelKey getFrom()
		{
			DictLabelKey dlk = DictLabelKey.create("FROM_OTHERLABEL");
			return dlk;
		} //getFrom
		
		public static DictLabelKey getFunctionNodes()
		{
			DictLabelKey dlk = DictLabelKey.create("FUNCTION_NODES_OTHERLABEL");
			return dlk;
		} //getFunctionNodes
		
		public static DictLabelKey getFunctionParamsDefaultString()
		{
			DictLabelKey dlk = DictLabelKey.create("FUNCTION_PARAMS_DEFAULT_STRING_OTHERLABEL");
			return dlk;
		} //getFunctionParamsDefaultString
		
		public static DictLabelKey getFunctionParamsSpecify()
		{
			DictLabelKey dlk = DictLabelKey.create("FUNCTION_PARAMS_SPECIFY_OTHERLABEL");
			return dlk;
		} //getFunctionParamsSpecify
		
		public static DictLabelKey getFunctionParamsTitle()
		{
			DictLabelKey dlk = DictLabelKey.create("FUNCTION_PARAMS_TITLE_OTHERLABEL");
			return dlk;
		} //getFunctionParamsTitle
		
		public static DictLabelKey getGlobalUfsOptions()
		{
			DictLabelKey dlk = DictLabelKey.create("GLOBAL_UFS_OPTIONS_OTHERLABEL");
			return dlk;
		} //getGlobalUfsOptions
		
		public static DictLabelKey getGray()
		{
			DictLabelKey dlk = DictLabelKey.create("GRAY_OTHERLABEL");
			return dlk;
		} //getGray
		
		public static DictLabelKey getGreen()
		{
			DictLabelKey dlk = DictLabelKey.create("GREEN_OTHERLABEL");
			return dlk;
		} //getGreen
		
		public static DictLabelKey getGregorian()
		{
			DictLabelKey dlk = DictLabelKey.create("GREGORIAN_OTHERLABEL");
			return dlk;
		} //getGregorian
		
		public static DictLabelKey getGridAggrFieldsAvg()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_AGGR_FIELDS_AVG_OTHERLABEL");
			return dlk;
		} //getGridAggrFieldsAvg
		
		public static DictLabelKey getGridAggrFieldsMax()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_AGGR_FIELDS_MAX_OTHERLABEL");
			return dlk;
		} //getGridAggrFieldsMax
		
		public static DictLabelKey getGridAggrFieldsMin()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_AGGR_FIELDS_MIN_OTHERLABEL");
			return dlk;
		} //getGridAggrFieldsMin
		
		public static DictLabelKey getGridAggrFieldsSum()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_AGGR_FIELDS_SUM_OTHERLABEL");
			return dlk;
		} //getGridAggrFieldsSum
		
		public static DictLabelKey getGridFirstPageHeader()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_FIRST_PAGE_HEADER_OTHERLABEL");
			return dlk;
		} //getGridFirstPageHeader
		
		public static DictLabelKey getGridLastPageFooter()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_LAST_PAGE_FOOTER_OTHERLABEL");
			return dlk;
		} //getGridLastPageFooter
		
		public static DictLabelKey getGridMainFooter()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_MAIN_FOOTER_OTHERLABEL");
			return dlk;
		} //getGridMainFooter
		
		public static DictLabelKey getGridMainHeader()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_MAIN_HEADER_OTHERLABEL");
			return dlk;
		} //getGridMainHeader
		
		public static DictLabelKey getGridPageFooter()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_PAGE_FOOTER_OTHERLABEL");
			return dlk;
		} //getGridPageFooter
		
		public static DictLabelKey getGridPageHeader()
		{
			DictLabelKey dlk = DictLabelKey.create("GRID_PAGE_HEADER_OTHERLABEL");
			return dlk;
		} //getGridPageHeader
		
		public static DictLabelKey getGroupByDetails()
		{
			DictLabelKey dlk = DictLabelKey.create("GROUP_BY_DETAILS_OTHERLABEL");
			return dlk;
		} //getGroupByDetails
		
		public static DictLabelKey getGroupByDialogListing()
		{
			DictLabelKey dlk = DictLabelKey.create("GROUP_BY_DIALOG_LISTING_OTHERLABEL");
			return dlk;
		} //getGroupByDialogListing
		
		public static DictLabelKey getGroupBy()
		{
			DictLabelKey dlk = DictLabelKey.create("GROUP_BY_OTHERLABEL");
			return dlk;
		} //getGroupBy
		
		public static DictLabelKey getGroupItemExpr()
		{
			DictLabelKey dlk = DictLabelKey.create("GROUP_ITEM_EXPR_OTHERLABEL");
			return dlk;
		} //getGroupItemExpr
		
		public static DictLabelKey getGroupItemKindExpr()
		{
			DictLabelKey dlk = DictLabelKey.create("GROUP_ITEM_KIND_EXPR_OTHERLABEL");
			return dlk;
		} //getGroupItemKindExpr
		
		public static DictLabelKey getGroupItemKindLink()
		{
			DictLabelKey dlk = DictLabelKey.create("GROUP_ITEM_KIND_LINK_OTHERLABEL");
			return dlk;
		} //getGroupItemKindLink
		
		public static DictLabelKey getGrsFileCheckboxText()
		{
			DictLabelKey dlk = DictLabelKey.create("GRS_FILE_CHECKBOX_TEXT_OTHERLABEL");
			return dlk;
		} //getGrsFileCheckboxText
		
		public static DictLabelKey getGuessWarningCaption()
		{
			DictLabelKey dlk = DictLabelKey.create("GUESS_WARNING_CAPTION_OTHERLABEL");
			return dlk;
		} //getGuessWarningCaption
		
		public static DictLabelKey getHangingIndentation()
		{
			DictLabelKey dlk = DictLabelKey.create("HANGING_INDENTATION_OTHERLABEL");
			return dlk;
		} //getHangingIndentation
		
		public static DictLabelKey getHeaderFooterDivider()
		{
			DictLabelKey dlk = DictLabelKey.create("HEADER_FOOTER_DIVIDER_OTHERLABEL");
			return dlk;
		} //getHeaderFooterDivider
		
		public static DictLabelKey getHideSelection()
		{
			DictLabelKey dlk = DictLabelKey.create("HIDE_SELECTION_OTHERLABEL");
			return dlk;
		} //getHideSelection
		
		public static DictLabelKey getHtabAlignCenter()
		{
			DictLabelKey dlk = DictLabelKey.create("HTAB_ALIGN_CENTER_OTHERLABEL");
			return dlk;
		} //getHtabAlignCenter
		
		public static DictLabelKey getHtabAlignLeft()
		{
			DictLabelKey dlk = DictLabelKey.create("HTAB_ALIGN_LEFT_OTHERLABEL");
			return dlk;
		} //getHtabAlignLeft
		
		public static DictLabelKey getHtabAlignRight()
		{
			DictLabelKey dlk = DictLabelKey.create("HTAB_ALIGN_RIGHT_OTHERLABEL");
			return dlk;
		} //getHtabAlignRight
		
		public static DictLabelKey getHtabDefSizeEmpty()
		{
			DictLabelKey dlk = DictLabelKey.create("HTAB_DEF_SIZE_EMPTY_OTHERLABEL");
			return dlk;
		} //getHtabDefSizeEmpty
		
		public static DictLabelKey getHtabSetTabs()
		{
			DictLabelKey dlk = DictLabelKey.create("HTAB_SET_TABS_OTHERLABEL");
			return dlk;
		} //getHtabSetTabs
		
		public static DictLabelKey getHtmlFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("HTML_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getHtmlFileFilterDescr
		
		public static DictLabelKey getImageFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getImageFileFilterDescr
		
		public static DictLabelKey getImageHorizontalScaleObject()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_HORIZONTAL_SCALE_OBJECT_OTHERLABEL");
			return dlk;
		} //getImageHorizontalScaleObject
		
		public static DictLabelKey getImageHorizontalScaleSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_HORIZONTAL_SCALE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getImageHorizontalScaleSubject
		
		public static DictLabelKey getImagePreserveRatio()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_PRESERVE_RATIO_OTHERLABEL");
			return dlk;
		} //getImagePreserveRatio
		
		public static DictLabelKey getImageSizeHeightObject()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_SIZE_HEIGHT_OBJECT_OTHERLABEL");
			return dlk;
		} //getImageSizeHeightObject
		
		public static DictLabelKey getImageSizeHeightSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_SIZE_HEIGHT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getImageSizeHeightSubject
		
		public static DictLabelKey getImageSizeWidthObject()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_SIZE_WIDTH_OBJECT_OTHERLABEL");
			return dlk;
		} //getImageSizeWidthObject
		
		public static DictLabelKey getImageSizeWidthSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_SIZE_WIDTH_SUBJECT_OTHERLABEL");
			return dlk;
		} //getImageSizeWidthSubject
		
		public static DictLabelKey getImageVerticalScaleObject()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_VERTICAL_SCALE_OBJECT_OTHERLABEL");
			return dlk;
		} //getImageVerticalScaleObject
		
		public static DictLabelKey getImageVerticalScaleSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("IMAGE_VERTICAL_SCALE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getImageVerticalScaleSubject
		
		public static DictLabelKey getImportWizardAdvancedExpressionSupport()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_ADVANCED_EXPRESSION_SUPPORT_OTHERLABEL");
			return dlk;
		} //getImportWizardAdvancedExpressionSupport
		
		public static DictLabelKey getImportWizardChooseSource()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_CHOOSE_SOURCE_OTHERLABEL");
			return dlk;
		} //getImportWizardChooseSource
		
		public static DictLabelKey getImportWizardDatasourcesHistory()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_DATASOURCES_HISTORY_OTHERLABEL");
			return dlk;
		} //getImportWizardDatasourcesHistory
		
		public static DictLabelKey getImportWizardDataLimitAll()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_ALL_OTHERLABEL");
			return dlk;
		} //getImportWizardDataLimitAll
		
		public static DictLabelKey getImportWizardDataLimitGet()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_GET_OTHERLABEL");
			return dlk;
		} //getImportWizardDataLimitGet
		
		public static DictLabelKey getImportWizardDataLimitNotMoreThan()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_NOT_MORE_THAN_OTHERLABEL");
			return dlk;
		} //getImportWizardDataLimitNotMoreThan
		
		public static DictLabelKey getImportWizardDataLimitRecords()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_RECORDS_OTHERLABEL");
			return dlk;
		} //getImportWizardDataLimitRecords
		
		public static DictLabelKey getImportWizardDataSource()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_DATA_SOURCE_OTHERLABEL");
			return dlk;
		} //getImportWizardDataSource
		
		public static DictLabelKey getImportWizardHistoryRadioButton()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_HISTORY_RADIO_BUTTON_OTHERLABEL");
			return dlk;
		} //getImportWizardHistoryRadioButton
		
		public static DictLabelKey getImportWizardNewDatasourceName()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_NEW_DATASOURCE_NAME_OTHERLABEL");
			return dlk;
		} //getImportWizardNewDatasourceName
		
		public static DictLabelKey getImportWizardNewDsnName()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_NEW_DSN_NAME_OTHERLABEL");
			return dlk;
		} //getImportWizardNewDsnName
		
		public static DictLabelKey getImportWizardNewParameterName()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_NEW_PARAMETER_NAME_OTHERLABEL");
			return dlk;
		} //getImportWizardNewParameterName
		
		public static DictLabelKey getImportWizardOdbcTypeDriver()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_ODBC_TYPE_DRIVER_OTHERLABEL");
			return dlk;
		} //getImportWizardOdbcTypeDriver
		
		public static DictLabelKey getImportWizardOdbcTypeDsn()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_ODBC_TYPE_DSN_OTHERLABEL");
			return dlk;
		} //getImportWizardOdbcTypeDsn
		
		public static DictLabelKey getImportWizardOdbcTypeFileDsn()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_ODBC_TYPE_FILE_DSN_OTHERLABEL");
			return dlk;
		} //getImportWizardOdbcTypeFileDsn
		
		public static DictLabelKey getImportWizardParameterTitle()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_PARAMETER_TITLE_OTHERLABEL");
			return dlk;
		} //getImportWizardParameterTitle
		
		public static DictLabelKey getImportWizardRecentlyUsed()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_RECENTLY_USED_OTHERLABEL");
			return dlk;
		} //getImportWizardRecentlyUsed
		
		public static DictLabelKey getImportWizardSourceDb2()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_SOURCE_DB2_OTHERLABEL");
			return dlk;
		} //getImportWizardSourceDb2
		
		public static DictLabelKey getImportWizardSourceLotus()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_SOURCE_LOTUS_OTHERLABEL");
			return dlk;
		} //getImportWizardSourceLotus
		
		public static DictLabelKey getImportWizardSourceMssql()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_SOURCE_MSSQL_OTHERLABEL");
			return dlk;
		} //getImportWizardSourceMssql
		
		public static DictLabelKey getImportWizardSourceOdbc()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_SOURCE_ODBC_OTHERLABEL");
			return dlk;
		} //getImportWizardSourceOdbc
		
		public static DictLabelKey getImportWizardSourceOracle()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_SOURCE_ORACLE_OTHERLABEL");
			return dlk;
		} //getImportWizardSourceOracle
		
		public static DictLabelKey getImportWizardSourceXml()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_SOURCE_XML_OTHERLABEL");
			return dlk;
		} //getImportWizardSourceXml
		
		public static DictLabelKey getImportWizardSqlCommand()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_SQL_COMMAND_OTHERLABEL");
			return dlk;
		} //getImportWizardSqlCommand
		
		public static DictLabelKey getImportWizardTrustedConnectionChkbox()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_TRUSTED_CONNECTION_CHKBOX_OTHERLABEL");
			return dlk;
		} //getImportWizardTrustedConnectionChkbox
		
		public static DictLabelKey getImportWizardWorkOffline()
		{
			DictLabelKey dlk = DictLabelKey.create("IMPORT_WIZARD_WORK_OFFLINE_OTHERLABEL");
			return dlk;
		} //getImportWizardWorkOffline
		
		public static DictLabelKey getIndentationByObject()
		{
			DictLabelKey dlk = DictLabelKey.create("INDENTATION_BY_OBJECT_OTHERLABEL");
			return dlk;
		} //getIndentationByObject
		
		public static DictLabelKey getIndentationBySubject()
		{
			DictLabelKey dlk = DictLabelKey.create("INDENTATION_BY_SUBJECT_OTHERLABEL");
			return dlk;
		} //getIndentationBySubject
		
		public static DictLabelKey getIndentationLeftObject()
		{
			DictLabelKey dlk = DictLabelKey.create("INDENTATION_LEFT_OBJECT_OTHERLABEL");
			return dlk;
		} //getIndentationLeftObject
		
		public static DictLabelKey getIndentationLeftSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("INDENTATION_LEFT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getIndentationLeftSubject
		
		public static DictLabelKey getIndentationRightObject()
		{
			DictLabelKey dlk = DictLabelKey.create("INDENTATION_RIGHT_OBJECT_OTHERLABEL");
			return dlk;
		} //getIndentationRightObject
		
		public static DictLabelKey getIndentationRightSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("INDENTATION_RIGHT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getIndentationRightSubject
		
		public static DictLabelKey getInformation()
		{
			DictLabelKey dlk = DictLabelKey.create("INFORMATION_OTHERLABEL");
			return dlk;
		} //getInformation
		
		public static DictLabelKey getInsertDomain()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_DOMAIN_OTHERLABEL");
			return dlk;
		} //getInsertDomain
		
		public static DictLabelKey getInsertLink()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_LINK_OTHERLABEL");
			return dlk;
		} //getInsertLink
		
		public static DictLabelKey getInsertPageNumberAlignCenter()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PAGE_NUMBER_ALIGN_CENTER_OTHERLABEL");
			return dlk;
		} //getInsertPageNumberAlignCenter
		
		public static DictLabelKey getInsertPageNumberAlignLeft()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PAGE_NUMBER_ALIGN_LEFT_OTHERLABEL");
			return dlk;
		} //getInsertPageNumberAlignLeft
		
		public static DictLabelKey getInsertPageNumberAlignRight()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PAGE_NUMBER_ALIGN_RIGHT_OTHERLABEL");
			return dlk;
		} //getInsertPageNumberAlignRight
		
		public static DictLabelKey getInsertPageNumberDialog()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PAGE_NUMBER_DIALOG_OTHERLABEL");
			return dlk;
		} //getInsertPageNumberDialog
		
		public static DictLabelKey getInsertPageNumberFirst()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PAGE_NUMBER_FIRST_OTHERLABEL");
			return dlk;
		} //getInsertPageNumberFirst
		
		public static DictLabelKey getInsertPageNumberLast()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PAGE_NUMBER_LAST_OTHERLABEL");
			return dlk;
		} //getInsertPageNumberLast
		
		public static DictLabelKey getInsertPageNumberOptions()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PAGE_NUMBER_OPTIONS_OTHERLABEL");
			return dlk;
		} //getInsertPageNumberOptions
		
		public static DictLabelKey getInsertPageNumberPlaceFooter()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PAGE_NUMBER_PLACE_FOOTER_OTHERLABEL");
			return dlk;
		} //getInsertPageNumberPlaceFooter
		
		public static DictLabelKey getInsertPageNumberPlaceHeader()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PAGE_NUMBER_PLACE_HEADER_OTHERLABEL");
			return dlk;
		} //getInsertPageNumberPlaceHeader
		
		public static DictLabelKey getInsertProcedure()
		{
			DictLabelKey dlk = DictLabelKey.create("INSERT_PROCEDURE_OTHERLABEL");
			return dlk;
		} //getInsertProcedure
		
		public static DictLabelKey getInvalidBottomMargin()
		{
			DictLabelKey dlk = DictLabelKey.create("INVALID_BOTTOM_MARGIN_OTHERLABEL");
			return dlk;
		} //getInvalidBottomMargin
		
		public static DictLabelKey getInvalidLeftMargin()
		{
			DictLabelKey dlk = DictLabelKey.create("INVALID_LEFT_MARGIN_OTHERLABEL");
			return dlk;
		} //getInvalidLeftMargin
		
		public static DictLabelKey getInvalidRightMargin()
		{
			DictLabelKey dlk = DictLabelKey.create("INVALID_RIGHT_MARGIN_OTHERLABEL");
			return dlk;
		} //getInvalidRightMargin
		
		public static DictLabelKey getInvalidTopMargin()
		{
			DictLabelKey dlk = DictLabelKey.create("INVALID_TOP_MARGIN_OTHERLABEL");
			return dlk;
		} //getInvalidTopMargin
		
		/// <summary>
		/// Short keys such as IN, IS, AND and OR are whole dictionary entries of their own, not
		/// prefixes of longer keys like IS_EMPTY.
		/// </summary>
		public static DictLabelKey getIn()
		{
			DictLabelKey dlk = DictLabelKey.create("IN_OTHERLABEL");
			return dlk;
		} //getIn
		
		public static DictLabelKey getIsEmpty()
		{
			DictLabelKey dlk = DictLabelKey.create("IS_EMPTY_OTHERLABEL");
			return dlk;
		} //getIsEmpty
		
		public static DictLabelKey getIsNotEmpty()
		{
			DictLabelKey dlk = DictLabelKey.create("IS_NOT_EMPTY_OTHERLABEL");
			return dlk;
		} //getIsNotEmpty
		
		public static DictLabelKey getIs()
		{
			DictLabelKey dlk = DictLabelKey.create("IS_OTHERLABEL");
			return dlk;
		} //getIs
		
		public static DictLabelKey getIsTreeEditable()
		{
			DictLabelKey dlk = DictLabelKey.create("IS_TREE_EDITABLE_OTHERLABEL");
			return dlk;
		} //getIsTreeEditable
		
		public static DictLabelKey getLanguage()
		{
			DictLabelKey dlk = DictLabelKey.create("LANGUAGE_OTHERLABEL");
			return dlk;
		} //getLanguage
		
		public static DictLabelKey getLangArg()
		{
			DictLabelKey dlk = DictLabelKey.create("LANG_ARG_OTHERLABEL");
			return dlk;
		} //getLangArg
		
		public static DictLabelKey getLastPageHeaders()
		{
			DictLabelKey dlk = DictLabelKey.create("LAST_PAGE_HEADERS_OTHERLABEL");
			return dlk;
		} //getLastPageHeaders
		
		public static DictLabelKey getLeft()
		{
			DictLabelKey dlk = DictLabelKey.create("LEFT_OTHERLABEL");
			return dlk;
		} //getLeft
		
		public static DictLabelKey getLeftPageMarginObject()
		{
			DictLabelKey dlk = DictLabelKey.create("LEFT_PAGE_MARGIN_OBJECT_OTHERLABEL");
			return dlk;
		} //getLeftPageMarginObject
		
		public static DictLabelKey getLeftPageMarginSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("LEFT_PAGE_MARGIN_SUBJECT_OTHERLABEL");
			return dlk;
		} //getLeftPageMarginSubject
		
		public static DictLabelKey getLengthArg()
		{
			DictLabelKey dlk = DictLabelKey.create("LENGTH_ARG_OTHERLABEL");
			return dlk;
		} //getLengthArg
		
		public static DictLabelKey getLimitNeighbour()
		{
			DictLabelKey dlk = DictLabelKey.create("LIMIT_NEIGHBOUR_OTHERLABEL");
			return dlk;
		} //getLimitNeighbour
		
		public static DictLabelKey getLimitNoLimit()
		{
			DictLabelKey dlk = DictLabelKey.create("LIMIT_NO_LIMIT_OTHERLABEL");
			return dlk;
		} //getLimitNoLimit
		
		public static DictLabelKey getLinespacingAtObject()
		{
			DictLabelKey dlk = DictLabelKey.create("LINESPACING_AT_OBJECT_OTHERLABEL");
			return dlk;
		} //getLinespacingAtObject
		
		public static DictLabelKey getLinespacingAtSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("LINESPACING_AT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getLinespacingAtSubject
		
		public static DictLabelKey getListings()
		{
			DictLabelKey dlk = DictLabelKey.create("LISTINGS_OTHERLABEL");
			return dlk;
		} //getListings
		
		public static DictLabelKey getLocalUfsOptions()
		{
			DictLabelKey dlk = DictLabelKey.create("LOCAL_UFS_OPTIONS_OTHERLABEL");
			return dlk;
		} //getLocalUfsOptions
		
		public static DictLabelKey getLotusDbObject()
		{
			DictLabelKey dlk = DictLabelKey.create("LOTUS_DB_OBJECT_OTHERLABEL");
			return dlk;
		} //getLotusDbObject
		
		public static DictLabelKey getMarginsDivider()
		{
			DictLabelKey dlk = DictLabelKey.create("MARGINS_DIVIDER_OTHERLABEL");
			return dlk;
		} //getMarginsDivider
		
		public static DictLabelKey getMaxFilter()
		{
			DictLabelKey dlk = DictLabelKey.create("MAX_FILTER_OTHERLABEL");
			return dlk;
		} //getMaxFilter
		
		public static DictLabelKey getMax()
		{
			DictLabelKey dlk = DictLabelKey.create("MAX_OTHERLABEL");
			return dlk;
		} //getMax
		
		public static DictLabelKey getMessageError()
		{
			DictLabelKey dlk = DictLabelKey.create("MESSAGE_ERROR_OTHERLABEL");
			return dlk;
		} //getMessageError
		
		public static DictLabelKey getMessageInformation()
		{
			DictLabelKey dlk = DictLabelKey.create("MESSAGE_INFORMATION_OTHERLABEL");
			return dlk;
		} //getMessageInformation
		
		public static DictLabelKey getMessageWarning()
		{
			DictLabelKey dlk = DictLabelKey.create("MESSAGE_WARNING_OTHERLABEL");
			return dlk;
		} //getMessageWarning
		
		public static DictLabelKey getMetadataAddOnlyNewElems()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ADD_ONLY_NEW_ELEMS_OTHERLABEL");
			return dlk;
		} //getMetadataAddOnlyNewElems
		
		public static DictLabelKey getMetadataAddWholeNewSchema()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ADD_WHOLE_NEW_SCHEMA_OTHERLABEL");
			return dlk;
		} //getMetadataAddWholeNewSchema
		
		public static DictLabelKey getMetadataAttrNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ATTR_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataAttrNameObject
		
		public static DictLabelKey getMetadataAttrSqlNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ATTR_SQL_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataAttrSqlNameObject
		
		public static DictLabelKey getMetadataAttrTypeObject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ATTR_TYPE_OBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataAttrTypeObject
		
		public static DictLabelKey getMetadataAutoRetrieving()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_AUTO_RETRIEVING_OTHERLABEL");
			return dlk;
		} //getMetadataAutoRetrieving
		
		public static DictLabelKey getMetadataConflicts()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_CONFLICTS_OTHERLABEL");
			return dlk;
		} //getMetadataConflicts
		
		public static DictLabelKey getMetadataCustom()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_CUSTOM_OTHERLABEL");
			return dlk;
		} //getMetadataCustom
		
		public static DictLabelKey getMetadataDiffAttrs()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_ATTRS_OTHERLABEL");
			return dlk;
		} //getMetadataDiffAttrs
		
		public static DictLabelKey getMetadataDiffDataSet()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_DATA_SET_OTHERLABEL");
			return dlk;
		} //getMetadataDiffDataSet
		
		public static DictLabelKey getMetadataDiffEntFilter()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_ENT_FILTER_OTHERLABEL");
			return dlk;
		} //getMetadataDiffEntFilter
		
		public static DictLabelKey getMetadataDiffEqcols()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_EQCOLS_OTHERLABEL");
			return dlk;
		} //getMetadataDiffEqcols
		
		public static DictLabelKey getMetadataDiffFuncKind()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_FUNC_KIND_OTHERLABEL");
			return dlk;
		} //getMetadataDiffFuncKind
		
		public static DictLabelKey getMetadataDiffFuncParams()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_FUNC_PARAMS_OTHERLABEL");
			return dlk;
		} //getMetadataDiffFuncParams
		
		public static DictLabelKey getMetadataDiffFuncResult()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_FUNC_RESULT_OTHERLABEL");
			return dlk;
		} //getMetadataDiffFuncResult
		
		public static DictLabelKey getMetadataDiffPk()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_PK_OTHERLABEL");
			return dlk;
		} //getMetadataDiffPk
		
		public static DictLabelKey getMetadataDiffQty()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_QTY_OTHERLABEL");
			return dlk;
		} //getMetadataDiffQty
		
		public static DictLabelKey getMetadataDiffQuery()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_QUERY_OTHERLABEL");
			return dlk;
		} //getMetadataDiffQuery
		
		public static DictLabelKey getMetadataDiffRelEnts()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_REL_ENTS_OTHERLABEL");
			return dlk;
		} //getMetadataDiffRelEnts
		
		public static DictLabelKey getMetadataDiffUnion()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_DIFF_UNION_OTHERLABEL");
			return dlk;
		} //getMetadataDiffUnion
		
		public static DictLabelKey getMetadataEmptyColumnName()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_EMPTY_COLUMN_NAME_OTHERLABEL");
			return dlk;
		} //getMetadataEmptyColumnName
		
		public static DictLabelKey getMetadataEntities()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ENTITIES_OTHERLABEL");
			return dlk;
		} //getMetadataEntities
		
		public static DictLabelKey getMetadataEntityDriverNamed()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ENTITY_DRIVER_NAMED_OTHERLABEL");
			return dlk;
		} //getMetadataEntityDriverNamed
		
		public static DictLabelKey getMetadataEntityDriverNormal()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ENTITY_DRIVER_NORMAL_OTHERLABEL");
			return dlk;
		} //getMetadataEntityDriverNormal
		
		public static DictLabelKey getMetadataEntityNamedDriverNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ENTITY_NAMED_DRIVER_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataEntityNamedDriverNameObject
		
		public static DictLabelKey getMetadataEntityStatusNotChecked()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ENTITY_STATUS_NOT_CHECKED_OTHERLABEL");
			return dlk;
		} //getMetadataEntityStatusNotChecked
		
		public static DictLabelKey getMetadataEntityStatusOk()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ENTITY_STATUS_OK_OTHERLABEL");
			return dlk;
		} //getMetadataEntityStatusOk
		
		public static DictLabelKey getMetadataEntityStatusWrong()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_ENTITY_STATUS_WRONG_OTHERLABEL");
			return dlk;
		} //getMetadataEntityStatusWrong
		
		public static DictLabelKey getMetadataFunctionReturnEntity()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUNCTION_RETURN_ENTITY_OTHERLABEL");
			return dlk;
		} //getMetadataFunctionReturnEntity
		
		public static DictLabelKey getMetadataFunctionSimpleTypeValue()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUNCTION_SIMPLE_TYPE_VALUE_OTHERLABEL");
			return dlk;
		} //getMetadataFunctionSimpleTypeValue
		
		public static DictLabelKey getMetadataFunctionStatusOk()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUNCTION_STATUS_OK_OTHERLABEL");
			return dlk;
		} //getMetadataFunctionStatusOk
		
		public static DictLabelKey getMetadataFunctionStatusWrong()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUNCTION_STATUS_WRONG_OTHERLABEL");
			return dlk;
		} //getMetadataFunctionStatusWrong
		
		public static DictLabelKey getMetadataFunctionTableType()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUNCTION_TABLE_TYPE_OTHERLABEL");
			return dlk;
		} //getMetadataFunctionTableType
		
		public static DictLabelKey getMetadataFunctionType()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUNCTION_TYPE_OTHERLABEL");
			return dlk;
		} //getMetadataFunctionType
		
		public static DictLabelKey getMetadataFunctionUnknownType()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUNCTION_UNKNOWN_TYPE_OTHERLABEL");
			return dlk;
		} //getMetadataFunctionUnknownType
		
		public static DictLabelKey getMetadataFuncEntConflict()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUNC_ENT_CONFLICT_OTHERLABEL");
			return dlk;
		} //getMetadataFuncEntConflict
		
		public static DictLabelKey getMetadataFuns()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUNS_OTHERLABEL");
			return dlk;
		} //getMetadataFuns
		
		public static DictLabelKey getMetadataFunMappingNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUN_MAPPING_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataFunMappingNameObject
		
		public static DictLabelKey getMetadataFunNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_FUN_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataFunNameObject
		
		public static DictLabelKey getMetadataLeaveOldSchema()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_LEAVE_OLD_SCHEMA_OTHERLABEL");
			return dlk;
		} //getMetadataLeaveOldSchema
		
		public static DictLabelKey getMetadataNameSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NAME_SUBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataNameSubject
		
		public static DictLabelKey getMetadataNewAttrs()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_ATTRS_OTHERLABEL");
			return dlk;
		} //getMetadataNewAttrs
		
		public static DictLabelKey getMetadataNewAttrInitialName()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_ATTR_INITIAL_NAME_OTHERLABEL");
			return dlk;
		} //getMetadataNewAttrInitialName
		
		public static DictLabelKey getMetadataNewDataSet()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_DATA_SET_OTHERLABEL");
			return dlk;
		} //getMetadataNewDataSet
		
		public static DictLabelKey getMetadataNewElemsQuestion()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_ELEMS_QUESTION_OTHERLABEL");
			return dlk;
		} //getMetadataNewElemsQuestion
		
		public static DictLabelKey getMetadataNewEntity()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_ENTITY_OTHERLABEL");
			return dlk;
		} //getMetadataNewEntity
		
		public static DictLabelKey getMetadataNewEntityWithFilter()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_ENTITY_WITH_FILTER_OTHERLABEL");
			return dlk;
		} //getMetadataNewEntityWithFilter
		
		public static DictLabelKey getMetadataNewFunc()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_FUNC_OTHERLABEL");
			return dlk;
		} //getMetadataNewFunc
		
		public static DictLabelKey getMetadataNewFuncRetDataSet()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_FUNC_RET_DATA_SET_OTHERLABEL");
			return dlk;
		} //getMetadataNewFuncRetDataSet
		
		public static DictLabelKey getMetadataNewFunInitialName()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_FUN_INITIAL_NAME_OTHERLABEL");
			return dlk;
		} //getMetadataNewFunInitialName
		
		public static DictLabelKey getMetadataNewRelation()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_RELATION_OTHERLABEL");
			return dlk;
		} //getMetadataNewRelation
		
		public static DictLabelKey getMetadataNewRelInitialName()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_REL_INITIAL_NAME_OTHERLABEL");
			return dlk;
		} //getMetadataNewRelInitialName
		
		public static DictLabelKey getMetadataNewSqlEntity()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_SQL_ENTITY_OTHERLABEL");
			return dlk;
		} //getMetadataNewSqlEntity
		
		public static DictLabelKey getMetadataNewSqlUnionEntity()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_NEW_SQL_UNION_ENTITY_OTHERLABEL");
			return dlk;
		} //getMetadataNewSqlUnionEntity
		
		public static DictLabelKey getMetadataParamNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_PARAM_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataParamNameObject
		
		public static DictLabelKey getMetadataPosInvalid()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_POS_INVALID_OTHERLABEL");
			return dlk;
		} //getMetadataPosInvalid
		
		public static DictLabelKey getMetadataPosSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_POS_SUBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataPosSubject
		
		public static DictLabelKey getMetadataProcedureType()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_PROCEDURE_TYPE_OTHERLABEL");
			return dlk;
		} //getMetadataProcedureType
		
		public static DictLabelKey getMetadataRels()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_RELS_OTHERLABEL");
			return dlk;
		} //getMetadataRels
		
		public static DictLabelKey getMetadataRelNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_REL_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataRelNameObject
		
		public static DictLabelKey getMetadataRelQtyMany()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_REL_QTY_MANY_OTHERLABEL");
			return dlk;
		} //getMetadataRelQtyMany
		
		public static DictLabelKey getMetadataRelQtyOneOrNull()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_REL_QTY_ONE_OR_NULL_OTHERLABEL");
			return dlk;
		} //getMetadataRelQtyOneOrNull
		
		public static DictLabelKey getMetadataRelQtyOne()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_REL_QTY_ONE_OTHERLABEL");
			return dlk;
		} //getMetadataRelQtyOne
		
		public static DictLabelKey getMetadataRelQtyTo()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_REL_QTY_TO_OTHERLABEL");
			return dlk;
		} //getMetadataRelQtyTo
		
		public static DictLabelKey getMetadataSqlNameSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_SQL_NAME_SUBJECT_OTHERLABEL");
			return dlk;
		} //getMetadataSqlNameSubject
		
		public static DictLabelKey getMetadataSubtitle()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_SUBTITLE_OTHERLABEL");
			return dlk;
		} //getMetadataSubtitle
		
		public static DictLabelKey getMetadataUnionEntityEdit()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_UNION_ENTITY_EDIT_OTHERLABEL");
			return dlk;
		} //getMetadataUnionEntityEdit
		
		public static DictLabelKey getMetadataUnionEntityNew()
		{
			DictLabelKey dlk = DictLabelKey.create("METADATA_UNION_ENTITY_NEW_OTHERLABEL");
			return dlk;
		} //getMetadataUnionEntityNew
		
		public static DictLabelKey getMinFilter()
		{
			DictLabelKey dlk = DictLabelKey.create("MIN_FILTER_OTHERLABEL");
			return dlk;
		} //getMinFilter
		
		public static DictLabelKey getMin()
		{
			DictLabelKey dlk = DictLabelKey.create("MIN_OTHERLABEL");
			return dlk;
		} //getMin
		
		public static DictLabelKey getModification()
		{
			DictLabelKey dlk = DictLabelKey.create("MODIFICATION_OTHERLABEL");
			return dlk;
		} //getModification
		
		public static DictLabelKey getMultipleSpacing()
		{
			DictLabelKey dlk = DictLabelKey.create("MULTIPLE_SPACING_OTHERLABEL");
			return dlk;
		} //getMultipleSpacing
		
		public static DictLabelKey getName()
		{
			DictLabelKey dlk = DictLabelKey.create("NAME_OTHERLABEL");
			return dlk;
		} //getName
		
		public static DictLabelKey getNegElems()
		{
			DictLabelKey dlk = DictLabelKey.create("NEG_ELEMS_OTHERLABEL");
			return dlk;
		} //getNegElems
		
		public static DictLabelKey getNegFormatMinus()
		{
			DictLabelKey dlk = DictLabelKey.create("NEG_FORMAT_MINUS_OTHERLABEL");
			return dlk;
		} //getNegFormatMinus
		
		public static DictLabelKey getNegFormatParenthesis()
		{
			DictLabelKey dlk = DictLabelKey.create("NEG_FORMAT_PARENTHESIS_OTHERLABEL");
			return dlk;
		} //getNegFormatParenthesis
		
		public static DictLabelKey getNeverAdd()
		{
			DictLabelKey dlk = DictLabelKey.create("NEVER_ADD_OTHERLABEL");
			return dlk;
		} //getNeverAdd
		
		public static DictLabelKey getNewElement()
		{
			DictLabelKey dlk = DictLabelKey.create("NEW_ELEMENT_OTHERLABEL");
			return dlk;
		} //getNewElement
		
		public static DictLabelKey getNewFolderInitName()
		{
			DictLabelKey dlk = DictLabelKey.create("NEW_FOLDER_INIT_NAME_OTHERLABEL");
			return dlk;
		} //getNewFolderInitName
		
		public static DictLabelKey getNewFolderName()
		{
			DictLabelKey dlk = DictLabelKey.create("NEW_FOLDER_NAME_OTHERLABEL");
			return dlk;
		} //getNewFolderName
		
		public static DictLabelKey getNewFolder()
		{
			DictLabelKey dlk = DictLabelKey.create("NEW_FOLDER_OTHERLABEL");
			return dlk;
		} //getNewFolder
		
		public static DictLabelKey getNewLinkName()
		{
			DictLabelKey dlk = DictLabelKey.create("NEW_LINK_NAME_OTHERLABEL");
			return dlk;
		} //getNewLinkName
		
		public static DictLabelKey getNoneGroup()
		{
			DictLabelKey dlk = DictLabelKey.create("NONE_GROUP_OTHERLABEL");
			return dlk;
		} //getNoneGroup
		
		public static DictLabelKey getNoneIndentation()
		{
			DictLabelKey dlk = DictLabelKey.create("NONE_INDENTATION_OTHERLABEL");
			return dlk;
		} //getNoneIndentation
		
		public static DictLabelKey getNone()
		{
			DictLabelKey dlk = DictLabelKey.create("NONE_OTHERLABEL");
			return dlk;
		} //getNone
		
		public static DictLabelKey getNotFound()
		{
			DictLabelKey dlk = DictLabelKey.create("NOT_FOUND_OTHERLABEL");
			return dlk;
		} //getNotFound
		
		public static DictLabelKey getNotShowOther()
		{
			DictLabelKey dlk = DictLabelKey.create("NOT_SHOW_OTHER_OTHERLABEL");
			return dlk;
		} //getNotShowOther
		
		public static DictLabelKey getNoChangesSpacing()
		{
			DictLabelKey dlk = DictLabelKey.create("NO_CHANGES_SPACING_OTHERLABEL");
			return dlk;
		} //getNoChangesSpacing
		
		public static DictLabelKey getNumberOfRecord()
		{
			DictLabelKey dlk = DictLabelKey.create("NUMBER_OF_RECORD_OTHERLABEL");
			return dlk;
		} //getNumberOfRecord
		
		public static DictLabelKey getOddlParamBoolType()
		{
			DictLabelKey dlk = DictLabelKey.create("ODDL_PARAM_BOOL_TYPE_OTHERLABEL");
			return dlk;
		} //getOddlParamBoolType
		
		public static DictLabelKey getOddlParamDateType()
		{
			DictLabelKey dlk = DictLabelKey.create("ODDL_PARAM_DATE_TYPE_OTHERLABEL");
			return dlk;
		} //getOddlParamDateType
		
		public static DictLabelKey getOddlParamIsList()
		{
			DictLabelKey dlk = DictLabelKey.create("ODDL_PARAM_IS_LIST_OTHERLABEL");
			return dlk;
		} //getOddlParamIsList
		
		public static DictLabelKey getOddlParamNumType()
		{
			DictLabelKey dlk = DictLabelKey.create("ODDL_PARAM_NUM_TYPE_OTHERLABEL");
			return dlk;
		} //getOddlParamNumType
		
		public static DictLabelKey getOddlParamTextType()
		{
			DictLabelKey dlk = DictLabelKey.create("ODDL_PARAM_TEXT_TYPE_OTHERLABEL");
			return dlk;
		} //getOddlParamTextType
		
		public static DictLabelKey getOldReportFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("OLD_REPORT_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getOldReportFileFilterDescr
		
		public static DictLabelKey getOledbDatasourceName()
		{
			DictLabelKey dlk = DictLabelKey.create("OLEDB_DATASOURCE_NAME_OTHERLABEL");
			return dlk;
		} //getOledbDatasourceName
		
		public static DictLabelKey getOledbProviderName()
		{
			DictLabelKey dlk = DictLabelKey.create("OLEDB_PROVIDER_NAME_OTHERLABEL");
			return dlk;
		} //getOledbProviderName
		
		public static DictLabelKey getOneandahalfSpacing()
		{
			DictLabelKey dlk = DictLabelKey.create("ONEANDAHALF_SPACING_OTHERLABEL");
			return dlk;
		} //getOneandahalfSpacing
		
		public static DictLabelKey getOpenRemoteDocMenuName()
		{
			DictLabelKey dlk = DictLabelKey.create("OPEN_REMOTE_DOC_MENU_NAME_OTHERLABEL");
			return dlk;
		} //getOpenRemoteDocMenuName
		
		public static DictLabelKey getOraDriverName()
		{
			DictLabelKey dlk = DictLabelKey.create("ORA_DRIVER_NAME_OTHERLABEL");
			return dlk;
		} //getOraDriverName
		
		public static DictLabelKey getOr()
		{
			DictLabelKey dlk = DictLabelKey.create("OR_OTHERLABEL");
			return dlk;
		} //getOr
		
		public static DictLabelKey getOtherElems()
		{
			DictLabelKey dlk = DictLabelKey.create("OTHER_ELEMS_OTHERLABEL");
			return dlk;
		} //getOtherElems
		
		public static DictLabelKey getOtherNodes()
		{
			DictLabelKey dlk = DictLabelKey.create("OTHER_NODES_OTHERLABEL");
			return dlk;
		} //getOtherNodes
		
		public static DictLabelKey getOwnerPasswdConfirmObject()
		{
			DictLabelKey dlk = DictLabelKey.create("OWNER_PASSWD_CONFIRM_OBJECT_OTHERLABEL");
			return dlk;
		} //getOwnerPasswdConfirmObject
		
		public static DictLabelKey getOwnerPasswdObject()
		{
			DictLabelKey dlk = DictLabelKey.create("OWNER_PASSWD_OBJECT_OTHERLABEL");
			return dlk;
		} //getOwnerPasswdObject
		
		public static DictLabelKey getPageFooterObject()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_FOOTER_OBJECT_OTHERLABEL");
			return dlk;
		} //getPageFooterObject
		
		public static DictLabelKey getPageFooter()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_FOOTER_OTHERLABEL");
			return dlk;
		} //getPageFooter
		
		public static DictLabelKey getPageFooterSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_FOOTER_SUBJECT_OTHERLABEL");
			return dlk;
		} //getPageFooterSubject
		
		public static DictLabelKey getPageHeaderObject()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_HEADER_OBJECT_OTHERLABEL");
			return dlk;
		} //getPageHeaderObject
		
		public static DictLabelKey getPageHeader()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_HEADER_OTHERLABEL");
			return dlk;
		} //getPageHeader
		
		public static DictLabelKey getPageHeaderSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_HEADER_SUBJECT_OTHERLABEL");
			return dlk;
		} //getPageHeaderSubject
		
		public static DictLabelKey getPageHeightObject()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_HEIGHT_OBJECT_OTHERLABEL");
			return dlk;
		} //getPageHeightObject
		
		public static DictLabelKey getPageHeightSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_HEIGHT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getPageHeightSubject
		
		public static DictLabelKey getPageLandscapeOrient()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_LANDSCAPE_ORIENT_OTHERLABEL");
			return dlk;
		} //getPageLandscapeOrient
		
		public static DictLabelKey getPagePortraitOrient()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_PORTRAIT_ORIENT_OTHERLABEL");
			return dlk;
		} //getPagePortraitOrient
		
		public static DictLabelKey getPageSetupHeader()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_SETUP_HEADER_OTHERLABEL");
			return dlk;
		} //getPageSetupHeader
		
		public static DictLabelKey getPageWidthObject()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_WIDTH_OBJECT_OTHERLABEL");
			return dlk;
		} //getPageWidthObject
		
		public static DictLabelKey getPageWidthSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_WIDTH_SUBJECT_OTHERLABEL");
			return dlk;
		} //getPageWidthSubject
		
		public static DictLabelKey getPageWidthZoom()
		{
			DictLabelKey dlk = DictLabelKey.create("PAGE_WIDTH_ZOOM_OTHERLABEL");
			return dlk;
		} //getPageWidthZoom
		
		public static DictLabelKey getPaperDivider()
		{
			DictLabelKey dlk = DictLabelKey.create("PAPER_DIVIDER_OTHERLABEL");
			return dlk;
		} //getPaperDivider
		
		public static DictLabelKey getParameterArg()
		{
			DictLabelKey dlk = DictLabelKey.create("PARAMETER_ARG_OTHERLABEL");
			return dlk;
		} //getParameterArg
		
		public static DictLabelKey getParameter()
		{
			DictLabelKey dlk = DictLabelKey.create("PARAMETER_OTHERLABEL");
			return dlk;
		} //getParameter
		
		public static DictLabelKey getParameterType()
		{
			DictLabelKey dlk = DictLabelKey.create("PARAMETER_TYPE_OTHERLABEL");
			return dlk;
		} //getParameterType
		
		public static DictLabelKey getParamkindText()
		{
			DictLabelKey dlk = DictLabelKey.create("PARAMKIND_TEXT_OTHERLABEL");
			return dlk;
		} //getParamkindText
		
		public static DictLabelKey getParamNameChanging()
		{
			DictLabelKey dlk = DictLabelKey.create("PARAM_NAME_CHANGING_OTHERLABEL");
			return dlk;
		} //getParamNameChanging
		
		public static DictLabelKey getParamNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("PARAM_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getParamNameObject
		
		public static DictLabelKey getParamNameSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("PARAM_NAME_SUBJECT_OTHERLABEL");
			return dlk;
		} //getParamNameSubject
		
		public static DictLabelKey getParamValueObject()
		{
			DictLabelKey dlk = DictLabelKey.create("PARAM_VALUE_OBJECT_OTHERLABEL");
			return dlk;
		} //getParamValueObject
		
		public static DictLabelKey getParamValueSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("PARAM_VALUE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getParamValueSubject
		
		public static DictLabelKey getPasswordName()
		{
			DictLabelKey dlk = DictLabelKey.create("PASSWORD_NAME_OTHERLABEL");
			return dlk;
		} //getPasswordName
		
		public static DictLabelKey getPassObject()
		{
			DictLabelKey dlk = DictLabelKey.create("PASS_OBJECT_OTHERLABEL");
			return dlk;
		} //getPassObject
		
		public static DictLabelKey getPasteCondSelActionName()
		{
			DictLabelKey dlk = DictLabelKey.create("PASTE_COND_SEL_ACTION_NAME_OTHERLABEL");
			return dlk;
		} //getPasteCondSelActionName
		
		public static DictLabelKey getPaste()
		{
			DictLabelKey dlk = DictLabelKey.create("PASTE_OTHERLABEL");
			return dlk;
		} //getPaste
		
		public static DictLabelKey getPdfFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("PDF_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getPdfFileFilterDescr
		
		public static DictLabelKey getPdfObject()
		{
			DictLabelKey dlk = DictLabelKey.create("PDF_OBJECT_OTHERLABEL");
			return dlk;
		} //getPdfObject
		
		public static DictLabelKey getPermit()
		{
			DictLabelKey dlk = DictLabelKey.create("PERMIT_OTHERLABEL");
			return dlk;
		} //getPermit
		
		public static DictLabelKey getPersian()
		{
			DictLabelKey dlk = DictLabelKey.create("PERSIAN_OTHERLABEL");
			return dlk;
		} //getPersian
		
		public static DictLabelKey getPlainFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("PLAIN_FORMAT_OTHERLABEL");
			return dlk;
		} //getPlainFormat
		
		public static DictLabelKey getPositionArg()
		{
			DictLabelKey dlk = DictLabelKey.create("POSITION_ARG_OTHERLABEL");
			return dlk;
		} //getPositionArg
		
		public static DictLabelKey getPositivePrivileges()
		{
			DictLabelKey dlk = DictLabelKey.create("POSITIVE_PRIVILEGES_OTHERLABEL");
			return dlk;
		} //getPositivePrivileges
		
		public static DictLabelKey getPosElems()
		{
			DictLabelKey dlk = DictLabelKey.create("POS_ELEMS_OTHERLABEL");
			return dlk;
		} //getPosElems
		
		public static DictLabelKey getPreviewName()
		{
			DictLabelKey dlk = DictLabelKey.create("PREVIEW_NAME_OTHERLABEL");
			return dlk;
		} //getPreviewName
		
		public static DictLabelKey getPrimaryKey()
		{
			DictLabelKey dlk = DictLabelKey.create("PRIMARY_KEY_OTHERLABEL");
			return dlk;
		} //getPrimaryKey
		
		public static DictLabelKey getPrint()
		{
			DictLabelKey dlk = DictLabelKey.create("PRINT_OTHERLABEL");
			return dlk;
		} //getPrint
		
		public static DictLabelKey getPrintPreviewOnePage()
		{
			DictLabelKey dlk = DictLabelKey.create("PRINT_PREVIEW_ONE_PAGE_OTHERLABEL");
			return dlk;
		} //getPrintPreviewOnePage
		
		public static DictLabelKey getPrintPreviewTwoPages()
		{
			DictLabelKey dlk = DictLabelKey.create("PRINT_PREVIEW_TWO_PAGES_OTHERLABEL");
			return dlk;
		} //getPrintPreviewTwoPages
		
		public static DictLabelKey getPrivilegesActionName()
		{
			DictLabelKey dlk = DictLabelKey.create("PRIVILEGES_ACTION_NAME_OTHERLABEL");
			return dlk;
		} //getPrivilegesActionName
		
		public static DictLabelKey getPromptDescriptionDefault()
		{
			DictLabelKey dlk = DictLabelKey.create("PROMPT_DESCRIPTION_DEFAULT_OTHERLABEL");
			return dlk;
		} //getPromptDescriptionDefault
		
		public static DictLabelKey getPromptDialogAllHidden()
		{
			DictLabelKey dlk = DictLabelKey.create("PROMPT_DIALOG_ALL_HIDDEN_OTHERLABEL");
			return dlk;
		} //getPromptDialogAllHidden
		
		public static DictLabelKey getPromptLabelDefault()
		{
			DictLabelKey dlk = DictLabelKey.create("PROMPT_LABEL_DEFAULT_OTHERLABEL");
			return dlk;
		} //getPromptLabelDefault
		
		public static DictLabelKey getPromptRequired()
		{
			DictLabelKey dlk = DictLabelKey.create("PROMPT_REQUIRED_OTHERLABEL");
			return dlk;
		} //getPromptRequired
		
		public static DictLabelKey getPromptSettingsAdvancedTab()
		{
			DictLabelKey dlk = DictLabelKey.create("PROMPT_SETTINGS_ADVANCED_TAB_OTHERLABEL");
			return dlk;
		} //getPromptSettingsAdvancedTab
		
		public static DictLabelKey getPromptSettingsBasicTab()
		{
			DictLabelKey dlk = DictLabelKey.create("PROMPT_SETTINGS_BASIC_TAB_OTHERLABEL");
			return dlk;
		} //getPromptSettingsBasicTab
		
		public static DictLabelKey getProperties()
		{
			DictLabelKey dlk = DictLabelKey.create("PROPERTIES_OTHERLABEL");
			return dlk;
		} //getProperties
		
		public static DictLabelKey getPsFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("PS_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getPsFileFilterDescr
		
		public static DictLabelKey getRed()
		{
			DictLabelKey dlk = DictLabelKey.create("RED_OTHERLABEL");
			return dlk;
		} //getRed
		
		public static DictLabelKey getRegisterDialogInput()
		{
			DictLabelKey dlk = DictLabelKey.create("REGISTER_DIALOG_INPUT_OTHERLABEL");
			return dlk;
		} //getRegisterDialogInput
		
		public static DictLabelKey getRegistrationCodeObject()
		{
			DictLabelKey dlk = DictLabelKey.create("REGISTRATION_CODE_OBJECT_OTHERLABEL");
			return dlk;
		} //getRegistrationCodeObject
		
		public static DictLabelKey getRemapperAddValueParam()
		{
			DictLabelKey dlk = DictLabelKey.create("REMAPPER_ADD_VALUE_PARAM_OTHERLABEL");
			return dlk;
		} //getRemapperAddValueParam
		
		public static DictLabelKey getRemapperEmptyView()
		{
			DictLabelKey dlk = DictLabelKey.create("REMAPPER_EMPTY_VIEW_OTHERLABEL");
			return dlk;
		} //getRemapperEmptyView
		
		public static DictLabelKey getRemapperLinkToAs()
		{
			DictLabelKey dlk = DictLabelKey.create("REMAPPER_LINK_TO_AS_OTHERLABEL");
			return dlk;
		} //getRemapperLinkToAs
		
		public static DictLabelKey getRemapperLinkToGroupItem()
		{
			DictLabelKey dlk = DictLabelKey.create("REMAPPER_LINK_TO_GROUP_ITEM_OTHERLABEL");
			return dlk;
		} //getRemapperLinkToGroupItem
		
		public static DictLabelKey getRemapperLinkToValueParam()
		{
			DictLabelKey dlk = DictLabelKey.create("REMAPPER_LINK_TO_VALUE_PARAM_OTHERLABEL");
			return dlk;
		} //getRemapperLinkToValueParam
		
		public static DictLabelKey getRemoveUfname()
		{
			DictLabelKey dlk = DictLabelKey.create("REMOVE_UFNAME_OTHERLABEL");
			return dlk;
		} //getRemoveUfname
		
		public static DictLabelKey getReportFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("REPORT_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getReportFileFilterDescr
		
		public static DictLabelKey getReportParams()
		{
			DictLabelKey dlk = DictLabelKey.create("REPORT_PARAMS_OTHERLABEL");
			return dlk;
		} //getReportParams
		
		public static DictLabelKey getRepFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("REP_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getRepFileFilterDescr
		
		public static DictLabelKey getRight()
		{
			DictLabelKey dlk = DictLabelKey.create("RIGHT_OTHERLABEL");
			return dlk;
		} //getRight
		
		public static DictLabelKey getRightPageMarginObject()
		{
			DictLabelKey dlk = DictLabelKey.create("RIGHT_PAGE_MARGIN_OBJECT_OTHERLABEL");
			return dlk;
		} //getRightPageMarginObject
		
		public static DictLabelKey getRightPageMarginSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("RIGHT_PAGE_MARGIN_SUBJECT_OTHERLABEL");
			return dlk;
		} //getRightPageMarginSubject
		
		public static DictLabelKey getRowCountObject()
		{
			DictLabelKey dlk = DictLabelKey.create("ROW_COUNT_OBJECT_OTHERLABEL");
			return dlk;
		} //getRowCountObject
		
		public static DictLabelKey getRowCountSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("ROW_COUNT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getRowCountSubject
		
		public static DictLabelKey getRowHeightObject()
		{
			DictLabelKey dlk = DictLabelKey.create("ROW_HEIGHT_OBJECT_OTHERLABEL");
			return dlk;
		} //getRowHeightObject
		
		public static DictLabelKey getRowHeightSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("ROW_HEIGHT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getRowHeightSubject
		
		public static DictLabelKey getRtfFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("RTF_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getRtfFileFilterDescr
		
		/// <summary>
		/// The getter name carries the digits of the key literally. If the key changes, the getter
		/// name changes with it.
		/// </summary>
		public static DictLabelKey getSaveAsElmevioGrsVersion2006()
		{
			DictLabelKey dlk = DictLabelKey.create("SAVE_AS_ELMEVIO_GRS_VERSION_2006_OTHERLABEL");
			return dlk;
		} //getSaveAsElmevioGrsVersion2006
		
		public static DictLabelKey getSaveAsElmevioUfnVersion2006()
		{
			DictLabelKey dlk = DictLabelKey.create("SAVE_AS_ELMEVIO_UFN_VERSION_2006_OTHERLABEL");
			return dlk;
		} //getSaveAsElmevioUfnVersion2006
		
		public static DictLabelKey getSearchCaseSensitive()
		{
			DictLabelKey dlk = DictLabelKey.create("SEARCH_CASE_SENSITIVE_OTHERLABEL");
			return dlk;
		} //getSearchCaseSensitive
		
		public static DictLabelKey getSearchDirBackwards()
		{
			DictLabelKey dlk = DictLabelKey.create("SEARCH_DIR_BACKWARDS_OTHERLABEL");
			return dlk;
		} //getSearchDirBackwards
		
		public static DictLabelKey getSearchDirForwards()
		{
			DictLabelKey dlk = DictLabelKey.create("SEARCH_DIR_FORWARDS_OTHERLABEL");
			return dlk;
		} //getSearchDirForwards
		
		public static DictLabelKey getSearchInData()
		{
			DictLabelKey dlk = DictLabelKey.create("SEARCH_IN_DATA_OTHERLABEL");
			return dlk;
		} //getSearchInData
		
		public static DictLabelKey getSearchTextObject()
		{
			DictLabelKey dlk = DictLabelKey.create("SEARCH_TEXT_OBJECT_OTHERLABEL");
			return dlk;
		} //getSearchTextObject
		
		public static DictLabelKey getSelectEntities()
		{
			DictLabelKey dlk = DictLabelKey.create("SELECT_ENTITIES_OTHERLABEL");
			return dlk;
		} //getSelectEntities
		
		public static DictLabelKey getSelectExpr()
		{
			DictLabelKey dlk = DictLabelKey.create("SELECT_EXPR_OTHERLABEL");
			return dlk;
		} //getSelectExpr
		
		public static DictLabelKey getSelectReportParams()
		{
			DictLabelKey dlk = DictLabelKey.create("SELECT_REPORT_PARAMS_OTHERLABEL");
			return dlk;
		} //getSelectReportParams
		
		public static DictLabelKey getSeparateOther()
		{
			DictLabelKey dlk = DictLabelKey.create("SEPARATE_OTHER_OTHERLABEL");
			return dlk;
		} //getSeparateOther
		
		public static DictLabelKey getSeparateUfnBoth()
		{
			DictLabelKey dlk = DictLabelKey.create("SEPARATE_UFN_BOTH_OTHERLABEL");
			return dlk;
		} //getSeparateUfnBoth
		
		public static DictLabelKey getSeparateUfnNo()
		{
			DictLabelKey dlk = DictLabelKey.create("SEPARATE_UFN_NO_OTHERLABEL");
			return dlk;
		} //getSeparateUfnNo
		
		public static DictLabelKey getServerConnect()
		{
			DictLabelKey dlk = DictLabelKey.create("SERVER_CONNECT_OTHERLABEL");
			return dlk;
		} //getServerConnect
		
		public static DictLabelKey getServerDialog()
		{
			DictLabelKey dlk = DictLabelKey.create("SERVER_DIALOG_OTHERLABEL");
			return dlk;
		} //getServerDialog
		
		public static DictLabelKey getServerName()
		{
			DictLabelKey dlk = DictLabelKey.create("SERVER_NAME_OTHERLABEL");
			return dlk;
		} //getServerName
		
		public static DictLabelKey getServerObject()
		{
			DictLabelKey dlk = DictLabelKey.create("SERVER_OBJECT_OTHERLABEL");
			return dlk;
		} //getServerObject
		
		public static DictLabelKey getServerOffline()
		{
			DictLabelKey dlk = DictLabelKey.create("SERVER_OFFLINE_OTHERLABEL");
			return dlk;
		} //getServerOffline
		
		public static DictLabelKey getServerXml()
		{
			DictLabelKey dlk = DictLabelKey.create("SERVER_XML_OTHERLABEL");
			return dlk;
		} //getServerXml
		
		public static DictLabelKey getSetLabel()
		{
			DictLabelKey dlk = DictLabelKey.create("SET_LABEL_OTHERLABEL");
			return dlk;
		} //getSetLabel
		
		public static DictLabelKey getSetName()
		{
			DictLabelKey dlk = DictLabelKey.create("SET_NAME_OTHERLABEL");
			return dlk;
		} //getSetName
		
		public static DictLabelKey getShadeName()
		{
			DictLabelKey dlk = DictLabelKey.create("SHADE_NAME_OTHERLABEL");
			return dlk;
		} //getShadeName
		
		public static DictLabelKey getShowhideFirstPageheader()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOWHIDE_FIRST_PAGEHEADER_OTHERLABEL");
			return dlk;
		} //getShowhideFirstPageheader
		
		public static DictLabelKey getShowhideLastPagefooter()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOWHIDE_LAST_PAGEFOOTER_OTHERLABEL");
			return dlk;
		} //getShowhideLastPagefooter
		
		public static DictLabelKey getShowConditionsActionName()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_CONDITIONS_ACTION_NAME_OTHERLABEL");
			return dlk;
		} //getShowConditionsActionName
		
		public static DictLabelKey getShowConditions()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_CONDITIONS_OTHERLABEL");
			return dlk;
		} //getShowConditions
		
		public static DictLabelKey getShowContext()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_CONTEXT_OTHERLABEL");
			return dlk;
		} //getShowContext
		
		public static DictLabelKey getShowFunctions()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_FUNCTIONS_OTHERLABEL");
			return dlk;
		} //getShowFunctions
		
		public static DictLabelKey getShowFuncHierarchy()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_FUNC_HIERARCHY_OTHERLABEL");
			return dlk;
		} //getShowFuncHierarchy
		
		public static DictLabelKey getShowSeparateFolder()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_SEPARATE_FOLDER_OTHERLABEL");
			return dlk;
		} //getShowSeparateFolder
		
		public static DictLabelKey getShowSeparateUserDefRel()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_SEPARATE_USER_DEF_REL_OTHERLABEL");
			return dlk;
		} //getShowSeparateUserDefRel
		
		public static DictLabelKey getShowTypes()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_TYPES_OTHERLABEL");
			return dlk;
		} //getShowTypes
		
		public static DictLabelKey getShowUfexpr()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_UFEXPR_OTHERLABEL");
			return dlk;
		} //getShowUfexpr
		
		public static DictLabelKey getShowUfnames()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_UFNAMES_OTHERLABEL");
			return dlk;
		} //getShowUfnames
		
		public static DictLabelKey getShowUserDefRelInEntity()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_USER_DEF_REL_IN_ENTITY_OTHERLABEL");
			return dlk;
		} //getShowUserDefRelInEntity
		
		public static DictLabelKey getShowValidOnly()
		{
			DictLabelKey dlk = DictLabelKey.create("SHOW_VALID_ONLY_OTHERLABEL");
			return dlk;
		} //getShowValidOnly
		
		public static DictLabelKey getSingleNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("SINGLE_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getSingleNameObject
		
		public static DictLabelKey getSingleSpacing()
		{
			DictLabelKey dlk = DictLabelKey.create("SINGLE_SPACING_OTHERLABEL");
			return dlk;
		} //getSingleSpacing
		
		public static DictLabelKey getSingleStrikeName()
		{
			DictLabelKey dlk = DictLabelKey.create("SINGLE_STRIKE_NAME_OTHERLABEL");
			return dlk;
		} //getSingleStrikeName
		
		public static DictLabelKey getSortDialogAscending()
		{
			DictLabelKey dlk = DictLabelKey.create("SORT_DIALOG_ASCENDING_OTHERLABEL");
			return dlk;
		} //getSortDialogAscending
		
		public static DictLabelKey getSortDialogDescending()
		{
			DictLabelKey dlk = DictLabelKey.create("SORT_DIALOG_DESCENDING_OTHERLABEL");
			return dlk;
		} //getSortDialogDescending
		
		public static DictLabelKey getSpacingAfterObject()
		{
			DictLabelKey dlk = DictLabelKey.create("SPACING_AFTER_OBJECT_OTHERLABEL");
			return dlk;
		} //getSpacingAfterObject
		
		public static DictLabelKey getSpacingAfterSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("SPACING_AFTER_SUBJECT_OTHERLABEL");
			return dlk;
		} //getSpacingAfterSubject
		
		public static DictLabelKey getSpacingBeforeObject()
		{
			DictLabelKey dlk = DictLabelKey.create("SPACING_BEFORE_OBJECT_OTHERLABEL");
			return dlk;
		} //getSpacingBeforeObject
		
		public static DictLabelKey getSpacingBeforeSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("SPACING_BEFORE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getSpacingBeforeSubject
		
		/// <summary>
		/// The getter name reproduces the key's spelling ("GUSS") so that the pair stays in step.
		/// Changing one without the other breaks the name-to-key pattern.
		/// </summary>
		public static DictLabelKey getSpAutoGussName()
		{
			DictLabelKey dlk = DictLabelKey.create("SP_AUTO_GUSS_NAME_OTHERLABEL");
			return dlk;
		} //getSpAutoGussName
		
		public static DictLabelKey getSpRefresh()
		{
			DictLabelKey dlk = DictLabelKey.create("SP_REFRESH_OTHERLABEL");
			return dlk;
		} //getSpRefresh
		
		public static DictLabelKey getSqlDriverName()
		{
			DictLabelKey dlk = DictLabelKey.create("SQL_DRIVER_NAME_OTHERLABEL");
			return dlk;
		} //getSqlDriverName
		
		public static DictLabelKey getSqlForbidden()
		{
			DictLabelKey dlk = DictLabelKey.create("SQL_FORBIDDEN_OTHERLABEL");
			return dlk;
		} //getSqlForbidden
		
		public static DictLabelKey getStratDateIntervalObject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_INTERVAL_OBJECT_OTHERLABEL");
			return dlk;
		} //getStratDateIntervalObject
		
		public static DictLabelKey getStratDateIntervalRangeDivider()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_INTERVAL_RANGE_DIVIDER_OTHERLABEL");
			return dlk;
		} //getStratDateIntervalRangeDivider
		
		public static DictLabelKey getStratDateIntervalSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_INTERVAL_SUBJECT_OTHERLABEL");
			return dlk;
		} //getStratDateIntervalSubject
		
		public static DictLabelKey getStratDateMaxvalueObject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_MAXVALUE_OBJECT_OTHERLABEL");
			return dlk;
		} //getStratDateMaxvalueObject
		
		public static DictLabelKey getStratDateMaxvalueSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_MAXVALUE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getStratDateMaxvalueSubject
		
		public static DictLabelKey getStratDateMinvalueFromOption()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_MINVALUE_FROM_OPTION_OTHERLABEL");
			return dlk;
		} //getStratDateMinvalueFromOption
		
		public static DictLabelKey getStratDateMinvalueObject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_MINVALUE_OBJECT_OTHERLABEL");
			return dlk;
		} //getStratDateMinvalueObject
		
		public static DictLabelKey getStratDateMinvalueSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_MINVALUE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getStratDateMinvalueSubject
		
		public static DictLabelKey getStratDateUnitDays()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_UNIT_DAYS_OTHERLABEL");
			return dlk;
		} //getStratDateUnitDays
		
		public static DictLabelKey getStratDateUnitMonths()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_UNIT_MONTHS_OTHERLABEL");
			return dlk;
		} //getStratDateUnitMonths
		
		public static DictLabelKey getStratDateUnitYears()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_DATE_UNIT_YEARS_OTHERLABEL");
			return dlk;
		} //getStratDateUnitYears
		
		public static DictLabelKey getStratIntervalObject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_INTERVAL_OBJECT_OTHERLABEL");
			return dlk;
		} //getStratIntervalObject
		
		public static DictLabelKey getStratIntervalRangeDivider()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_INTERVAL_RANGE_DIVIDER_OTHERLABEL");
			return dlk;
		} //getStratIntervalRangeDivider
		
		public static DictLabelKey getStratIntervalSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_INTERVAL_SUBJECT_OTHERLABEL");
			return dlk;
		} //getStratIntervalSubject
		
		public static DictLabelKey getStratMaxvalueObject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_MAXVALUE_OBJECT_OTHERLABEL");
			return dlk;
		} //getStratMaxvalueObject
		
		public static DictLabelKey getStratMaxvalueSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_MAXVALUE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getStratMaxvalueSubject
		
		public static DictLabelKey getStratMinvalueFromOption()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_MINVALUE_FROM_OPTION_OTHERLABEL");
			return dlk;
		} //getStratMinvalueFromOption
		
		public static DictLabelKey getStratMinvalueObject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_MINVALUE_OBJECT_OTHERLABEL");
			return dlk;
		} //getStratMinvalueObject
		
		public static DictLabelKey getStratMinvalueSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_MINVALUE_SUBJECT_OTHERLABEL");
			return dlk;
		} //getStratMinvalueSubject
		
		public static DictLabelKey getStratOptionsCount()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_OPTIONS_COUNT_OTHERLABEL");
			return dlk;
		} //getStratOptionsCount
		
		public static DictLabelKey getStratOptions()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_OPTIONS_OTHERLABEL");
			return dlk;
		} //getStratOptions
		
		public static DictLabelKey getStratOptionsSum()
		{
			DictLabelKey dlk = DictLabelKey.create("STRAT_OPTIONS_SUM_OTHERLABEL");
			return dlk;
		} //getStratOptionsSum
		
		public static DictLabelKey getSubName()
		{
			DictLabelKey dlk = DictLabelKey.create("SUB_NAME_OTHERLABEL");
			return dlk;
		} //getSubName
		
		public static DictLabelKey getSumFilter()
		{
			DictLabelKey dlk = DictLabelKey.create("SUM_FILTER_OTHERLABEL");
			return dlk;
		} //getSumFilter
		
		public static DictLabelKey getSum()
		{
			DictLabelKey dlk = DictLabelKey.create("SUM_OTHERLABEL");
			return dlk;
		} //getSum
		
		public static DictLabelKey getSupName()
		{
			DictLabelKey dlk = DictLabelKey.create("SUP_NAME_OTHERLABEL");
			return dlk;
		} //getSupName
		
		public static DictLabelKey getTab()
		{
			DictLabelKey dlk = DictLabelKey.create("TAB_OTHERLABEL");
			return dlk;
		} //getTab
		
		public static DictLabelKey getTnsnameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("TNSNAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getTnsnameObject
		
		public static DictLabelKey getTop()
		{
			DictLabelKey dlk = DictLabelKey.create("TOP_OTHERLABEL");
			return dlk;
		} //getTop
		
		public static DictLabelKey getTopPageMarginObject()
		{
			DictLabelKey dlk = DictLabelKey.create("TOP_PAGE_MARGIN_OBJECT_OTHERLABEL");
			return dlk;
		} //getTopPageMarginObject
		
		public static DictLabelKey getTopPageMarginSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("TOP_PAGE_MARGIN_SUBJECT_OTHERLABEL");
			return dlk;
		} //getTopPageMarginSubject
		
		public static DictLabelKey getTransparent()
		{
			DictLabelKey dlk = DictLabelKey.create("TRANSPARENT_OTHERLABEL");
			return dlk;
		} //getTransparent
		
		/// <summary>
		/// The TRUE_C key is kept apart from TRUE, mirroring the FALSE_C and FALSE pair.
		/// </summary>
		public static DictLabelKey getTrueC()
		{
			DictLabelKey dlk = DictLabelKey.create("TRUE_C_OTHERLABEL");
			return dlk;
		} //getTrueC
		
		public static DictLabelKey getTrue()
		{
			DictLabelKey dlk = DictLabelKey.create("TRUE_OTHERLABEL");
			return dlk;
		} //getTrue
		
		public static DictLabelKey getTrustedConnVal()
		{
			DictLabelKey dlk = DictLabelKey.create("TRUSTED_CONN_VAL_OTHERLABEL");
			return dlk;
		} //getTrustedConnVal
		
		public static DictLabelKey getType()
		{
			DictLabelKey dlk = DictLabelKey.create("TYPE_OTHERLABEL");
			return dlk;
		} //getType
		
		public static DictLabelKey getUfexprDefaultName()
		{
			DictLabelKey dlk = DictLabelKey.create("UFEXPR_DEFAULT_NAME_OTHERLABEL");
			return dlk;
		} //getUfexprDefaultName
		
		public static DictLabelKey getUfexprDialogExprObject()
		{
			DictLabelKey dlk = DictLabelKey.create("UFEXPR_DIALOG_EXPR_OBJECT_OTHERLABEL");
			return dlk;
		} //getUfexprDialogExprObject
		
		public static DictLabelKey getUfexprWizardDialogLabelObject()
		{
			DictLabelKey dlk = DictLabelKey.create("UFEXPR_WIZARD_DIALOG_LABEL_OBJECT_OTHERLABEL");
			return dlk;
		} //getUfexprWizardDialogLabelObject
		
		public static DictLabelKey getUfnamesOptions()
		{
			DictLabelKey dlk = DictLabelKey.create("UFNAMES_OPTIONS_OTHERLABEL");
			return dlk;
		} //getUfnamesOptions
		
		public static DictLabelKey getUfnameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("UFNAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getUfnameObject
		
		public static DictLabelKey getUfnamePromptAttr()
		{
			DictLabelKey dlk = DictLabelKey.create("UFNAME_PROMPT_ATTR_OTHERLABEL");
			return dlk;
		} //getUfnamePromptAttr
		
		public static DictLabelKey getUfnamePromptBegin()
		{
			DictLabelKey dlk = DictLabelKey.create("UFNAME_PROMPT_BEGIN_OTHERLABEL");
			return dlk;
		} //getUfnamePromptBegin
		
		public static DictLabelKey getUfnamePromptEnd()
		{
			DictLabelKey dlk = DictLabelKey.create("UFNAME_PROMPT_END_OTHERLABEL");
			return dlk;
		} //getUfnamePromptEnd
		
		public static DictLabelKey getUfnamePromptEntity()
		{
			DictLabelKey dlk = DictLabelKey.create("UFNAME_PROMPT_ENTITY_OTHERLABEL");
			return dlk;
		} //getUfnamePromptEntity
		
		public static DictLabelKey getUfnamePromptMid()
		{
			DictLabelKey dlk = DictLabelKey.create("UFNAME_PROMPT_MID_OTHERLABEL");
			return dlk;
		} //getUfnamePromptMid
		
		public static DictLabelKey getUfnameTitle()
		{
			DictLabelKey dlk = DictLabelKey.create("UFNAME_TITLE_OTHERLABEL");
			return dlk;
		} //getUfnameTitle
		
		public static DictLabelKey getUfnFileCheckboxText()
		{
			DictLabelKey dlk = DictLabelKey.create("UFN_FILE_CHECKBOX_TEXT_OTHERLABEL");
			return dlk;
		} //getUfnFileCheckboxText
		
		public static DictLabelKey getUfnFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("UFN_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getUfnFileFilterDescr
		
		public static DictLabelKey getUfscompAllEntities()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_ALL_ENTITIES_OTHERLABEL");
			return dlk;
		} //getUfscompAllEntities
		
		public static DictLabelKey getUfscompCustomMode()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_CUSTOM_MODE_OTHERLABEL");
			return dlk;
		} //getUfscompCustomMode
		
		public static DictLabelKey getUfscompEmptySchema()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_EMPTY_SCHEMA_OTHERLABEL");
			return dlk;
		} //getUfscompEmptySchema
		
		public static DictLabelKey getUfscompFilterSettingsCaseSensitive()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_CASE_SENSITIVE_OTHERLABEL");
			return dlk;
		} //getUfscompFilterSettingsCaseSensitive
		
		public static DictLabelKey getUfscompFilterSettingsFilterAttributes()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_ATTRIBUTES_OTHERLABEL");
			return dlk;
		} //getUfscompFilterSettingsFilterAttributes
		
		public static DictLabelKey getUfscompFilterSettingsFilterEntities()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_ENTITIES_OTHERLABEL");
			return dlk;
		} //getUfscompFilterSettingsFilterEntities
		
		public static DictLabelKey getUfscompFilterSettingsFilterFunctions()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_FUNCTIONS_OTHERLABEL");
			return dlk;
		} //getUfscompFilterSettingsFilterFunctions
		
		public static DictLabelKey getUfscompFilterSettingsFilterRels()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_RELS_OTHERLABEL");
			return dlk;
		} //getUfscompFilterSettingsFilterRels
		
		public static DictLabelKey getUfscompFilterSettingsNamesSchemaOnly()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_NAMES_SCHEMA_ONLY_OTHERLABEL");
			return dlk;
		} //getUfscompFilterSettingsNamesSchemaOnly
		
		public static DictLabelKey getUfscompFilterSettingsNamesUfnAndSchema()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_NAMES_UFN_AND_SCHEMA_OTHERLABEL");
			return dlk;
		} //getUfscompFilterSettingsNamesUfnAndSchema
		
		public static DictLabelKey getUfscompFilterSettingsNamesUfnOnly()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_NAMES_UFN_ONLY_OTHERLABEL");
			return dlk;
		} //getUfscompFilterSettingsNamesUfnOnly
		
		public static DictLabelKey getUfscompFilterSettingsPrefixMode()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_PREFIX_MODE_OTHERLABEL");
			return dlk;
		} //getUfscompFilterSettingsPrefixMode
		
		public static DictLabelKey getUfscompFullEditMode()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_FULL_EDIT_MODE_OTHERLABEL");
			return dlk;
		} //getUfscompFullEditMode
		
		public static DictLabelKey getUfscompNoUfnamedElements()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_NO_UFNAMED_ELEMENTS_OTHERLABEL");
			return dlk;
		} //getUfscompNoUfnamedElements
		
		public static DictLabelKey getUfscompOnlyUfnMode()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_ONLY_UFN_MODE_OTHERLABEL");
			return dlk;
		} //getUfscompOnlyUfnMode
		
		public static DictLabelKey getUfscompOtherEntities()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_OTHER_ENTITIES_OTHERLABEL");
			return dlk;
		} //getUfscompOtherEntities
		
		public static DictLabelKey getUfscompOtherOptions()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_OTHER_OPTIONS_OTHERLABEL");
			return dlk;
		} //getUfscompOtherOptions
		
		public static DictLabelKey getUfscompReadOnlyMode()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_READ_ONLY_MODE_OTHERLABEL");
			return dlk;
		} //getUfscompReadOnlyMode
		
		public static DictLabelKey getUfscompUfsEntities()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_UFS_ENTITIES_OTHERLABEL");
			return dlk;
		} //getUfscompUfsEntities
		
		public static DictLabelKey getUfscompUserdefRels()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_USERDEF_RELS_OTHERLABEL");
			return dlk;
		} //getUfscompUserdefRels
		
		public static DictLabelKey getUfscompWorkWithReadyMode()
		{
			DictLabelKey dlk = DictLabelKey.create("UFSCOMP_WORK_WITH_READY_MODE_OTHERLABEL");
			return dlk;
		} //getUfscompWorkWithReadyMode
		
		public static DictLabelKey getUfstOptions()
		{
			DictLabelKey dlk = DictLabelKey.create("UFST_OPTIONS_OTHERLABEL");
			return dlk;
		} //getUfstOptions
		
		public static DictLabelKey getUfsOnlyOption()
		{
			DictLabelKey dlk = DictLabelKey.create("UFS_ONLY_OPTION_OTHERLABEL");
			return dlk;
		} //getUfsOnlyOption
		
		public static DictLabelKey getUfsPropertiesChoice()
		{
			DictLabelKey dlk = DictLabelKey.create("UFS_PROPERTIES_CHOICE_OTHERLABEL");
			return dlk;
		} //getUfsPropertiesChoice
		
		public static DictLabelKey getUfsWorkingModeChoice()
		{
			DictLabelKey dlk = DictLabelKey.create("UFS_WORKING_MODE_CHOICE_OTHERLABEL");
			return dlk;
		} //getUfsWorkingModeChoice
		
		public static DictLabelKey getUfFirst()
		{
			DictLabelKey dlk = DictLabelKey.create("UF_FIRST_OTHERLABEL");
			return dlk;
		} //getUfFirst
		
		public static DictLabelKey getUfPropertyInitName()
		{
			DictLabelKey dlk = DictLabelKey.create("UF_PROPERTY_INIT_NAME_OTHERLABEL");
			return dlk;
		} //getUfPropertyInitName
		
		public static DictLabelKey getUnionAllValues()
		{
			DictLabelKey dlk = DictLabelKey.create("UNION_ALL_VALUES_OTHERLABEL");
			return dlk;
		} //getUnionAllValues
		
		public static DictLabelKey getUnionColumnDatasets()
		{
			DictLabelKey dlk = DictLabelKey.create("UNION_COLUMN_DATASETS_OTHERLABEL");
			return dlk;
		} //getUnionColumnDatasets
		
		public static DictLabelKey getUnionColumnPrimaryKey()
		{
			DictLabelKey dlk = DictLabelKey.create("UNION_COLUMN_PRIMARY_KEY_OTHERLABEL");
			return dlk;
		} //getUnionColumnPrimaryKey
		
		public static DictLabelKey getUnionDatasets()
		{
			DictLabelKey dlk = DictLabelKey.create("UNION_DATASETS_OTHERLABEL");
			return dlk;
		} //getUnionDatasets
		
		public static DictLabelKey getUnionDistinctValues()
		{
			DictLabelKey dlk = DictLabelKey.create("UNION_DISTINCT_VALUES_OTHERLABEL");
			return dlk;
		} //getUnionDistinctValues
		
		public static DictLabelKey getUnknownC()
		{
			DictLabelKey dlk = DictLabelKey.create("UNKNOWN_C_OTHERLABEL");
			return dlk;
		} //getUnknownC
		
		public static DictLabelKey getUnknownDataset()
		{
			DictLabelKey dlk = DictLabelKey.create("UNKNOWN_DATASET_OTHERLABEL");
			return dlk;
		} //getUnknownDataset
		
		public static DictLabelKey getUnknownEntity()
		{
			DictLabelKey dlk = DictLabelKey.create("UNKNOWN_ENTITY_OTHERLABEL");
			return dlk;
		} //getUnknownEntity
		
		public static DictLabelKey getUnknownIdent()
		{
			DictLabelKey dlk = DictLabelKey.create("UNKNOWN_IDENT_OTHERLABEL");
			return dlk;
		} //getUnknownIdent
		
		public static DictLabelKey getUnknownMale()
		{
			DictLabelKey dlk = DictLabelKey.create("UNKNOWN_MALE_OTHERLABEL");
			return dlk;
		} //getUnknownMale
		
		public static DictLabelKey getUnregisteredVersion()
		{
			DictLabelKey dlk = DictLabelKey.create("UNREGISTERED_VERSION_OTHERLABEL");
			return dlk;
		} //getUnregisteredVersion
		
		public static DictLabelKey getUserdefrelDialogCond()
		{
			DictLabelKey dlk = DictLabelKey.create("USERDEFREL_DIALOG_COND_OTHERLABEL");
			return dlk;
		} //getUserdefrelDialogCond
		
		/// <summary>
		/// The trailing 1 and 2 are part of the key. ENTITY1/ENTITY2 and QTY1/QTY2 are four
		/// separate entries.
		/// </summary>
		public static DictLabelKey getUserdefrelDialogEntity1()
		{
			DictLabelKey dlk = DictLabelKey.create("USERDEFREL_DIALOG_ENTITY1_OTHERLABEL");
			return dlk;
		} //getUserdefrelDialogEntity1
		
		public static DictLabelKey getUserdefrelDialogEntity2()
		{
			DictLabelKey dlk = DictLabelKey.create("USERDEFREL_DIALOG_ENTITY2_OTHERLABEL");
			return dlk;
		} //getUserdefrelDialogEntity2
		
		public static DictLabelKey getUserdefrelDialogName()
		{
			DictLabelKey dlk = DictLabelKey.create("USERDEFREL_DIALOG_NAME_OTHERLABEL");
			return dlk;
		} //getUserdefrelDialogName
		
		public static DictLabelKey getUserdefrelDialogQty1()
		{
			DictLabelKey dlk = DictLabelKey.create("USERDEFREL_DIALOG_QTY1_OTHERLABEL");
			return dlk;
		} //getUserdefrelDialogQty1
		
		public static DictLabelKey getUserdefrelDialogQty2()
		{
			DictLabelKey dlk = DictLabelKey.create("USERDEFREL_DIALOG_QTY2_OTHERLABEL");
			return dlk;
		} //getUserdefrelDialogQty2
		
		public static DictLabelKey getUserdefrelDialogQtyMany()
		{
			DictLabelKey dlk = DictLabelKey.create("USERDEFREL_DIALOG_QTY_MANY_OTHERLABEL");
			return dlk;
		} //getUserdefrelDialogQtyMany
		
		public static DictLabelKey getUserdefrelDialogQtyOne()
		{
			DictLabelKey dlk = DictLabelKey.create("USERDEFREL_DIALOG_QTY_ONE_OTHERLABEL");
			return dlk;
		} //getUserdefrelDialogQtyOne
		
		public static DictLabelKey getUserDefRelDefaultBkwName()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_DEF_REL_DEFAULT_BKW_NAME_OTHERLABEL");
			return dlk;
		} //getUserDefRelDefaultBkwName
		
		public static DictLabelKey getUserDefRelDefaultName()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_DEF_REL_DEFAULT_NAME_OTHERLABEL");
			return dlk;
		} //getUserDefRelDefaultName
		
		public static DictLabelKey getUserDefRelFromNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_DEF_REL_FROM_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getUserDefRelFromNameObject
		
		public static DictLabelKey getUserDefRelManyToMany()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_DEF_REL_MANY_TO_MANY_OTHERLABEL");
			return dlk;
		} //getUserDefRelManyToMany
		
		public static DictLabelKey getUserDefRelManyToOne()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_DEF_REL_MANY_TO_ONE_OTHERLABEL");
			return dlk;
		} //getUserDefRelManyToOne
		
		public static DictLabelKey getUserDefRelOneToMany()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_DEF_REL_ONE_TO_MANY_OTHERLABEL");
			return dlk;
		} //getUserDefRelOneToMany
		
		public static DictLabelKey getUserDefRelOneToOne()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_DEF_REL_ONE_TO_ONE_OTHERLABEL");
			return dlk;
		} //getUserDefRelOneToOne
		
		public static DictLabelKey getUserDefRelToNameObject()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_DEF_REL_TO_NAME_OBJECT_OTHERLABEL");
			return dlk;
		} //getUserDefRelToNameObject
		
		public static DictLabelKey getUserName()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_NAME_OTHERLABEL");
			return dlk;
		} //getUserName
		
		public static DictLabelKey getUserObject()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_OBJECT_OTHERLABEL");
			return dlk;
		} //getUserObject
		
		public static DictLabelKey getUserPasswdConfirmObject()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_PASSWD_CONFIRM_OBJECT_OTHERLABEL");
			return dlk;
		} //getUserPasswdConfirmObject
		
		public static DictLabelKey getUserPasswdObject()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_PASSWD_OBJECT_OTHERLABEL");
			return dlk;
		} //getUserPasswdObject
		
		public static DictLabelKey getUserQueryInsertParameter()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_QUERY_INSERT_PARAMETER_OTHERLABEL");
			return dlk;
		} //getUserQueryInsertParameter
		
		public static DictLabelKey getUserQueryInsertWhere()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_QUERY_INSERT_WHERE_OTHERLABEL");
			return dlk;
		} //getUserQueryInsertWhere
		
		public static DictLabelKey getUserQueryNewColName()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_QUERY_NEW_COL_NAME_OTHERLABEL");
			return dlk;
		} //getUserQueryNewColName
		
		public static DictLabelKey getUserQueryNewEntity()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_QUERY_NEW_ENTITY_OTHERLABEL");
			return dlk;
		} //getUserQueryNewEntity
		
		public static DictLabelKey getUserQueryNewParameterName()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_QUERY_NEW_PARAMETER_NAME_OTHERLABEL");
			return dlk;
		} //getUserQueryNewParameterName
		
		public static DictLabelKey getUserQueryPk()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_QUERY_PK_OTHERLABEL");
			return dlk;
		} //getUserQueryPk
		
		public static DictLabelKey getUserQueryRetrieveOnNext()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_QUERY_RETRIEVE_ON_NEXT_OTHERLABEL");
			return dlk;
		} //getUserQueryRetrieveOnNext
		
		public static DictLabelKey getUserQueryTestOk()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_QUERY_TEST_OK_OTHERLABEL");
			return dlk;
		} //getUserQueryTestOk
		
		public static DictLabelKey getUserQueryTestResultCaption()
		{
			DictLabelKey dlk = DictLabelKey.create("USER_QUERY_TEST_RESULT_CAPTION_OTHERLABEL");
			return dlk;
		} //getUserQueryTestResultCaption
		
		public static DictLabelKey getUseDefaultExprFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("USE_DEFAULT_EXPR_FORMAT_OTHERLABEL");
			return dlk;
		} //getUseDefaultExprFormat
		
		public static DictLabelKey getUseDefaultFormat()
		{
			DictLabelKey dlk = DictLabelKey.create("USE_DEFAULT_FORMAT_OTHERLABEL");
			return dlk;
		} //getUseDefaultFormat
		
		public static DictLabelKey getUseOwnerPasswd()
		{
			DictLabelKey dlk = DictLabelKey.create("USE_OWNER_PASSWD_OTHERLABEL");
			return dlk;
		} //getUseOwnerPasswd
		
		public static DictLabelKey getUseUserPasswd()
		{
			DictLabelKey dlk = DictLabelKey.create("USE_USER_PASSWD_OTHERLABEL");
			return dlk;
		} //getUseUserPasswd
		
		public static DictLabelKey getValue()
		{
			DictLabelKey dlk = DictLabelKey.create("VALUE_OTHERLABEL");
			return dlk;
		} //getValue
		
		public static DictLabelKey getValueRefkindText()
		{
			DictLabelKey dlk = DictLabelKey.create("VALUE_REFKIND_TEXT_OTHERLABEL");
			return dlk;
		} //getValueRefkindText
		
		public static DictLabelKey getViewOptions()
		{
			DictLabelKey dlk = DictLabelKey.create("VIEW_OPTIONS_OTHERLABEL");
			return dlk;
		} //getViewOptions
		
		public static DictLabelKey getWhereForbidden()
		{
			DictLabelKey dlk = DictLabelKey.create("WHERE_FORBIDDEN_OTHERLABEL");
			return dlk;
		} //getWhereForbidden
		
		public static DictLabelKey getWhite()
		{
			DictLabelKey dlk = DictLabelKey.create("WHITE_OTHERLABEL");
			return dlk;
		} //getWhite
		
		public static DictLabelKey getWizardsSetupEcHeightObject()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_EC_HEIGHT_OBJECT_OTHERLABEL");
			return dlk;
		} //getWizardsSetupEcHeightObject
		
		public static DictLabelKey getWizardsSetupEcHeightSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_EC_HEIGHT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getWizardsSetupEcHeightSubject
		
		public static DictLabelKey getWizardsSetupEcWidthObject()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_EC_WIDTH_OBJECT_OTHERLABEL");
			return dlk;
		} //getWizardsSetupEcWidthObject
		
		public static DictLabelKey getWizardsSetupEcWidthSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_EC_WIDTH_SUBJECT_OTHERLABEL");
			return dlk;
		} //getWizardsSetupEcWidthSubject
		
		public static DictLabelKey getWizardsSetupExprCreator()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_EXPR_CREATOR_OTHERLABEL");
			return dlk;
		} //getWizardsSetupExprCreator
		
		public static DictLabelKey getWizardsSetupHeader()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_HEADER_OTHERLABEL");
			return dlk;
		} //getWizardsSetupHeader
		
		public static DictLabelKey getWizardsSetupParamsDialog()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_PARAMS_DIALOG_OTHERLABEL");
			return dlk;
		} //getWizardsSetupParamsDialog
		
		public static DictLabelKey getWizardsSetupPdHeightObject()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_PD_HEIGHT_OBJECT_OTHERLABEL");
			return dlk;
		} //getWizardsSetupPdHeightObject
		
		public static DictLabelKey getWizardsSetupPdHeightSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_PD_HEIGHT_SUBJECT_OTHERLABEL");
			return dlk;
		} //getWizardsSetupPdHeightSubject
		
		public static DictLabelKey getWizardsSetupPdWidthObject()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_PD_WIDTH_OBJECT_OTHERLABEL");
			return dlk;
		} //getWizardsSetupPdWidthObject
		
		public static DictLabelKey getWizardsSetupPdWidthSubject()
		{
			DictLabelKey dlk = DictLabelKey.create("WIZARDS_SETUP_PD_WIDTH_SUBJECT_OTHERLABEL");
			return dlk;
		} //getWizardsSetupPdWidthSubject
		
		public static DictLabelKey getXlsFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("XLS_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getXlsFileFilterDescr
		
		public static DictLabelKey getXmlDataFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("XML_DATA_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getXmlDataFileFilterDescr
		
		public static DictLabelKey getXmlDriverName()
		{
			DictLabelKey dlk = DictLabelKey.create("XML_DRIVER_NAME_OTHERLABEL");
			return dlk;
		} //getXmlDriverName
		
		public static DictLabelKey getXmlObject()
		{
			DictLabelKey dlk = DictLabelKey.create("XML_OBJECT_OTHERLABEL");
			return dlk;
		} //getXmlObject
		
		public static DictLabelKey getXmlUri()
		{
			DictLabelKey dlk = DictLabelKey.create("XML_URI_OTHERLABEL");
			return dlk;
		} //getXmlUri
		
		public static DictLabelKey getXsdObject()
		{
			DictLabelKey dlk = DictLabelKey.create("XSD_OBJECT_OTHERLABEL");
			return dlk;
		} //getXsdObject
		
		public static DictLabelKey getXsdSchemaFileFilterDescr()
		{
			DictLabelKey dlk = DictLabelKey.create("XSD_SCHEMA_FILE_FILTER_DESCR_OTHERLABEL");
			return dlk;
		} //getXsdSchemaFileFilterDescr
		
		/// <summary>
		/// This is the last key in sort order. A new key that sorts after "XSD_URI_OTHERLABEL" goes
		/// below this getter.
		/// </summary>
		public static DictLabelKey getXsdUri()
		{
			DictLabelKey dlk = DictLabelKey.create("XSD_URI_OTHERLABEL");
			return dlk;
		} //getXsdUri
	} //OtherlabelDictLabelKeys
} //namespace genrap.lang.helpers
