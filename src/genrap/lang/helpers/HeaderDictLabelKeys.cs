/*
 * Maps named static getters to fixed label-key strings: each public static method takes no
 * arguments and returns whatever DictLabelKey.create yields for one string literal ending in
 * _HEADER. No fields are declared, so calls share no state and may come in any order, and callers
 * reach a key by method name instead of retyping its string. A getter's name is get plus its
 * literal with the trailing _HEADER dropped, underscores removed and each word capitalised, so
 * CHART_X_AXIS_HEADER gives getChartXAxis. Methods are listed in ordinal order of their key
 * strings.
 */
namespace genrap.lang.helpers
{
    /// <summary>
    /// Every member is static and the class declares no field, so callers write
    /// HeaderDictLabelKeys.getX() and an instance would carry nothing.
    /// </summary>
    public class HeaderDictLabelKeys
    {
        /// <summary>
        /// Each getter calls DictLabelKey.create again on every call with its literal and nothing
        /// here caches the result, so whether two calls share an instance is up to create.
        /// </summary>
        public static DictLabelKey getAddUserDefRel()
        {
            // The literal is the whole link to the lookup side: changing one character, such as
            // dropping the trailing _HEADER, yields a different key while the method name stays
            // the same, so callers still compile but ask for another entry.
            return DictLabelKey.create("ADD_USER_DEF_REL_HEADER");
        }
        /// <summary>
        /// The duplicate and gap getters share the ANALYSIS_ prefix and the _DIALOG_INFO_HEADER
        /// suffix and differ only in DUPLICATE_DETECTION versus GAP_DETECTION, so copying one to
        /// add a sibling needs the middle part edited.
        /// </summary>
        public static DictLabelKey getAnalysisDuplicateDetectionDialogInfo()
        {
            return DictLabelKey.create("ANALYSIS_DUPLICATE_DETECTION_DIALOG_INFO_HEADER");
        }
        public static DictLabelKey getAnalysisGapDetectionDialogInfo()
        {
            return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_INFO_HEADER");
        }
        /// <summary>
        /// The three BACKGROUND_DIALOG_ keys sort as IMAGE_LOAD_ERR, PROMPT, SET_IMAGE_PATH_ERR,
        /// which is why the prompt getter sits between the two error getters.
        /// </summary>
        public static DictLabelKey getBackgroundDialogImageLoadErr()
        {
            return DictLabelKey.create("BACKGROUND_DIALOG_IMAGE_LOAD_ERR_HEADER");
        }
        public static DictLabelKey getBackgroundDialogPrompt()
        {
            return DictLabelKey.create("BACKGROUND_DIALOG_PROMPT_HEADER");
        }
        public static DictLabelKey getBackgroundDialogSetImagePathErr()
        {
            return DictLabelKey.create("BACKGROUND_DIALOG_SET_IMAGE_PATH_ERR_HEADER");
        }
        public static DictLabelKey getCellMarginDialogMsg()
        {
            return DictLabelKey.create("CELL_MARGIN_DIALOG_MSG_HEADER");
        }
        public static DictLabelKey getChangeOddlArgs()
        {
            return DictLabelKey.create("CHANGE_ODDL_ARGS_HEADER");
        }
        /// <summary>
        /// Word order in a name follows its literal: getChartAxisXValueLabel returns
        /// CHART_AXIS_X_VALUE_LABEL_HEADER while getChartXAxis returns CHART_X_AXIS_HEADER, so the
        /// two are distinct keys even though both names hold Axis and X.
        /// </summary>
        public static DictLabelKey getChartAxisXValueLabel()
        {
            return DictLabelKey.create("CHART_AXIS_X_VALUE_LABEL_HEADER");
        }
        public static DictLabelKey getChartAxisYValueLabel()
        {
            return DictLabelKey.create("CHART_AXIS_Y_VALUE_LABEL_HEADER");
        }
        public static DictLabelKey getChartBg()
        {
            return DictLabelKey.create("CHART_BG_HEADER");
        }
        public static DictLabelKey getChartCondFormatting()
        {
            return DictLabelKey.create("CHART_COND_FORMATTING_HEADER");
        }
        /// <summary>
        /// CHART_DATA_AREA_BG_HEADER comes before CHART_DATA_HEADER because in ordinal comparison A
        /// (0x41) sorts below H (0x48); the same rule puts a longer key ahead of its shorter
        /// sibling whenever its next letter is below H.
        /// </summary>
        public static DictLabelKey getChartDataAreaBg()
        {
            return DictLabelKey.create("CHART_DATA_AREA_BG_HEADER");
        }
        public static DictLabelKey getChartData()
        {
            return DictLabelKey.create("CHART_DATA_HEADER");
        }
        public static DictLabelKey getChartFormatting()
        {
            return DictLabelKey.create("CHART_FORMATTING_HEADER");
        }
        /// <summary>
        /// H and V stay single letters as in CHART_H_GRID_LINE_HEADER and CHART_V_GRID_LINE_HEADER,
        /// and the grid-line and wall pairs differ only in that letter, so mixing them up swaps
        /// keys without any error.
        /// </summary>
        public static DictLabelKey getChartHGridLine()
        {
            return DictLabelKey.create("CHART_H_GRID_LINE_HEADER");
        }
        public static DictLabelKey getChartHWall()
        {
            return DictLabelKey.create("CHART_H_WALL_HEADER");
        }
        public static DictLabelKey getChartLegendEntry()
        {
            return DictLabelKey.create("CHART_LEGEND_ENTRY_HEADER");
        }
        /// <summary>
        /// getChartLegendEntry precedes getChartLegend because ENTRY_ sorts below HEADER; the
        /// shorter name returns the base literal CHART_LEGEND_HEADER.
        /// </summary>
        public static DictLabelKey getChartLegend()
        {
            return DictLabelKey.create("CHART_LEGEND_HEADER");
        }
        public static DictLabelKey getChartMain()
        {
            return DictLabelKey.create("CHART_MAIN_HEADER");
        }
        public static DictLabelKey getChartSeries()
        {
            return DictLabelKey.create("CHART_SERIES_HEADER");
        }
        public static DictLabelKey getChartTitle()
        {
            return DictLabelKey.create("CHART_TITLE_HEADER");
        }
        public static DictLabelKey getChartVGridLine()
        {
            return DictLabelKey.create("CHART_V_GRID_LINE_HEADER");
        }
        public static DictLabelKey getChartVWall()
        {
            return DictLabelKey.create("CHART_V_WALL_HEADER");
        }
        public static DictLabelKey getChartXAxis()
        {
            return DictLabelKey.create("CHART_X_AXIS_HEADER");
        }
        public static DictLabelKey getChartXLabel()
        {
            return DictLabelKey.create("CHART_X_LABEL_HEADER");
        }
        public static DictLabelKey getChartYAxis()
        {
            return DictLabelKey.create("CHART_Y_AXIS_HEADER");
        }
        public static DictLabelKey getChartYLabel()
        {
            return DictLabelKey.create("CHART_Y_LABEL_HEADER");
        }
        /// <summary>
        /// CHOOSE, COL_FORMAT, COL_WIDTH_DIALOG_MSG, COND_SEL and CONFIG_DIALOG keep ordinal order;
        /// COL_ sorts before COND because L is below N.
        /// </summary>
        public static DictLabelKey getChooseParamsMapping()
        {
            return DictLabelKey.create("CHOOSE_PARAMS_MAPPING_HEADER");
        }
        public static DictLabelKey getColFormat()
        {
            return DictLabelKey.create("COL_FORMAT_HEADER");
        }
        public static DictLabelKey getColWidthDialogMsg()
        {
            return DictLabelKey.create("COL_WIDTH_DIALOG_MSG_HEADER");
        }
        public static DictLabelKey getCondSel()
        {
            return DictLabelKey.create("COND_SEL_HEADER");
        }
        public static DictLabelKey getConfigDialog()
        {
            return DictLabelKey.create("CONFIG_DIALOG_HEADER");
        }
        /// <summary>
        /// Two keys share DATA_SOURCE_H: DATA_SOURCE_HEADER and DATA_SOURCE_HIST_BROWSER_HEADER; E
        /// is below I, so the plain getter comes first.
        /// </summary>
        public static DictLabelKey getDataSource()
        {
            return DictLabelKey.create("DATA_SOURCE_HEADER");
        }
        public static DictLabelKey getDataSourceHistBrowser()
        {
            return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_HEADER");
        }
        public static DictLabelKey getEditUserDefRel()
        {
            return DictLabelKey.create("EDIT_USER_DEF_REL_HEADER");
        }
        public static DictLabelKey getExprFormat()
        {
            return DictLabelKey.create("EXPR_FORMAT_HEADER");
        }
        public static DictLabelKey getFavourites()
        {
            return DictLabelKey.create("FAVOURITES_HEADER");
        }
        public static DictLabelKey getFieldsToInsert()
        {
            return DictLabelKey.create("FIELDS_TO_INSERT_HEADER");
        }
        /// <summary>
        /// Five FILE_&lt;part&gt;_HEADER keys follow for ATTR, DATE, NAME, SIZE and TYPE; all sort
        /// before the FILTER_ keys since after FIL the letter E is below T.
        /// </summary>
        public static DictLabelKey getFileAttr()
        {
            return DictLabelKey.create("FILE_ATTR_HEADER");
        }
        public static DictLabelKey getFileDate()
        {
            return DictLabelKey.create("FILE_DATE_HEADER");
        }
        public static DictLabelKey getFileName()
        {
            return DictLabelKey.create("FILE_NAME_HEADER");
        }
        public static DictLabelKey getFileSize()
        {
            return DictLabelKey.create("FILE_SIZE_HEADER");
        }
        public static DictLabelKey getFileType()
        {
            return DictLabelKey.create("FILE_TYPE_HEADER");
        }
        /// <summary>
        /// getFilterEntEdit and getFilterEnt differ only by EDIT_, returning FILTER_ENT_EDIT_HEADER
        /// and FILTER_ENT_HEADER; E below H puts the edit variant first.
        /// </summary>
        public static DictLabelKey getFilterEntEdit()
        {
            return DictLabelKey.create("FILTER_ENT_EDIT_HEADER");
        }
        public static DictLabelKey getFilterEnt()
        {
            return DictLabelKey.create("FILTER_ENT_HEADER");
        }
        public static DictLabelKey getFilterForExprLabel()
        {
            return DictLabelKey.create("FILTER_FOR_EXPR_LABEL_HEADER");
        }
        public static DictLabelKey getFunctionProperties()
        {
            return DictLabelKey.create("FUNCTION_PROPERTIES_HEADER");
        }
        /// <summary>
        /// GRID_HEADER_FOOTER_HEADER holds HEADER twice; the name keeps the inner word as Header
        /// and drops only the trailing _HEADER, so the naming rule strips the suffix and never a
        /// word in the middle.
        /// </summary>
        public static DictLabelKey getGridHeaderFooter()
        {
            return DictLabelKey.create("GRID_HEADER_FOOTER_HEADER");
        }
        public static DictLabelKey getGroupByDialog()
        {
            return DictLabelKey.create("GROUP_BY_DIALOG_HEADER");
        }
        public static DictLabelKey getHtabDefSizeIncorrect()
        {
            return DictLabelKey.create("HTAB_DEF_SIZE_INCORRECT_HEADER");
        }
        public static DictLabelKey getImageSize()
        {
            return DictLabelKey.create("IMAGE_SIZE_HEADER");
        }
        /// <summary>
        /// Five IMPORT_WIZARD_&lt;word&gt;_MSG_HEADER keys follow in ordinal order of the middle
        /// word; DB2 keeps its digit both in the literal and in getImportWizardDb2Msg.
        /// </summary>
        public static DictLabelKey getImportWizardDb2Msg()
        {
            return DictLabelKey.create("IMPORT_WIZARD_DB2_MSG_HEADER");
        }
        public static DictLabelKey getImportWizardMssqlMsg()
        {
            return DictLabelKey.create("IMPORT_WIZARD_MSSQL_MSG_HEADER");
        }
        public static DictLabelKey getImportWizardMultidsMsg()
        {
            return DictLabelKey.create("IMPORT_WIZARD_MULTIDS_MSG_HEADER");
        }
        public static DictLabelKey getImportWizardOracleMsg()
        {
            return DictLabelKey.create("IMPORT_WIZARD_ORACLE_MSG_HEADER");
        }
        public static DictLabelKey getImportWizardXmlMsg()
        {
            return DictLabelKey.create("IMPORT_WIZARD_XML_MSG_HEADER");
        }
        public static DictLabelKey getInsertAnchor()
        {
            return DictLabelKey.create("INSERT_ANCHOR_HEADER");
        }
        public static DictLabelKey getInsertTable()
        {
            return DictLabelKey.create("INSERT_TABLE_HEADER");
        }
        public static DictLabelKey getLimit()
        {
            return DictLabelKey.create("LIMIT_HEADER");
        }
        /// <summary>
        /// Five METADATA_&lt;word&gt;_DIALOG_HEADER keys run ATTR, ENTITY, FUNCTION, PARAM,
        /// RELATION, in ordinal order of the middle word.
        /// </summary>
        public static DictLabelKey getMetadataAttrDialog()
        {
            return DictLabelKey.create("METADATA_ATTR_DIALOG_HEADER");
        }
        public static DictLabelKey getMetadataEntityDialog()
        {
            return DictLabelKey.create("METADATA_ENTITY_DIALOG_HEADER");
        }
        public static DictLabelKey getMetadataFunctionDialog()
        {
            return DictLabelKey.create("METADATA_FUNCTION_DIALOG_HEADER");
        }
        public static DictLabelKey getMetadataParamDialog()
        {
            return DictLabelKey.create("METADATA_PARAM_DIALOG_HEADER");
        }
        public static DictLabelKey getMetadataRelationDialog()
        {
            return DictLabelKey.create("METADATA_RELATION_DIALOG_HEADER");
        }
        public static DictLabelKey getMoveToFolder()
        {
            return DictLabelKey.create("MOVE_TO_FOLDER_HEADER");
        }
        public static DictLabelKey getNewFolder()
        {
            return DictLabelKey.create("NEW_FOLDER_HEADER");
        }
        /// <summary>
        /// NEW_ODDL_PARAM_HEADER sits among the NEW_ keys rather than beside ODDL_PARAM_TYPE_HEADER
        /// because placement follows the full literal, not a shared word.
        /// </summary>
        public static DictLabelKey getNewOddlParam()
        {
            return DictLabelKey.create("NEW_ODDL_PARAM_HEADER");
        }
        public static DictLabelKey getNumberFormat()
        {
            return DictLabelKey.create("NUMBER_FORMAT_HEADER");
        }
        public static DictLabelKey getOddlParamType()
        {
            return DictLabelKey.create("ODDL_PARAM_TYPE_HEADER");
        }
        public static DictLabelKey getParamProperties()
        {
            return DictLabelKey.create("PARAM_PROPERTIES_HEADER");
        }
        /// <summary>
        /// PAR_DIALOG_LABEL_HEADER follows PARAM_PROPERTIES_HEADER since at the fourth character A
        /// (0x41) is below the underscore (0x5F); getParDialogLabel and getParamProperties return
        /// different keys despite the shared Par start.
        /// </summary>
        public static DictLabelKey getParDialogLabel()
        {
            return DictLabelKey.create("PAR_DIALOG_LABEL_HEADER");
        }
        public static DictLabelKey getPasswdDialogText()
        {
            return DictLabelKey.create("PASSWD_DIALOG_TEXT_HEADER");
        }
        public static DictLabelKey getPasteDialogPrompt()
        {
            return DictLabelKey.create("PASTE_DIALOG_PROMPT_HEADER");
        }
        public static DictLabelKey getPdfDialog()
        {
            return DictLabelKey.create("PDF_DIALOG_HEADER");
        }
        /// <summary>
        /// Eight PROMPT_DIALOG_INVALID_ keys follow: EMPTY_STRING, GENERAL, NOT_OF_ENTITY_TYPE,
        /// NOT_OF_VALUE_TYPE_DATE, NOT_OF_VALUE_TYPE_NUMBER, NOT_ON_LIST, REQUIRED_NOT_SET and
        /// VALUE_TYPE, in that ordinal order.
        /// </summary>
        public static DictLabelKey getPromptDialogInvalidEmptyString()
        {
            return DictLabelKey.create("PROMPT_DIALOG_INVALID_EMPTY_STRING_HEADER");
        }
        public static DictLabelKey getPromptDialogInvalidGeneral()
        {
            return DictLabelKey.create("PROMPT_DIALOG_INVALID_GENERAL_HEADER");
        }
        public static DictLabelKey getPromptDialogInvalidNotOfEntityType()
        {
            return DictLabelKey.create("PROMPT_DIALOG_INVALID_NOT_OF_ENTITY_TYPE_HEADER");
        }
        /// <summary>
        /// The DATE and NUMBER getters share the prefix PROMPT_DIALOG_INVALID_NOT_OF_VALUE_TYPE_
        /// and differ only in the last word before _HEADER, while getPromptDialogInvalidValueType
        /// returns the shorter PROMPT_DIALOG_INVALID_VALUE_TYPE_HEADER without NOT_OF.
        /// </summary>
        public static DictLabelKey getPromptDialogInvalidNotOfValueTypeDate()
        {
            return DictLabelKey.create("PROMPT_DIALOG_INVALID_NOT_OF_VALUE_TYPE_DATE_HEADER");
        }
        public static DictLabelKey getPromptDialogInvalidNotOfValueTypeNumber()
        {
            return DictLabelKey.create("PROMPT_DIALOG_INVALID_NOT_OF_VALUE_TYPE_NUMBER_HEADER");
        }
        /// <summary>
        /// NOT_ON_LIST follows the NOT_OF_ keys because F sorts below N.
        /// </summary>
        public static DictLabelKey getPromptDialogInvalidNotOnList()
        {
            return DictLabelKey.create("PROMPT_DIALOG_INVALID_NOT_ON_LIST_HEADER");
        }
        public static DictLabelKey getPromptDialogInvalidRequiredNotSet()
        {
            return DictLabelKey.create("PROMPT_DIALOG_INVALID_REQUIRED_NOT_SET_HEADER");
        }
        public static DictLabelKey getPromptDialogInvalidValueType()
        {
            return DictLabelKey.create("PROMPT_DIALOG_INVALID_VALUE_TYPE_HEADER");
        }
        public static DictLabelKey getPromptDialogNoEntrySelected()
        {
            return DictLabelKey.create("PROMPT_DIALOG_NO_ENTRY_SELECTED_HEADER");
        }
        public static DictLabelKey getPromptDialogValid()
        {
            return DictLabelKey.create("PROMPT_DIALOG_VALID_HEADER");
        }
        public static DictLabelKey getPromptDialogWrongPkCount()
        {
            return DictLabelKey.create("PROMPT_DIALOG_WRONG_PK_COUNT_HEADER");
        }
        /// <summary>
        /// The PROMPT_SETTINGS_DIALOG_ run has twelve INVALID_ keys (DESCRIPTION, DISPLAYCOND,
        /// EV_DISPLAY, EV_FILTER, three FROMLIST_DYNAMIC_ keys, FROMLIST_STATIC, LABEL, LV_DEFNEW,
        /// ROCOND, SV_DEFAULT) and then one VALID key.
        /// </summary>
        public static DictLabelKey getPromptSettingsDialogInvalidDescription()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_DESCRIPTION_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidDisplaycond()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_DISPLAYCOND_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidEvDisplay()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_EV_DISPLAY_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidEvFilter()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_EV_FILTER_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidFromlistDynamicColumn()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_FROMLIST_DYNAMIC_COLUMN_HEADER");
        }
        /// <summary>
        /// FROMLIST_DYNAMIC_COLUMN_HEADER sorts before FROMLIST_DYNAMIC_COLUMN_TYPE_HEADER since H
        /// is below T, so the getter with Type appended returns the longer literal.
        /// </summary>
        public static DictLabelKey getPromptSettingsDialogInvalidFromlistDynamicColumnType()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_FROMLIST_DYNAMIC_COLUMN_TYPE_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidFromlistDynamicFor()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_FROMLIST_DYNAMIC_FOR_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidFromlistStatic()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_FROMLIST_STATIC_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidLabel()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_LABEL_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidLvDefnew()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_LV_DEFNEW_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidRocond()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_ROCOND_HEADER");
        }
        public static DictLabelKey getPromptSettingsDialogInvalidSvDefault()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_INVALID_SV_DEFAULT_HEADER");
        }
        /// <summary>
        /// getPromptSettingsDialogValid and getPromptDialogValid return different literals; the
        /// SETTINGS_ word is the only difference.
        /// </summary>
        public static DictLabelKey getPromptSettingsDialogValid()
        {
            return DictLabelKey.create("PROMPT_SETTINGS_DIALOG_VALID_HEADER");
        }
        public static DictLabelKey getReposedReportSaveDesc()
        {
            return DictLabelKey.create("REPOSED_REPORT_SAVE_DESC_HEADER");
        }
        public static DictLabelKey getRowHeightDialogMsg()
        {
            return DictLabelKey.create("ROW_HEIGHT_DIALOG_MSG_HEADER");
        }
        public static DictLabelKey getRtfDialog()
        {
            return DictLabelKey.create("RTF_DIALOG_HEADER");
        }
        public static DictLabelKey getSearch()
        {
            return DictLabelKey.create("SEARCH_HEADER");
        }
        /// <summary>
        /// SELECT_LOTUS_DS and SELECT_REMAPPER come before SET_PRIMARY_KEY because at the third
        /// character L is below T.
        /// </summary>
        public static DictLabelKey getSelectLotusDs()
        {
            return DictLabelKey.create("SELECT_LOTUS_DS_HEADER");
        }
        public static DictLabelKey getSelectRemapper()
        {
            return DictLabelKey.create("SELECT_REMAPPER_HEADER");
        }
        public static DictLabelKey getSetPrimaryKey()
        {
            return DictLabelKey.create("SET_PRIMARY_KEY_HEADER");
        }
        /// <summary>
        /// getStratDate returns STRAT_DATE_HEADER and getStrat returns STRAT_HEADER; D below H puts
        /// the date variant first.
        /// </summary>
        public static DictLabelKey getStratDate()
        {
            return DictLabelKey.create("STRAT_DATE_HEADER");
        }
        public static DictLabelKey getStrat()
        {
            return DictLabelKey.create("STRAT_HEADER");
        }
        /// <summary>
        /// Seven UFEXPR_ keys run COLUMN_EXISTS, EMPTY_EXPR, EMPTY_NAME, ENTITY_EXISTS, FUN_EXISTS,
        /// REL_EXISTS and WIZARD_DIALOG_PROMPT.
        /// </summary>
        public static DictLabelKey getUfexprColumnExists()
        {
            return DictLabelKey.create("UFEXPR_COLUMN_EXISTS_HEADER");
        }
        public static DictLabelKey getUfexprEmptyExpr()
        {
            return DictLabelKey.create("UFEXPR_EMPTY_EXPR_HEADER");
        }
        public static DictLabelKey getUfexprEmptyName()
        {
            return DictLabelKey.create("UFEXPR_EMPTY_NAME_HEADER");
        }
        public static DictLabelKey getUfexprEntityExists()
        {
            return DictLabelKey.create("UFEXPR_ENTITY_EXISTS_HEADER");
        }
        public static DictLabelKey getUfexprFunExists()
        {
            return DictLabelKey.create("UFEXPR_FUN_EXISTS_HEADER");
        }
        public static DictLabelKey getUfexprRelExists()
        {
            return DictLabelKey.create("UFEXPR_REL_EXISTS_HEADER");
        }
        public static DictLabelKey getUfexprWizardDialogPrompt()
        {
            return DictLabelKey.create("UFEXPR_WIZARD_DIALOG_PROMPT_HEADER");
        }
        /// <summary>
        /// Four UFNAME_ keys follow for ATTR, ENTITY, FUNC and LINK; FUNC here differs from FUN in
        /// UFEXPR_FUN_EXISTS_HEADER, so each literal has to be copied as it stands rather than
        /// built from a shared word.
        /// </summary>
        public static DictLabelKey getUfnameAttr()
        {
            return DictLabelKey.create("UFNAME_ATTR_HEADER");
        }
        public static DictLabelKey getUfnameEntity()
        {
            return DictLabelKey.create("UFNAME_ENTITY_HEADER");
        }
        public static DictLabelKey getUfnameFunc()
        {
            return DictLabelKey.create("UFNAME_FUNC_HEADER");
        }
        public static DictLabelKey getUfnameLink()
        {
            return DictLabelKey.create("UFNAME_LINK_HEADER");
        }
        /// <summary>
        /// UFSCOMP_ sorts before the UF_ keys because S (0x53) is below the underscore (0x5F);
        /// ordinally every UF_ key comes after all UF keys that continue with a letter.
        /// </summary>
        public static DictLabelKey getUfscompFilterSettings()
        {
            return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_HEADER");
        }
        public static DictLabelKey getUfNewProperty()
        {
            return DictLabelKey.create("UF_NEW_PROPERTY_HEADER");
        }
        public static DictLabelKey getUfPropertiesDialog()
        {
            return DictLabelKey.create("UF_PROPERTIES_DIALOG_HEADER");
        }
        public static DictLabelKey getUfPropertiesExcludedDialog()
        {
            return DictLabelKey.create("UF_PROPERTIES_EXCLUDED_DIALOG_HEADER");
        }
        public static DictLabelKey getUfPropertyExists()
        {
            return DictLabelKey.create("UF_PROPERTY_EXISTS_HEADER");
        }
        /// <summary>
        /// Three UNION_ keys run COLUMN, EDIT and the plain UNION_HEADER last, since C and E both
        /// sort below H.
        /// </summary>
        public static DictLabelKey getUnionColumn()
        {
            return DictLabelKey.create("UNION_COLUMN_HEADER");
        }
        public static DictLabelKey getUnionEdit()
		{
			return DictLabelKey.create("UNION_EDIT_HEADER");
		}
		public static DictLabelKey getUnion()
		{
			return DictLabelKey.create("UNION_HEADER");
		}
		/// <summary>
		/// USERDEFREL_DIALOG_ literals write the word without underscores while the USER_DEF_REL_
		/// literals below split it, and the names follow (getUserdefrel versus getUserDefRel), so
		/// the casing in a name shows which literal form it returns; USERDEFREL_ sorts first as D
		/// is below the underscore.
		/// </summary>
		public static DictLabelKey getUserdefrelDialogEmptyName()
		{
            return DictLabelKey.create("USERDEFREL_DIALOG_EMPTY_NAME_HEADER");
        }
        public static DictLabelKey getUserdefrelDialogUnknownColumn()
		{
            return DictLabelKey.create("USERDEFREL_DIALOG_UNKNOWN_COLUMN_HEADER");
        }
        public static DictLabelKey getUserdefrelDialogUnknownEntity()
        {
            return DictLabelKey.create("USERDEFREL_DIALOG_UNKNOWN_ENTITY_HEADER");
        }
        /// <summary>
        /// USER_DEF_REL_ADD_COND_HEADER differs from ADD_USER_DEF_REL_HEADER near the top of the
        /// list by word order alone, so getUserDefRelAddCond and getAddUserDefRel return distinct
        /// keys, and the same holds for the EDIT pair.
        /// </summary>
        public static DictLabelKey getUserDefRelAddCond()
        {
            return DictLabelKey.create("USER_DEF_REL_ADD_COND_HEADER");
        }
        /// <summary>
        /// Last in ordinal order; a new key sorting after USER_DEF_REL_EDIT_COND_HEADER goes below
        /// this getter.
        /// </summary>
        public static DictLabelKey getUserDefRelEditCond()
        {
            return DictLabelKey.create("USER_DEF_REL_EDIT_COND_HEADER");
        }
    }
}
