
/*
 * Gathers fixed key strings ending in _CONTROLCONST as static getters, and turns each one into a
 * DictLabelKey by passing the literal to DictLabelKey.create. Callers ask for a key by method name
 * instead of typing the literal, so each key is spelled in one place only. The class has no fields
 * or shared state. Getters can therefore be called in any order and any number of times. Whether
 * repeated calls return the same object depends on DictLabelKey.create, not on this class. The
 * instance members only route cloning and ToString through com.ms.vjsharp.lang.ObjectImpl.
 */
namespace genrap.lang.helpers
{
	/// <summary>
	/// The literals here follow the method names. Drop "get", split before each capital, upper-case
	/// the words, join them with underscores and append _CONTROLCONST. For example,
	/// getAnchorDefaultName gives ANCHOR_DEFAULT_NAME_CONTROLCONST. Keep this pattern when adding a
	/// key. Only the literal reaches DictLabelKey.create, so renaming a method leaves its key
	/// unchanged but breaks callers, while editing a literal silently changes the key every caller
	/// receives.
	/// </summary>
	public class ControlconstDictLabelKeys
	{
		/// <summary>
		/// Single-word names such as After, Before and Between only gain the suffix, so this getter
		/// passes AFTER_CONTROLCONST.
		/// </summary>
		public static DictLabelKey getAfter()
		{
			return DictLabelKey.create("AFTER_CONTROLCONST");
		}

		/// <summary>
		/// Long names keep one underscore per capital. Analysis, Gap, Detection, Toolbar and
		/// Expression become ANALYSIS_GAP_DETECTION_TOOLBAR_EXPRESSION, and then the suffix is
		/// added.
		/// </summary>
		public static DictLabelKey getAnalysisGapDetectionToolbarExpression()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_TOOLBAR_EXPRESSION_CONTROLCONST");
		}

		public static DictLabelKey getAnalysisGapDetectionToolbarField()
		{
			return DictLabelKey.create("ANALYSIS_GAP_DETECTION_TOOLBAR_FIELD_CONTROLCONST");
		}

		public static DictLabelKey getAnchorDefaultName()
		{
			return DictLabelKey.create("ANCHOR_DEFAULT_NAME_CONTROLCONST");
		}

		public static DictLabelKey getAnchorNameObject()
		{
			return DictLabelKey.create("ANCHOR_NAME_OBJECT_CONTROLCONST");
		}

		/// <summary>
		/// The three wallpaper positioning keys differ only in their last word. The compiler cannot
		/// check string literals, so changing that word produces a different key without any build
		/// error.
		/// </summary>
		public static DictLabelKey getBackgroundDialogWallpaperPositioningCentered()
		{
			return DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_POSITIONING_CENTERED_CONTROLCONST");
		}

		public static DictLabelKey getBackgroundDialogWallpaperPositioningStretched()
		{
			return DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_POSITIONING_STRETCHED_CONTROLCONST");
		}

		public static DictLabelKey getBackgroundDialogWallpaperPositioningTiled()
		{
			return DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_POSITIONING_TILED_CONTROLCONST");
		}

		public static DictLabelKey getBefore()
		{
			return DictLabelKey.create("BEFORE_CONTROLCONST");
		}

		public static DictLabelKey getBetween()
		{
			return DictLabelKey.create("BETWEEN_CONTROLCONST");
		}

		/// <summary>
		/// BOLD_ITALIC_NAME is its own key, not a combination of the bold and italic keys. No key
		/// here is built from another at run time.
		/// </summary>
		public static DictLabelKey getBoldItalicName()
		{
			return DictLabelKey.create("BOLD_ITALIC_NAME_CONTROLCONST");
		}

		public static DictLabelKey getBoldName()
		{
			return DictLabelKey.create("BOLD_NAME_CONTROLCONST");
		}

		public static DictLabelKey getBoolean()
		{
			return DictLabelKey.create("BOOLEAN_CONTROLCONST");
		}

