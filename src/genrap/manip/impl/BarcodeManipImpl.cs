/*
 * Reads and edits barcode elements placed inside report paragraphs. Every public operation first
 * resolves the selection to a ManipBarcodePtr through tryGetManipBarcodePtr, which accepts a caret
 * resting on one paragraph element or a normal selection spanning exactly one non-text paragraph
 * element. It returns null for the other known selection shapes. editBarcode replaces the found
 * barcode with a new one built from a parsed expression, changeBarcodeIntoExpr replaces it with a
 * plain expression element, and tryGetBarcodeDesc prints the stored expression back to text.
 * Report structures are updated by reassigning each setter's result from the paragraph element up
 * to the content, which is then handed to ReportManip.changeRSContent. Unknown element or pointer
 * kinds raise ManipErrors.inconsistentSchema.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.common;
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.data;
using genrap.manip.impl.err;
using genrap.manip.impl.expr;
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;
using genrap.manip.impl.validator;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.intf.types;
using BreakSymbolFormat = genrap.reportschema.document.BreakSymbolFormat;
using ExprFormat = genrap.reportschema.document.ExprFormat;
using ExprFormatKind = genrap.reportschema.document.ExprFormatKind;

namespace genrap.manip.impl
{
    [JavaInterfaces("1;genrap/manip/intf/BarcodeManip;")]
    public class BarcodeManipImpl : BarcodeManip
    {
        
        /// <summary>
        /// Validates report, breaks and caret before the edit, converts the internal NewManipResult
        /// with breaks and carets, and validates the converted result. When the selection holds no
        /// barcode, the report comes back unchanged inside an empty result.
        /// </summary>
        public virtual ManipResult editBarcode(BarcodeDesc barcode, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, RSSel sel)
        {
            Validator.validate(report, breaks, caret);
            return Validator.validate(ResultConverter.convert(editBarcode(schema, report, barcode, style, caret, breaks, carets, ufn, sel), breaks, carets));
        }
        
        public virtual ManipResult changeBarcodeIntoExpr(string expr, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, RSSel sel)
        {
            Validator.validate(report, breaks, caret);
            return Validator.validate(ResultConverter.convert(changeBarcodeIntoExpr(schema, report, expr, style, caret, breaks, carets, ufn, sel), breaks, carets));
        }
        
        /// <summary>
        /// True only when the selection resolves to a barcode. Selections of an unknown kind still
        /// raise inconsistentSchema instead of returning false.
        /// </summary>
        public virtual bool isInsideBarcode(RSSel sel, ReportSchema report)
        {
            ManipBarcodePtr barcodePtr = tryGetManipBarcodePtr(report, sel);
            return barcodePtr != null;
        }
        
        /// <summary>
        /// Returns null when no barcode is selected. Otherwise it copies type, width, height and
        /// foreground colour from the stored barcode and turns its expression back into text via
        /// getExpr, using the content the barcode lives in as the data context.
        /// </summary>
        public virtual BarcodeDesc tryGetBarcodeDesc(ReportSchema rs, RSSel sel, ERSchema schema, UFNames ufn)
        {
            ManipBarcodePtr barcodePtr = tryGetManipBarcodePtr(rs, sel);
            BarcodeDesc res;
            if (barcodePtr == null)
            {
                res = null;
            }
            else
            {
                string expr = getExpr(rs, barcodePtr.getContentElemPtr().getContent(), schema, ufn, barcodePtr.getBarcode().getExpr());
                res = BarcodeDesc.create(expr, barcodePtr.getBarcode().getType(), barcodePtr.getBarcode().getWidth(), barcodePtr.getBarcode().getHeight(), barcodePtr.getBarcode().getFgcolor());
            }
            return res;
        }
        
        /// <summary>
        /// Parses the barcode text in the data and grid environments of the caret's content, with a
        /// dictionary of the report's existing expressions and a generated identifier based on
        /// "barcode", and wraps the result in a new RSBarcode. Parsing happens before the selection
        /// is checked, so it runs even when the call ends with an unchanged report.
        /// </summary>
        private static NewManipResult editBarcode(ERSchema schema, ReportSchema report, BarcodeDesc barcode, NewElemStyle style, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, UFNames ufn, RSSel sel)
        {
            QueryEnv env = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, caret.getPrefix()));
            ExprDict dict = ExpressionExtractor.extract(report, schema);
            QueryEnv gridEnv = GridEnvExtractor.getGridEnv(schema, env, report, caret.getPrefix());
            string name = IdentGenerator.getIdent("barcode", dict);
            ExprParser parser = new ExprParser(schema, env, gridEnv, ufn, dict);
            ParsedExpr parsed = parser.parse(barcode.getExpr());
            ExprConvertRes conv = ExprParserHelpers.toExpr(parsed, dict, barcode.getExpr(), name);
            Expr expr = conv.getExpr();
            RSBarcode rsBarcode = RSBarcode.create(expr, barcode.getType(), barcode.getWidth(), barcode.getHeight(), barcode.getFgcolor());
            // The element to replace is found from sel, whereas the parse environment above came
            // from caret.getPrefix(), so both should point into the same content.
            ManipBarcodePtr barcodePtr = tryGetManipBarcodePtr(report, sel);
            NewManipResult res;
            if (barcodePtr == null)
            {
                // No barcode under the selection: the report is returned unchanged as an empty
                // result.
                res = ResultHelper.createEmpty(report);
            }
            else
            {
                RSContentElemPtr contPtr = barcodePtr.getContentElemPtr();
                RSContent content = ReportManip.getContent(report, contPtr.getContent());
                RSContentElems cElems = content.getElems();
                RSContentElem cElem = cElems.get(contPtr.getPos());
                if (cElem.isPar())
                {
                    RSPar par = cElem.asPar();
                    RSParElems parElems = par.getElems();
                    RSParElem parElem = parElems.get(barcodePtr.getPos());
                    RSParElemKind kind = parElem.getKind();
                    // Any kind outside this list of known non-barcode kinds must be a barcode. A
                    // known kind leaves the report unchanged, and anything else is reported as an
                    // inconsistent schema.
                    if ((!kind.isText()) && (!kind.isExpr()) && (!kind.isBr()) && (!kind.isHTab()) && (!kind.isNbsp()) && (!kind.isImage()) && (!kind.isAnchor()))
                    {
                        if (kind.isBarcode())
                        {
                            // Each setter's return value is reassigned and written one level up:
                            // the element into the paragraph, the paragraph into the content
                            // elements, the content into the report. Skipping a level would leave
                            // the new barcode out of the returned report.
                            parElem = parElem.setKind(RSParElemKind.createBarcode(rsBarcode));
                            parElems = parElems.put(barcodePtr.getPos(), parElem);
                            par = par.setElems(parElems);
                            cElems = cElems.put(contPtr.getPos(), RSContentElem.createPar(par));
                            content = content.setElems(cElems);
                            report = ReportManip.changeRSContent(report, contPtr.getContent(), content);
                            res = ResultHelper.createEmpty(report);
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                    else
                    {
                        res = ResultHelper.createEmpty(report);
                    }
                }
                else if ((!(cElem.isTable())) && (!(cElem.isGrid())) && (!(cElem.isPageBr())) && (!(cElem.isChart())))
                {
                    throw ManipErrors.inconsistentSchema();
                }
                else
                {
                    res = ResultHelper.createEmpty(report);
                }
            }
            return res;
        }
        
        /// <summary>
        /// Follows the same lookup and rebuild path as editBarcode, but the parsed text becomes the
        /// content of an expression element instead of a new barcode. The old barcode's type,
        /// width, height and colour are not carried over.
        /// </summary>
        private static NewManipResult changeBarcodeIntoExpr(ERSchema schema, ReportSchema report, string exprStr, NewElemStyle style, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, UFNames ufn, RSSel sel)
        {
            QueryEnv env = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, caret.getPrefix()));
            ExprDict dict = ExpressionExtractor.extract(report, schema);
            QueryEnv gridEnv = GridEnvExtractor.getGridEnv(schema, env, report, caret.getPrefix());
            string name = IdentGenerator.getIdent("barcode", dict);
            ExprParser parser = new ExprParser(schema, env, gridEnv, ufn, dict);
            ParsedExpr parsed = parser.parse(exprStr);
            ExprConvertRes conv = ExprParserHelpers.toExpr(parsed, dict, exprStr, name);
            Expr expr = conv.getExpr();
            ManipBarcodePtr barcodePtr = tryGetManipBarcodePtr(report, sel);
            NewManipResult res;
            if (barcodePtr == null)
            {
                res = ResultHelper.createEmpty(report);
            }
            else
            {
                RSContentElemPtr contPtr = barcodePtr.getContentElemPtr();
                RSContent content = ReportManip.getContent(report, contPtr.getContent());
                RSContentElems cElems = content.getElems();
                RSContentElem cElem = cElems.get(contPtr.getPos());
                if (cElem.isPar())
                {
                    RSPar par = cElem.asPar();
                    RSParElems parElems = par.getElems();
                    RSParElem parElem = parElems.get(barcodePtr.getPos());
                    RSParElemKind kind = parElem.getKind();
                    if ((!kind.isText()) && (!kind.isExpr()) && (!kind.isBr()) && (!kind.isHTab()) && (!kind.isNbsp()) && (!kind.isImage()) && (!kind.isAnchor()))
                    {
                        if (kind.isBarcode())
                        {
                            // The replacement gets a plain ExprFormatKind and
                            // BreakSymbolFormat.createNone(), and the parsed Expr is reused as is.
                            parElem = parElem.setKind(RSParElemKind.createExpr(FormatExpr.create(expr, Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone())))));
                            parElems = parElems.put(barcodePtr.getPos(), parElem);
                            par = par.setElems(parElems);
                            cElems = cElems.put(contPtr.getPos(), RSContentElem.createPar(par));
                            content = content.setElems(cElems);
                            report = ReportManip.changeRSContent(report, contPtr.getContent(), content);
                            res = ResultHelper.createEmpty(report);
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                    else
                    {
                        res = ResultHelper.createEmpty(report);
                    }
                }
                else if ((!(cElem.isTable())) && (!(cElem.isGrid())) && (!(cElem.isPageBr())) && (!(cElem.isChart())))
                {
                    throw ManipErrors.inconsistentSchema();
                }
                else
                {
                    res = ResultHelper.createEmpty(report);
                }
            }
            return res;
        }
        
        /// <summary>
        /// Resolves a selection to the barcode it covers, or null. For a caret, only an Inside
        /// suffix whose element pointer is an Inside paragraph position can hit a barcode: the
        /// content at the caret prefix is read at pos, and its paragraph element at parPos is
        /// examined. Empty content, a position before or after an element, or the paragraph end
        /// give null, and any other suffix or pointer kind throws.
        /// </summary>
        private static ManipBarcodePtr tryGetManipBarcodePtr(ReportSchema report, RSSel sel)
        {
            ManipBarcodePtr res;
            if (sel.isCaret())
            {
                RSCaret caret = sel.asCaret();
                RSCaretPtr sufix = caret.getSufix();
                if (sufix.isEmptyContent())
                {
                    res = null;
                }
                else if (sufix.isInside())
                {
                    int pos = sufix.asInside().getPos();
                    RSCaretElemPtr elemPtr = sufix.asInside().getElemPtr();
                    if (elemPtr.isBeforeElem())
                    {
                        res = null;
                    }
                    else if (elemPtr.isAfterElem())
                    {
                        res = null;
                    }
                    else if (elemPtr.isPar())
                    {
                        RSCaretParPtr parPtr = elemPtr.asPar();
                        if (parPtr.isParEnd())
                        {
                            res = null;
                        }
                        else if (parPtr.isInside())
                        {
                            // pos indexes the content elements at the caret prefix, and parPos
                            // indexes the elements of that paragraph. For example, a caret resting
                            // at parPos 2 examines paragraph element 2.
                            int parPos = parPtr.asInside().getParPos();
                            RSContent content = ReportManip.getContent(report, caret.getPrefix());
                            RSContentElem elem = content.getElems().get(pos);
                            if (elem.isPar())
                            {
                                RSParElemKind kind = elem.asPar().getElems().get(parPos).getKind();
                                if ((!kind.isText()) && (!kind.isExpr()) && (!kind.isBr()) && (!kind.isHTab()) && (!kind.isNbsp()) && (!kind.isImage()) && (!kind.isAnchor()))
                                {
                                    if (kind.isBarcode())
                                    {
                                        res = ManipBarcodePtr.create(parPos, RSContentElemPtr.create(caret.getPrefix(), pos), kind.asBarcode());
                                    }
                                    else
                                    {
                                        throw ManipErrors.inconsistentSchema();
                                    }
                                }
                                else
                                {
                                    res = null;
                                }
                            }
                            else if ((!(elem.isTable())) && (!(elem.isGrid())) && (!(elem.isPageBr())) && (!(elem.isChart())))
                            {
                                throw ManipErrors.inconsistentSchema();
                            }
                            else
                            {
                                res = null;
                            }
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else if (sel.isNormal())
            {
                // Normal selections are checked by tryGetBarcodePtr. Grid and table selections
                // give null, and unknown selection kinds throw.
                res = tryGetBarcodePtr(report, sel.asNormal());
            }
            else if ((!(sel.isGrid())) && (!(sel.isTable())))
            {
                throw ManipErrors.inconsistentSchema();
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// A normal selection can cover a barcode only if both ends lie in the same content
        /// element. For example, begin at element 3 and end at element 4 gives null without reading
        /// the report.
        /// </summary>
        private static ManipBarcodePtr tryGetBarcodePtr(ReportSchema report, RSNormalSel normalSel)
        {
            RSReportContPtr content = normalSel.getContext();
            RSSelPtr begin = normalSel.getBegin();
            RSSelPtr end = normalSel.getEnd();
            int pos = begin.getPos();
            ManipBarcodePtr res;
            if (pos != end.getPos())
            {
                res = null;
            }
            else
            {
                RSContent cont = ReportManip.getContent(report, content);
                RSContentElem elem = cont.getElems().get(pos);
                RSContentElemPtr contPtr = RSContentElemPtr.create(content, pos);
                res = tryGetBarcodePtr(contPtr, begin, end, elem);
            }
            return res;
        }
        
        /// <summary>
        /// tryGetRSSelParPtr gives null for table rows, grid rows, page breaks and charts, so each
        /// converted endpoint goes through ManipErrors.errN before it is used as a paragraph
        /// pointer. Content elements of the four known non-paragraph kinds give null.
        /// </summary>
        private static ManipBarcodePtr tryGetBarcodePtr(RSContentElemPtr contElemPtr, RSSelPtr begin, RSSelPtr end, RSContentElem elem)
        {
            ManipBarcodePtr res;
            if (elem.isPar())
            {
                RSPar par = elem.asPar();
                RSSelParPtr beginPar = tryGetRSSelParPtr(begin.getElemPtr());
                ManipErrors.errN(beginPar);
                RSSelParPtr endPar = tryGetRSSelParPtr(end.getElemPtr());
                ManipErrors.errN(endPar);
                res = tryGetBarcodePtr(contElemPtr, beginPar, endPar, par);
            }
            else if ((!(elem.isTable())) && (!(elem.isGrid())) && (!(elem.isPageBr())) && (!(elem.isChart())))
            {
                throw ManipErrors.inconsistentSchema();
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// The selection must start and end on the same non-text paragraph element. With begin and
        /// end both at other element 2, element 2 is inspected. Begin 2 with end 5 gives null, as
        /// does either end on text or on the paragraph end. A begin or end that is neither text,
        /// other element nor paragraph end throws.
        /// </summary>
        private static ManipBarcodePtr tryGetBarcodePtr(RSContentElemPtr contElemPtr, RSSelParPtr begin, RSSelParPtr end, RSPar par)
        {
            ManipBarcodePtr res;
            if ((begin.isParEnd()) || (begin.isTextElem()))
            {
                res = null;
            }
            else if (begin.isOtherElem())
            {
                if ((end.isParEnd()) || (end.isTextElem()))
                {
                    res = null;
                }
                else
                {
                    if (end.isOtherElem())
                    {
                        if (begin.asOtherElem() != end.asOtherElem())
                        {
                            res = null;
                            return res;
                        }
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                    int pos = begin.asOtherElem();
                    RSParElem parElem = par.getElems().get(pos);
                    RSParElemKind kind = parElem.getKind();
                    if (kind.isBarcode())
                    {
                        res = ManipBarcodePtr.create(pos, contElemPtr, kind.asBarcode());
                    }
                    else if ((!kind.isText()) && (!kind.isExpr()) && (!kind.isBr()) && (!kind.isHTab()) && (!kind.isNbsp()) && (!kind.isAnchor()) && (!kind.isImage()))
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                    else
                    {
                        res = null;
                    }
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }
        
        /// <summary>
        /// Unwraps a paragraph selection pointer, returning null for the four known non-paragraph
        /// kinds and throwing for any other kind.
        /// </summary>
        private static RSSelParPtr tryGetRSSelParPtr(RSSelElemPtr ptr)
        {
            RSSelParPtr res;
            if (ptr.isPar())
            {
                res = ptr.asPar();
            }
            else if ((!(ptr.isTableRow())) && (!(ptr.isGridRow())) && (!(ptr.isPageBr())) && (!(ptr.isChart())))
            {
                throw ManipErrors.inconsistentSchema();
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// Builds the expression dictionary, data environment and grid environment for the content
        /// at ptr. These are the same three inputs editBarcode gives the parser, and they are used
        /// here to print the barcode's ExprKind as text.
        /// </summary>
        private string getExpr(ReportSchema report, RSReportContPtr ptr, ERSchema schema, UFNames ufn, Expr expr)
        {
            ExprDict dict = ExpressionExtractor.extract(report, schema);
            QueryEnv env = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, ptr));
            QueryEnv gridEnv = GridEnvExtractor.getGridEnv(schema, env, report, ptr);
            ExprKind expr_ = expr.getExpr();
            return PrettyExprWriter.print(expr_, ufn, schema, env, gridEnv, dict);
        }

        public BarcodeManipImpl()
            : base()
        {
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this instance before the shallow base copy.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Delegates the string form to ObjectImpl.jloToString.
        /// </summary>
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

    }
}
