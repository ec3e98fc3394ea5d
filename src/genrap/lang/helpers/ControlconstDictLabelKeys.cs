
namespace genrap.lang.helpers
{
	/// <summary>
	/// Static accessors for the lookup keys of control captions. Each key string is the getter name
	/// in upper snake case plus the suffix _CONTROLCONST. For example, getChartStackedBar gives
	/// "CHART_STACKED_BAR_CONTROLCONST". The strings must match the dictionary entries exactly.
	/// Renaming one here or there breaks the lookup for that caption, while the getter still
	/// compiles.
	/// </summary>
	public class ControlconstDictLabelKeys
	{
		/// <summary>
		/// Every getter calls DictLabelKey.create on each call and nothing is cached in this class.
		/// Callers that compare keys should not rely on getting back the same instance.
		/// </summary>
		public static DictLabelKey getAfter()
		{
			DictLabelKey value = DictLabelKey.create("AFTER_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getAnalysisGapDetectionToolbarExpression()
		{
			DictLabelKey value = DictLabelKey.create("ANALYSIS_GAP_DETECTION_TOOLBAR_EXPRESSION_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getAnalysisGapDetectionToolbarField()
		{
			DictLabelKey value = DictLabelKey.create("ANALYSIS_GAP_DETECTION_TOOLBAR_FIELD_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Anchor captions. One is the default name and one is the object name.
		/// </summary>
		public static DictLabelKey getAnchorDefaultName()
		{
			DictLabelKey value = DictLabelKey.create("ANCHOR_DEFAULT_NAME_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getAnchorNameObject()
		{
			DictLabelKey value = DictLabelKey.create("ANCHOR_NAME_OBJECT_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Wallpaper positioning choices in the background dialog. There are three keys, one per
		/// option.
		/// </summary>
		public static DictLabelKey getBackgroundDialogWallpaperPositioningCentered()
		{
			DictLabelKey value = DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_POSITIONING_CENTERED_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getBackgroundDialogWallpaperPositioningStretched()
		{
			DictLabelKey value = DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_POSITIONING_STRETCHED_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getBackgroundDialogWallpaperPositioningTiled()
		{
			DictLabelKey value = DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_POSITIONING_TILED_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getBefore()
		{
			DictLabelKey value = DictLabelKey.create("BEFORE_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Together with getBefore and getAfter, these are the range and order operators offered in
		/// comparison lists.
		/// </summary>
		public static DictLabelKey getBetween()
		{
			DictLabelKey value = DictLabelKey.create("BETWEEN_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Font style names. Bold italic has its own key rather than being built from the bold and
		/// italic keys.
		/// </summary>
		public static DictLabelKey getBoldItalicName()
		{
			DictLabelKey value = DictLabelKey.create("BOLD_ITALIC_NAME_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getBoldName()
		{
			DictLabelKey value = DictLabelKey.create("BOLD_NAME_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// The data type names begin here. Boolean, decimal, integer, number, string, enum and the
		/// date types each have a key of their own.
		/// </summary>
		public static DictLabelKey getBoolean()
		{
			DictLabelKey value = DictLabelKey.create("BOOLEAN_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// The chart kind keys come first. getChartIs3d is a separate toggle caption, not a chart
		/// kind.
		/// </summary>
		public static DictLabelKey getChartBar()
		{
			DictLabelKey value = DictLabelKey.create("CHART_BAR_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getChartIs3d()
		{
			DictLabelKey value = DictLabelKey.create("CHART_IS3D_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getChartLine()
		{
			DictLabelKey value = DictLabelKey.create("CHART_LINE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getChartPie()
		{
			DictLabelKey value = DictLabelKey.create("CHART_PIE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getChartStackedBar()
		{
			DictLabelKey value = DictLabelKey.create("CHART_STACKED_BAR_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Chart style captions. getChartStyleUser and getChartStyleDefault are independent keys,
		/// so neither falls back on the other.
		/// </summary>
		public static DictLabelKey getChartStyleClassic()
		{
			DictLabelKey value = DictLabelKey.create("CHART_STYLE_CLASSIC_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getChartStyleDefault()
		{
			DictLabelKey value = DictLabelKey.create("CHART_STYLE_DEFAULT_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getChartStyleForPrinting()
		{
			DictLabelKey value = DictLabelKey.create("CHART_STYLE_FOR_PRINTING_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getChartStyleTurquoise()
		{
			DictLabelKey value = DictLabelKey.create("CHART_STYLE_TURQUOISE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getChartStyleUser()
		{
			DictLabelKey value = DictLabelKey.create("CHART_STYLE_USER_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getCondSelExprObject()
		{
			DictLabelKey value = DictLabelKey.create("COND_SEL_EXPR_OBJECT_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getCondSelTitleObject()
		{
			DictLabelKey value = DictLabelKey.create("COND_SEL_TITLE_OBJECT_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// The toolbox title keys all end in TOOLBOX before the suffix. They are spread through the
		/// alphabetical order: cond sel, link, outline, rep and UFS.
		/// </summary>
		public static DictLabelKey getCondSelToolbox()
		{
			DictLabelKey value = DictLabelKey.create("COND_SEL_TOOLBOX_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Page names of the configuration dialog. Each page title is looked up by its own key.
		/// </summary>
		public static DictLabelKey getConfigDialogDataSources()
		{
			DictLabelKey value = DictLabelKey.create("CONFIG_DIALOG_DATA_SOURCES_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getConfigDialogExportImport()
		{
			DictLabelKey value = DictLabelKey.create("CONFIG_DIALOG_EXPORT_IMPORT_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getConfigDialogOther()
		{
			DictLabelKey value = DictLabelKey.create("CONFIG_DIALOG_OTHER_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getConfigDialogReports()
		{
			DictLabelKey value = DictLabelKey.create("CONFIG_DIALOG_REPORTS_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getConfigDialogTools()
		{
			DictLabelKey value = DictLabelKey.create("CONFIG_DIALOG_TOOLS_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getConfigDialogUfs()
		{
			DictLabelKey value = DictLabelKey.create("CONFIG_DIALOG_UFS_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getConfigDialogUfsDisplay()
		{
			DictLabelKey value = DictLabelKey.create("CONFIG_DIALOG_UFS_DISPLAY_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// The text operators are contains, starts with and ends with. Their keys stand apart from
		/// the equality keys.
		/// </summary>
		public static DictLabelKey getContains()
		{
			DictLabelKey value = DictLabelKey.create("CONTAINS_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getDataSetType()
		{
			DictLabelKey value = DictLabelKey.create("DATA_SET_TYPE_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Differs from getDateTime only by letter case, and the keys differ too: "DATETIME" here
		/// versus "DATE_TIME" there. Both are distinct dictionary entries. Merging the two getters
		/// would send one set of callers to the other caption.
		/// </summary>
		public static DictLabelKey getDatetime()
		{
			DictLabelKey value = DictLabelKey.create("DATETIME_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Separate key from getDatetime. The underscore in "DATE_TIME" is part of the lookup key.
		/// </summary>
		public static DictLabelKey getDateTime()
		{
			DictLabelKey value = DictLabelKey.create("DATE_TIME_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getDecimal()
		{
			DictLabelKey value = DictLabelKey.create("DECIMAL_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getEndsWith()
		{
			DictLabelKey value = DictLabelKey.create("ENDS_WITH_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getEnum()
		{
			DictLabelKey value = DictLabelKey.create("ENUM_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getEquals()
		{
			DictLabelKey value = DictLabelKey.create("EQUALS_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getErrorType()
		{
			DictLabelKey value = DictLabelKey.create("ERROR_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getExprType()
		{
			DictLabelKey value = DictLabelKey.create("EXPR_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFieldType()
		{
			DictLabelKey value = DictLabelKey.create("FIELD_TYPE_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// All function category keys end in _TYPE before the suffix. The mathematic subcategories
		/// share the FUNCTION_MATHEMATIC_ prefix with the parent category key from
		/// getFunctionMathematicType.
		/// </summary>
		public static DictLabelKey getFunctionAggregationType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_AGGREGATION_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionCompareType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_COMPARE_TYPE_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// These are the captions that describe the true and false constants, separate from the
		/// category key returned by getFunctionConstType.
		/// </summary>
		public static DictLabelKey getFunctionConstFalseDesc()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_CONST_FALSE_DESC_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionConstTrueDesc()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_CONST_TRUE_DESC_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionConstType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_CONST_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionConversionType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_CONVERSION_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionDateType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_DATE_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionLocalType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_LOCAL_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionLogicType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_LOGIC_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionMathematicBaseType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_MATHEMATIC_BASE_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionMathematicExponentialType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_MATHEMATIC_EXPONENTIAL_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionMathematicLogarithmicType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_MATHEMATIC_LOGARITHMIC_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionMathematicRootType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_MATHEMATIC_ROOT_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionMathematicSpecialType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_MATHEMATIC_SPECIAL_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionMathematicTrigonometricType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_MATHEMATIC_TRIGONOMETRIC_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionMathematicType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_MATHEMATIC_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionOtherType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_OTHER_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getFunctionTextType()
		{
			DictLabelKey value = DictLabelKey.create("FUNCTION_TEXT_TYPE_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// The comparison keys use "GREAT" rather than "GREATER". Keep that spelling, because the
		/// dictionary is keyed on these exact strings.
		/// </summary>
		public static DictLabelKey getGreat()
		{
			DictLabelKey value = DictLabelKey.create("GREAT_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getGreatEqual()
		{
			DictLabelKey value = DictLabelKey.create("GREAT_EQUAL_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getInteger()
		{
			DictLabelKey value = DictLabelKey.create("INTEGER_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// The null tests take no operand. They still need a caption like the other operators.
		/// </summary>
		public static DictLabelKey getIsNotNull()
		{
			DictLabelKey value = DictLabelKey.create("IS_NOT_NULL_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getIsNull()
		{
			DictLabelKey value = DictLabelKey.create("IS_NULL_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getItalicName()
		{
			DictLabelKey value = DictLabelKey.create("ITALIC_NAME_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getLess()
		{
			DictLabelKey value = DictLabelKey.create("LESS_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getLessEqual()
		{
			DictLabelKey value = DictLabelKey.create("LESS_EQUAL_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getLinkToolbox()
		{
			DictLabelKey value = DictLabelKey.create("LINK_TOOLBOX_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getListingType()
		{
			DictLabelKey value = DictLabelKey.create("LISTING_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getMonth()
		{
			DictLabelKey value = DictLabelKey.create("MONTH_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getNegative()
		{
			DictLabelKey value = DictLabelKey.create("NEGATIVE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getNormalName()
		{
			DictLabelKey value = DictLabelKey.create("NORMAL_NAME_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getNotEquals()
		{
			DictLabelKey value = DictLabelKey.create("NOT_EQUALS_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Negated comparisons have their own keys, separate from getLessEqual and getGreatEqual.
		/// Each one needs its own dictionary entry even where the wording matches.
		/// </summary>
		public static DictLabelKey getNotGreat()
		{
			DictLabelKey value = DictLabelKey.create("NOT_GREAT_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getNotLess()
		{
			DictLabelKey value = DictLabelKey.create("NOT_LESS_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getNumber()
		{
			DictLabelKey value = DictLabelKey.create("NUMBER_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getOutlineToolbox()
		{
			DictLabelKey value = DictLabelKey.create("OUTLINE_TOOLBOX_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Paragraph alignment captions. There is one key per alignment: left, right, center and
		/// justify.
		/// </summary>
		public static DictLabelKey getParAlignCenter()
		{
			DictLabelKey value = DictLabelKey.create("PAR_ALIGN_CENTER_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getParAlignJustify()
		{
			DictLabelKey value = DictLabelKey.create("PAR_ALIGN_JUSTIFY_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getParAlignLeft()
		{
			DictLabelKey value = DictLabelKey.create("PAR_ALIGN_LEFT_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getParAlignRight()
		{
			DictLabelKey value = DictLabelKey.create("PAR_ALIGN_RIGHT_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Paste format choices. Own, RTF, HTML, image and text each map to a separate key.
		/// </summary>
		public static DictLabelKey getPasteDialogFormatHtml()
		{
			DictLabelKey value = DictLabelKey.create("PASTE_DIALOG_FORMAT_HTML_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPasteDialogFormatImage()
		{
			DictLabelKey value = DictLabelKey.create("PASTE_DIALOG_FORMAT_IMAGE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPasteDialogFormatOwn()
		{
			DictLabelKey value = DictLabelKey.create("PASTE_DIALOG_FORMAT_OWN_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPasteDialogFormatRtf()
		{
			DictLabelKey value = DictLabelKey.create("PASTE_DIALOG_FORMAT_RTF_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPasteDialogFormatTxt()
		{
			DictLabelKey value = DictLabelKey.create("PASTE_DIALOG_FORMAT_TXT_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// The two argument kind keys differ only by LIST in the middle. Keep them distinct when
		/// editing.
		/// </summary>
		public static DictLabelKey getPdValueArgKind()
		{
			DictLabelKey value = DictLabelKey.create("PD_VALUE_ARG_KIND_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPdValueListArgKind()
		{
			DictLabelKey value = DictLabelKey.create("PD_VALUE_LIST_ARG_KIND_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPercent()
		{
			DictLabelKey value = DictLabelKey.create("PERCENT_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPlain()
		{
			DictLabelKey value = DictLabelKey.create("PLAIN_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPlainIndent()
		{
			DictLabelKey value = DictLabelKey.create("PLAIN_INDENT_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPlainSpacing()
		{
			DictLabelKey value = DictLabelKey.create("PLAIN_SPACING_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPositive()
		{
			DictLabelKey value = DictLabelKey.create("POSITIVE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPrice()
		{
			DictLabelKey value = DictLabelKey.create("PRICE_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// The prompt condition, input kind and settings keys share the PROMPT_ prefix but are
		/// separate groups. Adding an option to one group needs its own key.
		/// </summary>
		public static DictLabelKey getPromptConditionAlways()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_CONDITION_ALWAYS_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPromptConditionNever()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_CONDITION_NEVER_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPromptDialogPkValue()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_DIALOG_PK_VALUE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPromptInputkindExpression()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_INPUTKIND_EXPRESSION_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPromptInputkindManual()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_INPUTKIND_MANUAL_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPromptInputkindNone()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_INPUTKIND_NONE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPromptInputkindStatic()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_INPUTKIND_STATIC_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPromptSettingsDynamicList()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_SETTINGS_DYNAMIC_LIST_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getPromptSettingsStaticList()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_SETTINGS_STATIC_LIST_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// This key is separate from getPromptInputkindNone, so the two captions can be worded
		/// differently.
		/// </summary>
		public static DictLabelKey getPromptSetToNone()
		{
			DictLabelKey value = DictLabelKey.create("PROMPT_SET_TO_NONE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getRepToolbox()
		{
			DictLabelKey value = DictLabelKey.create("REP_TOOLBOX_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getStartsWith()
		{
			DictLabelKey value = DictLabelKey.create("STARTS_WITH_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getString()
		{
			DictLabelKey value = DictLabelKey.create("STRING_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getUfsToolbox()
		{
			DictLabelKey value = DictLabelKey.create("UFS_TOOLBOX_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Default captions for a newly created union column and union name.
		/// </summary>
		public static DictLabelKey getUnionColumnNew()
		{
			DictLabelKey value = DictLabelKey.create("UNION_COLUMN_NEW_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getUnionNameNew()
		{
			DictLabelKey value = DictLabelKey.create("UNION_NAME_NEW_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// Caption used when a type cannot be named. Keep it alongside the data type keys.
		/// </summary>
		public static DictLabelKey getUnknownType()
		{
			DictLabelKey value = DictLabelKey.create("UNKNOWN_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getValueType()
		{
			DictLabelKey value = DictLabelKey.create("VALUE_TYPE_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getYear()
		{
			DictLabelKey value = DictLabelKey.create("YEAR_CONTROLCONST");
			return value;
		}

		public static DictLabelKey getZero()
		{
			DictLabelKey value = DictLabelKey.create("ZERO_CONTROLCONST");
			return value;
		}

		/// <summary>
		/// The class holds no state, so an instance carries nothing beyond what the static getters
		/// already supply.
		/// </summary>
		public ControlconstDictLabelKeys()
		{
		}

		/// <summary>
		/// This public virtual member hides the protected Object.MemberwiseClone, so callers
		/// outside the class can copy an instance. The J# runtime clone hook runs first and its
		/// result is discarded. The object actually returned is the shallow copy made by the base
		/// MemberwiseClone. Keep both calls and their order if this body changes.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object value = base.MemberwiseClone();
			return value;
		}

		public override string ToString()
		{
			// Text comes from the J# runtime's Java-style conversion rather than from
			// Object.ToString. Code that compares or logs this string sees the runtime's format.
			string value = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return value;
		}
	}
}
