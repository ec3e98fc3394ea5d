/*
 * Declares selection-level operations on a ReportSchema given an RSSel or RSPlace: clipboard
 * transfer, grid column moves, sort and filter changes, and queries for expression environments
 * and grid context. Every method that returns ManipResult also takes an RSLinePtrs and an
 * RSDualCaretArray, and the query methods take neither. The RSClipboard that copy returns is the
 * type that getPasteRemappers and paste accept. The selection that tryGetSelection returns is the
 * RSSel type the other members take.
 */
namespace genrap.manip.intf {
    using genrap.manip.intf.types;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using genrap.reportschema;
    using genrap.reportschema.clipboard;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;
    using genrap.ufn.intf.types;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// Class representing selection manipulator interface
    /// </summary>
    [JavaInterface]
    public interface SelManip {
        RSClipboard copy(ERSchema schema, ReportSchema report, RSSel sel);

        ClipboardDataContext tryGetSelClipContext(ERSchema schema, ReportSchema report, RSSel sel);

        /// <summary>
        /// Takes a UserdefERSchema rather than the ERSchema the other members take, along with the
        /// target RSPlace and the clipboard. Its DataRemapperArray result is a different type from
        /// the SelectedRemapperArray that paste accepts.
        /// </summary>
        DataRemapperArray getPasteRemappers(UserdefERSchema schema, ReportSchema report, RSPlace place, RSClipboard clipboard, bool special, UFNames ufn, bool allowParamAdd);

        ManipResult paste(ERSchema schema, ReportSchema report, RSPlace place, RSClipboard clipboard, SelectedRemapperArray remapper, NewElemStyle style,
                             RSLinePtrs breaks, RSDualCaretArray caretsa);

        /// <summary>
        /// The argument order differs from copy and paste: here the ReportSchema comes before the
        /// ERSchema.
        /// </summary>
        ManipResult cut(ReportSchema report, ERSchema schema, RSSel sel, bool permanent, bool beforePaste, RSLinePtrs breaks,
                           RSDualCaretArray carets);

        /// <summary>
        /// Unlike paste, this takes the source selection and the target place directly and has no
        /// RSClipboard argument.
        /// </summary>
        ManipResult cutAndPaste(ERSchema schema, ReportSchema report, RSPlace place, RSSel sel,
                                   SelectedRemapperArray remapper, NewElemStyle style, RSLinePtrs breaks,
                                   RSDualCaretArray carets);

        ManipResult moveGridCol(ReportSchema rs, RSContentElemPtr gridPtr, int fromCol, int toCol, RSLinePtrs breaks, RSDualCaretArray carets);
        
        /// <summary>
        /// This overload takes the order as SortOrderText and also needs an ERSchema and UFNames.
        /// The overload below takes a ready ValueExpr and needs neither.
        /// </summary>
        ManipResult changeBaseRefSortOrder(ReportSchema report, RSSel sel, SortOrderText order, RSLinePtrs breaks, RSDualCaretArray carets,
                                              ERSchema schema, UFNames ufn);

        ManipResult changeBaseRefSortOrder(ReportSchema report, RSSel sel, ValueExpr sortExpr, RSLinePtrs breaks, RSDualCaretArray carets);

        /// <summary>
        /// Addresses the element by an RSContentElemPtr instead of by a selection.
        /// </summary>
        ManipResult changeSortOrder(ReportSchema report, RSContentElemPtr ptr, ValueExpr sortExpr, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult changeBaseRefFilterExpr(ReportSchema report, RSSel sel, ValueExpr filter, RSLinePtrs breaks, RSDualCaretArray carets);

        SortOrderOption getBaseRefOrderExpr(ReportSchema schema, RSSel sel, UFNames ufn, ERSchema er);

        FilterExprOption getBaseRefFilterExpr(ReportSchema schema, RSSel sel, ERSchema er);

        BaseRefContentExprs tryGetBaseRefContextExprs(ReportSchema schema, RSSel sel, ERSchema er);

        genrap.reportschema.document.VarRef tryGetCurrentExpr(ReportSchema schema, RSSel sel, ERSchema er);

        EntityStack getCurrentEntityStack(ReportSchema report, RSSel sel, ERSchema schema);

        ExtendedEnv getCurrentExprEnv(ReportSchema report, RSSel sel, ERSchema schema, bool isFolio);

        ExprDict getExprDict(ReportSchema report, ERSchema schema);

        ExtendedEnv tryGetCurrentGridEnv(ReportSchema report, RSSel sel, ERSchema schema, bool inside);

        ExtendedEnv tryGetCurrentFilterExprEnv(ReportSchema report, RSSel sel, ERSchema schema);

        bool isGridSelected(RSSel sel);

        /// <summary>
        /// TableManip declares a member with this same signature, so a class that implements both
        /// interfaces can satisfy both with one public method.
        /// </summary>
        bool isInsideSomeGrid(RSSel sel);

        ManipResult expandInner(ReportSchema report, RSSel sel, ERSchema schema, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult expandOuter(ReportSchema report, RSSel sel, ERSchema schema, RSLinePtrs breaks, RSDualCaretArray carets);

        /// <summary>
        /// Takes the RSReportContPtr type that getContentPtr returns for a selection.
        /// </summary>
        RSContent getContent(ReportSchema report, RSReportContPtr ptr);

        RSReportContPtr getContentPtr(RSSel sel);

        RSGrid tryGetRSGrid(ReportSchema rs, RSSel sel);

        ExtendedEnv getDropExprEnv(ReportSchema report, RSPlace place, ERSchema schema, RSClipboard clipboard);

        SortAvailableFields getAvailableSortFields(ReportSchema report, RSSel sel, ERSchema er);

        bool canFilter(ReportSchema rs, RSSel sel);

        RSSel tryGetSelection(ReportSchema rs, RSContentElemPtr ptr, RSCaret caret);

        IterRef tryGetBaseRef(ReportSchema report, RSCaret caret);

        /// <summary>
        /// Takes an RSContentPtr, which is a different pointer type from the RSContentElemPtr that
        /// moveGridCol takes.
        /// </summary>
        int getGridColumnNumber(RSContentPtr ptr);
    }
}
