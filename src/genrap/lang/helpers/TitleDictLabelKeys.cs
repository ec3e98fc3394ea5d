/*
 * Gives named access to title label keys. Each static getter passes one fixed string literal to
 * DictLabelKey.create and returns the result, so callers name a title through a method instead of
 * writing the text themselves. No getter takes arguments or reads or writes any state of this
 * class. They can therefore be called in any order, without creating an instance. Every literal
 * ends in _TITLE, and the getters are laid out in ASCII order of that literal. The instance
 * members only copy an object and build its text through the ObjectImpl helpers.
 */
using System;
using com.ms.vjsharp.lang;

namespace genrap.lang.helpers
{
	/// <summary>
	/// Declares no fields, so an instance carries no state. The class acts as a holder for the
	/// static getters, and its only instance members are the public constructor, MemberwiseClone
	/// and ToString.
	/// </summary>
	public class TitleDictLabelKeys
	{
		/// <summary>
		/// The getters follow one rule. The literal is the getter name without get, split at each
		/// capital into upper snake case, with _TITLE appended, so getAbout gives ABOUT_TITLE. Only
		/// the literal reaches DictLabelKey.create. Renaming a getter leaves its key unchanged,
		/// while editing the literal changes the key every caller of that getter receives.
		/// </summary>
		public static DictLabelKey getAbout() { DictLabelKey key; return key = DictLabelKey.create("ABOUT_TITLE"); }

		public static DictLabelKey getAddUserDefRel() { DictLabelKey key; return key = DictLabelKey.create("ADD_USER_DEF_REL_TITLE"); }

		public static DictLabelKey getAnalysisDuplicateDetectionDialog() { DictLabelKey key; return key = DictLabelKey.create("ANALYSIS_DUPLICATE_DETECTION_DIALOG_TITLE"); }

