namespace genrap.lang.helpers {
    /// <summary>
    /// Static accessors, one per caption, each returning the dictionary key for one localized
    /// caption used by the report designer's dialogs and wizards. The class holds no state. Every
    /// accessor calls DictLabelKey.create on each call, so whatever create returns is handed
    /// straight to the caller. The key strings are the contract with the label dictionary: a lookup
    /// only finds a caption when the string matches the dictionary entry character for character.
    /// Renaming a method is harmless, but changing a string literal means changing the dictionary
    /// entry too. Accessors are ordered by key string in ordinal order, where '_' (0x5F) sorts
    /// after the capital letters. That is why COLUMNS_FIELD_LABEL comes before COLUMN_LABEL: 'S'
    /// (0x53) is lower than '_'. Insert new accessors by the same rule so lookups by eye stay
    /// reliable.
    /// </summary>
    public class LabelDictLabelKeys {
        public static DictLabelKey getAddRegistrationKey() {
            // Every key is the caption name in upper snake case followed by "_LABEL". The method
            // name is the same name in camel case with a "get" prefix, so getAddRegistrationKey
            // maps to ADD_REGISTRATION_KEY plus the suffix.
            DictLabelKey key = DictLabelKey.create("ADD_REGISTRATION_KEY_LABEL");
            return key;
        }
        public static DictLabelKey getAddUfNames() {
            DictLabelKey key = DictLabelKey.create("ADD_UF_NAMES_LABEL");
            return key;
        }
        public static DictLabelKey getAllowedOperations() {
            DictLabelKey key = DictLabelKey.create("ALLOWED_OPERATIONS_LABEL");
            return key;
        }
        public static DictLabelKey getAllFieldsToSelect() {
            DictLabelKey key = DictLabelKey.create("ALL_FIELDS_TO_SELECT_LABEL");
            return key;
        }
        public static DictLabelKey getAnalysisGapDetectionDialogEditDatepart() {
            DictLabelKey key = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_LABEL");
            return key;
        }
        public static DictLabelKey getAnalysisGapDetectionDialogEditField() {
            DictLabelKey key = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getAnalysisGapDetectionDialogEditGap() {
            DictLabelKey key = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_GAP_LABEL");
            return key;
        }
        public static DictLabelKey getAnchorNameField() {
            DictLabelKey key = DictLabelKey.create("ANCHOR_NAME_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getAvailableFields() {
            DictLabelKey key = DictLabelKey.create("AVAILABLE_FIELDS_LABEL");
            return key;
        }
        public static DictLabelKey getAvailableFunctions() {
            DictLabelKey key = DictLabelKey.create("AVAILABLE_FUNCTIONS_LABEL");
            return key;
        }
        public static DictLabelKey getBackgroundDialogGradientFillColor1() {
            // The "1" and "2" suffixes on the gradient colour keys are part of the key string, not
            // an index. The two gradient colours each need their own dictionary entry.
            DictLabelKey key = DictLabelKey.create("BACKGROUND_DIALOG_GRADIENT_FILL_COLOR1_LABEL");
            return key;
        }
        public static DictLabelKey getBackgroundDialogGradientFillColor2() {
            DictLabelKey key = DictLabelKey.create("BACKGROUND_DIALOG_GRADIENT_FILL_COLOR2_LABEL");
            return key;
        }
        public static DictLabelKey getBackgroundDialogGradientFill() {
            DictLabelKey key = DictLabelKey.create("BACKGROUND_DIALOG_GRADIENT_FILL_LABEL");
            return key;
        }
        public static DictLabelKey getBackgroundDialogSolidFillColor() {
            DictLabelKey key = DictLabelKey.create("BACKGROUND_DIALOG_SOLID_FILL_COLOR_LABEL");
            return key;
        }
        public static DictLabelKey getBackgroundDialogSolidFill() {
            DictLabelKey key = DictLabelKey.create("BACKGROUND_DIALOG_SOLID_FILL_LABEL");
            return key;
        }
        public static DictLabelKey getBackgroundDialogWallpaperFile() {
            DictLabelKey key = DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_FILE_LABEL");
            return key;
        }
        public static DictLabelKey getBackgroundDialogWallpaper() {
            DictLabelKey key = DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_LABEL");
            return key;
        }
        public static DictLabelKey getBackgroundDialogWallpaperPositioning() {
            DictLabelKey key = DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_POSITIONING_LABEL");
            return key;
        }
        public static DictLabelKey getBarcodeBgColor() {
            DictLabelKey key = DictLabelKey.create("BARCODE_BG_COLOR_LABEL");
            return key;
        }
        public static DictLabelKey getBarcodeExpressionSubject() {
            DictLabelKey key = DictLabelKey.create("BARCODE_EXPRESSION_SUBJECT_LABEL");
            return key;
        }
        public static DictLabelKey getBarcodeFgColor() {
            DictLabelKey key = DictLabelKey.create("BARCODE_FG_COLOR_LABEL");
            return key;
        }
        public static DictLabelKey getBarcodeHeight() {
            DictLabelKey key = DictLabelKey.create("BARCODE_HEIGHT_LABEL");
            return key;
        }
        public static DictLabelKey getBarcodeTypeHeader() {
            DictLabelKey key = DictLabelKey.create("BARCODE_TYPE_HEADER_LABEL");
            return key;
        }
        public static DictLabelKey getBarcodeWidth() {
            DictLabelKey key = DictLabelKey.create("BARCODE_WIDTH_LABEL");
            return key;
        }
        public static DictLabelKey getBaserefkindText() {
            DictLabelKey key = DictLabelKey.create("BASEREFKIND_TEXT_LABEL");
            return key;
        }
        public static DictLabelKey getBottomMargin() {
            DictLabelKey key = DictLabelKey.create("BOTTOM_MARGIN_LABEL");
            return key;
        }
        public static DictLabelKey getCalendar() {
            DictLabelKey key = DictLabelKey.create("CALENDAR_LABEL");
            return key;
        }
        public static DictLabelKey getChartBackgroundColor() {
            DictLabelKey key = DictLabelKey.create("CHART_BACKGROUND_COLOR_LABEL");
            return key;
        }
        public static DictLabelKey getChartBackgroundDivider() {
            DictLabelKey key = DictLabelKey.create("CHART_BACKGROUND_DIVIDER_LABEL");
            return key;
        }
        public static DictLabelKey getChartBackgroundGradient() {
            DictLabelKey key = DictLabelKey.create("CHART_BACKGROUND_GRADIENT_LABEL");
            return key;
        }
        public static DictLabelKey getChartBackground() {
            DictLabelKey key = DictLabelKey.create("CHART_BACKGROUND_LABEL");
            return key;
        }
        public static DictLabelKey getChartBaseRef() {
            DictLabelKey key = DictLabelKey.create("CHART_BASE_REF_LABEL");
            return key;
        }
        public static DictLabelKey getChartBorderLineStyle() {
            DictLabelKey key = DictLabelKey.create("CHART_BORDER_LINE_STYLE_LABEL");
            return key;
        }
        public static DictLabelKey getChartCondCombo() {
            DictLabelKey key = DictLabelKey.create("CHART_COND_COMBO_LABEL");
            return key;
        }
        public static DictLabelKey getChartCondList() {
            DictLabelKey key = DictLabelKey.create("CHART_COND_LIST_LABEL");
            return key;
        }
        public static DictLabelKey getChartEffectFill() {
            DictLabelKey key = DictLabelKey.create("CHART_EFFECT_FILL_LABEL");
            return key;
        }
        public static DictLabelKey getChartFill() {
            DictLabelKey key = DictLabelKey.create("CHART_FILL_LABEL");
            return key;
        }
        public static DictLabelKey getChartGradientColor1() {
            DictLabelKey key = DictLabelKey.create("CHART_GRADIENT_COLOR1_LABEL");
            return key;
        }
        public static DictLabelKey getChartGradientColor2() {
            DictLabelKey key = DictLabelKey.create("CHART_GRADIENT_COLOR2_LABEL");
            return key;
        }
        public static DictLabelKey getChartGradient() {
            DictLabelKey key = DictLabelKey.create("CHART_GRADIENT_LABEL");
            return key;
        }
        public static DictLabelKey getChartGridLineStyle() {
            DictLabelKey key = DictLabelKey.create("CHART_GRID_LINE_STYLE_LABEL");
            return key;
        }
        public static DictLabelKey getChartHeight() {
            DictLabelKey key = DictLabelKey.create("CHART_HEIGHT_LABEL");
            return key;
        }
        public static DictLabelKey getChartImage() {
            DictLabelKey key = DictLabelKey.create("CHART_IMAGE_LABEL");
            return key;
        }
        public static DictLabelKey getChartIndent() {
            DictLabelKey key = DictLabelKey.create("CHART_INDENT_LABEL");
            return key;
        }
        public static DictLabelKey getChartLabels() {
            DictLabelKey key = DictLabelKey.create("CHART_LABELS_LABEL");
            return key;
        }
        public static DictLabelKey getChartLegend() {
            DictLabelKey key = DictLabelKey.create("CHART_LEGEND_LABEL");
            return key;
        }
        public static DictLabelKey getChartLegendPosition() {
            DictLabelKey key = DictLabelKey.create("CHART_LEGEND_POSITION_LABEL");
            return key;
        }
        public static DictLabelKey getChartSerieFillColor() {
            DictLabelKey key = DictLabelKey.create("CHART_SERIE_FILL_COLOR_LABEL");
            return key;
        }
        public static DictLabelKey getChartSerie() {
            DictLabelKey key = DictLabelKey.create("CHART_SERIE_LABEL");
            return key;
        }
        public static DictLabelKey getChartSerieLineStyle() {
            DictLabelKey key = DictLabelKey.create("CHART_SERIE_LINE_STYLE_LABEL");
            return key;
        }
        public static DictLabelKey getChartSerieName() {
            DictLabelKey key = DictLabelKey.create("CHART_SERIE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getChartStyle() {
            DictLabelKey key = DictLabelKey.create("CHART_STYLE_LABEL");
            return key;
        }
        public static DictLabelKey getChartTitle() {
            DictLabelKey key = DictLabelKey.create("CHART_TITLE_LABEL");
            return key;
        }
        public static DictLabelKey getChartType() {
            DictLabelKey key = DictLabelKey.create("CHART_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getChartValueRangeCustomMode() {
            DictLabelKey key = DictLabelKey.create("CHART_VALUE_RANGE_CUSTOM_MODE_LABEL");
            return key;
        }
        public static DictLabelKey getChartValueRange() {
            DictLabelKey key = DictLabelKey.create("CHART_VALUE_RANGE_LABEL");
            return key;
        }
        public static DictLabelKey getChartValueRangeMax() {
            DictLabelKey key = DictLabelKey.create("CHART_VALUE_RANGE_MAX_LABEL");
            return key;
        }
        public static DictLabelKey getChartValueRangeMin() {
            DictLabelKey key = DictLabelKey.create("CHART_VALUE_RANGE_MIN_LABEL");
            return key;
        }
        public static DictLabelKey getChartValueRangeUnit() {
            DictLabelKey key = DictLabelKey.create("CHART_VALUE_RANGE_UNIT_LABEL");
            return key;
        }
        public static DictLabelKey getChartWidth() {
            DictLabelKey key = DictLabelKey.create("CHART_WIDTH_LABEL");
            return key;
        }
        public static DictLabelKey getChartX() {
            DictLabelKey key = DictLabelKey.create("CHART_X_LABEL");
            return key;
        }
        public static DictLabelKey getChartY() {
            DictLabelKey key = DictLabelKey.create("CHART_Y_LABEL");
            return key;
        }
        public static DictLabelKey getClipContext() {
            DictLabelKey key = DictLabelKey.create("CLIP_CONTEXT_LABEL");
            return key;
        }
        public static DictLabelKey getColorName() {
            DictLabelKey key = DictLabelKey.create("COLOR_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getColumnsField() {
            DictLabelKey key = DictLabelKey.create("COLUMNS_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getColumn() {
            DictLabelKey key = DictLabelKey.create("COLUMN_LABEL");
            return key;
        }
        public static DictLabelKey getColFormatBreakSymbolDefine() {
            DictLabelKey key = DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_DEFINE_LABEL");
            return key;
        }
        public static DictLabelKey getColFormatBreakSymbol() {
            DictLabelKey key = DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_LABEL");
            return key;
        }
        public static DictLabelKey getColFormatCurrencyField() {
            DictLabelKey key = DictLabelKey.create("COL_FORMAT_CURRENCY_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getColFormatDateField() {
            DictLabelKey key = DictLabelKey.create("COL_FORMAT_DATE_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getColFormatDigitsField() {
            DictLabelKey key = DictLabelKey.create("COL_FORMAT_DIGITS_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getColFormatFormats() {
            DictLabelKey key = DictLabelKey.create("COL_FORMAT_FORMATS_LABEL");
            return key;
        }
        public static DictLabelKey getColFormatSeparatorField() {
            DictLabelKey key = DictLabelKey.create("COL_FORMAT_SEPARATOR_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getCondSelExpr() {
            DictLabelKey key = DictLabelKey.create("COND_SEL_EXPR_LABEL");
            return key;
        }
        public static DictLabelKey getCondSelTitle() {
            DictLabelKey key = DictLabelKey.create("COND_SEL_TITLE_LABEL");
            return key;
        }
        public static DictLabelKey getConfigDialogEdit() {
            DictLabelKey key = DictLabelKey.create("CONFIG_DIALOG_EDIT_LABEL");
            return key;
        }
        public static DictLabelKey getConfigDialogExport() {
            DictLabelKey key = DictLabelKey.create("CONFIG_DIALOG_EXPORT_LABEL");
            return key;
        }
        public static DictLabelKey getConfigDialogImport() {
            DictLabelKey key = DictLabelKey.create("CONFIG_DIALOG_IMPORT_LABEL");
            return key;
        }
        public static DictLabelKey getConfigDialogLanguageChoosing() {
            DictLabelKey key = DictLabelKey.create("CONFIG_DIALOG_LANGUAGE_CHOOSING_LABEL");
            return key;
        }
        public static DictLabelKey getConfigDialogPrintPreviev() {
            // The key string keeps its exact spelling because the dictionary entry is matched
            // literally. A corrected method name must keep this literal as it stands.
            DictLabelKey key = DictLabelKey.create("CONFIG_DIALOG_PRINT_PREVIEV_LABEL");
            return key;
        }
        public static DictLabelKey getConfigDialogRecentlyUsedDataSources() {
            DictLabelKey key = DictLabelKey.create("CONFIG_DIALOG_RECENTLY_USED_DATA_SOURCES_LABEL");
            return key;
        }
        public static DictLabelKey getConfigDialogRecentlyUsedReports() {
            DictLabelKey key = DictLabelKey.create("CONFIG_DIALOG_RECENTLY_USED_REPORTS_LABEL");
            return key;
        }
        public static DictLabelKey getConfigDialogRecentlyUsedUfs() {
            DictLabelKey key = DictLabelKey.create("CONFIG_DIALOG_RECENTLY_USED_UFS_LABEL");
            return key;
        }
        public static DictLabelKey getConfigDialogWizardsSizes() {
            DictLabelKey key = DictLabelKey.create("CONFIG_DIALOG_WIZARDS_SIZES_LABEL");
            return key;
        }
        public static DictLabelKey getCreatedExpression() {
            DictLabelKey key = DictLabelKey.create("CREATED_EXPRESSION_LABEL");
            return key;
        }
        public static DictLabelKey getCurrencyPos() {
            DictLabelKey key = DictLabelKey.create("CURRENCY_POS_LABEL");
            return key;
        }
        public static DictLabelKey getCurrentUfnameDefaultName() {
            DictLabelKey key = DictLabelKey.create("CURRENT_UFNAME_DEFAULT_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getCurrentUfnameMyName() {
            DictLabelKey key = DictLabelKey.create("CURRENT_UFNAME_MY_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getCustomUfname() {
            DictLabelKey key = DictLabelKey.create("CUSTOM_UFNAME_LABEL");
            return key;
        }
        public static DictLabelKey getDangerousFunctions() {
            DictLabelKey key = DictLabelKey.create("DANGEROUS_FUNCTIONS_LABEL");
            return key;
        }
        public static DictLabelKey getDataSourceHistBrowserMsg() {
            DictLabelKey key = DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_MSG_LABEL");
            return key;
        }
        public static DictLabelKey getDataSource() {
            DictLabelKey key = DictLabelKey.create("DATA_SOURCE_LABEL");
            return key;
        }
        public static DictLabelKey getDatetimeFormat() {
            DictLabelKey key = DictLabelKey.create("DATETIME_FORMAT_LABEL");
            return key;
        }
        public static DictLabelKey getDatetimeOther() {
            DictLabelKey key = DictLabelKey.create("DATETIME_OTHER_LABEL");
            return key;
        }
        public static DictLabelKey getDbField() {
            DictLabelKey key = DictLabelKey.create("DB_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getDefaultUfname() {
            DictLabelKey key = DictLabelKey.create("DEFAULT_UFNAME_LABEL");
            return key;
        }
        public static DictLabelKey getDefHtabSizeName() {
            DictLabelKey key = DictLabelKey.create("DEF_HTAB_SIZE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getDensityName() {
            DictLabelKey key = DictLabelKey.create("DENSITY_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getDialogFileExists() {
            DictLabelKey key = DictLabelKey.create("DIALOG_FILE_EXISTS_LABEL");
            return key;
        }
        public static DictLabelKey getDifferentHf() {
            DictLabelKey key = DictLabelKey.create("DIFFERENT_HF_LABEL");
            return key;
        }
        public static DictLabelKey getDigts() {
            // The method name follows the key spelling letter for letter. Changing either alone
            // breaks nothing at compile time, but changing the literal makes the caption lookup
            // miss.
            DictLabelKey key = DictLabelKey.create("DIGTS_LABEL");
            return key;
        }
        public static DictLabelKey getDriverField() {
            DictLabelKey key = DictLabelKey.create("DRIVER_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getEffects() {
            DictLabelKey key = DictLabelKey.create("EFFECTS_LABEL");
            return key;
        }
        public static DictLabelKey getEntityText() {
            DictLabelKey key = DictLabelKey.create("ENTITY_TEXT_LABEL");
            return key;
        }
        public static DictLabelKey getEnumDefault() {
            DictLabelKey key = DictLabelKey.create("ENUM_DEFAULT_LABEL");
            return key;
        }
        public static DictLabelKey getEnumDefaultValue() {
            DictLabelKey key = DictLabelKey.create("ENUM_DEFAULT_VALUE_LABEL");
            return key;
        }
        public static DictLabelKey getEnumKeyAsValue() {
            DictLabelKey key = DictLabelKey.create("ENUM_KEY_AS_VALUE_LABEL");
            return key;
        }
        public static DictLabelKey getEnumListDivider() {
            DictLabelKey key = DictLabelKey.create("ENUM_LIST_DIVIDER_LABEL");
            return key;
        }
        public static DictLabelKey getExprField() {
            DictLabelKey key = DictLabelKey.create("EXPR_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getExpr() {
            DictLabelKey key = DictLabelKey.create("EXPR_LABEL");
            return key;
        }
        public static DictLabelKey getExternalLinkExpr() {
            DictLabelKey key = DictLabelKey.create("EXTERNAL_LINK_EXPR_LABEL");
            return key;
        }
        public static DictLabelKey getFilesOfType() {
            DictLabelKey key = DictLabelKey.create("FILES_OF_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getFileName() {
            DictLabelKey key = DictLabelKey.create("FILE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getFileNoSave() {
            DictLabelKey key = DictLabelKey.create("FILE_NO_SAVE_LABEL");
            return key;
        }
        public static DictLabelKey getFilterAvailableFields() {
            DictLabelKey key = DictLabelKey.create("FILTER_AVAILABLE_FIELDS_LABEL");
            return key;
        }
        public static DictLabelKey getFilterChosen() {
            DictLabelKey key = DictLabelKey.create("FILTER_CHOSEN_LABEL");
            return key;
        }
        public static DictLabelKey getFilterEntBaseName() {
            DictLabelKey key = DictLabelKey.create("FILTER_ENT_BASE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getFilterEntCopyHeader() {
            DictLabelKey key = DictLabelKey.create("FILTER_ENT_COPY_HEADER_LABEL");
            return key;
        }
        public static DictLabelKey getFilterEntFilter() {
            DictLabelKey key = DictLabelKey.create("FILTER_ENT_FILTER_LABEL");
            return key;
        }
        public static DictLabelKey getFilterEntName() {
            DictLabelKey key = DictLabelKey.create("FILTER_ENT_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getFilterExtExpr() {
            DictLabelKey key = DictLabelKey.create("FILTER_EXT_EXPR_LABEL");
            return key;
        }
        public static DictLabelKey getFolders() {
            DictLabelKey key = DictLabelKey.create("FOLDERS_LABEL");
            return key;
        }
        public static DictLabelKey getFontBgName() {
            DictLabelKey key = DictLabelKey.create("FONT_BG_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getFontFgName() {
            DictLabelKey key = DictLabelKey.create("FONT_FG_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getFontName() {
            DictLabelKey key = DictLabelKey.create("FONT_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getFontStyleName() {
            DictLabelKey key = DictLabelKey.create("FONT_STYLE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getFooter() {
            DictLabelKey key = DictLabelKey.create("FOOTER_LABEL");
            return key;
        }
        public static DictLabelKey getGridFooter() {
            DictLabelKey key = DictLabelKey.create("GRID_FOOTER_LABEL");
            return key;
        }
        public static DictLabelKey getGridHeader() {
            DictLabelKey key = DictLabelKey.create("GRID_HEADER_LABEL");
            return key;
        }
        public static DictLabelKey getGroupByDialog1() {
            // Numbered dialog keys such as GROUP_BY_DIALOG_1 and GROUP_BY_DIALOG_2 name two
            // separate captions in one dialog. The underscore before the digit is part of the key,
            // unlike COLOR1 above.
            DictLabelKey key = DictLabelKey.create("GROUP_BY_DIALOG_1_LABEL");
            return key;
        }
        public static DictLabelKey getGroupByDialog2() {
            DictLabelKey key = DictLabelKey.create("GROUP_BY_DIALOG_2_LABEL");
            return key;
        }
        public static DictLabelKey getGroup() {
            DictLabelKey key = DictLabelKey.create("GROUP_LABEL");
            return key;
        }
        public static DictLabelKey getGroupSepSymbol() {
            DictLabelKey key = DictLabelKey.create("GROUP_SEP_SYMBOL_LABEL");
            return key;
        }
        public static DictLabelKey getHeader() {
            DictLabelKey key = DictLabelKey.create("HEADER_LABEL");
            return key;
        }
        public static DictLabelKey getHtabAlign() {
            DictLabelKey key = DictLabelKey.create("HTAB_ALIGN_LABEL");
            return key;
        }
        public static DictLabelKey getHtabPosition() {
            DictLabelKey key = DictLabelKey.create("HTAB_POSITION_LABEL");
            return key;
        }
        public static DictLabelKey getHtabPosName() {
            DictLabelKey key = DictLabelKey.create("HTAB_POS_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getImageHorizontalScale() {
            DictLabelKey key = DictLabelKey.create("IMAGE_HORIZONTAL_SCALE_LABEL");
            return key;
        }
        public static DictLabelKey getImageSizeHeight() {
            DictLabelKey key = DictLabelKey.create("IMAGE_SIZE_HEIGHT_LABEL");
            return key;
        }
        public static DictLabelKey getImageSizeWidth() {
            DictLabelKey key = DictLabelKey.create("IMAGE_SIZE_WIDTH_LABEL");
            return key;
        }
        public static DictLabelKey getImageVerticalScale() {
            DictLabelKey key = DictLabelKey.create("IMAGE_VERTICAL_SCALE_LABEL");
            return key;
        }
        public static DictLabelKey getImportWizardDatasources() {
            DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_DATASOURCES_LABEL");
            return key;
        }
        public static DictLabelKey getImportWizardDatasourceName() {
            DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_DATASOURCE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getImportWizardHistory() {
            DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_HISTORY_LABEL");
            return key;
        }
        public static DictLabelKey getImportWizardKey() {
            DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_KEY_LABEL");
            return key;
        }
        public static DictLabelKey getImportWizardName() {
            DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getImportWizardOdbcType() {
            DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_ODBC_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getImportWizardParams() {
            DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_PARAMS_LABEL");
            return key;
        }
        public static DictLabelKey getImportWizardRecentlyUsedColon() {
            DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_RECENTLY_USED_COLON_LABEL");
            return key;
        }
        public static DictLabelKey getImportWizardValue() {
            DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_VALUE_LABEL");
            return key;
        }
        public static DictLabelKey getIndentationByField() {
            DictLabelKey key = DictLabelKey.create("INDENTATION_BY_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getIndentationLeftField() {
            DictLabelKey key = DictLabelKey.create("INDENTATION_LEFT_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getIndentationRightField() {
            DictLabelKey key = DictLabelKey.create("INDENTATION_RIGHT_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getIndentationSpecial() {
            DictLabelKey key = DictLabelKey.create("INDENTATION_SPECIAL_LABEL");
            return key;
        }
        public static DictLabelKey getInsertPageNumberAlign() {
            DictLabelKey key = DictLabelKey.create("INSERT_PAGE_NUMBER_ALIGN_LABEL");
            return key;
        }
        public static DictLabelKey getInsertPageNumberPlace() {
            DictLabelKey key = DictLabelKey.create("INSERT_PAGE_NUMBER_PLACE_LABEL");
            return key;
        }
        public static DictLabelKey getLeftMargin() {
            DictLabelKey key = DictLabelKey.create("LEFT_MARGIN_LABEL");
            return key;
        }
        public static DictLabelKey getLimit() {
            DictLabelKey key = DictLabelKey.create("LIMIT_LABEL");
            return key;
        }
        public static DictLabelKey getLimitLimit() {
            DictLabelKey key = DictLabelKey.create("LIMIT_LIMIT_LABEL");
            return key;
        }
        public static DictLabelKey getLinespacingAtField() {
            DictLabelKey key = DictLabelKey.create("LINESPACING_AT_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getLinespacing() {
            DictLabelKey key = DictLabelKey.create("LINESPACING_LABEL");
            return key;
        }
        public static DictLabelKey getLinkName() {
            DictLabelKey key = DictLabelKey.create("LINK_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getLoginField() {
            DictLabelKey key = DictLabelKey.create("LOGIN_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getLookIn() {
            DictLabelKey key = DictLabelKey.create("LOOK_IN_LABEL");
            return key;
        }
        public static DictLabelKey getLotusDbName() {
            DictLabelKey key = DictLabelKey.create("LOTUS_DB_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getLotusServerName() {
            DictLabelKey key = DictLabelKey.create("LOTUS_SERVER_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataConnectivity() {
            DictLabelKey key = DictLabelKey.create("METADATA_CONNECTIVITY_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataDataSet() {
            DictLabelKey key = DictLabelKey.create("METADATA_DATA_SET_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataDiffFuncRetDataSet() {
            DictLabelKey key = DictLabelKey.create("METADATA_DIFF_FUNC_RET_DATA_SET_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataEntityAttributes() {
            DictLabelKey key = DictLabelKey.create("METADATA_ENTITY_ATTRIBUTES_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataEntityAttributeName() {
            DictLabelKey key = DictLabelKey.create("METADATA_ENTITY_ATTRIBUTE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataEntityAttributeType() {
            DictLabelKey key = DictLabelKey.create("METADATA_ENTITY_ATTRIBUTE_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataEntityDriver() {
            DictLabelKey key = DictLabelKey.create("METADATA_ENTITY_DRIVER_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataEntityErName() {
            DictLabelKey key = DictLabelKey.create("METADATA_ENTITY_ER_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataEntityMappingName() {
            DictLabelKey key = DictLabelKey.create("METADATA_ENTITY_MAPPING_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataEntityNamedDriverName() {
            DictLabelKey key = DictLabelKey.create("METADATA_ENTITY_NAMED_DRIVER_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataEntityStatus() {
            DictLabelKey key = DictLabelKey.create("METADATA_ENTITY_STATUS_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataErType() {
            DictLabelKey key = DictLabelKey.create("METADATA_ER_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataFunction() {
            DictLabelKey key = DictLabelKey.create("METADATA_FUNCTION_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataFunctionSimpleType() {
            DictLabelKey key = DictLabelKey.create("METADATA_FUNCTION_SIMPLE_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataFunctionStatus() {
            DictLabelKey key = DictLabelKey.create("METADATA_FUNCTION_STATUS_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataFunctKind() {
            DictLabelKey key = DictLabelKey.create("METADATA_FUNCT_KIND_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataFunName() {
            DictLabelKey key = DictLabelKey.create("METADATA_FUN_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataFunSqlName() {
            DictLabelKey key = DictLabelKey.create("METADATA_FUN_SQL_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataMappingName() {
            DictLabelKey key = DictLabelKey.create("METADATA_MAPPING_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataMappingType() {
            DictLabelKey key = DictLabelKey.create("METADATA_MAPPING_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataNewEntityGeneral() {
            DictLabelKey key = DictLabelKey.create("METADATA_NEW_ENTITY_GENERAL_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataOptional() {
            DictLabelKey key = DictLabelKey.create("METADATA_OPTIONAL_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataOrdinalPos() {
            DictLabelKey key = DictLabelKey.create("METADATA_ORDINAL_POS_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataParams() {
            DictLabelKey key = DictLabelKey.create("METADATA_PARAMS_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataParamName() {
            DictLabelKey key = DictLabelKey.create("METADATA_PARAM_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataParamType() {
            DictLabelKey key = DictLabelKey.create("METADATA_PARAM_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataPkcolumn() {
            DictLabelKey key = DictLabelKey.create("METADATA_PKCOLUMN_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataRelation() {
            DictLabelKey key = DictLabelKey.create("METADATA_RELATION_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataRelConditions() {
            DictLabelKey key = DictLabelKey.create("METADATA_REL_CONDITIONS_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataRelEntFrom() {
            DictLabelKey key = DictLabelKey.create("METADATA_REL_ENT_FROM_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataRelEntTo() {
            DictLabelKey key = DictLabelKey.create("METADATA_REL_ENT_TO_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataRelName() {
            DictLabelKey key = DictLabelKey.create("METADATA_REL_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataReturnType() {
            DictLabelKey key = DictLabelKey.create("METADATA_RETURN_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataSynchronization() {
            DictLabelKey key = DictLabelKey.create("METADATA_SYNCHRONIZATION_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataUnionFirstEnity() {
            // The key literal is matched against the dictionary exactly, so its spelling must stay
            // in step with the dictionary entry rather than with the method name.
            DictLabelKey key = DictLabelKey.create("METADATA_UNION_FIRST_ENITY_LABEL");
            return key;
        }
        public static DictLabelKey getMetadataUnionSecondEnity() {
            DictLabelKey key = DictLabelKey.create("METADATA_UNION_SECOND_ENITY_LABEL");
            return key;
        }
        public static DictLabelKey getNameField() {
            DictLabelKey key = DictLabelKey.create("NAME_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getNegFormat() {
            DictLabelKey key = DictLabelKey.create("NEG_FORMAT_LABEL");
            return key;
        }
        public static DictLabelKey getNonPrimaryKeyCols() {
            DictLabelKey key = DictLabelKey.create("NON_PRIMARY_KEY_COLS_LABEL");
            return key;
        }
        public static DictLabelKey getNumberFormat() {
            DictLabelKey key = DictLabelKey.create("NUMBER_FORMAT_LABEL");
            return key;
        }
        public static DictLabelKey getOddlDisplValexpr() {
            DictLabelKey key = DictLabelKey.create("ODDL_DISPL_VALEXPR_LABEL");
            return key;
        }
        public static DictLabelKey getOddlParamEntType() {
            DictLabelKey key = DictLabelKey.create("ODDL_PARAM_ENT_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getOddlParamSpecialOptions() {
            DictLabelKey key = DictLabelKey.create("ODDL_PARAM_SPECIAL_OPTIONS_LABEL");
            return key;
        }
        public static DictLabelKey getOddlParamType() {
            DictLabelKey key = DictLabelKey.create("ODDL_PARAM_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getOddlValue() {
            DictLabelKey key = DictLabelKey.create("ODDL_VALUE_LABEL");
            return key;
        }
        public static DictLabelKey getOptions() {
            DictLabelKey key = DictLabelKey.create("OPTIONS_LABEL");
            return key;
        }
        public static DictLabelKey getPageFormatMsg() {
            DictLabelKey key = DictLabelKey.create("PAGE_FORMAT_MSG_LABEL");
            return key;
        }
        public static DictLabelKey getPageHeight() {
            DictLabelKey key = DictLabelKey.create("PAGE_HEIGHT_LABEL");
            return key;
        }
        public static DictLabelKey getPageOrient() {
            DictLabelKey key = DictLabelKey.create("PAGE_ORIENT_LABEL");
            return key;
        }
        public static DictLabelKey getPageSizeInfo() {
            DictLabelKey key = DictLabelKey.create("PAGE_SIZE_INFO_LABEL");
            return key;
        }
        public static DictLabelKey getPageWidth() {
            DictLabelKey key = DictLabelKey.create("PAGE_WIDTH_LABEL");
            return key;
        }
        public static DictLabelKey getPaperFormat() {
            DictLabelKey key = DictLabelKey.create("PAPER_FORMAT_LABEL");
            return key;
        }
        public static DictLabelKey getParamName() {
            DictLabelKey key = DictLabelKey.create("PARAM_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getParAlign() {
            DictLabelKey key = DictLabelKey.create("PAR_ALIGN_LABEL");
            return key;
        }
        public static DictLabelKey getPasswdConfirmField() {
            DictLabelKey key = DictLabelKey.create("PASSWD_CONFIRM_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getPasswordUsage() {
            DictLabelKey key = DictLabelKey.create("PASSWORD_USAGE_LABEL");
            return key;
        }
        public static DictLabelKey getPassField() {
            DictLabelKey key = DictLabelKey.create("PASS_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getPasteDialogFormats() {
            DictLabelKey key = DictLabelKey.create("PASTE_DIALOG_FORMATS_LABEL");
            return key;
        }
        public static DictLabelKey getPdfField() {
            DictLabelKey key = DictLabelKey.create("PDF_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getPreview() {
            DictLabelKey key = DictLabelKey.create("PREVIEW_LABEL");
            return key;
        }
        public static DictLabelKey getPriceSymbol() {
            DictLabelKey key = DictLabelKey.create("PRICE_SYMBOL_LABEL");
            return key;
        }
        public static DictLabelKey getPrimaryKeyCols() {
            DictLabelKey key = DictLabelKey.create("PRIMARY_KEY_COLS_LABEL");
            return key;
        }
        public static DictLabelKey getPrimaryKeyColName() {
            DictLabelKey key = DictLabelKey.create("PRIMARY_KEY_COL_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getPrivilegeGroups() {
            DictLabelKey key = DictLabelKey.create("PRIVILEGE_GROUPS_LABEL");
            return key;
        }
        public static DictLabelKey getPromptDescription() {
            DictLabelKey key = DictLabelKey.create("PROMPT_DESCRIPTION_LABEL");
            return key;
        }
        public static DictLabelKey getPromptDisplayCondition() {
            DictLabelKey key = DictLabelKey.create("PROMPT_DISPLAY_CONDITION_LABEL");
            return key;
        }
        public static DictLabelKey getPromptEvDisplay() {
            DictLabelKey key = DictLabelKey.create("PROMPT_EV_DISPLAY_LABEL");
            return key;
        }
        public static DictLabelKey getPromptEvFilter() {
            DictLabelKey key = DictLabelKey.create("PROMPT_EV_FILTER_LABEL");
            return key;
        }
        public static DictLabelKey getPromptLabel() {
            // The "_LABEL" suffix is appended even when the caption name itself ends in LABEL.
            // That gives PROMPT_LABEL_LABEL here, and the doubled word is required for the lookup
            // to match.
            DictLabelKey key = DictLabelKey.create("PROMPT_LABEL_LABEL");
            return key;
        }
        public static DictLabelKey getPromptListColumn() {
            DictLabelKey key = DictLabelKey.create("PROMPT_LIST_COLUMN_LABEL");
            return key;
        }
        public static DictLabelKey getPromptListFor() {
            DictLabelKey key = DictLabelKey.create("PROMPT_LIST_FOR_LABEL");
            return key;
        }
        public static DictLabelKey getPromptLvDefault() {
            DictLabelKey key = DictLabelKey.create("PROMPT_LV_DEFAULT_LABEL");
            return key;
        }
        public static DictLabelKey getPromptLvDefaultNew() {
            DictLabelKey key = DictLabelKey.create("PROMPT_LV_DEFAULT_NEW_LABEL");
            return key;
        }
        public static DictLabelKey getPromptParameter() {
            DictLabelKey key = DictLabelKey.create("PROMPT_PARAMETER_LABEL");
            return key;
        }
        public static DictLabelKey getPromptReadonlyCondition() {
            DictLabelKey key = DictLabelKey.create("PROMPT_READONLY_CONDITION_LABEL");
            return key;
        }
        public static DictLabelKey getPromptSvDefault() {
            DictLabelKey key = DictLabelKey.create("PROMPT_SV_DEFAULT_LABEL");
            return key;
        }
        public static DictLabelKey getPromptSvFromlist() {
            DictLabelKey key = DictLabelKey.create("PROMPT_SV_FROMLIST_LABEL");
            return key;
        }
        public static DictLabelKey getPropertiesExcludedAttrsNode() {
            DictLabelKey key = DictLabelKey.create("PROPERTIES_EXCLUDED_ATTRS_NODE_LABEL");
            return key;
        }
        public static DictLabelKey getPropertiesExcludedExprsNode() {
            DictLabelKey key = DictLabelKey.create("PROPERTIES_EXCLUDED_EXPRS_NODE_LABEL");
            return key;
        }
        public static DictLabelKey getPropertiesExcludedRelsNode() {
            DictLabelKey key = DictLabelKey.create("PROPERTIES_EXCLUDED_RELS_NODE_LABEL");
            return key;
        }
        public static DictLabelKey getPropertiesExcludedUserRelsNode() {
            DictLabelKey key = DictLabelKey.create("PROPERTIES_EXCLUDED_USER_RELS_NODE_LABEL");
            return key;
        }
        public static DictLabelKey getRegisteredAddress() {
            DictLabelKey key = DictLabelKey.create("REGISTERED_ADDRESS_LABEL");
            return key;
        }
        public static DictLabelKey getRegisteredFor() {
            DictLabelKey key = DictLabelKey.create("REGISTERED_FOR_LABEL");
            return key;
        }
        public static DictLabelKey getRegisteredLicenceNumber() {
            DictLabelKey key = DictLabelKey.create("REGISTERED_LICENCE_NUMBER_LABEL");
            return key;
        }
        public static DictLabelKey getRegisteredLicenceType() {
            DictLabelKey key = DictLabelKey.create("REGISTERED_LICENCE_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getRegistrationCode() {
            DictLabelKey key = DictLabelKey.create("REGISTRATION_CODE_LABEL");
            return key;
        }
        public static DictLabelKey getRemapperAddParam() {
            DictLabelKey key = DictLabelKey.create("REMAPPER_ADD_PARAM_LABEL");
            return key;
        }
        public static DictLabelKey getRemapperDomainAll() {
            DictLabelKey key = DictLabelKey.create("REMAPPER_DOMAIN_ALL_LABEL");
            return key;
        }
        public static DictLabelKey getRemapperFunction() {
            DictLabelKey key = DictLabelKey.create("REMAPPER_FUNCTION_LABEL");
            return key;
        }
        public static DictLabelKey getRemapperIterGroup() {
            DictLabelKey key = DictLabelKey.create("REMAPPER_ITER_GROUP_LABEL");
            return key;
        }
        public static DictLabelKey getRemapperLinkToEntity() {
            DictLabelKey key = DictLabelKey.create("REMAPPER_LINK_TO_ENTITY_LABEL");
            return key;
        }
        public static DictLabelKey getRemapperLinkToParam() {
            DictLabelKey key = DictLabelKey.create("REMAPPER_LINK_TO_PARAM_LABEL");
            return key;
        }
        public static DictLabelKey getReposedReportName() {
            DictLabelKey key = DictLabelKey.create("REPOSED_REPORT_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getRightMargin() {
            DictLabelKey key = DictLabelKey.create("RIGHT_MARGIN_LABEL");
            return key;
        }
        public static DictLabelKey getRowsField() {
            DictLabelKey key = DictLabelKey.create("ROWS_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getRowHeightField() {
            DictLabelKey key = DictLabelKey.create("ROW_HEIGHT_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getRtfField() {
            DictLabelKey key = DictLabelKey.create("RTF_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getSaveIn() {
            DictLabelKey key = DictLabelKey.create("SAVE_IN_LABEL");
            return key;
        }
        public static DictLabelKey getSchemaNeg() {
            DictLabelKey key = DictLabelKey.create("SCHEMA_NEG_LABEL");
            return key;
        }
        public static DictLabelKey getSchemaPos() {
            DictLabelKey key = DictLabelKey.create("SCHEMA_POS_LABEL");
            return key;
        }
        public static DictLabelKey getSearchDirection() {
            DictLabelKey key = DictLabelKey.create("SEARCH_DIRECTION_LABEL");
            return key;
        }
        public static DictLabelKey getSearchField() {
            DictLabelKey key = DictLabelKey.create("SEARCH_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getSelectedFields() {
            DictLabelKey key = DictLabelKey.create("SELECTED_FIELDS_LABEL");
            return key;
        }
        public static DictLabelKey getSelectedFieldsOrder() {
            DictLabelKey key = DictLabelKey.create("SELECTED_FIELDS_ORDER_LABEL");
            return key;
        }
        public static DictLabelKey getSelectPage() {
            DictLabelKey key = DictLabelKey.create("SELECT_PAGE_LABEL");
            return key;
        }
        public static DictLabelKey getSelectZoom() {
            DictLabelKey key = DictLabelKey.create("SELECT_ZOOM_LABEL");
            return key;
        }
        public static DictLabelKey getSep() {
            DictLabelKey key = DictLabelKey.create("SEP_LABEL");
            return key;
        }
        public static DictLabelKey getServerField() {
            DictLabelKey key = DictLabelKey.create("SERVER_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getSetPrivilegeGroup() {
            DictLabelKey key = DictLabelKey.create("SET_PRIVILEGE_GROUP_LABEL");
            return key;
        }
        public static DictLabelKey getShowParams() {
            DictLabelKey key = DictLabelKey.create("SHOW_PARAMS_LABEL");
            return key;
        }
        public static DictLabelKey getShowUfElem() {
            DictLabelKey key = DictLabelKey.create("SHOW_UF_ELEM_LABEL");
            return key;
        }
        public static DictLabelKey getSizeName() {
            DictLabelKey key = DictLabelKey.create("SIZE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getSortOrder() {
            DictLabelKey key = DictLabelKey.create("SORT_ORDER_LABEL");
            return key;
        }
        public static DictLabelKey getSpacingAfterField() {
            DictLabelKey key = DictLabelKey.create("SPACING_AFTER_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getSpacingBeforeField() {
            DictLabelKey key = DictLabelKey.create("SPACING_BEFORE_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getStratDateIntervalField() {
            DictLabelKey key = DictLabelKey.create("STRAT_DATE_INTERVAL_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getStratDateMaxvalueField() {
            DictLabelKey key = DictLabelKey.create("STRAT_DATE_MAXVALUE_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getStratDateMinvalueField() {
            DictLabelKey key = DictLabelKey.create("STRAT_DATE_MINVALUE_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getStratIntervalField() {
            DictLabelKey key = DictLabelKey.create("STRAT_INTERVAL_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getStratMaxvalueField() {
            DictLabelKey key = DictLabelKey.create("STRAT_MAXVALUE_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getStratMinvalueField() {
            DictLabelKey key = DictLabelKey.create("STRAT_MINVALUE_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getStratOptionsCountText() {
            DictLabelKey key = DictLabelKey.create("STRAT_OPTIONS_COUNT_TEXT_LABEL");
            return key;
        }
        public static DictLabelKey getStratOptionsSumText() {
            DictLabelKey key = DictLabelKey.create("STRAT_OPTIONS_SUM_TEXT_LABEL");
            return key;
        }
        public static DictLabelKey getStyleName() {
            DictLabelKey key = DictLabelKey.create("STYLE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getThickName() {
            DictLabelKey key = DictLabelKey.create("THICK_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getTnsnameField() {
            DictLabelKey key = DictLabelKey.create("TNSNAME_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getTopMargin() {
            DictLabelKey key = DictLabelKey.create("TOP_MARGIN_LABEL");
            return key;
        }
        public static DictLabelKey getTypeLabel() {
            // The same rule applies here: the caption name TYPE_LABEL plus the suffix yields
            // TYPE_LABEL_LABEL. Dropping one "LABEL" would point at a different key.
            DictLabelKey key = DictLabelKey.create("TYPE_LABEL_LABEL");
            return key;
        }
        public static DictLabelKey getUfexprDialogExpr() {
            DictLabelKey key = DictLabelKey.create("UFEXPR_DIALOG_EXPR_LABEL");
            return key;
        }
        public static DictLabelKey getUfexprDialogName() {
            DictLabelKey key = DictLabelKey.create("UFEXPR_DIALOG_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getUfexprWizardDialog() {
            DictLabelKey key = DictLabelKey.create("UFEXPR_WIZARD_DIALOG_LABEL");
            return key;
        }
        public static DictLabelKey getUfname() {
            // UFNAME_LABEL, CUSTOM_UFNAME_LABEL, DEFAULT_UFNAME_LABEL and the CURRENT_UFNAME_*
            // keys are distinct entries. Each returns its own key even where the captions may read
            // alike.
            DictLabelKey key = DictLabelKey.create("UFNAME_LABEL");
            return key;
        }
        public static DictLabelKey getUfscompFilterSettingsFilter() {
            DictLabelKey key = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_LABEL");
            return key;
        }
        public static DictLabelKey getUfscompFilterSettingsNames() {
            DictLabelKey key = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_NAMES_LABEL");
            return key;
        }
        public static DictLabelKey getUfscompFilterSettingsOtherOptions() {
            DictLabelKey key = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_OTHER_OPTIONS_LABEL");
            return key;
        }
        public static DictLabelKey getUfscompWorkingMode() {
            DictLabelKey key = DictLabelKey.create("UFSCOMP_WORKING_MODE_LABEL");
            return key;
        }
        public static DictLabelKey getUfNonOwnerElements() {
            DictLabelKey key = DictLabelKey.create("UF_NON_OWNER_ELEMENTS_LABEL");
            return key;
        }
        public static DictLabelKey getUfOwnerElements() {
            DictLabelKey key = DictLabelKey.create("UF_OWNER_ELEMENTS_LABEL");
            return key;
        }
        public static DictLabelKey getUfPropertiesOption() {
            DictLabelKey key = DictLabelKey.create("UF_PROPERTIES_OPTION_LABEL");
            return key;
        }
        public static DictLabelKey getUfProperty() {
            DictLabelKey key = DictLabelKey.create("UF_PROPERTY_LABEL");
            return key;
        }
        public static DictLabelKey getUnderlineName() {
            DictLabelKey key = DictLabelKey.create("UNDERLINE_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getUnionAvailableDatasets() {
            DictLabelKey key = DictLabelKey.create("UNION_AVAILABLE_DATASETS_LABEL");
            return key;
        }
        public static DictLabelKey getUnionColumns() {
            DictLabelKey key = DictLabelKey.create("UNION_COLUMNS_LABEL");
            return key;
        }
        public static DictLabelKey getUnionColumnDataset() {
            DictLabelKey key = DictLabelKey.create("UNION_COLUMN_DATASET_LABEL");
            return key;
        }
        public static DictLabelKey getUnionColumnName() {
            DictLabelKey key = DictLabelKey.create("UNION_COLUMN_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getUnionColumnType() {
            DictLabelKey key = DictLabelKey.create("UNION_COLUMN_TYPE_LABEL");
            return key;
        }
        public static DictLabelKey getUnionMultikind() {
            DictLabelKey key = DictLabelKey.create("UNION_MULTIKIND_LABEL");
            return key;
        }
        public static DictLabelKey getUnionName() {
            DictLabelKey key = DictLabelKey.create("UNION_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getUnionUnionDatasets() {
            DictLabelKey key = DictLabelKey.create("UNION_UNION_DATASETS_LABEL");
            return key;
        }
        public static DictLabelKey getUserDefRelConditions() {
            DictLabelKey key = DictLabelKey.create("USER_DEF_REL_CONDITIONS_LABEL");
            return key;
        }
        public static DictLabelKey getUserDefRelConnectivity() {
            DictLabelKey key = DictLabelKey.create("USER_DEF_REL_CONNECTIVITY_LABEL");
            return key;
        }
        public static DictLabelKey getUserDefRelFromEnt() {
            DictLabelKey key = DictLabelKey.create("USER_DEF_REL_FROM_ENT_LABEL");
            return key;
        }
        public static DictLabelKey getUserDefRelFromName() {
            DictLabelKey key = DictLabelKey.create("USER_DEF_REL_FROM_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getUserDefRelToEnt() {
            DictLabelKey key = DictLabelKey.create("USER_DEF_REL_TO_ENT_LABEL");
            return key;
        }
        public static DictLabelKey getUserDefRelToName() {
            DictLabelKey key = DictLabelKey.create("USER_DEF_REL_TO_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getUserField() {
            DictLabelKey key = DictLabelKey.create("USER_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getUserQueryColumns() {
            DictLabelKey key = DictLabelKey.create("USER_QUERY_COLUMNS_LABEL");
            return key;
        }
        public static DictLabelKey getUserQueryDatasource() {
            DictLabelKey key = DictLabelKey.create("USER_QUERY_DATASOURCE_LABEL");
            return key;
        }
        public static DictLabelKey getUserQueryDatatype() {
            DictLabelKey key = DictLabelKey.create("USER_QUERY_DATATYPE_LABEL");
            return key;
        }
        public static DictLabelKey getUserQueryName() {
            DictLabelKey key = DictLabelKey.create("USER_QUERY_NAME_LABEL");
            return key;
        }
        public static DictLabelKey getUserQueryParams() {
            DictLabelKey key = DictLabelKey.create("USER_QUERY_PARAMS_LABEL");
            return key;
        }
        public static DictLabelKey getUserQueryQuery() {
            DictLabelKey key = DictLabelKey.create("USER_QUERY_QUERY_LABEL");
            return key;
        }
        public static DictLabelKey getValueField() {
            DictLabelKey key = DictLabelKey.create("VALUE_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getVarrefkindText() {
            DictLabelKey key = DictLabelKey.create("VARREFKIND_TEXT_LABEL");
            return key;
        }
        public static DictLabelKey getWizardsSetupHeight() {
            DictLabelKey key = DictLabelKey.create("WIZARDS_SETUP_HEIGHT_LABEL");
            return key;
        }
        public static DictLabelKey getWizardsSetupWidth() {
            DictLabelKey key = DictLabelKey.create("WIZARDS_SETUP_WIDTH_LABEL");
            return key;
        }
        public static DictLabelKey getXmlField() {
            DictLabelKey key = DictLabelKey.create("XML_FIELD_LABEL");
            return key;
        }
        public static DictLabelKey getXsdField() {
            DictLabelKey key = DictLabelKey.create("XSD_FIELD_LABEL");
            return key;
        }
    }
}