		public static DictLabelKey getChartBar()
		{
			return DictLabelKey.create("CHART_BAR_CONTROLCONST");
		}

		/// <summary>
		/// Digits stay joined to the letters around them, so Is3d becomes IS3D, not IS_3_D, giving
		/// CHART_IS3D_CONTROLCONST.
		/// </summary>
		public static DictLabelKey getChartIs3d()
		{
			return DictLabelKey.create("CHART_IS3D_CONTROLCONST");
		}

		public static DictLabelKey getChartLine()
		{
			return DictLabelKey.create("CHART_LINE_CONTROLCONST");
		}

		public static DictLabelKey getChartPie()
		{
			return DictLabelKey.create("CHART_PIE_CONTROLCONST");
		}

		public static DictLabelKey getChartStackedBar()
		{
			return DictLabelKey.create("CHART_STACKED_BAR_CONTROLCONST");
		}

		/// <summary>
		/// The chart style keys share the CHART_STYLE_ prefix. Each one is still a separate
		/// literal, so adding a style means adding a new getter with its own string.
		/// </summary>
		public static DictLabelKey getChartStyleClassic()
		{
			return DictLabelKey.create("CHART_STYLE_CLASSIC_CONTROLCONST");
		}

		public static DictLabelKey getChartStyleDefault()
		{
			return DictLabelKey.create("CHART_STYLE_DEFAULT_CONTROLCONST");
		}

		public static DictLabelKey getChartStyleForPrinting()
		{
			return DictLabelKey.create("CHART_STYLE_FOR_PRINTING_CONTROLCONST");
		}

		public static DictLabelKey getChartStyleTurquoise()
		{
			return DictLabelKey.create("CHART_STYLE_TURQUOISE_CONTROLCONST");
		}

		public static DictLabelKey getChartStyleUser()
		{
			return DictLabelKey.create("CHART_STYLE_USER_CONTROLCONST");
		}

		public static DictLabelKey getCondSelExprObject()
		{
			return DictLabelKey.create("COND_SEL_EXPR_OBJECT_CONTROLCONST");
		}

		public static DictLabelKey getCondSelTitleObject()
		{
			return DictLabelKey.create("COND_SEL_TITLE_OBJECT_CONTROLCONST");
		}

		public static DictLabelKey getCondSelToolbox()
		{
			return DictLabelKey.create("COND_SEL_TOOLBOX_CONTROLCONST");
		}

		public static DictLabelKey getConfigDialogDataSources()
		{
			return DictLabelKey.create("CONFIG_DIALOG_DATA_SOURCES_CONTROLCONST");
		}

		public static DictLabelKey getConfigDialogExportImport()
		{
			return DictLabelKey.create("CONFIG_DIALOG_EXPORT_IMPORT_CONTROLCONST");
		}

		public static DictLabelKey getConfigDialogOther()
		{
			return DictLabelKey.create("CONFIG_DIALOG_OTHER_CONTROLCONST");
		}

		public static DictLabelKey getConfigDialogReports()
		{
			return DictLabelKey.create("CONFIG_DIALOG_REPORTS_CONTROLCONST");
		}

		public static DictLabelKey getConfigDialogTools()
		{
			return DictLabelKey.create("CONFIG_DIALOG_TOOLS_CONTROLCONST");
		}

		/// <summary>
		/// CONFIG_DIALOG_UFS_CONTROLCONST and CONFIG_DIALOG_UFS_DISPLAY_CONTROLCONST share a prefix
		/// but are different strings. Neither getter depends on the other.
		/// </summary>
		public static DictLabelKey getConfigDialogUfs()
		{
			return DictLabelKey.create("CONFIG_DIALOG_UFS_CONTROLCONST");
		}

		public static DictLabelKey getConfigDialogUfsDisplay()
		{
			return DictLabelKey.create("CONFIG_DIALOG_UFS_DISPLAY_CONTROLCONST");
		}