		/// <summary>
		/// Three getters share the ANALYSIS_GAP_DETECTION_ prefix. The two after this one differ
		/// only by the RANGE_ segment and have the same signature, so calling the wrong one still
		/// compiles and silently returns the other key.
		/// </summary>
		public static DictLabelKey getAnalysisGapDetectionDialog() { DictLabelKey key; return key = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_TITLE"); }

		public static DictLabelKey getAnalysisGapDetectionGapRange() { DictLabelKey key; return key = DictLabelKey.create("ANALYSIS_GAP_DETECTION_GAP_RANGE_TITLE"); }

		public static DictLabelKey getAnalysisGapDetectionGap() { DictLabelKey key; return key = DictLabelKey.create("ANALYSIS_GAP_DETECTION_GAP_TITLE"); }

		/// <summary>
		/// This getter and getApplicationName differ only by the SIMPLE_ segment. SIMPLE_TITLE
		/// sorts before TITLE because S (0x53) is below T (0x54), which fixes their order here.
		/// </summary>
		public static DictLabelKey getApplicationNameSimple() { DictLabelKey key; return key = DictLabelKey.create("APPLICATION_NAME_SIMPLE_TITLE"); }

		public static DictLabelKey getApplicationName() { DictLabelKey key; return key = DictLabelKey.create("APPLICATION_NAME_TITLE"); }

		public static DictLabelKey getBackgroundDialog() { DictLabelKey key; return key = DictLabelKey.create("BACKGROUND_DIALOG_TITLE"); }

		/// <summary>
		/// Create and edit variants have separate literals, BARCODE_CREATE_DIALOG_MSG_TITLE and
		/// BARCODE_EDIT_DIALOG_MSG_TITLE, so each form gets its own key even though the names
		/// differ by one word.
		/// </summary>
		public static DictLabelKey getBarcodeCreateDialogMsg() { DictLabelKey key; return key = DictLabelKey.create("BARCODE_CREATE_DIALOG_MSG_TITLE"); }

		public static DictLabelKey getBarcodeEditDialogMsg() { DictLabelKey key; return key = DictLabelKey.create("BARCODE_EDIT_DIALOG_MSG_TITLE"); }

		public static DictLabelKey getCellMarginDialog() { DictLabelKey key; return key = DictLabelKey.create("CELL_MARGIN_DIALOG_TITLE"); }

		public static DictLabelKey getChangeServer() { DictLabelKey key; return key = DictLabelKey.create("CHANGE_SERVER_TITLE"); }

		public static DictLabelKey getChartCondFormattingDialog() { DictLabelKey key; return key = DictLabelKey.create("CHART_COND_FORMATTING_DIALOG_TITLE"); }

		public static DictLabelKey getChartDataDialog() { DictLabelKey key; return key = DictLabelKey.create("CHART_DATA_DIALOG_TITLE"); }

		public static DictLabelKey getChartDef() { DictLabelKey key; return key = DictLabelKey.create("CHART_DEF_TITLE"); }

		/// <summary>
		/// Same create and edit split as the barcode pair, here under the CHART_DIALOG_NAME_
		/// prefix.
		/// </summary>
		public static DictLabelKey getChartDialogNameCreate() { DictLabelKey key; return key = DictLabelKey.create("CHART_DIALOG_NAME_CREATE_TITLE"); }

		public static DictLabelKey getChartDialogNameEdit() { DictLabelKey key; return key = DictLabelKey.create("CHART_DIALOG_NAME_EDIT_TITLE"); }

		public static DictLabelKey getChartFillDialogName() { DictLabelKey key; return key = DictLabelKey.create("CHART_FILL_DIALOG_NAME_TITLE"); }

		public static DictLabelKey getChartFormattingDialog() { DictLabelKey key; return key = DictLabelKey.create("CHART_FORMATTING_DIALOG_TITLE"); }

		public static DictLabelKey getChartTypeDialog() { DictLabelKey key; return key = DictLabelKey.create("CHART_TYPE_DIALOG_TITLE"); }

		/// <summary>
		/// COLUMN_PROPERTIES_TITLE sorts before COL_FORMAT_TITLE because U (0x55) is below
		/// underscore (0x5F) in ASCII. That is why this getter comes ahead of getColFormat even
		/// though it reads longer.
		/// </summary>
		public static DictLabelKey getColumnProperties() { DictLabelKey key; return key = DictLabelKey.create("COLUMN_PROPERTIES_TITLE"); }

		public static DictLabelKey getColFormat() { DictLabelKey key; return key = DictLabelKey.create("COL_FORMAT_TITLE"); }

		public static DictLabelKey getColWidthDialog() { DictLabelKey key; return key = DictLabelKey.create("COL_WIDTH_DIALOG_TITLE"); }

		public static DictLabelKey getCondSelDialog() { DictLabelKey key; return key = DictLabelKey.create("COND_SEL_DIALOG_TITLE"); }

		public static DictLabelKey getConfigDialog() { DictLabelKey key; return key = DictLabelKey.create("CONFIG_DIALOG_TITLE"); }

		/// <summary>
		/// DATALIMIT is one word in both the name and the literal. By the naming rule, a getter
		/// called getDataLimitDialog would give DATA_LIMIT_DIALOG_TITLE, which is a different key.
		/// </summary>
		public static DictLabelKey getDatalimitDialog() { DictLabelKey key; return key = DictLabelKey.create("DATALIMIT_DIALOG_TITLE"); }

		/// <summary>
		/// DATA_SOURCE_HIST_BROWSER_TITLE comes before DATA_SOURCE_TITLE because H is below T,
		/// although DATALIMIT above sorts before both since L is below underscore.
		/// </summary>
		public static DictLabelKey getDataSourceHistBrowser() { DictLabelKey key; return key = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_TITLE"); }

		public static DictLabelKey getDataSource() { DictLabelKey key; return key = DictLabelKey.create("DATA_SOURCE_TITLE"); }

		public static DictLabelKey getEditAnchor() { DictLabelKey key; return key = DictLabelKey.create("EDIT_ANCHOR_TITLE"); }

		/// <summary>
		/// The literals use AXE here and AXIS in the two getters after getEditChartAxeY. Each
		/// getter name keeps its own spelling, so a text search for one form misses the other.
		/// </summary>
		public static DictLabelKey getEditChartAxeX() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_AXE_X_TITLE"); }

		public static DictLabelKey getEditChartAxeY() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_AXE_Y_TITLE"); }

		public static DictLabelKey getEditChartAxisXValueLabel() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_AXIS_X_VALUE_LABEL_TITLE"); }

		public static DictLabelKey getEditChartAxisYValueLabel() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_AXIS_Y_VALUE_LABEL_TITLE"); }

		public static DictLabelKey getEditChartBackground() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_BACKGROUND_TITLE"); }

		public static DictLabelKey getEditChartDataArea() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_DATA_AREA_TITLE"); }

		public static DictLabelKey getEditChartGridWall() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_GRID_WALL_TITLE"); }

		public static DictLabelKey getEditChartHgrid() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_HGRID_TITLE"); }

		public static DictLabelKey getEditChartLegendEntry() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_LEGEND_ENTRY_TITLE"); }

		public static DictLabelKey getEditChartLegend() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_LEGEND_TITLE"); }

		public static DictLabelKey getEditChartSerie() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_SERIE_TITLE"); }

		/// <summary>
		/// EDIT_CHART_TITLE is just the EDIT_CHART stem plus the suffix. It sits after SERIE and
		/// before VGRID because S, T and V rise in that order.
		/// </summary>
		public static DictLabelKey getEditChart() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_TITLE"); }

		public static DictLabelKey getEditChartVgrid() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_VGRID_TITLE"); }

		public static DictLabelKey getEditChartXLabel() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_X_LABEL_TITLE"); }

		public static DictLabelKey getEditChartYLabel() { DictLabelKey key; return key = DictLabelKey.create("EDIT_CHART_Y_LABEL_TITLE"); }

		/// <summary>
		/// TITLE appears twice in EDIT_TITLE_CHART_TITLE: once from the word in the getter name and
		/// once from the appended suffix. It sorts after every EDIT_CHART_ literal because T is
		/// above C.
		/// </summary>
		public static DictLabelKey getEditTitleChart() { DictLabelKey key; return key = DictLabelKey.create("EDIT_TITLE_CHART_TITLE"); }

		public static DictLabelKey getEditUserDefRel() { DictLabelKey key; return key = DictLabelKey.create("EDIT_USER_DEF_REL_TITLE"); }

		public static DictLabelKey getEmailSendDialog() { DictLabelKey key; return key = DictLabelKey.create("EMAIL_SEND_DIALOG_TITLE"); }

		public static DictLabelKey getExpressionCreatorDialog() { DictLabelKey key; return key = DictLabelKey.create("EXPRESSION_CREATOR_DIALOG_TITLE"); }

		/// <summary>
		/// EXPRESSION_CREATOR_DIALOG_TITLE sorts before EXPR_FORMAT_TITLE because E (0x45) is below
		/// underscore. This is the same effect as the COLUMN and COL pair.
		/// </summary>
		public static DictLabelKey getExprFormat() { DictLabelKey key; return key = DictLabelKey.create("EXPR_FORMAT_TITLE"); }

		public static DictLabelKey getExternalLinkCreate() { DictLabelKey key; return key = DictLabelKey.create("EXTERNAL_LINK_CREATE_TITLE"); }

		public static DictLabelKey getExternalLinkEdit() { DictLabelKey key; return key = DictLabelKey.create("EXTERNAL_LINK_EDIT_TITLE"); }

		public static DictLabelKey getFavourites() { DictLabelKey key; return key = DictLabelKey.create("FAVOURITES_TITLE"); }

		public static DictLabelKey getFieldsToInsert() { DictLabelKey key; return key = DictLabelKey.create("FIELDS_TO_INSERT_TITLE"); }

		public static DictLabelKey getFilterDialog() { DictLabelKey key; return key = DictLabelKey.create("FILTER_DIALOG_TITLE"); }

		/// <summary>
		/// FILTER_ENT_EDIT_TITLE and FILTER_ENT_TITLE share the FILTER_ENT stem. The EDIT_ form
		/// sorts first because E is below T.
		/// </summary>
		public static DictLabelKey getFilterEntEdit() { DictLabelKey key; return key = DictLabelKey.create("FILTER_ENT_EDIT_TITLE"); }

		public static DictLabelKey getFilterEnt() { DictLabelKey key; return key = DictLabelKey.create("FILTER_ENT_TITLE"); }

		public static DictLabelKey getFilterExprError() { DictLabelKey key; return key = DictLabelKey.create("FILTER_EXPR_ERROR_TITLE"); }

		public static DictLabelKey getFilterForExprDialog() { DictLabelKey key; return key = DictLabelKey.create("FILTER_FOR_EXPR_DIALOG_TITLE"); }

		public static DictLabelKey getFolderName() { DictLabelKey key; return key = DictLabelKey.create("FOLDER_NAME_TITLE"); }

		public static DictLabelKey getFontDialogName() { DictLabelKey key; return key = DictLabelKey.create("FONT_DIALOG_NAME_TITLE"); }

		public static DictLabelKey getGeneratingPdf() { DictLabelKey key; return key = DictLabelKey.create("GENERATING_PDF_TITLE"); }

		public static DictLabelKey getGridHeaderFooter() { DictLabelKey key; return key = DictLabelKey.create("GRID_HEADER_FOOTER_TITLE"); }

		public static DictLabelKey getGroupByDialog() { DictLabelKey key; return key = DictLabelKey.create("GROUP_BY_DIALOG_TITLE"); }

		public static DictLabelKey getHelp() { DictLabelKey key; return key = DictLabelKey.create("HELP_TITLE"); }

		public static DictLabelKey getHtabPosDialogName() { DictLabelKey key; return key = DictLabelKey.create("HTAB_POS_DIALOG_NAME_TITLE"); }

		public static DictLabelKey getImageSizeDialog() { DictLabelKey key; return key = DictLabelKey.create("IMAGE_SIZE_DIALOG_TITLE"); }

		public static DictLabelKey getImportWizard() { DictLabelKey key; return key = DictLabelKey.create("IMPORT_WIZARD_TITLE"); }

		public static DictLabelKey getInsertAnchor() { DictLabelKey key; return key = DictLabelKey.create("INSERT_ANCHOR_TITLE"); }

		public static DictLabelKey getInsertTable() { DictLabelKey key; return key = DictLabelKey.create("INSERT_TABLE_TITLE"); }

		public static DictLabelKey getLimit() { DictLabelKey key; return key = DictLabelKey.create("LIMIT_TITLE"); }

		public static DictLabelKey getLineStyleDialogName() { DictLabelKey key; return key = DictLabelKey.create("LINE_STYLE_DIALOG_NAME_TITLE"); }

		public static DictLabelKey getLotusDataSource() { DictLabelKey key; return key = DictLabelKey.create("LOTUS_DATA_SOURCE_TITLE"); }

		/// <summary>
		/// METADATA_EDITOR_TITLE precedes every METADATA_EDIT_ literal because O is below
		/// underscore.
		/// </summary>
		public static DictLabelKey getMetadataEditor() { DictLabelKey key; return key = DictLabelKey.create("METADATA_EDITOR_TITLE"); }

		/// <summary>
		/// From here on, ATTR, ENTITY, FUNCTION, PARAM and RELATION each appear in both an EDIT_
		/// form and a NEW_ form. Each pair returns two distinct keys, and all EDIT_ literals sort
		/// ahead of all NEW_ ones.
		/// </summary>
		public static DictLabelKey getMetadataEditAttrDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_EDIT_ATTR_DIALOG_TITLE"); }

		public static DictLabelKey getMetadataEditEntityDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_EDIT_ENTITY_DIALOG_TITLE"); }

		public static DictLabelKey getMetadataEditFunctionDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_EDIT_FUNCTION_DIALOG_TITLE"); }

		public static DictLabelKey getMetadataEditParamDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_EDIT_PARAM_DIALOG_TITLE"); }

		public static DictLabelKey getMetadataEditRelationDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_EDIT_RELATION_DIALOG_TITLE"); }

		public static DictLabelKey getMetadataNewAttrDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_NEW_ATTR_DIALOG_TITLE"); }

		public static DictLabelKey getMetadataNewEntityDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_NEW_ENTITY_DIALOG_TITLE"); }

		/// <summary>
		/// The only metadata literal without DIALOG in it. It sorts between the two neighbouring
		/// ENTITY and FUNCTION getters because ENTITY_I is above ENTITY_D, and NEW_E is below
		/// NEW_F.
		/// </summary>
		public static DictLabelKey getMetadataNewEntityInitialName() { DictLabelKey key; return key = DictLabelKey.create("METADATA_NEW_ENTITY_INITIAL_NAME_TITLE"); }

		public static DictLabelKey getMetadataNewFunctionDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_NEW_FUNCTION_DIALOG_TITLE"); }

		public static DictLabelKey getMetadataNewParamDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_NEW_PARAM_DIALOG_TITLE"); }

		public static DictLabelKey getMetadataNewRelationDialog() { DictLabelKey key; return key = DictLabelKey.create("METADATA_NEW_RELATION_DIALOG_TITLE"); }

		public static DictLabelKey getMetadataSynchronization() { DictLabelKey key; return key = DictLabelKey.create("METADATA_SYNCHRONIZATION_TITLE"); }

		public static DictLabelKey getMoveToFolder() { DictLabelKey key; return key = DictLabelKey.create("MOVE_TO_FOLDER_TITLE"); }

		public static DictLabelKey getNewFolder() { DictLabelKey key; return key = DictLabelKey.create("NEW_FOLDER_TITLE"); }

		public static DictLabelKey getNewOddlParam() { DictLabelKey key; return key = DictLabelKey.create("NEW_ODDL_PARAM_TITLE"); }

		public static DictLabelKey getNumberFormatDialogName() { DictLabelKey key; return key = DictLabelKey.create("NUMBER_FORMAT_DIALOG_NAME_TITLE"); }

		/// <summary>
		/// NUMBER_FORMAT_DIALOG_NAME_TITLE and NUMBER_FORMAT_TITLE share a stem and differ only
		/// after it, D sorting before T.
		/// </summary>
		public static DictLabelKey getNumberFormat() { DictLabelKey key; return key = DictLabelKey.create("NUMBER_FORMAT_TITLE"); }

		public static DictLabelKey getOddlParams() { DictLabelKey key; return key = DictLabelKey.create("ODDL_PARAMS_TITLE"); }

		public static DictLabelKey getOpenDialog() { DictLabelKey key; return key = DictLabelKey.create("OPEN_DIALOG_TITLE"); }

		public static DictLabelKey getOpenFile() { DictLabelKey key; return key = DictLabelKey.create("OPEN_FILE_TITLE"); }

		public static DictLabelKey getOrderExprDialog() { DictLabelKey key; return key = DictLabelKey.create("ORDER_EXPR_DIALOG_TITLE"); }

		public static DictLabelKey getPageSetupDialogName() { DictLabelKey key; return key = DictLabelKey.create("PAGE_SETUP_DIALOG_NAME_TITLE"); }

		public static DictLabelKey getParamProperties() { DictLabelKey key; return key = DictLabelKey.create("PARAM_PROPERTIES_TITLE"); }

		/// <summary>
		/// PARAM_PROPERTIES_TITLE comes before PAR_DIALOG_NAME_TITLE because A is below underscore.
		/// Both start with PAR, so the fourth character decides.
		/// </summary>
		public static DictLabelKey getParDialogName() { DictLabelKey key; return key = DictLabelKey.create("PAR_DIALOG_NAME_TITLE"); }

		public static DictLabelKey getPasswdDialog() { DictLabelKey key; return key = DictLabelKey.create("PASSWD_DIALOG_TITLE"); }

		public static DictLabelKey getPasteDialog() { DictLabelKey key; return key = DictLabelKey.create("PASTE_DIALOG_TITLE"); }

		public static DictLabelKey getPdfDialog() { DictLabelKey key; return key = DictLabelKey.create("PDF_DIALOG_TITLE"); }

		/// <summary>
		/// Another SIMPLE_ and plain pair, mirroring the application-name getters:
		/// PRINT_PREVIEW_NAME_SIMPLE_TITLE sorts ahead of PRINT_PREVIEW_NAME_TITLE.
		/// </summary>
		public static DictLabelKey getPrintPreviewNameSimple() { DictLabelKey key; return key = DictLabelKey.create("PRINT_PREVIEW_NAME_SIMPLE_TITLE"); }

		public static DictLabelKey getPrintPreviewName() { DictLabelKey key; return key = DictLabelKey.create("PRINT_PREVIEW_NAME_TITLE"); }

		public static DictLabelKey getPrivilegesDialogName() { DictLabelKey key; return key = DictLabelKey.create("PRIVILEGES_DIALOG_NAME_TITLE"); }

		public static DictLabelKey getPriviligesWarning() { DictLabelKey key; return key = DictLabelKey.create("PRIVILIGES_WARNING_TITLE"); }

		public static DictLabelKey getPromptSettingsDialog() { DictLabelKey key; return key = DictLabelKey.create("PROMPT_SETTINGS_DIALOG_TITLE"); }

		/// <summary>
		/// REGISTERED_VERSION_TITLE precedes REGISTER_DIALOG_TITLE: after the shared REGISTER, E is
		/// below underscore.
		/// </summary>
		public static DictLabelKey getRegisteredVersion() { DictLabelKey key; return key = DictLabelKey.create("REGISTERED_VERSION_TITLE"); }

		public static DictLabelKey getRegisterDialog() { DictLabelKey key; return key = DictLabelKey.create("REGISTER_DIALOG_TITLE"); }

		public static DictLabelKey getRemapperName() { DictLabelKey key; return key = DictLabelKey.create("REMAPPER_NAME_TITLE"); }

		public static DictLabelKey getReposedReportSaveAs() { DictLabelKey key; return key = DictLabelKey.create("REPOSED_REPORT_SAVE_AS_TITLE"); }

		public static DictLabelKey getRowHeightDialog() { DictLabelKey key; return key = DictLabelKey.create("ROW_HEIGHT_DIALOG_TITLE"); }

		public static DictLabelKey getRtfDialog() { DictLabelKey key; return key = DictLabelKey.create("RTF_DIALOG_TITLE"); }

		/// <summary>
		/// The SAVE_ pair, like the OPEN_ pair above, splits into DIALOG and FILE literals. Callers
		/// pick one by calling the matching getter.
		/// </summary>
		public static DictLabelKey getSaveDialog() { DictLabelKey key; return key = DictLabelKey.create("SAVE_DIALOG_TITLE"); }

		public static DictLabelKey getSaveFile() { DictLabelKey key; return key = DictLabelKey.create("SAVE_FILE_TITLE"); }

		public static DictLabelKey getSearch() { DictLabelKey key; return key = DictLabelKey.create("SEARCH_TITLE"); }

		public static DictLabelKey getSelectPageName() { DictLabelKey key; return key = DictLabelKey.create("SELECT_PAGE_NAME_TITLE"); }

		public static DictLabelKey getSelectZoomDialogName() { DictLabelKey key; return key = DictLabelKey.create("SELECT_ZOOM_DIALOG_NAME_TITLE"); }

		public static DictLabelKey getServerDocumentsDialog() { DictLabelKey key; return key = DictLabelKey.create("SERVER_DOCUMENTS_DIALOG_TITLE"); }

		public static DictLabelKey getSetValue() { DictLabelKey key; return key = DictLabelKey.create("SET_VALUE_TITLE"); }

		public static DictLabelKey getSortOrderDialog() { DictLabelKey key; return key = DictLabelKey.create("SORT_ORDER_DIALOG_TITLE"); }

		public static DictLabelKey getSpResultDialog() { DictLabelKey key; return key = DictLabelKey.create("SP_RESULT_DIALOG_TITLE"); }

		public static DictLabelKey getStratDate() { DictLabelKey key; return key = DictLabelKey.create("STRAT_DATE_TITLE"); }

		public static DictLabelKey getStrat() { DictLabelKey key; return key = DictLabelKey.create("STRAT_TITLE"); }

		public static DictLabelKey getTableSplitCell() { DictLabelKey key; return key = DictLabelKey.create("TABLE_SPLIT_CELL_TITLE"); }

		/// <summary>
		/// The UF-prefixed literals run UFEXPR, UFNAME, UFN_GRS, UFSCOMP and then UF_. Letters sort
		/// below underscore, so all UF_ literals come last in this group.
		/// </summary>
		public static DictLabelKey getUfexprDialog() { DictLabelKey key; return key = DictLabelKey.create("UFEXPR_DIALOG_TITLE"); }

		public static DictLabelKey getUfexprWizardDialog() { DictLabelKey key; return key = DictLabelKey.create("UFEXPR_WIZARD_DIALOG_TITLE"); }

		/// <summary>
		/// UFNAME_DIALOG_TITLE comes before UFN_GRS_ENTS_TITLE because A is below underscore at the
		/// fourth character.
		/// </summary>
		public static DictLabelKey getUfnameDialog() { DictLabelKey key; return key = DictLabelKey.create("UFNAME_DIALOG_TITLE"); }

		public static DictLabelKey getUfnGrsEnts() { DictLabelKey key; return key = DictLabelKey.create("UFN_GRS_ENTS_TITLE"); }

		public static DictLabelKey getUfscompFilterSettingsDialog() { DictLabelKey key; return key = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_DIALOG_TITLE"); }

		public static DictLabelKey getUfscompWorkingModeDialog() { DictLabelKey key; return key = DictLabelKey.create("UFSCOMP_WORKING_MODE_DIALOG_TITLE"); }

		public static DictLabelKey getUfEditPropertyName() { DictLabelKey key; return key = DictLabelKey.create("UF_EDIT_PROPERTY_NAME_TITLE"); }

		public static DictLabelKey getUfNewProperty() { DictLabelKey key; return key = DictLabelKey.create("UF_NEW_PROPERTY_TITLE"); }

		public static DictLabelKey getUfPropertiesDialog() { DictLabelKey key; return key = DictLabelKey.create("UF_PROPERTIES_DIALOG_TITLE"); }

		public static DictLabelKey getUfPropertiesExcludedDialog() { DictLabelKey key; return key = DictLabelKey.create("UF_PROPERTIES_EXCLUDED_DIALOG_TITLE"); }

		public static DictLabelKey getUnionColumn() { DictLabelKey key; return key = DictLabelKey.create("UNION_COLUMN_TITLE"); }

		public static DictLabelKey getUnionEdit() { DictLabelKey key; return key = DictLabelKey.create("UNION_EDIT_TITLE"); }

		public static DictLabelKey getUnion() { DictLabelKey key; return key = DictLabelKey.create("UNION_TITLE"); }

		public static DictLabelKey getUnregisteredVersion() { DictLabelKey key; return key = DictLabelKey.create("UNREGISTERED_VERSION_TITLE"); }

		/// <summary>
		/// USERDEFREL is one word in this name and literal. The next two getters give USER_DEF_REL_
		/// literals because their names capitalise each part, so the two spellings produce
		/// unrelated keys.
		/// </summary>
		public static DictLabelKey getUserdefrelDialog() { DictLabelKey key; return key = DictLabelKey.create("USERDEFREL_DIALOG_TITLE"); }

		public static DictLabelKey getUserDefRelAddCond() { DictLabelKey key; return key = DictLabelKey.create("USER_DEF_REL_ADD_COND_TITLE"); }

		public static DictLabelKey getUserDefRelEditCond() { DictLabelKey key; return key = DictLabelKey.create("USER_DEF_REL_EDIT_COND_TITLE"); }

		/// <summary>
		/// The USER_QUERY_ getters run ADD, COLUMNS, EDIT, PARAMS, TEST in ASCII order, and each
		/// returns a separate key.
		/// </summary>
		public static DictLabelKey getUserQueryAdd() { DictLabelKey key; return key = DictLabelKey.create("USER_QUERY_ADD_TITLE"); }

		public static DictLabelKey getUserQueryColumns() { DictLabelKey key; return key = DictLabelKey.create("USER_QUERY_COLUMNS_TITLE"); }

		public static DictLabelKey getUserQueryEdit() { DictLabelKey key; return key = DictLabelKey.create("USER_QUERY_EDIT_TITLE"); }

		public static DictLabelKey getUserQueryParams() { DictLabelKey key; return key = DictLabelKey.create("USER_QUERY_PARAMS_TITLE"); }

		public static DictLabelKey getUserQueryTest() { DictLabelKey key; return key = DictLabelKey.create("USER_QUERY_TEST_TITLE"); }

		/// <summary>
		/// Last getter. WIZARDS_SETUP_DIALOG_NAME_TITLE is the highest literal in ASCII order, so
		/// it closes the list.
		/// </summary>
		public static DictLabelKey getWizardsSetupDialogName() { DictLabelKey key; return key = DictLabelKey.create("WIZARDS_SETUP_DIALOG_NAME_TITLE"); }

		/// <summary>
		/// Empty public constructor. The static getters never need an instance, so an instance is
		/// only useful for MemberwiseClone and ToString.
		/// </summary>
		public TitleDictLabelKeys()
		{
		}

		/// <summary>
		/// Declared public virtual with the same name as the protected object.MemberwiseClone. It
		/// hides that method, so callers holding this type can copy an instance directly.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			// Runs before the copy and its return value is dropped. It matters only for what the
			// call itself does, and if it throws, no copy is made.
			ObjectImpl.clone(this);
			System.Object clone;
			// The copy comes from object's shallow MemberwiseClone. Since the class declares no
			// fields, the clone is a new instance that shares nothing with the source.
			return clone = base.MemberwiseClone();
		}

		/// <summary>
		/// The text comes entirely from ObjectImpl.jloToString, because this class has no fields
		/// that could add to it.
		/// </summary>
		public override System.String ToString() { System.String text; return text = ObjectImpl.jloToString(this); }
	}
}
