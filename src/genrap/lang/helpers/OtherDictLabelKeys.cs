/*
 * Supplies dictionary label keys through static getters, each passing one fixed uppercase string
 * that ends in _OTHER to DictLabelKey.create and returning what that call produces. The getters
 * share no state and can be called in any order. Every call goes to create again, so whether the
 * same key object comes back depends on create alone.
 */
namespace genrap.lang.helpers
{
    /// <summary>
    /// The class holds no fields, so callers use it only through its static getters. Changing a key
    /// string here changes which entry a caller asks for, with no compile-time check.
    /// </summary>
    public class OtherDictLabelKeys
    {
        /// <summary>
        /// The five getters from here to getApiXlsFormatDesc differ only in the format token inside
        /// the key string: HTML, PDF, PS, RTF and XLS.
        /// </summary>
        public static DictLabelKey getApiHtmlFormatDesc()
        {
            return DictLabelKey.create("API_HTML_FORMAT_DESC_OTHER");
        }
        public static DictLabelKey getApiPdfFormatDesc()
        {
            return DictLabelKey.create("API_PDF_FORMAT_DESC_OTHER");
        }
        public static DictLabelKey getApiPsFormatDesc()
        {
            return DictLabelKey.create("API_PS_FORMAT_DESC_OTHER");
        }
        public static DictLabelKey getApiRtfFormatDesc()
        {
            return DictLabelKey.create("API_RTF_FORMAT_DESC_OTHER");
        }
        public static DictLabelKey getApiXlsFormatDesc()
        {
            return DictLabelKey.create("API_XLS_FORMAT_DESC_OTHER");
        }
        /// <summary>
        /// Unlike the format getters, these keys carry no API_ prefix, but each still ends in
        /// _OTHER like every key in this class.
        /// </summary>
        public static DictLabelKey getDecimalPoint()
        {
            return DictLabelKey.create("DECIMAL_POINT_OTHER");
        }
        public static DictLabelKey getEmptyText()
        {
            return DictLabelKey.create("EMPTY_TEXT_OTHER");
        }
        public static DictLabelKey getEqual()
        {
            return DictLabelKey.create("EQUAL_OTHER");
        }
        public static DictLabelKey getImagePercentUnit()
        {
            return DictLabelKey.create("IMAGE_PERCENT_UNIT_OTHER");
        }
        public static DictLabelKey getPromptListForIdent()
        {
            return DictLabelKey.create("PROMPT_LIST_FOR_IDENT_OTHER");
        }
        /// <summary>
        /// The nine report schema element getters share the REPORT_SCHEMA_ELEMENT_NAME_ prefix. The
        /// grid variants cover details, footer, header, and the grid page header and footer.
        /// </summary>
        public static DictLabelKey getReportSchemaElementNameConditionalSelection()
        {
            return DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_CONDITIONAL_SELECTION_OTHER");
        }
        public static DictLabelKey getReportSchemaElementNameGridDetails()
        {
            return DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_DETAILS_OTHER");
        }
        public static DictLabelKey getReportSchemaElementNameGridFooter()
        {
            return DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_FOOTER_OTHER");
        }
        public static DictLabelKey getReportSchemaElementNameGridHeader()
        {
            return DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_HEADER_OTHER");
        }
        public static DictLabelKey getReportSchemaElementNameGridPageFooter()
        {
            return DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_PAGE_FOOTER_OTHER");
        }
        public static DictLabelKey getReportSchemaElementNameGridPageHeader()
        {
            return DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_PAGE_HEADER_OTHER");
        }
        public static DictLabelKey getReportSchemaElementNamePageFooter()
        {
            return DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_PAGE_FOOTER_OTHER");
        }
        public static DictLabelKey getReportSchemaElementNamePageHeader()
        {
            return DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_PAGE_HEADER_OTHER");
        }
        public static DictLabelKey getReportSchemaElementNamePageMainContent()
        {
            return DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_PAGE_MAIN_CONTENT_OTHER");
        }
        public static DictLabelKey getToolbar()
        {
            return DictLabelKey.create("TOOLBAR_OTHER");
        }
        public static DictLabelKey getUnionColumnObject()
        {
            return DictLabelKey.create("UNION_COLUMN_OBJECT_OTHER");
        }
        public static DictLabelKey getUnionObject()
        {
            return DictLabelKey.create("UNION_OBJECT_OTHER");
        }
        /// <summary>
        /// The public parameterless constructor has an empty body, and an instance adds nothing
        /// since every member above is static.
        /// </summary>
        public OtherDictLabelKeys()
        {
        }
    }
}
