/*
 * Turns an EV report schema into a ReportSchema by walking its content tree: the body, table cells
 * and header/footer sections are each converted by convertEVToRSContent with a fresh import state.
 * That state is an immutable EVImportState, passed into and returned from every step. It carries a
 * caret (content element index, paragraph element index, and text or other) and the state of the
 * hyperlink being read. Link start and end markers yield no output elements. Instead they open a
 * pending link, which is fixed to a start caret at the next emitted element and later closed into
 * an RSContentLink with a start-to-end selection. One Indexer per converter numbers the generated
 * expression and link IDs.
 */
using System;


namespace genrap.geom.converter.rtfimport.impl
{
    using genrap.geom.converter.rtfimport.types;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using ocean.common;

public class EVToRSConverter
{
    /// <summary>
    /// Prefixes joined with the Indexer's next number to form IDs such as "page1" or "link2"; all
    /// three share one counter, so each generated ID in a conversion gets its own number.
    /// </summary>
    private const String LINK_EXPR_ID = "link";
    private const String PAGE_EXPR_ID = "page";
    private const String PAGESCOUNT_EXPR_ID = "pagesCount";
    private readonly Indexer indexer;

    /// <summary>
    /// Content is converted before headers, so expressions and links in the body take the lower
    /// numbers, and a new converter per call restarts numbering at 1. Page size, margin and default
    /// tab size are copied across unchanged, while entity params, query params and prompts are
    /// empty.
    /// </summary>
    public static ReportSchema convertEVToRSReportSchema(EVReportSchema evReport)
    {
        EVToRSConverter cnv = new EVToRSConverter();

        RSContent content = cnv.convertEVToRSContent(evReport.getContent());
        RSReportHeaders headers = cnv.convertEVToRSHeaders(evReport.getHeaders());

        ReportSchema rs = ReportSchema.create(evReport.getPageSize(), evReport.getMargin(), content, headers, 
            RSEntityParams.EMPTY, 
            IdentGenSeed.create("", 0), evReport.getDefHTabSize(), RSQueryValueParams.EMPTY, ParameterPrompts.EMPTY
);

        return rs;
    }

    private EVToRSConverter()
    {
        this.indexer = new Indexer(this);
    }

    private RSContent convertEVToRSContent(EVContent evContent)
    {
        // Starts from the default state and takes the content links from the final state, so the
        // links closed inside this content, and only those, belong to this RSContent; nested cell
        // content collects its own links.
        EVContentElemsRes rslt = convertEVToRSContentElems(evContent.getElems(), createDefaultState());

        RSContent content = RSContent.create(RSContentModifierArray.EMPTY, 
            rslt.getState().getLinkState().getContentLinks(), 
            rslt.getRsContentElems());

        return content;
    }

    private EVContentElemsRes convertEVToRSContentElems(EVContentElems evElems, EVImportState state)
    {
        RSContentElems ri = RSContentElems.EMPTY;
        EVImportState s = state;

        // Before each element the caret moves to (i, 0, Other), but the link state carries over
        // from the previous element, so a link opened in one paragraph can close in a later one,
        // with both content indexes recorded.
        for (int i = 0; i < evElems.size(); i++) {
            EVContentElemRes rslt = convertEVToRSContentElem(evElems.get(i), 
                s.setEvCaret(EVCaret.create(i, 0, EVParElemType.createOther())));
            RSContentElem rse = rslt.getRsContentElem();

            ri = ri.add(rse);
            s = rslt.getState();
        }

        EVContentElemsRes evrslt = EVContentElemsRes.create(ri, s);

        return evrslt;
    }

    private EVContentElemRes convertEVToRSContentElem(EVContentElem evElem, EVImportState state)
    {
        RSContentElem rsElem = null;
        EVImportState st = state;

        if (evElem.isPar()) {
            EVParRes rslt = convertEVToRSPar(evElem.asPar(), st);

            rsElem = RSContentElem.createPar(rslt.getRsPar());
            st = rslt.getState();
        } else if (evElem.isTable()) {
            // Tables take no state: their cells restart from the default state, and the outer
            // state passes through unchanged, so paragraphs are the only elements that advance it.
            rsElem = RSContentElem.createTable(convertEVToRSTable(evElem.asTable()));
        } else if (evElem.isPageBr()) {
            rsElem = RSContentElem.createPageBr();
        } else {
            throw Err.errM(evElem);
        }

        EVContentElemRes evrslt = EVContentElemRes.create(rsElem, st);

        return evrslt;
    }

