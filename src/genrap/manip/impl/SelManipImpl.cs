/*
 * Handles selection-level operations on a report: copy, cut, paste and cut-and-paste, moving grid
 * columns, changing base-reference sort and filter, and expanding inner or outer. It also answers
 * queries about expression environments, grids and column numbers. Most editing methods follow one
 * pattern. They validate the report against the breaks, and against the selection when there is
 * one. They then delegate to a helper such as Cut, Paste, GridColMove, CutAndPaste, BaseRefManip
 * or Expander, convert the ComposedResult with breaks and carets, and validate the converted
 * result. The query methods validate the report and selection, then delegate, mostly to
 * BaseRefManip or ReportManip.
 */
namespace genrap.manip.impl {
    using com.ms.vjsharp.cor;
    using genrap.manip.impl.complex;
    using genrap.manip.impl.err;
    using genrap.manip.impl.helpers;
    using genrap.manip.impl.shape;
    using genrap.manip.impl.simple;
    using genrap.manip.impl.structmanip;
    using genrap.manip.impl.types;
    using genrap.manip.impl.validator;
    using ComposedResult = genrap.manip.impl.types.NewManipResult;
    using genrap.manip.intf;
    using genrap.manip.intf.types;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using genrap.reportschema;
    using genrap.reportschema.clipboard;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;
    using genrap.ufn.intf.types;

    [JavaInterfaces("1;genrap/manip/intf/SelManip;")]
    public class SelManipImpl : SelManip {
        /// <summary>
        /// Copy reuses the cut path, so the composed result must carry a clipboard; if it has none,
        /// an internal error is raised rather than a null being returned.
        /// </summary>
        public virtual RSClipboard copy(ERSchema schema, ReportSchema report, RSSel sel) {
            Validator.validate(report, sel);
            ComposedResult composed;
            // The two false arguments fill the permanent and beforePaste parameters that cut
            // forwards from its caller.
            composed = Cut.copyAndCutSel(schema, report, sel, false, false);
            RSClipboard clip;
            clip = composed.tryGetClipboard();
            RSClipboard ret;
            if (clip != null) {
                ret = clip;
            }
            else {
                throw ManipErrors.internalError();
            }
            return ret;
        }

        /// <summary>
        /// Builds a full copy of the selection only to read its data context. The clipboard itself
        /// is discarded.
        /// </summary>
        public virtual ClipboardDataContext tryGetSelClipContext(ERSchema schema, ReportSchema report, RSSel sel) {
            RSClipboard clip;
            clip = copy(schema, report, sel);
            ClipboardDataContext ctx;
            ctx = tryExtractDataContext(clip);
            return ctx;
        }