		public static DictLabelKey getContains()
		{
			return DictLabelKey.create("CONTAINS_CONTROLCONST");
		}

		public static DictLabelKey getDataSetType()
		{
			return DictLabelKey.create("DATA_SET_TYPE_CONTROLCONST");
		}

		/// <summary>
		/// This name has a lower-case t and yields DATETIME_CONTROLCONST. The next getter,
		/// getDateTime, has a capital T and yields DATE_TIME_CONTROLCONST. C# is case-sensitive, so
		/// both methods can exist side by side. Making the two names match would fail to compile,
		/// and swapping them would swap the keys callers receive.
		/// </summary>
		public static DictLabelKey getDatetime()
		{
			return DictLabelKey.create("DATETIME_CONTROLCONST");
		}

		public static DictLabelKey getDateTime()
		{
			return DictLabelKey.create("DATE_TIME_CONTROLCONST");
		}

		public static DictLabelKey getDecimal()
		{
			return DictLabelKey.create("DECIMAL_CONTROLCONST");
		}

		public static DictLabelKey getEndsWith()
		{
			return DictLabelKey.create("ENDS_WITH_CONTROLCONST");
		}

		public static DictLabelKey getEnum()
		{
			return DictLabelKey.create("ENUM_CONTROLCONST");
		}

		/// <summary>
		/// The name getEquals differs from Object.Equals, so this static method neither overrides
		/// nor hides it. It only returns EQUALS_CONTROLCONST.
		/// </summary>
		public static DictLabelKey getEquals()
		{
			return DictLabelKey.create("EQUALS_CONTROLCONST");
		}

