/*
 * Maps between an expression pointer (RSExprPtr) and an editor selection (RSSel) in a report
 * schema, in both directions. getSel resolves the pointer's content through ReportManip, then
 * dispatches on whether the expression sits in a regular element (grid, chart or paragraph) or in
 * the content's modifier and link lists. It produces a whole-grid selection, a caret before a
 * chart, a caret to the left of a paragraph element, or the condition selection stored with a
 * modifier or link. tryGetExprPtr goes the other way and returns null when the selection does not
 * rest on an expression. The public getExprPar fetches the paragraph under a caret for
 * tryGetExprPtr. Errors are thrown through ManipErrors.
 */
using ManipErrors = genrap.manip.impl.err.ManipErrors;
using SelHelper = genrap.manip.impl.helpers.SelHelper;
using ReportManip = genrap.manip.impl.structmanip.ReportManip;
using RSContent = genrap.reportschema.document.RSContent;
using RSContentElem = genrap.reportschema.document.RSContentElem;
using RSContentLinks = genrap.reportschema.document.RSContentLinks;
using RSContentModifierArray = genrap.reportschema.document.RSContentModifierArray;
using RSPar = genrap.reportschema.document.RSPar;
using ReportSchema = genrap.reportschema.document.ReportSchema;
using ChartExprPtr = genrap.reportschema.selAndPtrs.ChartExprPtr;
using ContentExprPtr = genrap.reportschema.selAndPtrs.ContentExprPtr;
using GeneralExprPtr = genrap.reportschema.selAndPtrs.GeneralExprPtr;
using InnerExprPtr = genrap.reportschema.selAndPtrs.InnerExprPtr;
using LinkPtr = genrap.reportschema.selAndPtrs.LinkPtr;
using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
using RSCaretElemPtr = genrap.reportschema.selAndPtrs.RSCaretElemPtr;
using RSCaretInsidePtr = genrap.reportschema.selAndPtrs.RSCaretInsidePtr;
using RSCaretParPtr = genrap.reportschema.selAndPtrs.RSCaretParPtr;
using RSCaretPtr = genrap.reportschema.selAndPtrs.RSCaretPtr;
using RSExprElemPtr = genrap.reportschema.selAndPtrs.RSExprElemPtr;
using RSExprPtr = genrap.reportschema.selAndPtrs.RSExprPtr;
using RSGridSel = genrap.reportschema.selAndPtrs.RSGridSel;
using RSParElemPtr = genrap.reportschema.selAndPtrs.RSParElemPtr;
using RSRegularElemPtr = genrap.reportschema.selAndPtrs.RSRegularElemPtr;
using RSRegularElemPtrBody = genrap.reportschema.selAndPtrs.RSRegularElemPtrBody;
using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
using RSSel = genrap.reportschema.selAndPtrs.RSSel;
using Side = genrap.reportschema.selAndPtrs.Side;

namespace genrap.manip.impl.complex.text
{
    public class PtrConverter {

