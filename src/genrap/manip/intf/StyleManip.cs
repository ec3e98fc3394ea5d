/*
 * Declares style operations on a selection. There are three apply methods, each taking its own
 * modifier type together with the report, selection, line pointers and carets and returning
 * ManipResult, and one method that reads the selection's current style as a ManipStyle.
 */
namespace genrap.manip.intf {
    using genrap.manip.intf.types;
    using genrap.reportschema;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;
    using com.ms.vjsharp.cor;
    /// <summary>
    /// Class representing style manipulator interface
    /// </summary>
    [JavaInterface]
    public interface StyleManip {
        ManipResult applyStyle(ManipParStyle modifier, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult applyBorderStyle(ModifierForBorder modifier, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult applyBackgroundStyle(BackgroundStyleModifier modifier, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipStyle getSelectionStyle(ReportSchema report, RSSel sel, ManipFontStyle styleOrNull);
    }
}
