/*
 * Turns each caption name into a DictLabelKey by passing one fixed string literal to
 * DictLabelKey.create and returning the result. The methods do not depend on one another: none
 * calls another, none reads or writes a field, and no setup or call order is needed before using
 * any of them. Every literal ends in "_LABEL", and no literal appears twice, so each method names
 * its own dictionary entry. Data flows one way, from the literal through create to the caller.
 * Nothing in the class checks the key or looks it up.
 */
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
            return DictLabelKey.create("ADD_REGISTRATION_KEY_LABEL");
        }
        public static DictLabelKey getAddUfNames() {
            return DictLabelKey.create("ADD_UF_NAMES_LABEL");
        }
        /// <summary>
        /// ALLOWED_OPERATIONS_LABEL comes before ALL_FIELDS_TO_SELECT_LABEL even though ALL is the
        /// shorter word. Both start with ALL, and then the fourth characters are 'O' (0x4F) and '_'
        /// (0x5F). An alphabetical sort that ignored underscores would reverse this pair.
        /// </summary>
        public static DictLabelKey getAllowedOperations() {
            return DictLabelKey.create("ALLOWED_OPERATIONS_LABEL");
        }
        public static DictLabelKey getAllFieldsToSelect() {
            return DictLabelKey.create("ALL_FIELDS_TO_SELECT_LABEL");
        }
        /// <summary>
        /// The three ANALYSIS_GAP_DETECTION_DIALOG_EDIT_ keys share one long prefix and differ only
        /// in the last word before the suffix: DATEPART, FIELD and GAP. They are ordered by the
        /// first letters D, F and G. A new caption in this family is placed by that final word.
        /// </summary>
        public static DictLabelKey getAnalysisGapDetectionDialogEditDatepart() {
            return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_DATEPART_LABEL");
        }
        public static DictLabelKey getAnalysisGapDetectionDialogEditField() {
            return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_FIELD_LABEL");
        }
        public static DictLabelKey getAnalysisGapDetectionDialogEditGap() {
            return DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EDIT_GAP_LABEL");
        }
        public static DictLabelKey getAnchorNameField() {
            return DictLabelKey.create("ANCHOR_NAME_FIELD_LABEL");
        }
        public static DictLabelKey getAvailableFields() {
            return DictLabelKey.create("AVAILABLE_FIELDS_LABEL");
        }
        public static DictLabelKey getAvailableFunctions() {
            return DictLabelKey.create("AVAILABLE_FUNCTIONS_LABEL");
        }
        public static DictLabelKey getBackgroundDialogGradientFillColor1() {
            // The "1" and "2" suffixes on the gradient colour keys are part of the key string, not
            // an index. The two gradient colours each need their own dictionary entry.
            return DictLabelKey.create("BACKGROUND_DIALOG_GRADIENT_FILL_COLOR1_LABEL");
        }
        public static DictLabelKey getBackgroundDialogGradientFillColor2() {
            return DictLabelKey.create("BACKGROUND_DIALOG_GRADIENT_FILL_COLOR2_LABEL");
        }
        /// <summary>
        /// GRADIENT_FILL_LABEL comes after both GRADIENT_FILL_COLOR keys. Once the shared
        /// BACKGROUND_DIALOG_GRADIENT_FILL_ is passed, the next characters are 'C' for the colour
        /// keys and 'L' here, and 'C' (0x43) is lower. So the caption for a group is not always
        /// listed first, because the letters of LABEL decide its place.
        /// </summary>
        public static DictLabelKey getBackgroundDialogGradientFill() {
            return DictLabelKey.create("BACKGROUND_DIALOG_GRADIENT_FILL_LABEL");
        }
        public static DictLabelKey getBackgroundDialogSolidFillColor() {
            return DictLabelKey.create("BACKGROUND_DIALOG_SOLID_FILL_COLOR_LABEL");
        }
        public static DictLabelKey getBackgroundDialogSolidFill() {
            return DictLabelKey.create("BACKGROUND_DIALOG_SOLID_FILL_LABEL");
        }
        public static DictLabelKey getBackgroundDialogWallpaperFile() {
            return DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_FILE_LABEL");
        }
        /// <summary>
        /// BACKGROUND_DIALOG_WALLPAPER_LABEL sits between WALLPAPER_FILE and WALLPAPER_POSITIONING,
        /// because after WALLPAPER_ the letters F, L and P compare in that order. The solid fill
        /// pair above follows the same rule: COLOR sorts before LABEL.
        /// </summary>
        public static DictLabelKey getBackgroundDialogWallpaper() {
            return DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_LABEL");
        }
        public static DictLabelKey getBackgroundDialogWallpaperPositioning() {
            return DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_POSITIONING_LABEL");
        }
        /// <summary>
        /// The BARCODE_ keys are ordered by the word after the prefix: BG_COLOR,
        /// EXPRESSION_SUBJECT, FG_COLOR, HEIGHT, TYPE_HEADER, WIDTH. That is why EXPRESSION_SUBJECT
        /// splits the two colour keys. The height and width keys here are entries separate from the
        /// CHART, IMAGE, PAGE and WIZARDS_SETUP ones.
        /// </summary>
        public static DictLabelKey getBarcodeBgColor() {
            return DictLabelKey.create("BARCODE_BG_COLOR_LABEL");
        }
        public static DictLabelKey getBarcodeExpressionSubject() {
            return DictLabelKey.create("BARCODE_EXPRESSION_SUBJECT_LABEL");
        }
        public static DictLabelKey getBarcodeFgColor() {
            return DictLabelKey.create("BARCODE_FG_COLOR_LABEL");
        }
        public static DictLabelKey getBarcodeHeight() {
            return DictLabelKey.create("BARCODE_HEIGHT_LABEL");
        }
        public static DictLabelKey getBarcodeTypeHeader() {
            return DictLabelKey.create("BARCODE_TYPE_HEADER_LABEL");
        }
        public static DictLabelKey getBarcodeWidth() {
            return DictLabelKey.create("BARCODE_WIDTH_LABEL");
        }
        /// <summary>
        /// BASEREFKIND is one run of letters in the key, and the method writes Baserefkind with a
        /// single capital, so the naming rule still holds. Splitting it into BASE_REF_KIND would
        /// give a string that differs from the existing entry.
        /// </summary>
        public static DictLabelKey getBaserefkindText() {
            return DictLabelKey.create("BASEREFKIND_TEXT_LABEL");
        }
        /// <summary>
        /// BOTTOM_MARGIN, LEFT_MARGIN, RIGHT_MARGIN and TOP_MARGIN are spread through the list
        /// because the ordering follows the full key, and the first word of each is the side. Each
        /// one is filed under the initial letter of its side.
        /// </summary>
        public static DictLabelKey getBottomMargin() {
            return DictLabelKey.create("BOTTOM_MARGIN_LABEL");
        }
        public static DictLabelKey getCalendar() {
            return DictLabelKey.create("CALENDAR_LABEL");
        }
        public static DictLabelKey getChartBackgroundColor() {
            return DictLabelKey.create("CHART_BACKGROUND_COLOR_LABEL");
        }
        public static DictLabelKey getChartBackgroundDivider() {
            return DictLabelKey.create("CHART_BACKGROUND_DIVIDER_LABEL");
        }
        public static DictLabelKey getChartBackgroundGradient() {
            return DictLabelKey.create("CHART_BACKGROUND_GRADIENT_LABEL");
        }
        /// <summary>
        /// CHART_BACKGROUND_LABEL comes fourth in its family, after COLOR, DIVIDER and GRADIENT,
        /// because 'L' is higher than 'C', 'D' and 'G'. CHART_BASE_REF follows the whole
        /// CHART_BACKGROUND group because BAC sorts before BAS.
        /// </summary>
        public static DictLabelKey getChartBackground() {
            return DictLabelKey.create("CHART_BACKGROUND_LABEL");
        }
        public static DictLabelKey getChartBaseRef() {
            return DictLabelKey.create("CHART_BASE_REF_LABEL");
        }
        public static DictLabelKey getChartBorderLineStyle() {
            return DictLabelKey.create("CHART_BORDER_LINE_STYLE_LABEL");
        }
        public static DictLabelKey getChartCondCombo() {
            return DictLabelKey.create("CHART_COND_COMBO_LABEL");
        }
        public static DictLabelKey getChartCondList() {
            return DictLabelKey.create("CHART_COND_LIST_LABEL");
        }
        public static DictLabelKey getChartEffectFill() {
            return DictLabelKey.create("CHART_EFFECT_FILL_LABEL");
        }
        public static DictLabelKey getChartFill() {
            return DictLabelKey.create("CHART_FILL_LABEL");
        }
        /// <summary>
        /// CHART_GRADIENT_COLOR1 and COLOR2 use the same digit-without-underscore form as the
        /// background dialog colour keys. They sort before CHART_GRADIENT_LABEL because 'C' is
        /// lower than 'L'. CHART_GRID_LINE_STYLE comes after the gradient group because GRA is
        /// lower than GRI.
        /// </summary>
        public static DictLabelKey getChartGradientColor1() {
            return DictLabelKey.create("CHART_GRADIENT_COLOR1_LABEL");
        }
        public static DictLabelKey getChartGradientColor2() {
            return DictLabelKey.create("CHART_GRADIENT_COLOR2_LABEL");
        }
        public static DictLabelKey getChartGradient() {
            return DictLabelKey.create("CHART_GRADIENT_LABEL");
        }
        public static DictLabelKey getChartGridLineStyle() {
            return DictLabelKey.create("CHART_GRID_LINE_STYLE_LABEL");
        }
        public static DictLabelKey getChartHeight() {
            return DictLabelKey.create("CHART_HEIGHT_LABEL");
        }
        public static DictLabelKey getChartImage() {
            return DictLabelKey.create("CHART_IMAGE_LABEL");
        }
        public static DictLabelKey getChartIndent() {
            return DictLabelKey.create("CHART_INDENT_LABEL");
        }
        public static DictLabelKey getChartLabels() {
            return DictLabelKey.create("CHART_LABELS_LABEL");
        }
        public static DictLabelKey getChartLegend() {
            return DictLabelKey.create("CHART_LEGEND_LABEL");
        }
        /// <summary>
        /// CHART_LEGEND_LABEL comes before CHART_LEGEND_POSITION_LABEL, which is the reverse of the
        /// background groups. Here the word after CHART_LEGEND_ is LABEL against POSITION, and 'L'
        /// (0x4C) is lower than 'P' (0x50).
        /// </summary>
        public static DictLabelKey getChartLegendPosition() {
            return DictLabelKey.create("CHART_LEGEND_POSITION_LABEL");
        }
        public static DictLabelKey getChartSerieFillColor() {
            return DictLabelKey.create("CHART_SERIE_FILL_COLOR_LABEL");
        }
        /// <summary>
        /// The CHART_SERIE keys fall on both sides of this one: FILL_COLOR sorts before it, and
        /// LINE_STYLE and NAME sort after it. CHART_SERIE_LABEL and CHART_SERIE_LINE_STYLE_LABEL
        /// share CHART_SERIE_L, and the next characters are 'A' and 'I'.
        /// </summary>
        public static DictLabelKey getChartSerie() {
            return DictLabelKey.create("CHART_SERIE_LABEL");
        }
        public static DictLabelKey getChartSerieLineStyle() {
            return DictLabelKey.create("CHART_SERIE_LINE_STYLE_LABEL");
        }
        public static DictLabelKey getChartSerieName() {
            return DictLabelKey.create("CHART_SERIE_NAME_LABEL");
        }
        public static DictLabelKey getChartStyle() {
            return DictLabelKey.create("CHART_STYLE_LABEL");
        }
        public static DictLabelKey getChartTitle() {
            return DictLabelKey.create("CHART_TITLE_LABEL");
        }
        public static DictLabelKey getChartType() {
            return DictLabelKey.create("CHART_TYPE_LABEL");
        }
        public static DictLabelKey getChartValueRangeCustomMode() {
            return DictLabelKey.create("CHART_VALUE_RANGE_CUSTOM_MODE_LABEL");
        }
        /// <summary>
        /// CHART_VALUE_RANGE_LABEL falls after CUSTOM_MODE and before MAX, MIN and UNIT, again
        /// decided by the first letter after CHART_VALUE_RANGE_. MAX comes before MIN because the
        /// two differ at their second letter, 'A' against 'I'.
        /// </summary>
        public static DictLabelKey getChartValueRange() {
            return DictLabelKey.create("CHART_VALUE_RANGE_LABEL");
        }
        public static DictLabelKey getChartValueRangeMax() {
            return DictLabelKey.create("CHART_VALUE_RANGE_MAX_LABEL");
        }
        public static DictLabelKey getChartValueRangeMin() {
            return DictLabelKey.create("CHART_VALUE_RANGE_MIN_LABEL");
        }
        public static DictLabelKey getChartValueRangeUnit() {
            return DictLabelKey.create("CHART_VALUE_RANGE_UNIT_LABEL");
        }
        public static DictLabelKey getChartWidth() {
            return DictLabelKey.create("CHART_WIDTH_LABEL");
        }
        /// <summary>
        /// The single-letter axis keys CHART_X_LABEL and CHART_Y_LABEL close the CHART_ group,
        /// because X and Y are higher than every other letter that follows CHART_ here. A new
        /// CHART_ key starting with a lower letter goes above them.
        /// </summary>
        public static DictLabelKey getChartX() {
            return DictLabelKey.create("CHART_X_LABEL");
        }
        public static DictLabelKey getChartY() {
            return DictLabelKey.create("CHART_Y_LABEL");
        }
        public static DictLabelKey getClipContext() {
            return DictLabelKey.create("CLIP_CONTEXT_LABEL");
        }
        public static DictLabelKey getColorName() {
            return DictLabelKey.create("COLOR_NAME_LABEL");
        }
        /// <summary>
        /// From here the method names are out of alphabetical order (getColumnsField, getColumn,
        /// then getColFormat...) because the list follows the key strings. COLUMN_ sorts before
        /// COL_FORMAT because 'U' is lower than '_'. Search by key, not by method name.
        /// </summary>
        public static DictLabelKey getColumnsField() {
            return DictLabelKey.create("COLUMNS_FIELD_LABEL");
        }
        public static DictLabelKey getColumn() {
            return DictLabelKey.create("COLUMN_LABEL");
        }
        public static DictLabelKey getColFormatBreakSymbolDefine() {
            return DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_DEFINE_LABEL");
        }
        public static DictLabelKey getColFormatBreakSymbol() {
            return DictLabelKey.create("COL_FORMAT_BREAK_SYMBOL_LABEL");
        }
        public static DictLabelKey getColFormatCurrencyField() {
            return DictLabelKey.create("COL_FORMAT_CURRENCY_FIELD_LABEL");
        }
        public static DictLabelKey getColFormatDateField() {
            return DictLabelKey.create("COL_FORMAT_DATE_FIELD_LABEL");
        }
        public static DictLabelKey getColFormatDigitsField() {
            return DictLabelKey.create("COL_FORMAT_DIGITS_FIELD_LABEL");
        }
        public static DictLabelKey getColFormatFormats() {
            return DictLabelKey.create("COL_FORMAT_FORMATS_LABEL");
        }
        public static DictLabelKey getColFormatSeparatorField() {
            return DictLabelKey.create("COL_FORMAT_SEPARATOR_FIELD_LABEL");
        }
        /// <summary>
        /// COND_SEL_EXPR and COND_SEL_TITLE come before every CONFIG_DIALOG key, because COND and
        /// CONF first differ at the fourth character, 'D' against 'F'. Short forms such as SEL and
        /// EXPR are part of the key and must be copied exactly as written.
        /// </summary>
        public static DictLabelKey getCondSelExpr() {
            return DictLabelKey.create("COND_SEL_EXPR_LABEL");
        }
        public static DictLabelKey getCondSelTitle() {
            return DictLabelKey.create("COND_SEL_TITLE_LABEL");
        }
        /// <summary>
        /// The CONFIG_DIALOG_ family is ordered by the word after the prefix: EDIT, EXPORT, IMPORT,
        /// LANGUAGE_CHOOSING, PRINT_PREVIEV, RECENTLY_USED_* and WIZARDS_SIZES. EDIT comes before
        /// EXPORT at 'D' against 'X'. Within RECENTLY_USED, DATA_SOURCES, REPORTS and UFS follow
        /// their first letters.
        /// </summary>
        public static DictLabelKey getConfigDialogEdit() {
            return DictLabelKey.create("CONFIG_DIALOG_EDIT_LABEL");
        }
        public static DictLabelKey getConfigDialogExport() {
            return DictLabelKey.create("CONFIG_DIALOG_EXPORT_LABEL");
        }
        public static DictLabelKey getConfigDialogImport() {
            return DictLabelKey.create("CONFIG_DIALOG_IMPORT_LABEL");
        }
        public static DictLabelKey getConfigDialogLanguageChoosing() {
            return DictLabelKey.create("CONFIG_DIALOG_LANGUAGE_CHOOSING_LABEL");
        }
        public static DictLabelKey getConfigDialogPrintPreviev() {
            // The key string keeps its exact spelling because the dictionary entry is matched
            // literally. A corrected method name must keep this literal as it stands.
            return DictLabelKey.create("CONFIG_DIALOG_PRINT_PREVIEV_LABEL");
        }
        public static DictLabelKey getConfigDialogRecentlyUsedDataSources() {
            return DictLabelKey.create("CONFIG_DIALOG_RECENTLY_USED_DATA_SOURCES_LABEL");
        }
        public static DictLabelKey getConfigDialogRecentlyUsedReports() {
            return DictLabelKey.create("CONFIG_DIALOG_RECENTLY_USED_REPORTS_LABEL");
        }
        public static DictLabelKey getConfigDialogRecentlyUsedUfs() {
            return DictLabelKey.create("CONFIG_DIALOG_RECENTLY_USED_UFS_LABEL");
        }
        public static DictLabelKey getConfigDialogWizardsSizes() {
            return DictLabelKey.create("CONFIG_DIALOG_WIZARDS_SIZES_LABEL");
        }
        public static DictLabelKey getCreatedExpression() {
            return DictLabelKey.create("CREATED_EXPRESSION_LABEL");
        }
        /// <summary>
        /// CURRENCY_POS sorts before the CURRENT_UFNAME keys because the two share CURREN and then
        /// differ at 'C' against 'T'. CUSTOM_UFNAME follows both, since CUR is lower than CUS.
        /// </summary>
        public static DictLabelKey getCurrencyPos() {
            return DictLabelKey.create("CURRENCY_POS_LABEL");
        }
        public static DictLabelKey getCurrentUfnameDefaultName() {
            return DictLabelKey.create("CURRENT_UFNAME_DEFAULT_NAME_LABEL");
        }
        public static DictLabelKey getCurrentUfnameMyName() {
            return DictLabelKey.create("CURRENT_UFNAME_MY_NAME_LABEL");
        }
        public static DictLabelKey getCustomUfname() {
            return DictLabelKey.create("CUSTOM_UFNAME_LABEL");
        }
        public static DictLabelKey getDangerousFunctions() {
            return DictLabelKey.create("DANGEROUS_FUNCTIONS_LABEL");
        }
        public static DictLabelKey getDataSourceHistBrowserMsg() {
            return DictLabelKey.create("DATA_SOURCE_HIST_BROWSER_MSG_LABEL");
        }
        /// <summary>
        /// DANGEROUS_FUNCTIONS comes before the DATA keys because 'N' is lower than 'T' at the
        /// third character. DATA_SOURCE_LABEL follows DATA_SOURCE_HIST_BROWSER_MSG_LABEL at 'H'
        /// against 'L'. The DATETIME keys come next because DATA and DATE differ at 'A' against
        /// 'E'.
        /// </summary>
        public static DictLabelKey getDataSource() {
            return DictLabelKey.create("DATA_SOURCE_LABEL");
        }
        public static DictLabelKey getDatetimeFormat() {
            return DictLabelKey.create("DATETIME_FORMAT_LABEL");
        }
        public static DictLabelKey getDatetimeOther() {
            return DictLabelKey.create("DATETIME_OTHER_LABEL");
        }
        /// <summary>
        /// DB_FIELD comes after the DATETIME keys because at the second character 'A' is lower than
        /// 'B'. It comes before DEFAULT_UFNAME at 'B' against 'E'.
        /// </summary>
        public static DictLabelKey getDbField() {
            return DictLabelKey.create("DB_FIELD_LABEL");
        }
        public static DictLabelKey getDefaultUfname() {
            return DictLabelKey.create("DEFAULT_UFNAME_LABEL");
        }
        /// <summary>
        /// DEF_HTAB_SIZE_NAME comes after DEFAULT_UFNAME: both begin with DEF, and then 'A' (0x41)
        /// meets '_' (0x5F). DENSITY_NAME follows because at the third character 'F' is lower than
        /// 'N'.
        /// </summary>
        public static DictLabelKey getDefHtabSizeName() {
            return DictLabelKey.create("DEF_HTAB_SIZE_NAME_LABEL");
        }
        public static DictLabelKey getDensityName() {
            return DictLabelKey.create("DENSITY_NAME_LABEL");
        }
        /// <summary>
        /// DIALOG_FILE_EXISTS, DIFFERENT_HF and DIGTS are ordered by their third letters A, F and
        /// G. DRIVER_FIELD comes after all three at 'I' against 'R'.
        /// </summary>
        public static DictLabelKey getDialogFileExists() {
            return DictLabelKey.create("DIALOG_FILE_EXISTS_LABEL");
        }
        public static DictLabelKey getDifferentHf() {
            return DictLabelKey.create("DIFFERENT_HF_LABEL");
        }
        public static DictLabelKey getDigts() {
            // The method name follows the key spelling letter for letter. Changing either alone
            // breaks nothing at compile time, but changing the literal makes the caption lookup
            // miss.
            return DictLabelKey.create("DIGTS_LABEL");
        }
        public static DictLabelKey getDriverField() {
            return DictLabelKey.create("DRIVER_FIELD_LABEL");
        }
        public static DictLabelKey getEffects() {
            return DictLabelKey.create("EFFECTS_LABEL");
        }
        /// <summary>
        /// ENTITY_TEXT comes after EFFECTS and before the ENUM_ keys, because ENT and ENU differ at
        /// 'T' against 'U'.
        /// </summary>
        public static DictLabelKey getEntityText() {
            return DictLabelKey.create("ENTITY_TEXT_LABEL");
        }
        /// <summary>
        /// ENUM_DEFAULT_LABEL and ENUM_DEFAULT_VALUE_LABEL are two keys, though one caption name
        /// contains the other. The shorter one sorts first because after ENUM_DEFAULT_ the letters
        /// are 'L' and 'V'. Renaming the shared part means editing both literals.
        /// </summary>
        public static DictLabelKey getEnumDefault() {
            return DictLabelKey.create("ENUM_DEFAULT_LABEL");
        }
        public static DictLabelKey getEnumDefaultValue() {
            return DictLabelKey.create("ENUM_DEFAULT_VALUE_LABEL");
        }
        public static DictLabelKey getEnumKeyAsValue() {
            return DictLabelKey.create("ENUM_KEY_AS_VALUE_LABEL");
        }
        public static DictLabelKey getEnumListDivider() {
            return DictLabelKey.create("ENUM_LIST_DIVIDER_LABEL");
        }
        /// <summary>
        /// EXPR_FIELD and EXPR_LABEL are separate keys; the second is the bare caption name EXPR
        /// plus the suffix. EXPR_FIELD sorts first at 'F' against 'L', and EXTERNAL_LINK_EXPR
        /// follows both because EXP is lower than EXT.
        /// </summary>
        public static DictLabelKey getExprField() {
            return DictLabelKey.create("EXPR_FIELD_LABEL");
        }
        public static DictLabelKey getExpr() {
            return DictLabelKey.create("EXPR_LABEL");
        }
        public static DictLabelKey getExternalLinkExpr() {
            return DictLabelKey.create("EXTERNAL_LINK_EXPR_LABEL");
        }
        /// <summary>
        /// FILES_OF_TYPE comes before FILE_NAME and FILE_NO_SAVE: the keys share FILE, and then 'S'
        /// meets '_'. The FILTER_ keys come after every FILE key because FILE and FILT differ at
        /// 'E' against 'T'.
        /// </summary>
        public static DictLabelKey getFilesOfType() {
            return DictLabelKey.create("FILES_OF_TYPE_LABEL");
        }
        public static DictLabelKey getFileName() {
            return DictLabelKey.create("FILE_NAME_LABEL");
        }
        public static DictLabelKey getFileNoSave() {
            return DictLabelKey.create("FILE_NO_SAVE_LABEL");
        }
        public static DictLabelKey getFilterAvailableFields() {
            return DictLabelKey.create("FILTER_AVAILABLE_FIELDS_LABEL");
        }
        public static DictLabelKey getFilterChosen() {
            return DictLabelKey.create("FILTER_CHOSEN_LABEL");
        }
        public static DictLabelKey getFilterEntBaseName() {
            return DictLabelKey.create("FILTER_ENT_BASE_NAME_LABEL");
        }
        public static DictLabelKey getFilterEntCopyHeader() {
            return DictLabelKey.create("FILTER_ENT_COPY_HEADER_LABEL");
        }
        /// <summary>
        /// FILTER_ENT_FILTER contains the word FILTER twice, and both occurrences are part of the
        /// key. Within FILTER_ENT_ the order is BASE_NAME, COPY_HEADER, FILTER, NAME, by first
        /// letter.
        /// </summary>
        public static DictLabelKey getFilterEntFilter() {
            return DictLabelKey.create("FILTER_ENT_FILTER_LABEL");
        }
        public static DictLabelKey getFilterEntName() {
            return DictLabelKey.create("FILTER_ENT_NAME_LABEL");
        }
        public static DictLabelKey getFilterExtExpr() {
            return DictLabelKey.create("FILTER_EXT_EXPR_LABEL");
        }
        /// <summary>
        /// FOLDERS, the FONT_ keys and FOOTER are ordered by their third letters L, N and O. Inside
        /// FONT_, BG_NAME, FG_NAME, NAME and STYLE_NAME are separate entries. The bare FONT_NAME
        /// falls between FG and STYLE by its letter N.
        /// </summary>
        public static DictLabelKey getFolders() {
            return DictLabelKey.create("FOLDERS_LABEL");
        }
        public static DictLabelKey getFontBgName() {
            return DictLabelKey.create("FONT_BG_NAME_LABEL");
        }
        public static DictLabelKey getFontFgName() {
            return DictLabelKey.create("FONT_FG_NAME_LABEL");
        }
        public static DictLabelKey getFontName() {
            return DictLabelKey.create("FONT_NAME_LABEL");
        }
        public static DictLabelKey getFontStyleName() {
            return DictLabelKey.create("FONT_STYLE_NAME_LABEL");
        }
        public static DictLabelKey getFooter() {
            return DictLabelKey.create("FOOTER_LABEL");
        }
        /// <summary>
        /// GRID_FOOTER and GRID_HEADER are entries separate from the bare FOOTER and HEADER keys.
        /// The GRID pair sorts ahead of the GROUP keys because GRI is lower than GRO.
        /// </summary>
        public static DictLabelKey getGridFooter() {
            return DictLabelKey.create("GRID_FOOTER_LABEL");
        }
        public static DictLabelKey getGridHeader() {
            return DictLabelKey.create("GRID_HEADER_LABEL");
        }
        public static DictLabelKey getGroupByDialog1() {
            // Numbered dialog keys such as GROUP_BY_DIALOG_1 and GROUP_BY_DIALOG_2 name two
            // separate captions in one dialog. The underscore before the digit is part of the key,
            // unlike COLOR1 above.
            return DictLabelKey.create("GROUP_BY_DIALOG_1_LABEL");
        }
        public static DictLabelKey getGroupByDialog2() {
            return DictLabelKey.create("GROUP_BY_DIALOG_2_LABEL");
        }
        /// <summary>
        /// GROUP_LABEL sorts after both numbered GROUP_BY_DIALOG keys and before GROUP_SEP_SYMBOL,
        /// because the character after GROUP_ is 'B', 'L' or 'S'.
        /// </summary>
        public static DictLabelKey getGroup() {
            return DictLabelKey.create("GROUP_LABEL");
        }
        public static DictLabelKey getGroupSepSymbol() {
            return DictLabelKey.create("GROUP_SEP_SYMBOL_LABEL");
        }
        public static DictLabelKey getHeader() {
            return DictLabelKey.create("HEADER_LABEL");
        }
        public static DictLabelKey getHtabAlign() {
            return DictLabelKey.create("HTAB_ALIGN_LABEL");
        }
        /// <summary>
        /// HTAB_POSITION_LABEL and HTAB_POS_NAME_LABEL are two different keys that share HTAB_POS.
        /// The full word POSITION sorts first because 'I' (0x49) is lower than '_'. When editing,
        /// do not shorten one into the other.
        /// </summary>
        public static DictLabelKey getHtabPosition() {
            return DictLabelKey.create("HTAB_POSITION_LABEL");
        }
        public static DictLabelKey getHtabPosName() {
            return DictLabelKey.create("HTAB_POS_NAME_LABEL");
        }
        /// <summary>
        /// IMAGE_HORIZONTAL_SCALE and IMAGE_VERTICAL_SCALE are split by the two IMAGE_SIZE keys,
        /// because after IMAGE_ the letters H, S and V decide. Inside IMAGE_SIZE, HEIGHT comes
        /// before WIDTH.
        /// </summary>
        public static DictLabelKey getImageHorizontalScale() {
            return DictLabelKey.create("IMAGE_HORIZONTAL_SCALE_LABEL");
        }
        public static DictLabelKey getImageSizeHeight() {
            return DictLabelKey.create("IMAGE_SIZE_HEIGHT_LABEL");
        }
        public static DictLabelKey getImageSizeWidth() {
            return DictLabelKey.create("IMAGE_SIZE_WIDTH_LABEL");
        }
        public static DictLabelKey getImageVerticalScale() {
            return DictLabelKey.create("IMAGE_VERTICAL_SCALE_LABEL");
        }
        /// <summary>
        /// IMPORT_WIZARD_DATASOURCES comes before IMPORT_WIZARD_DATASOURCE_NAME by the 'S' before
        /// '_' rule. These keys write DATASOURCE as one word, while
        /// CONFIG_DIALOG_RECENTLY_USED_DATA_SOURCES and DATA_SOURCE_LABEL split it. Each literal
        /// must keep its own form.
        /// </summary>
        public static DictLabelKey getImportWizardDatasources() {
            return DictLabelKey.create("IMPORT_WIZARD_DATASOURCES_LABEL");
        }
        public static DictLabelKey getImportWizardDatasourceName() {
            return DictLabelKey.create("IMPORT_WIZARD_DATASOURCE_NAME_LABEL");
        }
        public static DictLabelKey getImportWizardHistory() {
            return DictLabelKey.create("IMPORT_WIZARD_HISTORY_LABEL");
        }
        public static DictLabelKey getImportWizardKey() {
            return DictLabelKey.create("IMPORT_WIZARD_KEY_LABEL");
        }
        public static DictLabelKey getImportWizardName() {
            return DictLabelKey.create("IMPORT_WIZARD_NAME_LABEL");
        }
        public static DictLabelKey getImportWizardOdbcType() {
            return DictLabelKey.create("IMPORT_WIZARD_ODBC_TYPE_LABEL");
        }
        public static DictLabelKey getImportWizardParams() {
            return DictLabelKey.create("IMPORT_WIZARD_PARAMS_LABEL");
        }
        /// <summary>
        /// COLON is a word in the caption name and therefore in the key: the literal holds the
        /// letters C, O, L, O, N and not a colon character.
        /// </summary>
        public static DictLabelKey getImportWizardRecentlyUsedColon() {
            return DictLabelKey.create("IMPORT_WIZARD_RECENTLY_USED_COLON_LABEL");
        }
        public static DictLabelKey getImportWizardValue() {
            return DictLabelKey.create("IMPORT_WIZARD_VALUE_LABEL");
        }
        /// <summary>
        /// The INDENTATION_ keys are ordered BY_FIELD, LEFT_FIELD, RIGHT_FIELD, SPECIAL. They are
        /// separate from CHART_INDENT. INSERT_PAGE_NUMBER follows them because at the third
        /// character 'D' is lower than 'S'.
        /// </summary>
        public static DictLabelKey getIndentationByField() {
            return DictLabelKey.create("INDENTATION_BY_FIELD_LABEL");
        }
        public static DictLabelKey getIndentationLeftField() {
            return DictLabelKey.create("INDENTATION_LEFT_FIELD_LABEL");
        }
        public static DictLabelKey getIndentationRightField() {
            return DictLabelKey.create("INDENTATION_RIGHT_FIELD_LABEL");
        }
        public static DictLabelKey getIndentationSpecial() {
            return DictLabelKey.create("INDENTATION_SPECIAL_LABEL");
        }
        public static DictLabelKey getInsertPageNumberAlign() {
            return DictLabelKey.create("INSERT_PAGE_NUMBER_ALIGN_LABEL");
        }
        public static DictLabelKey getInsertPageNumberPlace() {
            return DictLabelKey.create("INSERT_PAGE_NUMBER_PLACE_LABEL");
        }
        public static DictLabelKey getLeftMargin() {
            return DictLabelKey.create("LEFT_MARGIN_LABEL");
        }
        /// <summary>
        /// LIMIT_LABEL and LIMIT_LIMIT_LABEL are separate keys. The doubled word belongs to the
        /// second caption name, and getLimitLimit mirrors it in camel case, so the naming rule
        /// still maps each method to its key.
        /// </summary>
        public static DictLabelKey getLimit() {
            return DictLabelKey.create("LIMIT_LABEL");
        }
        public static DictLabelKey getLimitLimit() {
            return DictLabelKey.create("LIMIT_LIMIT_LABEL");
        }
        /// <summary>
        /// LINESPACING_AT_FIELD sorts before LINESPACING_LABEL at 'A' against 'L'. LINESPACING is
        /// written as one word in both keys and as Linespacing in both methods.
        /// </summary>
        public static DictLabelKey getLinespacingAtField() {
            return DictLabelKey.create("LINESPACING_AT_FIELD_LABEL");
        }
        public static DictLabelKey getLinespacing() {
            return DictLabelKey.create("LINESPACING_LABEL");
        }
        public static DictLabelKey getLinkName() {
            return DictLabelKey.create("LINK_NAME_LABEL");
        }
        /// <summary>
        /// LOGIN_FIELD, LOOK_IN and the two keys after them are ordered by their third letters G, O
        /// and T.
        /// </summary>
        public static DictLabelKey getLoginField() {
            return DictLabelKey.create("LOGIN_FIELD_LABEL");
        }
        public static DictLabelKey getLookIn() {
            return DictLabelKey.create("LOOK_IN_LABEL");
        }
        public static DictLabelKey getLotusDbName() {
            return DictLabelKey.create("LOTUS_DB_NAME_LABEL");
        }
        public static DictLabelKey getLotusServerName() {
            return DictLabelKey.create("LOTUS_SERVER_NAME_LABEL");
        }
        /// <summary>
        /// The METADATA_ block is the largest group, and its order comes from the first character
        /// that differs after METADATA_. ENTITY_ATTRIBUTES comes before ENTITY_ATTRIBUTE_NAME and
        /// _TYPE ('S' before '_'). The ENTITY_ keys come before ER_TYPE because ENT is lower than
        /// ER_ at 'N' against 'R'.
        /// </summary>
        public static DictLabelKey getMetadataConnectivity() {
            return DictLabelKey.create("METADATA_CONNECTIVITY_LABEL");
        }
        public static DictLabelKey getMetadataDataSet() {
            return DictLabelKey.create("METADATA_DATA_SET_LABEL");
        }
        public static DictLabelKey getMetadataDiffFuncRetDataSet() {
            return DictLabelKey.create("METADATA_DIFF_FUNC_RET_DATA_SET_LABEL");
        }
        public static DictLabelKey getMetadataEntityAttributes() {
            return DictLabelKey.create("METADATA_ENTITY_ATTRIBUTES_LABEL");
        }
        public static DictLabelKey getMetadataEntityAttributeName() {
            return DictLabelKey.create("METADATA_ENTITY_ATTRIBUTE_NAME_LABEL");
        }
        public static DictLabelKey getMetadataEntityAttributeType() {
            return DictLabelKey.create("METADATA_ENTITY_ATTRIBUTE_TYPE_LABEL");
        }
        public static DictLabelKey getMetadataEntityDriver() {
            return DictLabelKey.create("METADATA_ENTITY_DRIVER_LABEL");
        }
        public static DictLabelKey getMetadataEntityErName() {
            return DictLabelKey.create("METADATA_ENTITY_ER_NAME_LABEL");
        }
        public static DictLabelKey getMetadataEntityMappingName() {
            return DictLabelKey.create("METADATA_ENTITY_MAPPING_NAME_LABEL");
        }
        public static DictLabelKey getMetadataEntityNamedDriverName() {
            return DictLabelKey.create("METADATA_ENTITY_NAMED_DRIVER_NAME_LABEL");
        }
        public static DictLabelKey getMetadataEntityStatus() {
            return DictLabelKey.create("METADATA_ENTITY_STATUS_LABEL");
        }
        public static DictLabelKey getMetadataErType() {
            return DictLabelKey.create("METADATA_ER_TYPE_LABEL");
        }
        public static DictLabelKey getMetadataFunction() {
            return DictLabelKey.create("METADATA_FUNCTION_LABEL");
        }
        public static DictLabelKey getMetadataFunctionSimpleType() {
            return DictLabelKey.create("METADATA_FUNCTION_SIMPLE_TYPE_LABEL");
        }
        public static DictLabelKey getMetadataFunctionStatus() {
            return DictLabelKey.create("METADATA_FUNCTION_STATUS_LABEL");
        }
        /// <summary>
        /// Three stems share METADATA_FUN: FUNCTION, FUNCT and FUN. Because '_' is higher than
        /// every capital letter, the longest stem sorts first. The order is the FUNCTION_ keys,
        /// then FUNCT_KIND, then FUN_NAME and FUN_SQL_NAME.
        /// </summary>
        public static DictLabelKey getMetadataFunctKind() {
            return DictLabelKey.create("METADATA_FUNCT_KIND_LABEL");
        }
        public static DictLabelKey getMetadataFunName() {
            return DictLabelKey.create("METADATA_FUN_NAME_LABEL");
        }
        public static DictLabelKey getMetadataFunSqlName() {
            return DictLabelKey.create("METADATA_FUN_SQL_NAME_LABEL");
        }
        public static DictLabelKey getMetadataMappingName() {
            return DictLabelKey.create("METADATA_MAPPING_NAME_LABEL");
        }
        public static DictLabelKey getMetadataMappingType() {
            return DictLabelKey.create("METADATA_MAPPING_TYPE_LABEL");
        }
        public static DictLabelKey getMetadataNewEntityGeneral() {
            return DictLabelKey.create("METADATA_NEW_ENTITY_GENERAL_LABEL");
        }
        public static DictLabelKey getMetadataOptional() {
            return DictLabelKey.create("METADATA_OPTIONAL_LABEL");
        }
        public static DictLabelKey getMetadataOrdinalPos() {
            return DictLabelKey.create("METADATA_ORDINAL_POS_LABEL");
        }
        /// <summary>
        /// METADATA_PARAMS comes before METADATA_PARAM_NAME and _TYPE at 'S' against '_'. It is an
        /// entry separate from IMPORT_WIZARD_PARAMS, SHOW_PARAMS and USER_QUERY_PARAMS.
        /// </summary>
        public static DictLabelKey getMetadataParams() {
            return DictLabelKey.create("METADATA_PARAMS_LABEL");
        }
        public static DictLabelKey getMetadataParamName() {
            return DictLabelKey.create("METADATA_PARAM_NAME_LABEL");
        }
        public static DictLabelKey getMetadataParamType() {
            return DictLabelKey.create("METADATA_PARAM_TYPE_LABEL");
        }
        /// <summary>
        /// PKCOLUMN is one run of letters, so the method writes Pkcolumn with one capital. A key
        /// spelled PK_COLUMN would call for getMetadataPkColumn, which shows that the capitals in a
        /// method name record where the underscores go.
        /// </summary>
        public static DictLabelKey getMetadataPkcolumn() {
            return DictLabelKey.create("METADATA_PKCOLUMN_LABEL");
        }
        public static DictLabelKey getMetadataRelation() {
            return DictLabelKey.create("METADATA_RELATION_LABEL");
        }
        /// <summary>
        /// METADATA_RELATION comes before the METADATA_REL_ keys because RELA sorts before REL_.
        /// The REL_ keys are then ordered ENT_FROM, ENT_TO, NAME. METADATA_RETURN_TYPE follows
        /// because L is lower than T.
        /// </summary>
        public static DictLabelKey getMetadataRelConditions() {
            return DictLabelKey.create("METADATA_REL_CONDITIONS_LABEL");
        }
        public static DictLabelKey getMetadataRelEntFrom() {
            return DictLabelKey.create("METADATA_REL_ENT_FROM_LABEL");
        }
        public static DictLabelKey getMetadataRelEntTo() {
            return DictLabelKey.create("METADATA_REL_ENT_TO_LABEL");
        }
        public static DictLabelKey getMetadataRelName() {
            return DictLabelKey.create("METADATA_REL_NAME_LABEL");
        }
        public static DictLabelKey getMetadataReturnType() {
            return DictLabelKey.create("METADATA_RETURN_TYPE_LABEL");
        }
        public static DictLabelKey getMetadataSynchronization() {
            return DictLabelKey.create("METADATA_SYNCHRONIZATION_LABEL");
        }
        public static DictLabelKey getMetadataUnionFirstEnity() {
            // The key literal is matched against the dictionary exactly, so its spelling must stay
            // in step with the dictionary entry rather than with the method name.
            return DictLabelKey.create("METADATA_UNION_FIRST_ENITY_LABEL");
        }
        public static DictLabelKey getMetadataUnionSecondEnity() {
            return DictLabelKey.create("METADATA_UNION_SECOND_ENITY_LABEL");
        }
        /// <summary>
        /// NAME_FIELD, NEG_FORMAT, NON_PRIMARY_KEY_COLS and NUMBER_FORMAT are ordered by their
        /// second letters A, E, O and U. NON_PRIMARY_KEY_COLS is an entry separate from
        /// PRIMARY_KEY_COLS.
        /// </summary>
        public static DictLabelKey getNameField() {
            return DictLabelKey.create("NAME_FIELD_LABEL");
        }
        public static DictLabelKey getNegFormat() {
            return DictLabelKey.create("NEG_FORMAT_LABEL");
        }
        public static DictLabelKey getNonPrimaryKeyCols() {
            return DictLabelKey.create("NON_PRIMARY_KEY_COLS_LABEL");
        }
        public static DictLabelKey getNumberFormat() {
            return DictLabelKey.create("NUMBER_FORMAT_LABEL");
        }
        /// <summary>
        /// The ODDL_ keys are ordered DISPL, PARAM, VALUE, and the three PARAM keys are ordered
        /// ENT_TYPE, SPECIAL_OPTIONS, TYPE. OPTIONS_LABEL follows the group because at the second
        /// character 'D' is lower than 'P'.
        /// </summary>
        public static DictLabelKey getOddlDisplValexpr() {
            return DictLabelKey.create("ODDL_DISPL_VALEXPR_LABEL");
        }
        public static DictLabelKey getOddlParamEntType() {
            return DictLabelKey.create("ODDL_PARAM_ENT_TYPE_LABEL");
        }
        public static DictLabelKey getOddlParamSpecialOptions() {
            return DictLabelKey.create("ODDL_PARAM_SPECIAL_OPTIONS_LABEL");
        }
        public static DictLabelKey getOddlParamType() {
            return DictLabelKey.create("ODDL_PARAM_TYPE_LABEL");
        }
        public static DictLabelKey getOddlValue() {
            return DictLabelKey.create("ODDL_VALUE_LABEL");
        }
        public static DictLabelKey getOptions() {
            return DictLabelKey.create("OPTIONS_LABEL");
        }
        /// <summary>
        /// The PAGE_ keys (FORMAT_MSG, HEIGHT, ORIENT, SIZE_INFO, WIDTH) come before PAPER_FORMAT
        /// because PAG and PAP differ at 'G' against 'P'. PARAM_NAME comes next, and then
        /// PAR_ALIGN, since PARA sorts before PAR_.
        /// </summary>
        public static DictLabelKey getPageFormatMsg() {
            return DictLabelKey.create("PAGE_FORMAT_MSG_LABEL");
        }
        public static DictLabelKey getPageHeight() {
            return DictLabelKey.create("PAGE_HEIGHT_LABEL");
        }
        public static DictLabelKey getPageOrient() {
            return DictLabelKey.create("PAGE_ORIENT_LABEL");
        }
        public static DictLabelKey getPageSizeInfo() {
            return DictLabelKey.create("PAGE_SIZE_INFO_LABEL");
        }
        public static DictLabelKey getPageWidth() {
            return DictLabelKey.create("PAGE_WIDTH_LABEL");
        }
        public static DictLabelKey getPaperFormat() {
            return DictLabelKey.create("PAPER_FORMAT_LABEL");
        }
        public static DictLabelKey getParamName() {
            return DictLabelKey.create("PARAM_NAME_LABEL");
        }
        public static DictLabelKey getParAlign() {
            return DictLabelKey.create("PAR_ALIGN_LABEL");
        }
        /// <summary>
        /// PASSWD_CONFIRM_FIELD, PASSWORD_USAGE and PASS_FIELD share PASS. PASSWD comes first
        /// because its sixth character 'D' is lower than 'O'. PASS_FIELD comes last because '_' is
        /// higher than 'W'. PASTE_DIALOG_FORMATS follows all three, at 'S' against 'T'.
        /// </summary>
        public static DictLabelKey getPasswdConfirmField() {
            return DictLabelKey.create("PASSWD_CONFIRM_FIELD_LABEL");
        }
        public static DictLabelKey getPasswordUsage() {
            return DictLabelKey.create("PASSWORD_USAGE_LABEL");
        }
        public static DictLabelKey getPassField() {
            return DictLabelKey.create("PASS_FIELD_LABEL");
        }
        public static DictLabelKey getPasteDialogFormats() {
            return DictLabelKey.create("PASTE_DIALOG_FORMATS_LABEL");
        }
        public static DictLabelKey getPdfField() {
            return DictLabelKey.create("PDF_FIELD_LABEL");
        }
        public static DictLabelKey getPreview() {
            return DictLabelKey.create("PREVIEW_LABEL");
        }
        public static DictLabelKey getPriceSymbol() {
            return DictLabelKey.create("PRICE_SYMBOL_LABEL");
        }
        /// <summary>
        /// PRIMARY_KEY_COLS comes before PRIMARY_KEY_COL_NAME by the 'S' before '_' rule.
        /// PRIVILEGE_GROUPS follows both, since PRIM and PRIV differ at 'M' against 'V'.
        /// </summary>
        public static DictLabelKey getPrimaryKeyCols() {
            return DictLabelKey.create("PRIMARY_KEY_COLS_LABEL");
        }
        public static DictLabelKey getPrimaryKeyColName() {
            return DictLabelKey.create("PRIMARY_KEY_COL_NAME_LABEL");
        }
        public static DictLabelKey getPrivilegeGroups() {
            return DictLabelKey.create("PRIVILEGE_GROUPS_LABEL");
        }
        /// <summary>
        /// The PROMPT_ keys are ordered by the letters after PROMPT_, with the two-letter tags EV,
        /// LV and SV kept as written. PROMPT_LV_DEFAULT comes before PROMPT_LV_DEFAULT_NEW because
        /// after the shared DEFAULT_ the letters are 'L' and 'N'.
        /// </summary>
        public static DictLabelKey getPromptDescription() {
            return DictLabelKey.create("PROMPT_DESCRIPTION_LABEL");
        }
        public static DictLabelKey getPromptDisplayCondition() {
            return DictLabelKey.create("PROMPT_DISPLAY_CONDITION_LABEL");
        }
        public static DictLabelKey getPromptEvDisplay() {
            return DictLabelKey.create("PROMPT_EV_DISPLAY_LABEL");
        }
        public static DictLabelKey getPromptEvFilter() {
            return DictLabelKey.create("PROMPT_EV_FILTER_LABEL");
        }
        public static DictLabelKey getPromptLabel() {
            // The "_LABEL" suffix is appended even when the caption name itself ends in LABEL.
            // That gives PROMPT_LABEL_LABEL here, and the doubled word is required for the lookup
            // to match.
            return DictLabelKey.create("PROMPT_LABEL_LABEL");
        }
        public static DictLabelKey getPromptListColumn() {
            return DictLabelKey.create("PROMPT_LIST_COLUMN_LABEL");
        }
        public static DictLabelKey getPromptListFor() {
            return DictLabelKey.create("PROMPT_LIST_FOR_LABEL");
        }
        public static DictLabelKey getPromptLvDefault() {
            return DictLabelKey.create("PROMPT_LV_DEFAULT_LABEL");
        }
        public static DictLabelKey getPromptLvDefaultNew() {
            return DictLabelKey.create("PROMPT_LV_DEFAULT_NEW_LABEL");
        }
        public static DictLabelKey getPromptParameter() {
            return DictLabelKey.create("PROMPT_PARAMETER_LABEL");
        }
        public static DictLabelKey getPromptReadonlyCondition() {
            return DictLabelKey.create("PROMPT_READONLY_CONDITION_LABEL");
        }
        public static DictLabelKey getPromptSvDefault() {
            return DictLabelKey.create("PROMPT_SV_DEFAULT_LABEL");
        }
        public static DictLabelKey getPromptSvFromlist() {
            return DictLabelKey.create("PROMPT_SV_FROMLIST_LABEL");
        }
        /// <summary>
        /// The PROPERTIES_EXCLUDED_*_NODE keys come after every PROMPT key because PROM is lower
        /// than PROP. Among themselves they are ordered ATTRS, EXPRS, RELS, USER_RELS, and a new
        /// one is placed by its first letter.
        /// </summary>
        public static DictLabelKey getPropertiesExcludedAttrsNode() {
            return DictLabelKey.create("PROPERTIES_EXCLUDED_ATTRS_NODE_LABEL");
        }
        public static DictLabelKey getPropertiesExcludedExprsNode() {
            return DictLabelKey.create("PROPERTIES_EXCLUDED_EXPRS_NODE_LABEL");
        }
        public static DictLabelKey getPropertiesExcludedRelsNode() {
            return DictLabelKey.create("PROPERTIES_EXCLUDED_RELS_NODE_LABEL");
        }
        public static DictLabelKey getPropertiesExcludedUserRelsNode() {
            return DictLabelKey.create("PROPERTIES_EXCLUDED_USER_RELS_NODE_LABEL");
        }
        /// <summary>
        /// The REGISTERED_ keys come before REGISTRATION_CODE because the two stems share REGIST
        /// and then differ at 'E' against 'R'. ADD_REGISTRATION_KEY at the top of the list is a
        /// separate entry in the A group.
        /// </summary>
        public static DictLabelKey getRegisteredAddress() {
            return DictLabelKey.create("REGISTERED_ADDRESS_LABEL");
        }
        public static DictLabelKey getRegisteredFor() {
            return DictLabelKey.create("REGISTERED_FOR_LABEL");
        }
        public static DictLabelKey getRegisteredLicenceNumber() {
            return DictLabelKey.create("REGISTERED_LICENCE_NUMBER_LABEL");
        }
        public static DictLabelKey getRegisteredLicenceType() {
            return DictLabelKey.create("REGISTERED_LICENCE_TYPE_LABEL");
        }
        public static DictLabelKey getRegistrationCode() {
            return DictLabelKey.create("REGISTRATION_CODE_LABEL");
        }
        /// <summary>
        /// The REMAPPER_ keys follow the REGIST keys because at the third character 'G' is lower
        /// than 'M'. LINK_TO_ENTITY comes before LINK_TO_PARAM. REPOSED_REPORT_NAME follows the
        /// group at 'M' against 'P'.
        /// </summary>
        public static DictLabelKey getRemapperAddParam() {
            return DictLabelKey.create("REMAPPER_ADD_PARAM_LABEL");
        }
        public static DictLabelKey getRemapperDomainAll() {
            return DictLabelKey.create("REMAPPER_DOMAIN_ALL_LABEL");
        }
        public static DictLabelKey getRemapperFunction() {
            return DictLabelKey.create("REMAPPER_FUNCTION_LABEL");
        }
        public static DictLabelKey getRemapperIterGroup() {
            return DictLabelKey.create("REMAPPER_ITER_GROUP_LABEL");
        }
        public static DictLabelKey getRemapperLinkToEntity() {
            return DictLabelKey.create("REMAPPER_LINK_TO_ENTITY_LABEL");
        }
        public static DictLabelKey getRemapperLinkToParam() {
            return DictLabelKey.create("REMAPPER_LINK_TO_PARAM_LABEL");
        }
        public static DictLabelKey getReposedReportName() {
            return DictLabelKey.create("REPOSED_REPORT_NAME_LABEL");
        }
        public static DictLabelKey getRightMargin() {
            return DictLabelKey.create("RIGHT_MARGIN_LABEL");
        }
        /// <summary>
        /// ROWS_FIELD comes before ROW_HEIGHT_FIELD at 'S' against '_', the same case as
        /// COLUMNS_FIELD and COLUMN_LABEL. RTF_FIELD comes after both because at the second
        /// character 'O' is lower than 'T'.
        /// </summary>
        public static DictLabelKey getRowsField() {
            return DictLabelKey.create("ROWS_FIELD_LABEL");
        }
        public static DictLabelKey getRowHeightField() {
            return DictLabelKey.create("ROW_HEIGHT_FIELD_LABEL");
        }
        public static DictLabelKey getRtfField() {
            return DictLabelKey.create("RTF_FIELD_LABEL");
        }
        public static DictLabelKey getSaveIn() {
            return DictLabelKey.create("SAVE_IN_LABEL");
        }
        /// <summary>
        /// SCHEMA_NEG and SCHEMA_POS are entries separate from NEG_FORMAT and CURRENCY_POS. SAVE_IN
        /// comes before them because at the second character 'A' is lower than 'C'.
        /// </summary>
        public static DictLabelKey getSchemaNeg() {
            return DictLabelKey.create("SCHEMA_NEG_LABEL");
        }
        public static DictLabelKey getSchemaPos() {
            return DictLabelKey.create("SCHEMA_POS_LABEL");
        }
        public static DictLabelKey getSearchDirection() {
            return DictLabelKey.create("SEARCH_DIRECTION_LABEL");
        }
        public static DictLabelKey getSearchField() {
            return DictLabelKey.create("SEARCH_FIELD_LABEL");
        }
        /// <summary>
        /// SELECTED_FIELDS_LABEL comes before SELECTED_FIELDS_ORDER_LABEL at 'L' against 'O'. Both
        /// come before SELECT_PAGE and SELECT_ZOOM, since SELECTE sorts before SELECT_.
        /// </summary>
        public static DictLabelKey getSelectedFields() {
            return DictLabelKey.create("SELECTED_FIELDS_LABEL");
        }
        public static DictLabelKey getSelectedFieldsOrder() {
            return DictLabelKey.create("SELECTED_FIELDS_ORDER_LABEL");
        }
        public static DictLabelKey getSelectPage() {
            return DictLabelKey.create("SELECT_PAGE_LABEL");
        }
        public static DictLabelKey getSelectZoom() {
            return DictLabelKey.create("SELECT_ZOOM_LABEL");
        }
        public static DictLabelKey getSep() {
            return DictLabelKey.create("SEP_LABEL");
        }
        public static DictLabelKey getServerField() {
            return DictLabelKey.create("SERVER_FIELD_LABEL");
        }
        /// <summary>
        /// SET_PRIVILEGE_GROUP (singular) and PRIVILEGE_GROUPS (plural) are two keys, and the
        /// trailing S is significant in the match.
        /// </summary>
        public static DictLabelKey getSetPrivilegeGroup() {
            return DictLabelKey.create("SET_PRIVILEGE_GROUP_LABEL");
        }
        public static DictLabelKey getShowParams() {
            return DictLabelKey.create("SHOW_PARAMS_LABEL");
        }
        public static DictLabelKey getShowUfElem() {
            return DictLabelKey.create("SHOW_UF_ELEM_LABEL");
        }
        public static DictLabelKey getSizeName() {
            return DictLabelKey.create("SIZE_NAME_LABEL");
        }
        public static DictLabelKey getSortOrder() {
            return DictLabelKey.create("SORT_ORDER_LABEL");
        }
        public static DictLabelKey getSpacingAfterField() {
            return DictLabelKey.create("SPACING_AFTER_FIELD_LABEL");
        }
        public static DictLabelKey getSpacingBeforeField() {
            return DictLabelKey.create("SPACING_BEFORE_FIELD_LABEL");
        }
        public static DictLabelKey getStratDateIntervalField() {
            return DictLabelKey.create("STRAT_DATE_INTERVAL_FIELD_LABEL");
        }
        public static DictLabelKey getStratDateMaxvalueField() {
            return DictLabelKey.create("STRAT_DATE_MAXVALUE_FIELD_LABEL");
        }
        public static DictLabelKey getStratDateMinvalueField() {
            return DictLabelKey.create("STRAT_DATE_MINVALUE_FIELD_LABEL");
        }
        public static DictLabelKey getStratIntervalField() {
            return DictLabelKey.create("STRAT_INTERVAL_FIELD_LABEL");
        }
        public static DictLabelKey getStratMaxvalueField() {
            return DictLabelKey.create("STRAT_MAXVALUE_FIELD_LABEL");
        }
        public static DictLabelKey getStratMinvalueField() {
            return DictLabelKey.create("STRAT_MINVALUE_FIELD_LABEL");
        }
        /// <summary>
        /// The STRAT_OPTIONS keys end their caption names in TEXT before the suffix. STYLE_NAME
        /// follows the whole STRAT group because at the fourth character 'R' is lower than 'Y'.
        /// </summary>
        public static DictLabelKey getStratOptionsCountText() {
            return DictLabelKey.create("STRAT_OPTIONS_COUNT_TEXT_LABEL");
        }
        public static DictLabelKey getStratOptionsSumText() {
            return DictLabelKey.create("STRAT_OPTIONS_SUM_TEXT_LABEL");
        }
        public static DictLabelKey getStyleName() {
            return DictLabelKey.create("STYLE_NAME_LABEL");
        }
        public static DictLabelKey getThickName() {
            return DictLabelKey.create("THICK_NAME_LABEL");
        }
        /// <summary>
        /// THICK_NAME, TNSNAME_FIELD, TOP_MARGIN and TYPE_LABEL_LABEL are ordered by their second
        /// letters H, N, O and Y. TNSNAME is one word in the key and Tnsname in the method.
        /// </summary>
        public static DictLabelKey getTnsnameField() {
            return DictLabelKey.create("TNSNAME_FIELD_LABEL");
        }
        public static DictLabelKey getTopMargin() {
            return DictLabelKey.create("TOP_MARGIN_LABEL");
        }
        public static DictLabelKey getTypeLabel() {
            // The same rule applies here: the caption name TYPE_LABEL plus the suffix yields
            // TYPE_LABEL_LABEL. Dropping one "LABEL" would point at a different key.
            return DictLabelKey.create("TYPE_LABEL_LABEL");
        }
        /// <summary>
        /// UFEXPR is one word in these keys, and the method writes Ufexpr. The later UF_ keys have
        /// an underscore, and their methods write Uf followed by a capital, as in
        /// getUfNonOwnerElements. Copy the key as it stands rather than rebuilding it from the
        /// method name.
        /// </summary>
        public static DictLabelKey getUfexprDialogExpr() {
            return DictLabelKey.create("UFEXPR_DIALOG_EXPR_LABEL");
        }
        public static DictLabelKey getUfexprDialogName() {
            return DictLabelKey.create("UFEXPR_DIALOG_NAME_LABEL");
        }
        public static DictLabelKey getUfexprWizardDialog() {
            return DictLabelKey.create("UFEXPR_WIZARD_DIALOG_LABEL");
        }
        public static DictLabelKey getUfname() {
            // UFNAME_LABEL, CUSTOM_UFNAME_LABEL, DEFAULT_UFNAME_LABEL and the CURRENT_UFNAME_*
            // keys are distinct entries. Each returns its own key even where the captions may read
            // alike.
            return DictLabelKey.create("UFNAME_LABEL");
        }
        public static DictLabelKey getUfscompFilterSettingsFilter() {
            return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_FILTER_LABEL");
        }
        public static DictLabelKey getUfscompFilterSettingsNames() {
            return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_NAMES_LABEL");
        }
        public static DictLabelKey getUfscompFilterSettingsOtherOptions() {
            return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_OTHER_OPTIONS_LABEL");
        }
        public static DictLabelKey getUfscompWorkingMode() {
            return DictLabelKey.create("UFSCOMP_WORKING_MODE_LABEL");
        }
        /// <summary>
        /// The UF_ keys sort after UFEXPR, UFNAME and UFSCOMP because after UF the underscore
        /// (0x5F) is higher than 'E', 'N' and 'S'. UF_PROPERTIES_OPTION comes before UF_PROPERTY
        /// because the two differ at 'I' against 'Y'.
        /// </summary>
        public static DictLabelKey getUfNonOwnerElements() {
            return DictLabelKey.create("UF_NON_OWNER_ELEMENTS_LABEL");
        }
        public static DictLabelKey getUfOwnerElements() {
            return DictLabelKey.create("UF_OWNER_ELEMENTS_LABEL");
        }
        public static DictLabelKey getUfPropertiesOption() {
            return DictLabelKey.create("UF_PROPERTIES_OPTION_LABEL");
        }
        public static DictLabelKey getUfProperty() {
            return DictLabelKey.create("UF_PROPERTY_LABEL");
        }
        public static DictLabelKey getUnderlineName() {
            return DictLabelKey.create("UNDERLINE_NAME_LABEL");
        }
        public static DictLabelKey getUnionAvailableDatasets() {
            return DictLabelKey.create("UNION_AVAILABLE_DATASETS_LABEL");
        }
        /// <summary>
        /// UNION_COLUMNS comes before the three UNION_COLUMN_ keys at 'S' against '_'.
        /// UNDERLINE_NAME comes before the whole UNION group, since UND is lower than UNI.
        /// </summary>
        public static DictLabelKey getUnionColumns() {
            return DictLabelKey.create("UNION_COLUMNS_LABEL");
        }
        public static DictLabelKey getUnionColumnDataset() {
            return DictLabelKey.create("UNION_COLUMN_DATASET_LABEL");
        }
        public static DictLabelKey getUnionColumnName() {
            return DictLabelKey.create("UNION_COLUMN_NAME_LABEL");
        }
        public static DictLabelKey getUnionColumnType() {
            return DictLabelKey.create("UNION_COLUMN_TYPE_LABEL");
        }
        public static DictLabelKey getUnionMultikind() {
            return DictLabelKey.create("UNION_MULTIKIND_LABEL");
        }
        public static DictLabelKey getUnionName() {
            return DictLabelKey.create("UNION_NAME_LABEL");
        }
        /// <summary>
        /// UNION_UNION_DATASETS repeats the group's prefix as the first word of its caption name,
        /// and both occurrences stay in the key. It closes the UNION group because 'U' is the
        /// highest letter used after UNION_.
        /// </summary>
        public static DictLabelKey getUnionUnionDatasets() {
            return DictLabelKey.create("UNION_UNION_DATASETS_LABEL");
        }
        /// <summary>
        /// The USER_DEF_REL_ keys come before USER_FIELD and the USER_QUERY_ keys (D, F, Q).
        /// CONDITIONS comes before CONNECTIVITY at 'D' against 'N'. Each of FROM and TO has its ENT
        /// key before its NAME key.
        /// </summary>
        public static DictLabelKey getUserDefRelConditions() {
            return DictLabelKey.create("USER_DEF_REL_CONDITIONS_LABEL");
        }
        public static DictLabelKey getUserDefRelConnectivity() {
            return DictLabelKey.create("USER_DEF_REL_CONNECTIVITY_LABEL");
        }
        public static DictLabelKey getUserDefRelFromEnt() {
            return DictLabelKey.create("USER_DEF_REL_FROM_ENT_LABEL");
        }
        public static DictLabelKey getUserDefRelFromName() {
            return DictLabelKey.create("USER_DEF_REL_FROM_NAME_LABEL");
        }
        public static DictLabelKey getUserDefRelToEnt() {
            return DictLabelKey.create("USER_DEF_REL_TO_ENT_LABEL");
        }
        public static DictLabelKey getUserDefRelToName() {
            return DictLabelKey.create("USER_DEF_REL_TO_NAME_LABEL");
        }
        public static DictLabelKey getUserField() {
            return DictLabelKey.create("USER_FIELD_LABEL");
        }
        public static DictLabelKey getUserQueryColumns() {
            return DictLabelKey.create("USER_QUERY_COLUMNS_LABEL");
        }
        /// <summary>
        /// USER_QUERY_DATASOURCE comes before USER_QUERY_DATATYPE: the two share DATA and then
        /// differ at 'S' against 'T'.
        /// </summary>
        public static DictLabelKey getUserQueryDatasource() {
            return DictLabelKey.create("USER_QUERY_DATASOURCE_LABEL");
        }
        public static DictLabelKey getUserQueryDatatype() {
            return DictLabelKey.create("USER_QUERY_DATATYPE_LABEL");
        }
        public static DictLabelKey getUserQueryName() {
            return DictLabelKey.create("USER_QUERY_NAME_LABEL");
        }
        public static DictLabelKey getUserQueryParams() {
            return DictLabelKey.create("USER_QUERY_PARAMS_LABEL");
        }
        /// <summary>
        /// The doubled QUERY, like LIMIT_LIMIT, belongs to the caption name, and getUserQueryQuery
        /// mirrors it. It closes the USER_QUERY group because 'Q' is the highest first letter after
        /// USER_QUERY_ in this list.
        /// </summary>
        public static DictLabelKey getUserQueryQuery() {
            return DictLabelKey.create("USER_QUERY_QUERY_LABEL");
        }
        public static DictLabelKey getValueField() {
            return DictLabelKey.create("VALUE_FIELD_LABEL");
        }
        /// <summary>
        /// VARREFKIND_TEXT keeps its stem as one word, like BASEREFKIND_TEXT in the B group.
        /// VALUE_FIELD comes before it because VAL and VAR differ at 'L' against 'R'.
        /// </summary>
        public static DictLabelKey getVarrefkindText() {
            return DictLabelKey.create("VARREFKIND_TEXT_LABEL");
        }
        /// <summary>
        /// WIZARDS_SETUP_HEIGHT and WIZARDS_SETUP_WIDTH are entries separate from
        /// CONFIG_DIALOG_WIZARDS_SIZES and from the other height and width keys. HEIGHT comes
        /// before WIDTH at 'H' against 'W'.
        /// </summary>
        public static DictLabelKey getWizardsSetupHeight() {
            return DictLabelKey.create("WIZARDS_SETUP_HEIGHT_LABEL");
        }
        public static DictLabelKey getWizardsSetupWidth() {
            return DictLabelKey.create("WIZARDS_SETUP_WIDTH_LABEL");
        }
        /// <summary>
        /// XML_FIELD and XSD_FIELD end the list because X is the highest first letter in use, and
        /// the two differ at their second character, 'M' against 'S'. A key starting with Y or Z
        /// would go after them.
        /// </summary>
        public static DictLabelKey getXmlField() {
            return DictLabelKey.create("XML_FIELD_LABEL");
        }
        public static DictLabelKey getXsdField() {
            return DictLabelKey.create("XSD_FIELD_LABEL");
        }
    }
}