        /// <summary>
        /// The pointer's content pointer is reused as the prefix of every resulting selection, so
        /// the selection addresses the same content block the expression lives in.
        /// </summary>
        public static RSSel getSel(ReportSchema report, RSExprPtr ptr) {
            RSExprElemPtr elemPtr = ptr.getElemPtr();
            RSReportContPtr contentPtr = ptr.getContentPtr();
            RSContent content = ReportManip.getContent(report, contentPtr);

            RSSel result;
            if (elemPtr.isRegularElem()) {
                result = getRegularSel(contentPtr, content, elemPtr.asRegularElem());
            } else if (elemPtr.isContent()) {
                result = getContentSel(contentPtr, content, elemPtr.asContent());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// Modifier and link pointers both index into their list with getIdx. They hand the stored
        /// condition selection to SelHelper.convertCondSelToSel, using the same content prefix.
        /// </summary>
        private static RSSel getContentSel(RSReportContPtr contentPtr, RSContent content, ContentExprPtr ptr) {
            RSSel result;
            if (ptr.isModifier()) {
                result = getSel(contentPtr, content.getContentModifiers(), ptr.asModifier());
            } else if (ptr.isLink()) {
                result = getSel(contentPtr, content.getLinks(), ptr.asLink());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        private static RSSel getSel(RSReportContPtr contentPtr, RSContentLinks links, LinkPtr ptr) {
            return SelHelper.convertCondSelToSel(contentPtr, links.get(ptr.getIdx()).getSelection());
        }

        /// <summary>
        /// Same shape as the link overload, but over content modifiers. Only the index of the
        /// GeneralExprPtr is used.
        /// </summary>
        private static RSSel getSel(RSReportContPtr contentPtr, RSContentModifierArray modifiers, GeneralExprPtr ptr) {
            return SelHelper.convertCondSelToSel(contentPtr, modifiers.get(ptr.getIdx()).getSelection());
        }

        /// <summary>
        /// The grid and paragraph branches look up the element at ptr.getPos() and check its actual
        /// kind. The chart branch relies on the pointer body alone and places the caret without
        /// reading the element.
        /// </summary>
        private static RSSel getRegularSel(RSReportContPtr contentPtr, RSContent content, RSRegularElemPtr ptr) {
            RSRegularElemPtrBody body = ptr.getElemBody();
            RSSel result;
            if (body.isGrid()) {
                result = getTableSel(contentPtr, ptr.getPos(), content);
            } else if (body.isChart()) {
                // Example: a chart body at position 3 yields a caret inside the content at index
                // 3, before that element.
                result = RSSel.mkCaret(contentPtr, RSCaretPtr.mkInside(ptr.getPos(), RSCaretElemPtr.createBeforeElem()));
            } else if (body.isPar()) {
                result = getParSel(contentPtr, ptr.getPos(), body.asPar(), content);
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// Example: pos 2 with index 5 gives a caret inside paragraph 2, on the left side of its
        /// element 5. If the pointer claims a paragraph but the element there is a table, grid,
        /// page break or chart, wrongData is thrown. An unknown kind throws inconsistentSchema.
        /// </summary>
        private static RSSel getParSel(RSReportContPtr contentPtr, int pos, GeneralExprPtr ptr, RSContent content) {
            RSContentElem regularElem = content.getElems().get(pos);
            RSSel result;
            if (regularElem.isPar()) {
                result = RSSel.mkCaret(contentPtr, RSCaretPtr.mkInside(pos, RSCaretElemPtr.createPar(RSCaretParPtr.mkInside(ptr.getIdx(), RSParElemPtr.createOther(Side.createLeft())))));
            } else if (regularElem.isTable() || regularElem.isGrid() || regularElem.isPageBr() || regularElem.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// Mirrors getParSel for grids: a real grid is selected whole through
        /// SelHelper.getWholeGridSel, while any other known kind throws wrongData.
        /// </summary>
        private static RSSel getTableSel(RSReportContPtr contentPtr, int pos, RSContent content) {
            RSContentElem regularElem = content.getElems().get(pos);
            RSSel result;
            if (regularElem.isGrid()) {
                result = SelHelper.getWholeGridSel(contentPtr, pos, regularElem.asGrid());
            } else if (regularElem.isChart() || regularElem.isPar() || regularElem.isPageBr() || regularElem.isTable()) {
                throw ManipErrors.wrongData();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// Only carets and grid selections can yield a pointer. Normal and table selections return
        /// null, as do empty-content carets and carets before or after a non-chart element. A caret
        /// inside a paragraph is resolved by tryGetExprPtrFromPar.
        /// </summary>
        public static RSExprPtr tryGetExprPtr(ReportSchema report, RSSel sel) {
            RSExprPtr result;
            if (sel.isCaret()) {
                RSCaret caret = sel.asCaret();
                RSContent content = ReportManip.getContent(report, caret.getPrefix());
                RSCaretPtr sufix = caret.getSufix();
                if (sufix.isInside()) {
                    RSCaretInsidePtr insidePtr = sufix.asInside();
                    RSCaretElemPtr caretElem = insidePtr.getElemPtr();
                    if (caretElem.isPar()) {
                        RSPar par = getExprPar(content, insidePtr);
                        result = tryGetExprPtrFromPar(par, caretElem.asPar(), insidePtr.getPos(), caret.getPrefix());
                    } else if (caretElem.isBeforeElem() || caretElem.isAfterElem()) {
                        RSContentElem elem = content.getElems().get(insidePtr.getPos());
                        if (elem.isChart()) {
                            result = RSExprPtr.create(caret.getPrefix(), RSExprElemPtr.createRegularElem(RSRegularElemPtr.create(insidePtr.getPos(), RSRegularElemPtrBody.createChart(ChartExprPtr.createMain()))));
                        } else if (elem.isGrid() || elem.isPageBr() || elem.isPar() || elem.isTable()) {
                            result = null;
                        } else {
                            throw ManipErrors.inconsistentSchema();
                        }
                    } else {
                        throw ManipErrors.inconsistentSchema();
                    }
                } else if (sufix.isEmptyContent()) {
                    result = null;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            } else if (sel.isNormal() || sel.isTable()) {
                result = null;
            } else if (sel.isGrid()) {
                RSGridSel gridSel = sel.asGrid();
                // The grid pointer's own content and position are used, because a grid selection
                // has no caret prefix.
                result = RSExprPtr.create(gridSel.getGridPtr().getContent(), RSExprElemPtr.createRegularElem(RSRegularElemPtr.create(gridSel.getGridPtr().getPos(), RSRegularElemPtrBody.createGrid())));
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// ExprInfoManip.getExprIdx locates the paragraph element for the caret, and -1 is treated
        /// as no match. Expression and barcode elements produce a pointer to their main inner
        /// expression. Text, break, tab, non-breaking space, image and anchor produce null, and any
        /// other kind throws inconsistentSchema.
        /// </summary>
        private static RSExprPtr tryGetExprPtrFromPar(RSPar par, RSCaretParPtr ptr, int elemIdx, RSReportContPtr prefix) {
            int exprIdx = ExprInfoManip.getExprIdx(par, ptr);
            RSExprPtr result;
            if (exprIdx == -1) {
                result = null;
            } else {
                genrap.reportschema.document.RSParElemKind elem = par.getElems().get(exprIdx).getKind();
                if (elem.isExpr() || elem.isBarcode()) {
                    result = RSExprPtr.create(prefix, RSExprElemPtr.createRegularElem(RSRegularElemPtr.create(elemIdx, RSRegularElemPtrBody.createPar(GeneralExprPtr.create(exprIdx, InnerExprPtr.createMain())))));
                } else if (elem.isText() || elem.isBr() || elem.isHTab() || elem.isNbsp() || elem.isImage() || elem.isAnchor()) {
                    result = null;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }

        /// <summary>
        /// Only a caret inside a paragraph element is accepted. Before/after carets and
        /// non-paragraph elements throw internalError, unlike getParSel, which reports a wrong
        /// element kind as wrongData.
        /// </summary>
        public static RSPar getExprPar(RSContent content, RSCaretInsidePtr ptr) {
            RSCaretElemPtr elemPtr = ptr.getElemPtr();
            RSPar result;
            if (elemPtr.isPar()) {
                RSContentElem regularElem = content.getElems().get(ptr.getPos());
                if (regularElem.isPar()) {
                    result = regularElem.asPar();
                } else if (regularElem.isTable() || regularElem.isGrid() || regularElem.isPageBr() || regularElem.isChart()) {
                    throw ManipErrors.internalError();
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            } else if (elemPtr.isAfterElem() || elemPtr.isBeforeElem()) {
                throw ManipErrors.internalError();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

    }
}