    private EVParRes convertEVToRSPar(EVPar evPar, EVImportState state)
    {
        EVParElemsRes rslt = convertEVToRSParElems(evPar.getElems(), state);

        EVParRes evrslt = EVParRes.create(RSPar.create(evPar.getFont(), evPar.getHTabPos(), evPar.getMargin(), 
            evPar.getBorder(), evPar.getAlign(), evPar.getDirection(), evPar.getLineSpacing(), evPar.getIndent(), 
            rslt.getRsParElems(), evPar.getAddBorderThickness(), 
            BackgroundStyle.createSolidFill(evPar.getBackgroundStyle().getSolidFill())), 
            rslt.getState());

        return evrslt;
    }

    private EVParElemsRes convertEVToRSParElems(EVParElems evElems, EVImportState state)
    {
        RSParElems relms = RSParElems.EMPTY;
        EVImportState s = state;

        for (int i = 0; i < evElems.size(); i++) {
            EVParElemRes rslt = convertEVToRSParElem(evElems.get(i), s);
            RSParElem rspe = rslt.tryGetRsParElem();

            s = rslt.getState();
            // Link markers return no element, so the caret's element index is the RS position
            // (relms.size() - 1), not the EV one; for example, EV [text, linkStart, text] gives RS
            // indexes 0 and 1. Running updateLink after each emitted element fixes a just-opened
            // link's start to that element.
            if (rspe != null) {
                relms = relms.add(rspe);
                s = s.setEvCaret(s.getEvCaret().setParElemIx(relms.size() - 1));

                s = updateLink(s);
            }
        }

        // A link opened with no element after it in this paragraph is fixed at the caret as it
        // stands: the last emitted element, or (i, 0, Other) for a paragraph that emitted none.
        s = updateLink(s);

        return EVParElemsRes.create(relms, s);
    }

    /// <summary>
    /// Only a Start link changes: it becomes a FullLink starting at the current caret. FullLink and
    /// None pass through, and any other kind is an error.
    /// </summary>
    private EVImportState updateLink(EVImportState state)
    {
        EVImportState s = state;

        EVCurrentLink link = s.getLinkState().getCurLink();

        if (link.isStart()) {
            s = s.setLinkState(s.getLinkState().setCurLink(
                EVCurrentLink.createFullLink(EVFullLink.create(s.getEvCaret(), link.asStart().getAddress()))));
        } else if (!(link.isFullLink() || link.isNone())) {
            throw Err.errM(link);
        }

        EVImportState rslt = s;

        return rslt;
    }

    private EVParElemRes convertEVToRSParElem(EVParElem evElem, EVImportState state)
    {
        RSParElemKind relKind = null;
        // handled stays false only for link markers, which change the state but add no RS element,
        // giving a null result.
        bool handled = false;

        EVParElemKind ek = evElem.getKind();
        EVImportState s = state;

        if (ek.isText()) {
            String t = ek.asText();

            relKind = RSParElemKind.createText(t);
            handled = true;
            // The caret records the index of the last character, for example 4 for "Hello", which
            // getEndPos uses as a link's end. Only the type is set here; the caller sets the
            // element index.
            s = setTextElem(s, t.Length - 1);
        } else if (ek.isLocalExpr()) {
            relKind = getLocalExpr(ek.asLocalExpr());
            handled = true;
            s = setOtherElem(s);
        } else if (ek.isBr()) {
            relKind = RSParElemKind.createBr();
            handled = true;
            s = setOtherElem(s);
        } else if (ek.isHTab()) {
            relKind = RSParElemKind.createHTab();
            handled = true;
            s = setOtherElem(s);
        } else if (ek.isNbsp()) {
            // A non-breaking space becomes a plain one-character space; the caret records 0 here,
            // as the text rule above gives for one character.
            relKind = RSParElemKind.createText(" ");
            handled = true;
            s = setTextElem(s, 0);
        } else if (ek.isImage()) {
            relKind = RSParElemKind.createImage(ek.asImage());
            handled = true;
            s = setOtherElem(s);
        } else if (ek.isAnchor()) {
            relKind = RSParElemKind.createAnchor(ek.asAnchor());
            handled = true;
            s = setOtherElem(s);
        } else if (ek.isLinkStart()) {
            s = startLink(ek.asLinkStart(), s);
        } else if (ek.isLinkEnd()) {
            s = endLink(s);
        } else {
            throw Err.errM(ek);
        }

        RSParElem relem = !handled ? null : RSParElem.create(evElem.getFont(), relKind);
        EVParElemRes evrslt = EVParElemRes.create(relem, s);

        return evrslt;
    }