		public static DictLabelKey getErrorType()
		{
			return DictLabelKey.create("ERROR_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getExprType()
		{
			return DictLabelKey.create("EXPR_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFieldType()
		{
			return DictLabelKey.create("FIELD_TYPE_CONTROLCONST");
		}

		/// <summary>
		/// The FUNCTION_..._TYPE keys are separate literals. No shared prefix is assembled at run
		/// time, so renaming the group means editing each string.
		/// </summary>
		public static DictLabelKey getFunctionAggregationType()
		{
			return DictLabelKey.create("FUNCTION_AGGREGATION_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionCompareType()
		{
			return DictLabelKey.create("FUNCTION_COMPARE_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionConstFalseDesc()
		{
			return DictLabelKey.create("FUNCTION_CONST_FALSE_DESC_CONTROLCONST");
		}

		public static DictLabelKey getFunctionConstTrueDesc()
		{
			return DictLabelKey.create("FUNCTION_CONST_TRUE_DESC_CONTROLCONST");
		}

		public static DictLabelKey getFunctionConstType()
		{
			return DictLabelKey.create("FUNCTION_CONST_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionConversionType()
		{
			return DictLabelKey.create("FUNCTION_CONVERSION_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionDateType()
		{
			return DictLabelKey.create("FUNCTION_DATE_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionLocalType()
		{
			return DictLabelKey.create("FUNCTION_LOCAL_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionLogicType()
		{
			return DictLabelKey.create("FUNCTION_LOGIC_TYPE_CONTROLCONST");
		}

		/// <summary>
		/// The mathematic sub-kinds add one word between FUNCTION_MATHEMATIC and _TYPE. For
		/// example, Base gives FUNCTION_MATHEMATIC_BASE_TYPE_CONTROLCONST, while
		/// getFunctionMathematicType has no middle word.
		/// </summary>
		public static DictLabelKey getFunctionMathematicBaseType()
		{
			return DictLabelKey.create("FUNCTION_MATHEMATIC_BASE_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionMathematicExponentialType()
		{
			return DictLabelKey.create("FUNCTION_MATHEMATIC_EXPONENTIAL_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionMathematicLogarithmicType()
		{
			return DictLabelKey.create("FUNCTION_MATHEMATIC_LOGARITHMIC_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionMathematicRootType()
		{
			return DictLabelKey.create("FUNCTION_MATHEMATIC_ROOT_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionMathematicSpecialType()
		{
			return DictLabelKey.create("FUNCTION_MATHEMATIC_SPECIAL_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionMathematicTrigonometricType()
		{
			return DictLabelKey.create("FUNCTION_MATHEMATIC_TRIGONOMETRIC_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionMathematicType()
		{
			return DictLabelKey.create("FUNCTION_MATHEMATIC_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionOtherType()
		{
			return DictLabelKey.create("FUNCTION_OTHER_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getFunctionTextType()
		{
			return DictLabelKey.create("FUNCTION_TEXT_TYPE_CONTROLCONST");
		}

		/// <summary>
		/// Each comparison name gets its own literal: Great, GreatEqual, NotGreat, Less, LessEqual
		/// and NotLess. None of them is derived from another by negation in this code.
		/// </summary>
		public static DictLabelKey getGreat()
		{
			return DictLabelKey.create("GREAT_CONTROLCONST");
		}

		public static DictLabelKey getGreatEqual()
		{
			return DictLabelKey.create("GREAT_EQUAL_CONTROLCONST");
		}

		public static DictLabelKey getInteger()
		{
			return DictLabelKey.create("INTEGER_CONTROLCONST");
		}

		public static DictLabelKey getIsNotNull()
		{
			return DictLabelKey.create("IS_NOT_NULL_CONTROLCONST");
		}

		/// <summary>
		/// IS_NULL and IS_NOT_NULL are separate keys. Negation here means a different literal, not
		/// a flag.
		/// </summary>
		public static DictLabelKey getIsNull()
		{
			return DictLabelKey.create("IS_NULL_CONTROLCONST");
		}

		public static DictLabelKey getItalicName()
		{
			return DictLabelKey.create("ITALIC_NAME_CONTROLCONST");
		}

		public static DictLabelKey getLess()
		{
			return DictLabelKey.create("LESS_CONTROLCONST");
		}

		public static DictLabelKey getLessEqual()
		{
			return DictLabelKey.create("LESS_EQUAL_CONTROLCONST");
		}

		public static DictLabelKey getLinkToolbox()
		{
			return DictLabelKey.create("LINK_TOOLBOX_CONTROLCONST");
		}

		public static DictLabelKey getListingType()
		{
			return DictLabelKey.create("LISTING_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getMonth()
		{
			return DictLabelKey.create("MONTH_CONTROLCONST");
		}

		public static DictLabelKey getNegative()
		{
			return DictLabelKey.create("NEGATIVE_CONTROLCONST");
		}

		public static DictLabelKey getNormalName()
		{
			return DictLabelKey.create("NORMAL_NAME_CONTROLCONST");
		}

		public static DictLabelKey getNotEquals()
		{
			return DictLabelKey.create("NOT_EQUALS_CONTROLCONST");
		}

		public static DictLabelKey getNotGreat()
		{
			return DictLabelKey.create("NOT_GREAT_CONTROLCONST");
		}

		public static DictLabelKey getNotLess()
		{
			return DictLabelKey.create("NOT_LESS_CONTROLCONST");
		}

		public static DictLabelKey getNumber()
		{
			return DictLabelKey.create("NUMBER_CONTROLCONST");
		}

		public static DictLabelKey getOutlineToolbox()
		{
			return DictLabelKey.create("OUTLINE_TOOLBOX_CONTROLCONST");
		}

		/// <summary>
		/// The four paragraph alignment keys share the PAR_ALIGN_ prefix followed by the alignment
		/// word.
		/// </summary>
		public static DictLabelKey getParAlignCenter()
		{
			return DictLabelKey.create("PAR_ALIGN_CENTER_CONTROLCONST");
		}

		public static DictLabelKey getParAlignJustify()
		{
			return DictLabelKey.create("PAR_ALIGN_JUSTIFY_CONTROLCONST");
		}

		public static DictLabelKey getParAlignLeft()
		{
			return DictLabelKey.create("PAR_ALIGN_LEFT_CONTROLCONST");
		}

		public static DictLabelKey getParAlignRight()
		{
			return DictLabelKey.create("PAR_ALIGN_RIGHT_CONTROLCONST");
		}

		/// <summary>
		/// The paste dialog format keys end in the format word, such as HTML, IMAGE, OWN, RTF or
		/// TXT, before the suffix.
		/// </summary>
		public static DictLabelKey getPasteDialogFormatHtml()
		{
			return DictLabelKey.create("PASTE_DIALOG_FORMAT_HTML_CONTROLCONST");
		}

		public static DictLabelKey getPasteDialogFormatImage()
		{
			return DictLabelKey.create("PASTE_DIALOG_FORMAT_IMAGE_CONTROLCONST");
		}

		public static DictLabelKey getPasteDialogFormatOwn()
		{
			return DictLabelKey.create("PASTE_DIALOG_FORMAT_OWN_CONTROLCONST");
		}

		public static DictLabelKey getPasteDialogFormatRtf()
		{
			return DictLabelKey.create("PASTE_DIALOG_FORMAT_RTF_CONTROLCONST");
		}

		public static DictLabelKey getPasteDialogFormatTxt()
		{
			return DictLabelKey.create("PASTE_DIALOG_FORMAT_TXT_CONTROLCONST");
		}

		/// <summary>
		/// Pd is kept as one word, giving PD_VALUE_ARG_KIND_CONTROLCONST. The list variant on the
		/// next getter only inserts LIST, giving PD_VALUE_LIST_ARG_KIND.
		/// </summary>
		public static DictLabelKey getPdValueArgKind()
		{
			return DictLabelKey.create("PD_VALUE_ARG_KIND_CONTROLCONST");
		}

		public static DictLabelKey getPdValueListArgKind()
		{
			return DictLabelKey.create("PD_VALUE_LIST_ARG_KIND_CONTROLCONST");
		}

		public static DictLabelKey getPercent()
		{
			return DictLabelKey.create("PERCENT_CONTROLCONST");
		}

		public static DictLabelKey getPlain()
		{
			return DictLabelKey.create("PLAIN_CONTROLCONST");
		}

		/// <summary>
		/// PLAIN_INDENT and PLAIN_SPACING are separate keys from PLAIN. All three literals must
		/// stay distinct.
		/// </summary>
		public static DictLabelKey getPlainIndent()
		{
			return DictLabelKey.create("PLAIN_INDENT_CONTROLCONST");
		}

		public static DictLabelKey getPlainSpacing()
		{
			return DictLabelKey.create("PLAIN_SPACING_CONTROLCONST");
		}

		public static DictLabelKey getPositive()
		{
			return DictLabelKey.create("POSITIVE_CONTROLCONST");
		}

		public static DictLabelKey getPrice()
		{
			return DictLabelKey.create("PRICE_CONTROLCONST");
		}

		public static DictLabelKey getPromptConditionAlways()
		{
			return DictLabelKey.create("PROMPT_CONDITION_ALWAYS_CONTROLCONST");
		}

		public static DictLabelKey getPromptConditionNever()
		{
			return DictLabelKey.create("PROMPT_CONDITION_NEVER_CONTROLCONST");
		}

		public static DictLabelKey getPromptDialogPkValue()
		{
			return DictLabelKey.create("PROMPT_DIALOG_PK_VALUE_CONTROLCONST");
		}

		/// <summary>
		/// Inputkind has no internal capital, so the key contains INPUTKIND with no underscore:
		/// PROMPT_INPUTKIND_EXPRESSION_CONTROLCONST. The manual, none and static variants follow
		/// the same form.
		/// </summary>
		public static DictLabelKey getPromptInputkindExpression()
		{
			return DictLabelKey.create("PROMPT_INPUTKIND_EXPRESSION_CONTROLCONST");
		}

		public static DictLabelKey getPromptInputkindManual()
		{
			return DictLabelKey.create("PROMPT_INPUTKIND_MANUAL_CONTROLCONST");
		}

		public static DictLabelKey getPromptInputkindNone()
		{
			return DictLabelKey.create("PROMPT_INPUTKIND_NONE_CONTROLCONST");
		}

		public static DictLabelKey getPromptInputkindStatic()
		{
			return DictLabelKey.create("PROMPT_INPUTKIND_STATIC_CONTROLCONST");
		}

		public static DictLabelKey getPromptSettingsDynamicList()
		{
			return DictLabelKey.create("PROMPT_SETTINGS_DYNAMIC_LIST_CONTROLCONST");
		}

		public static DictLabelKey getPromptSettingsStaticList()
		{
			return DictLabelKey.create("PROMPT_SETTINGS_STATIC_LIST_CONTROLCONST");
		}

		/// <summary>
		/// Short words are still split at each capital. SetToNone becomes SET_TO_NONE, giving
		/// PROMPT_SET_TO_NONE_CONTROLCONST.
		/// </summary>
		public static DictLabelKey getPromptSetToNone()
		{
			return DictLabelKey.create("PROMPT_SET_TO_NONE_CONTROLCONST");
		}

		public static DictLabelKey getRepToolbox()
		{
			return DictLabelKey.create("REP_TOOLBOX_CONTROLCONST");
		}

		public static DictLabelKey getStartsWith()
		{
			return DictLabelKey.create("STARTS_WITH_CONTROLCONST");
		}

		public static DictLabelKey getString()
		{
			return DictLabelKey.create("STRING_CONTROLCONST");
		}

		public static DictLabelKey getUfsToolbox()
		{
			return DictLabelKey.create("UFS_TOOLBOX_CONTROLCONST");
		}

		/// <summary>
		/// UNION_COLUMN_NEW and UNION_NAME_NEW put NEW last, matching the word order of the method
		/// names.
		/// </summary>
		public static DictLabelKey getUnionColumnNew()
		{
			return DictLabelKey.create("UNION_COLUMN_NEW_CONTROLCONST");
		}

		public static DictLabelKey getUnionNameNew()
		{
			return DictLabelKey.create("UNION_NAME_NEW_CONTROLCONST");
		}

		public static DictLabelKey getUnknownType()
		{
			return DictLabelKey.create("UNKNOWN_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getValueType()
		{
			return DictLabelKey.create("VALUE_TYPE_CONTROLCONST");
		}

		public static DictLabelKey getYear()
		{
			return DictLabelKey.create("YEAR_CONTROLCONST");
		}

		/// <summary>
		/// Zero is a single word, so only the suffix is added, giving ZERO_CONTROLCONST.
		/// </summary>
		public static DictLabelKey getZero()
		{
			return DictLabelKey.create("ZERO_CONTROLCONST");
		}

		/// <summary>
		/// The constructor does nothing. Every getter is static, so an instance is only useful for
		/// its MemberwiseClone and ToString members.
		/// </summary>
		public ControlconstDictLabelKeys()
		{
		}

		/// <summary>
		/// This public virtual method hides the protected Object.MemberwiseClone instead of
		/// overriding it. Callers using an Object reference cannot reach it, while callers using
		/// this class's type can.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone runs on this object before the copy is made, and its return value
			// is discarded. The value returned to the caller is always the shallow copy from
			// base.MemberwiseClone. Since the class has no fields, that copy carries no state.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Overrides Object.ToString. The returned text is whatever ObjectImpl.jloToString produces
		/// for this instance; nothing here formats it.
		/// </summary>
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
