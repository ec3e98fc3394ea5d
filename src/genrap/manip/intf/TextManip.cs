/*
 * Declares text-level edits at a caret or selection, and queries on the expressions in a report.
 * Every insert method except insertPageNumberParagraph takes a NewElemStyle and an RSCaret. Every
 * method returning ManipResult takes RSLinePtrs and RSDualCaretArray. As the getExprInfo overloads
 * show, an expression is addressed by RSSel, by RSExprPtr or by string id. The ExprFormat alias
 * binds changeExprFormat's parameter to the type in genrap.reportschema.document.
 */
namespace genrap.manip.intf {
    using genrap.manip.intf.types;
    using genrap.odl.intf.types.erschema;
    using genrap.reportschema;
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;
    using genrap.ufn.intf.types;
    using com.ms.vjsharp.cor;
    using ExprFormat = genrap.reportschema.document.ExprFormat;
    /// <summary>
    /// Class representing text manipulator interface
    /// </summary>
    [JavaInterface]
    public interface TextManip {

        //content manipulations
        ManipResult insertText(string txt, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult insertBr(NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult insertNbsp(NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult insertHTab(NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult insertAnchor(RSAnchorData anchor, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks,
                                    RSDualCaretArray carets);

        /// <summary>
        /// Has the same signature as insertAnchor. The RSAnchorData that both take is the type that
        /// tryGetCurrentAnchor returns.
        /// </summary>
        ManipResult editAnchor(RSAnchorData anchor, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks,
                                  RSDualCaretArray carets);

        RSAnchorData tryGetCurrentAnchor(ReportSchema rs, RSCaret caret);

        string tryGetExprStr(ERSchema schema, ReportSchema rs, UFNames ufNames, RSSel sel);

        /// <summary>
        /// Returns the RSExprPtr that the pointer overload of getExprInfo accepts.
        /// </summary>
        RSExprPtr tryGetExprPtr(ReportSchema report, RSSel curSel);

        /// <summary>
        /// Acts on the whole report and takes neither a caret nor a selection; changeParamsNames
        /// works the same way.
        /// </summary>
        ManipResult changeDefHTabSize(ReportSchema schema, Length defTabSize, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult insertPageBr(NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets);

        /// <summary>
        /// The argument order differs from the other inserts: the report comes before the style.
        /// </summary>
        ManipResult insertNewLine(ReportSchema report, NewElemStyle style, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets);

        /// <summary>
        /// Unlike the plain inserts, pressedDelete and pressedBackspace also take an ERSchema.
        /// </summary>
        ManipResult pressedDelete(ReportSchema report, ERSchema schema, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult pressedBackspace(ReportSchema report, ERSchema schema, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets);

        ExprOption getExprInfo(ERSchema schema, ReportSchema report, RSSel sel);
        
        ExprOption getExprInfo(ERSchema schema, ReportSchema report, RSExprPtr exprPtr);

        ExprOption getExprInfo(ERSchema schema, ReportSchema report, string id);

        /// <summary>
        /// Takes both a baseExprId and a newExprId, plus the ERSchema and UFNames that insertExpr
        /// also needs.
        /// </summary>
        ManipResult changeExpr(string expr, ReportSchema report, string baseExprId, string newExprId, RSLinePtrs breaks,
                                  RSDualCaretArray carets, ERSchema schema, UFNames ufn);

        ManipResult insertExpr(string expr, string newExprId, NewElemStyle style, ReportSchema report, RSCaret caret,
                                  RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn);

        ManipResult insertImage(RSImage image, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets);
        
        ManipResult changeExprFormat(ExprFormat format, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult changeParamsNames(ReportSchema report, NamesDict entNames, NamesDict valNames, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult insertBarcode(BarcodeDesc barcode, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks,
                                     RSDualCaretArray carets, ERSchema schema, UFNames ufn);

        /// <summary>
        /// This is the only insert with no caret; the target is described by PageNumberPlace and
        /// FirstLastInsertPgNr instead.
        /// </summary>
        ManipResult insertPageNumberParagraph(ERSchema schema, PageNumberPlace headerOrFooter, FirstLastInsertPgNr nr, NewElemStyle style, ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets);

        /// <summary>
        /// The date string comes first, and the report comes before the style, unlike most of the
        /// inserts.
        /// </summary>
        ManipResult insertConstDate(string date, ReportSchema rs, NewElemStyle style, RSCaret caret, RSLinePtrs breaks,
                                       RSDualCaretArray carets, ERSchema schema);

        /// <summary>
        /// Takes an expression id with the current selection and returns ManipResult, just as the
        /// edits do.
        /// </summary>
        ManipResult selectExpr(string exprId, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);
    }
}