    private EVImportState setTextElem(EVImportState state, int charPos)
    {
        EVImportState s = state.setEvCaret(
            state.getEvCaret().setParElemType(EVParElemType.createText(charPos)));

        return s;
    }

    private EVImportState setOtherElem(EVImportState state)
    {
        EVImportState s = state.setEvCaret(
            state.getEvCaret().setParElemType(EVParElemType.createOther()));

        return s;
    }

    private RSParElemKind getLocalExpr(EVLocalExpr localExpr)
    {
        RSParElemKind kind;

        // Each call takes a new index, so in a fresh converter with nothing numbered yet the first
        // page number becomes "page1". Both kinds use plain formatting without a break symbol.
        if (localExpr.isPageNr()) {
            kind = RSParElemKind.createExpr(
                FormatExpr.create(Expr.create(PAGE_EXPR_ID + indexer.getNextIndex(), 
                ExprKind.createLocal(NewLocalExpr.createPageNr())), 
                Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), 
                BreakSymbolFormat.createNone()))));
        } else if (localExpr.isPagesCount()) {
            kind = RSParElemKind.createExpr(
                FormatExpr.create(Expr.create(PAGESCOUNT_EXPR_ID + indexer.getNextIndex(), 
                ExprKind.createLocal(NewLocalExpr.createPagesCount())), 
                Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), 
                BreakSymbolFormat.createNone()))));
        } else {
            throw Err.errM(localExpr);
        }

        return kind;
    }

    /// <summary>
    /// Opens a pending link holding only its address; its start caret is fixed later by updateLink.
    /// An already open Start or FullLink is reported as nested and the state is left as it was.
    /// </summary>
    private EVImportState startLink(EVLink evLink, EVImportState state)
    {
        EVImportState s = state;

        EVCurrentLink cl = s.getLinkState().getCurLink();

        if (cl.isStart() || cl.isFullLink())
            Err.err("Nested links not supported");
        else if (cl.isNone()) {
            String address = getAddress(evLink);

            s = s.setLinkState(s.getLinkState().setCurLink(EVCurrentLink.createStart(EVLinkStart.create(address))));
        } else
            throw Err.errM(cl);

        EVImportState rslts = s;

        return rslts;
    }

    /// <summary>
    /// A Start link with no element since it was opened is dropped. A FullLink becomes an
    /// RSContentLink whose selection runs from its start caret to the current caret, and the link
    /// and its global expression share the ID "link" plus N. Either way the current link returns to
    /// None.
    /// </summary>
    private EVImportState endLink(EVImportState state)
    {
        EVCurrentLink cl = state.getLinkState().getCurLink();

        EVImportState s = state;
        if (cl.isStart())
            s = s.setLinkState(state.getLinkState().setCurLink(EVCurrentLink.createNone()));
        else if (cl.isFullLink()) {
            EVFullLink evl = cl.asFullLink();

            RSSelPtr start = getStartPos(evl);
            RSSelPtr end = getEndPos(s.getEvCaret());

            RSCondSel selection = RSCondSel.createNormal(RSNormalCondSel.create(start, end));

            String linkIndex = indexer.getNextIndex();
            Expr linkExpr = getLinkExpr(evl.getAddress(), linkIndex);

            RSContentLink rsl = RSContentLink.create(LINK_EXPR_ID + linkIndex, selection, RSContentLinkDest.createExternal(linkExpr));

            RSContentLinks links = s.getLinkState().getContentLinks();
            s = s.setLinkState(s.getLinkState().setContentLinks(links.add(rsl)));
            s = s.setLinkState(s.getLinkState().setCurLink(EVCurrentLink.createNone()));
        } else if (cl.isNone())
            Err.err("Links structure violated!");
        else
            throw Err.errM(cl);

        EVImportState rslt = s;

        return rslt;
    }

    /// <summary>
    /// A text start always points at character 0 of its element, and an other element is pointed at
    /// by its index alone; for example, start caret (0, 2, Text(4)) gives content element 0, text
    /// element 2, character 0.
    /// </summary>
    private RSSelPtr getStartPos(EVFullLink link)
    {
        EVCaret evc = link.getStartPos();

        RSSelParPtr parptr = null;

        EVParElemType pet = evc.getParElemType();

        if (pet.isOther())
            parptr = RSSelParPtr.createOtherElem(evc.getParElemIx());
        else if (pet.isText())
            parptr = RSSelParPtr.createTextElem(RSSelTextPtr.create(evc.getParElemIx(), 0));
        else
            throw Err.errM(pet);

        RSSelElemPtr ep = RSSelElemPtr.createPar(parptr);

        RSSelPtr ptr = RSSelPtr.create(evc.getContElemIx(), ep);

        return ptr;
    }

    /// <summary>
    /// Unlike the start, a text end keeps the character recorded in the caret, the last one of the
    /// element: (0, 2, Text(4)) gives character 4, so a link over "Hello" selects characters 0
    /// through 4.
    /// </summary>
    private RSSelPtr getEndPos(EVCaret evCaret)
    {
        EVParElemType pet = evCaret.getParElemType();

        RSSelParPtr parptr = null;

        if (pet.isOther())
            parptr = RSSelParPtr.createOtherElem(evCaret.getParElemIx());
        else if (pet.isText())
            parptr = RSSelParPtr.createTextElem(RSSelTextPtr.create(evCaret.getParElemIx(), pet.asText()));
        else
            throw Err.errM(pet);

        RSSelElemPtr ep = RSSelElemPtr.createPar(parptr);
        RSSelPtr ptr = RSSelPtr.create(evCaret.getContElemIx(), ep);

        return ptr;
    }

    /// <summary>
    /// Anchor destinations get a "#" prefix, so anchor "top" becomes "#top"; addresses are kept as
    /// they are.
    /// </summary>
    private String getAddress(EVLink evLink)
    {
        String address = "";

        EVLinkDest dest = evLink.getDest();

        if (dest.isAnchor())
            address = "#" + dest.asAnchor();
        else if (dest.isAddress())
            address = dest.asAddress();
        else
            throw Err.errM(dest);

        String rslt = address;

        return rslt;
    }

    /// <summary>
    /// The address is stored as a constant string value inside a global query variable reference.
    /// </summary>
    private Expr getLinkExpr(String link, String nextIndex)
    {
        Expr lnk = Expr.create(LINK_EXPR_ID + nextIndex, ExprKind.createGlobal(
            RSQueryVarRef.create(ValueExpr.createConstVal(TypedValue.create(link, DataType.createString())))));

        return lnk;
    }

    private RSTable convertEVToRSTable(EVTable evTable)
    {
        RSTableCols tcs = getCols(evTable);

        // Cell margins are fixed at 2, 2, 0 and 0 mm in RSMargin.create's argument order, whatever
        // the EV table had; columns come from the table's real widths.
        RSTable rt = RSTable.create(evTable.getHAlign(), evTable.getIndent(), 
            RSMargin.create(LengthHelper.createMm(2), LengthHelper.createMm(2), LengthHelper.createMm(0), LengthHelper.createMm(0)), 
            evTable.getHorizBorders(), evTable.getVertBorders(), tcs, convertEVToRSRows(evTable.getRows()), 
            evTable.getAddBorderThickness(), BackgroundStyle.createSolidFill(evTable.getBackgroundStyle().getSolidFill()));

        return rt;
    }

    private static RSTableCols getCols(EVTable evTable)
    {
        RSTableCols tcs = RSTableCols.EMPTY;

        EVRealWidths cols = evTable.getRealCols();

        for (int i = 0; i < cols.size(); i++) {
            tcs = tcs.add(RSTableCol.create(cols.get(i).getWidth()));
        }

        RSTableCols rslt = tcs;

        return rslt;
    }

    private RSTableRows convertEVToRSRows(EVTableRows evRows)
    {
        RSTableRows rws = RSTableRows.EMPTY;

        for (int i = 0; i < evRows.size(); i++) {
            rws = rws.add(convertEVToRSRow(evRows.get(i)));
        }

        RSTableRows rslt = rws;

        return rslt;
    }

    private RSTableRow convertEVToRSRow(EVTableRow evRow)
    {
        RSTableCells tcs = RSTableCells.EMPTY;

        for (int i = 0; i < evRow.getCells().size(); i++) {
            tcs = tcs.add(convertEVToRSTableCell(evRow.getCells().get(i)));
        }

        RSTableRow rt = RSTableRow.create(tcs, evRow.tryGetHeight());

        return rt;
    }

    private RSTableCellOption convertEVToRSTableCell(EVTableCellOption evCellOpt)
    {
        RSTableCellOption rslt;

        // Covered cells, the slots filled by another cell's span, become covered placeholders with
        // no content; the other cells keep their colspan and rowspan.
        if (evCellOpt.isTableCell()) {
            EVTableCell etc = evCellOpt.asTableCell();

            rslt = RSTableCellOption.createTableCell(RSTableCell.create(etc.getColspan(), etc.getRowspan(), convertEVToRSCell(etc.getCell())));
        } else if (evCellOpt.isCovered()) {
            rslt = RSTableCellOption.createCovered();
        } else {
            throw Err.errM(evCellOpt);
        }

        return rslt;
    }

    private RSCell convertEVToRSCell(EVCell evCell)
    {
        RSCell rc = RSCell.create(evCell.getVAlign(), evCell.getMargin(), 
            convertEVToRSContent(evCell.getContent()), BackgroundStyle.createSolidFill(evCell.getBackgroundStyle().getSolidFill()));

        return rc;
    }

    private RSReportHeaders convertEVToRSHeaders(EVReportHeaders evHeaders)
    {
        HeaderFooter first = null;
        HeaderFooter last = null;

        // First and last header/footer pairs are optional: null in gives null out, while the
        // normal pair is always converted.
        first = tryConvertEVToRSHeaderFooter(evHeaders.tryGetFirst());
        last = tryConvertEVToRSHeaderFooter(evHeaders.tryGetLast());

        HeaderFooter norm = convertEVToRSNormalHeader(evHeaders.getNormal());

        RSReportHeaders rslt = RSReportHeaders.create(evHeaders.getTopSpace(), evHeaders.getBottomSpace(), first, last, norm);

        return rslt;
    }

    private HeaderFooter convertEVToRSNormalHeader(EVHeaderFooter evNormal)
    {
        HeaderFooter nh = HeaderFooter.create(convertEVToRSContent(evNormal.getHeader()), convertEVToRSContent(evNormal.getFooter()));

        return nh;
    }

    private HeaderFooter tryConvertEVToRSHeaderFooter(EVHeaderFooter footerOrNull)
    {
        HeaderFooter hf;
        if (footerOrNull != null)
            hf = HeaderFooter.create(convertEVToRSContent(footerOrNull.getHeader()), convertEVToRSContent(footerOrNull.getFooter()));
        else
            hf = null;

        return hf;
    }

    /// <summary>
    /// Caret (0, 0, Other), no content links and no open link.
    /// </summary>
    private EVImportState createDefaultState()
    {

        EVImportState st = EVImportState.create(
            EVCaret.create(0, 0, EVParElemType.createOther()),
            EVLinkState.create(RSContentLinks.EMPTY, EVCurrentLink.createNone()));

        return st;
    }

    /// <summary>
    /// Hands out increasing numbers as strings, starting at 1: the first call returns "1" and the
    /// next "2".
    /// </summary>
    private class Indexer
    {
        private EVToRSConverter ll;
        private long index;

        public virtual String getNextIndex()
        {
            String s;

            s = java.lang.Long.toString(index++);
            Err.errN(s);

            String rslt = s;

            return rslt;
        }

        internal Indexer(EVToRSConverter a)
        {
            ll = a;
            index = 1L;
        }
        }
    }
}
