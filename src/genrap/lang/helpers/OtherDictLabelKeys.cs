namespace genrap.lang.helpers
{
    /// <summary>
    /// Supplies the dictionary keys for miscellaneous labels; every key string ends in "_OTHER",
    /// and a label can be found only if the dictionary holds the same text, so renaming a string
    /// breaks that lookup.
    /// </summary>
    public class OtherDictLabelKeys
    {
        public static DictLabelKey getApiHtmlFormatDesc()
        {
            // A new key is built on every call, so callers get a fresh instance rather than a
            // shared one.
            DictLabelKey result = DictLabelKey.create("API_HTML_FORMAT_DESC_OTHER");
            return result;
        }
        public static DictLabelKey getApiPdfFormatDesc()
        {
            DictLabelKey result = DictLabelKey.create("API_PDF_FORMAT_DESC_OTHER");
            return result;
        }
        public static DictLabelKey getApiPsFormatDesc()
        {
            DictLabelKey result = DictLabelKey.create("API_PS_FORMAT_DESC_OTHER");
            return result;
        }
        public static DictLabelKey getApiRtfFormatDesc()
        {
            DictLabelKey result = DictLabelKey.create("API_RTF_FORMAT_DESC_OTHER");
            return result;
        }
        public static DictLabelKey getApiXlsFormatDesc()
        {
            DictLabelKey result = DictLabelKey.create("API_XLS_FORMAT_DESC_OTHER");
            return result;
        }
        /// <summary>
        /// Returns only the key for the decimal point label; the separator text itself comes from
        /// the dictionary entry.
        /// </summary>
        public static DictLabelKey getDecimalPoint()
        {
            DictLabelKey result = DictLabelKey.create("DECIMAL_POINT_OTHER");
            return result;
        }
        /// <summary>
        /// Returns the key whose label is shown for empty text; this method never yields an empty
        /// string itself.
        /// </summary>
        public static DictLabelKey getEmptyText()
        {
            DictLabelKey result = DictLabelKey.create("EMPTY_TEXT_OTHER");
            return result;
        }
        public static DictLabelKey getEqual()
        {
            DictLabelKey result = DictLabelKey.create("EQUAL_OTHER");
            return result;
        }
        public static DictLabelKey getImagePercentUnit()
        {
            DictLabelKey result = DictLabelKey.create("IMAGE_PERCENT_UNIT_OTHER");
            return result;
        }
        public static DictLabelKey getPromptListForIdent()
        {
            DictLabelKey result = DictLabelKey.create("PROMPT_LIST_FOR_IDENT_OTHER");
            return result;
        }
        /// <summary>
        /// The report schema element keys share the "REPORT_SCHEMA_ELEMENT_NAME_" prefix, followed
        /// by the element name and "_OTHER"; a new element key should keep that pattern.
        /// </summary>
        public static DictLabelKey getReportSchemaElementNameConditionalSelection()
        {
            DictLabelKey result = DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_CONDITIONAL_SELECTION_OTHER");
            return result;
        }
        public static DictLabelKey getReportSchemaElementNameGridDetails()
        {
            DictLabelKey result = DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_DETAILS_OTHER");
            return result;
        }
        public static DictLabelKey getReportSchemaElementNameGridFooter()
        {
            DictLabelKey result = DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_FOOTER_OTHER");
            return result;
        }
        public static DictLabelKey getReportSchemaElementNameGridHeader()
        {
            DictLabelKey result = DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_HEADER_OTHER");
            return result;
        }
        /// <summary>
        /// Grid page header and footer have keys separate from the plain page header and footer, so
        /// the two pairs can carry different captions.
        /// </summary>
        public static DictLabelKey getReportSchemaElementNameGridPageFooter()
        {
            DictLabelKey result = DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_PAGE_FOOTER_OTHER");
            return result;
        }
        public static DictLabelKey getReportSchemaElementNameGridPageHeader()
        {
            DictLabelKey result = DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_GRID_PAGE_HEADER_OTHER");
            return result;
        }
        public static DictLabelKey getReportSchemaElementNamePageFooter()
        {
            DictLabelKey result = DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_PAGE_FOOTER_OTHER");
            return result;
        }
        public static DictLabelKey getReportSchemaElementNamePageHeader()
        {
            DictLabelKey result = DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_PAGE_HEADER_OTHER");
            return result;
        }
        public static DictLabelKey getReportSchemaElementNamePageMainContent()
        {
            DictLabelKey result = DictLabelKey.create("REPORT_SCHEMA_ELEMENT_NAME_PAGE_MAIN_CONTENT_OTHER");
            return result;
        }
        public static DictLabelKey getToolbar()
        {
            DictLabelKey result = DictLabelKey.create("TOOLBAR_OTHER");
            return result;
        }
        public static DictLabelKey getUnionColumnObject()
        {
            DictLabelKey result = DictLabelKey.create("UNION_COLUMN_OBJECT_OTHER");
            return result;
        }
        public static DictLabelKey getUnionObject()
        {
            DictLabelKey result = DictLabelKey.create("UNION_OBJECT_OTHER");
            return result;
        }
        /// <summary>
        /// All members are static, so creating an instance gives access to nothing extra.
        /// </summary>
        public OtherDictLabelKeys()
        {
        }
    }
}