        /// <summary>
        /// Empty, entity-part and value clipboards yield null, and a content clipboard yields its
        /// own context. Any other clipboard kind is reported as an inconsistent schema.
        /// </summary>
        private static ClipboardDataContext tryExtractDataContext(RSClipboard clip) {
            ClipboardDataContext result;
            if (clip.isEmpty() || clip.isEntityPart() || clip.isValue()) {
                result = null;
            }
            else if (clip.isContent()) {
                result = clip.asContent().getContext();
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// A plain delegate: neither the report nor the place is validated here.
        /// </summary>
        public virtual DataRemapperArray getPasteRemappers(UserdefERSchema schema, ReportSchema report, RSPlace place, RSClipboard clipboard, bool special, UFNames ufn, bool allowParamAdd) {
            DataRemapperArray mappers;
            mappers = RemapperUtil.getPasteRemappers(schema, report, place, clipboard, special, ufn, allowParamAdd);
            return mappers;
        }

        public virtual ManipResult cut(ReportSchema report, ERSchema schema, RSSel sel, bool permanent, bool beforePaste, RSLinePtrs breaks, RSDualCaretArray carets) {
            Validator.validate(report, breaks, sel);
            ComposedResult result;
            // permanent and beforePaste go to Cut.copyAndCutSel unchanged; copy calls the same
            // method with both set to false.
            result = Cut.copyAndCutSel(schema, report, sel, permanent, beforePaste);
            ManipResult ret;
            ret = Validator.validate(ResultConverter.convert(result, breaks, carets));
            return ret;
        }

        public virtual ManipResult paste(ERSchema schema, ReportSchema report, RSPlace place, RSClipboard block, SelectedRemapperArray remapper, NewElemStyle style, RSLinePtrs breaks, RSDualCaretArray carets) {
            // Paste has no selection, so only the report and breaks are checked; the place and
            // clipboard go straight to Paste.
            Validator.validate(report, breaks);
            ComposedResult pasteResult;
            pasteResult = Paste.paste(schema, block, remapper, report, place, style);
            return Validator.validate(ResultConverter.convert(pasteResult, breaks, carets));
        }

        public virtual ManipResult moveGridCol(ReportSchema report, RSContentElemPtr gridPtr, int fromCol, int toCol, RSLinePtrs breaks, RSDualCaretArray carets) {
            Validator.validate(report, breaks);
            ComposedResult res;
            // GridColMove receives breaks and carets itself, and the same objects are passed to
            // the converter afterwards.
            res = GridColMove.moveGridCol(report, gridPtr, fromCol, toCol, breaks, carets);
            return Validator.validate(ResultConverter.convert(res, breaks, carets));
        }

        public virtual ManipResult cutAndPaste(ERSchema schema, ReportSchema report, RSPlace place, RSSel sel, SelectedRemapperArray remapper, NewElemStyle style, RSLinePtrs breaks, RSDualCaretArray carets) {
            Validator.validate(report, breaks, sel);
            ComposedResult result;
            result = CutAndPaste.cutAndPaste(schema, sel, remapper, report, place, style);
            return Validator.validate(ResultConverter.convert(result, breaks, carets));
        }

        public virtual ManipResult changeBaseRefSortOrder(ReportSchema report, RSSel sel, SortOrderText order, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn) {
            Validator.validate(report, breaks, sel);
            ComposedResult rez;
            rez = BaseRefManip.changeBaseRefSortOrder(schema, report, sel, order, ufn);
            return Validator.validate(ResultConverter.convert(rez, breaks, carets));
        }

        /// <summary>
        /// This ValueExpr overload takes no schema or names. It returns the converted result
        /// without validating either the input or the converted result.
        /// </summary>
        public virtual ManipResult changeBaseRefSortOrder(ReportSchema report, RSSel sel, ValueExpr sortExpr, RSLinePtrs breaks, RSDualCaretArray carets) {
            ComposedResult rez;
            rez = BaseRefManip.changeBaseRefSortOrder(report, sel, sortExpr);
            return ResultConverter.convert(rez, breaks, carets);
        }

        /// <summary>
        /// Targets a content element pointer instead of a selection. Like the ValueExpr overload
        /// above, it skips both validation steps.
        /// </summary>
        public virtual ManipResult changeSortOrder(ReportSchema report, RSContentElemPtr ptr, ValueExpr sortExpr, RSLinePtrs breaks, RSDualCaretArray carets) {
            ComposedResult rez;
            rez = BaseRefManip.changeSortOrder(report, ptr, sortExpr);
            return ResultConverter.convert(rez, breaks, carets);
        }

        public virtual ManipResult changeBaseRefFilterExpr(ReportSchema report, RSSel sel, ValueExpr filter, RSLinePtrs breaks, RSDualCaretArray carets) {
            Validator.validate(report, breaks, sel);
            ComposedResult rez;
            rez = BaseRefManip.changeBaseRefFilterExpr(report, sel, filter);
            return Validator.validate(ResultConverter.convert(rez, breaks, carets));
        }

        public virtual SortOrderOption getBaseRefOrderExpr(ReportSchema report, RSSel sel, UFNames ufn, ERSchema er) {
            Validator.validate(report, sel);
            SortOrderOption opt;
            opt = BaseRefManip.getBaseRefOrderExpr(report, sel, ufn, er);
            return opt;
        }

        public virtual FilterExprOption getBaseRefFilterExpr(ReportSchema report, RSSel sel, ERSchema er) {
            Validator.validate(report, sel);
            FilterExprOption option;
            option = BaseRefManip.getBaseRefFilterExpr(report, sel, er);
            return option;
        }

        public virtual bool canFilter(ReportSchema rs, RSSel sel) {
            Validator.validate(rs, sel);
            bool ret;
            ret = BaseRefManip.canFilter(rs, sel);
            return ret;
        }

        public virtual BaseRefContentExprs tryGetBaseRefContextExprs(ReportSchema report, RSSel sel, ERSchema er) {
            Validator.validate(report, sel);
            BaseRefContentExprs ex;
            ex = BaseRefManip.tryGetBaseRefContextExprs(report, sel, er);
            return ex;
        }

        public virtual VarRef tryGetCurrentExpr(ReportSchema report, RSSel sel, ERSchema er) {
            Validator.validate(report, sel);
            VarRef expr;
            expr = BaseRefManip.tryGetCurrentExpr(report, sel, er);
            return expr;
        }

        public virtual EntityStack getCurrentEntityStack(ReportSchema report, RSSel sel, ERSchema schema) {
            Validator.validate(report, sel);
            EntityStack stack;
            stack = BaseRefManip.getCurrentEntityStack(schema, report, sel);
            return stack;
        }

        /// <summary>
        /// Returns true when the selection is a grid and false when nothing is selected. Any other
        /// kind of selection raises an internal error.
        /// </summary>
        public virtual bool isGridSelected(RSSel sel) {
            Selected selected;
            selected = SelHelper.whatIsSelected(sel);
            bool ret;
            if (selected.isGrid()) {
                ret = true;
            }
            else if (selected.isNone()) {
                ret = false;
            }
            else {
                throw ManipErrors.internalError();
            }
            return ret;
        }

        /// <summary>
        /// True when SelHelper finds an enclosing grid context for the selection.
        /// </summary>
        public virtual bool isInsideSomeGrid(RSSel sel) {
            return SelHelper.tryGetGridSuperContext(sel) != null;
        }

        public virtual ExtendedEnv getCurrentExprEnv(ReportSchema report, RSSel sel, ERSchema schema, bool isFolio) {
            Validator.validate(report, sel);
            ExtendedEnv ret;
            // The last argument is always true here, while isFolio is forwarded from the caller.
            ret = BaseRefManip.getCurrentExprEnv(schema, report, sel, isFolio, true);
            return ret;
        }

        public virtual ExprDict getExprDict(ReportSchema report, ERSchema schema) {
            ExprDict ret;
            ret = common.ExpressionExtractor.extract(report, schema);
            return ret;
        }

        public virtual ExtendedEnv tryGetCurrentGridEnv(ReportSchema report, RSSel sel, ERSchema schema, bool inside) {
            Validator.validate(report, sel);
            ExtendedEnv env;
            env = BaseRefManip.tryGetCurrentGridEnv(schema, report, sel, inside);
            return env;
        }

        public virtual ExtendedEnv tryGetCurrentFilterExprEnv(ReportSchema report, RSSel sel, ERSchema schema) {
            Validator.validate(report, sel);
            ExtendedEnv env;
            env = BaseRefManip.tryGetCurrentFilterExprEnv(schema, report, sel);
            return env;
        }

        public virtual ManipResult expandInner(ReportSchema report, RSSel sel, ERSchema schema, RSLinePtrs breaks, RSDualCaretArray carets) {
            Validator.validate(report, breaks, sel);
            ComposedResult rez;
            rez = Expander.expandInner(sel, report, schema);
            return Validator.validate(ResultConverter.convert(rez, breaks, carets));
        }

        public virtual ManipResult expandOuter(ReportSchema report, RSSel sel, ERSchema schema, RSLinePtrs breaks, RSDualCaretArray carets) {
            Validator.validate(report, breaks, sel);
            ComposedResult rez;
            rez = Expander.expandOuter(sel, report, schema);
            return Validator.validate(ResultConverter.convert(rez, breaks, carets));
        }

        public virtual RSContent getContent(ReportSchema report, RSReportContPtr ptr) {
            RSContent ret;
            ret = ReportManip.getContent(report, ptr);
            return ret;
        }

        public virtual RSReportContPtr getContentPtr(RSSel sel) {
            RSReportContPtr ret;
            ret = ContentSel.getContentPtr(sel);
            return ret;
        }

        public virtual ExtendedEnv getDropExprEnv(ReportSchema report, RSPlace place, ERSchema schema, RSClipboard clipboard) {
            ExtendedEnv ret;
            ret = BaseRefManip.getDropExprEnv(schema, report, place, clipboard);
            return ret;
        }

        public virtual RSGrid tryGetRSGrid(ReportSchema rs, RSSel sel) {
            RSGrid ret;
            ret = ReportManip.tryGetGrid(rs, sel);
            return ret;
        }

        public virtual SortAvailableFields getAvailableSortFields(ReportSchema report, RSSel sel, ERSchema er) {
            Validator.validate(report, sel);
            SortAvailableFields fields;
            fields = BaseRefManip.getAvailableSortFields(report, sel, er);
            return fields;
        }

        /// <summary>
        /// Looks for a grid at the caret by wrapping the caret in a caret selection. If a grid is
        /// found, it builds a grid selection on ptr that spans the detail row from column 0 to the
        /// last column. For example, 4 columns give columns 0 through 3. Otherwise it returns null.
        /// </summary>
        public virtual RSSel tryGetSelection(ReportSchema rs, RSContentElemPtr ptr, RSCaret caret) {
            RSGrid grid;
            grid = ReportManip.tryGetGrid(rs, RSSel.createCaret(caret));
            RSSel ret;
            if (grid != null) {
                // The column count comes from the grid found at the caret, while the selection is
                // built on ptr.
                ret = RSSel.createGrid(RSGridSel.create(ptr, RSGridSelPtr.create(0, RSIterRow.createDetail()), RSGridSelPtr.create(grid.getColumns().size() - 1, RSIterRow.createDetail())));
            }
            else {
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// Uses the same caret-based grid lookup as tryGetSelection and returns that grid's base
        /// reference, or null if there is no grid.
        /// </summary>
        public virtual IterRef tryGetBaseRef(ReportSchema report, RSCaret caret) {
            RSGrid grid;
            grid = ReportManip.tryGetGrid(report, RSSel.createCaret(caret));
            IterRef ret;
            if (grid != null) {
                ret = grid.getBaseRef();
            }
            else {
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// Walks the pointer's elements from the last to the first. Table edges are skipped. A grid
        /// edge on a detail row supplies the column and ends the walk, while grid edges on header,
        /// footer or page rows are passed over. Any other edge raises an inconsistent-schema error.
        /// For [grid detail col 3, grid header col 0], the header is skipped and the result is 3.
        /// An empty pointer, or one with no detail grid edge, returns -1.
        /// </summary>
        public virtual int getGridColumnNumber(RSContentPtr ptr) {
            int result = -1;
            for (int p = ptr.size() - 1; p >= 0; p += -1) {
                RSContentElemEdge edge;
                edge = ptr.get(p).getElemEdge();
                if (edge.isTable()) {
                    continue;
                }
                else if (edge.isGrid()) {
                    if (this.isDetailSelected(edge.asGrid().getRow())) {
                        result = edge.asGrid().getCol();
                        break;
                    }
                }
                else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }

        /// <summary>
        /// A detail row gives true, and header, footer, page header and page footer rows give
        /// false. Any other row kind raises an inconsistent-schema error.
        /// </summary>
        private bool isDetailSelected(RSIterEdge row) {
            bool ret;
            if (row.isDetail()) {
                ret = true;
            }
            else if (!row.isHeader() && !row.isFooter() && !row.isPageHeader() && !row.isPageFooter()) {
                throw ManipErrors.inconsistentSchema();
            }
            else {
                ret = false;
            }
            return ret;
        }
    }
}
