/*
 * Finds the next or previous match of a text in a report, starting at the current caret and
 * walking the node tree in document order or its reverse. The public find fixes the start caret.
 * The instance then normalizes the search text and dispatches on the caret's region: main content,
 * a header or a footer. Content is walked element by element, descending into tables and grids,
 * down to paragraphs, where ParSearcher does the matching once the paragraph's range has been
 * compared with the caret. The caret and its paragraph kind are shared mutable state: moving into
 * a footer or header replaces both together, so later paragraph comparisons use the new start.
 */
#pragma warning disable 1591
namespace genrap.geom.search
{



public class DocumentSearcher
{
    
    /// <summary>
    /// A single not-found result, reused by the search methods instead of creating new ones.
    /// </summary>
    private static readonly genrap.geom.intf.types.SearchResult NOT_FOUND = genrap.geom.intf.types.SearchResult.createNotFound();
    
    private readonly genrap.geom.rdom.@base.Report report;
    
    /// <summary>
    /// True for forward search; it sets the walk order of every loop and which side of the caret
    /// counts as ahead.
    /// </summary>
    private readonly bool fwd;
    
    /// <summary>
    /// Start point of the search; reassigned when the search moves from a header into its footer or
    /// back.
    /// </summary>
    private genrap.reportschema.selAndPtrs.RSCaret caret;
    
    /// <summary>
    /// Recomputed from report and caret each time the caret changes, so the two stay consistent.
    /// </summary>
    private genrap.geom.search.types.ParCaretKind caretKind;
    
    private readonly bool caseSens;
    
    private DocumentSearcher(
                genrap.geom.intf.types.ReportWithData rd, 
                bool fwd, 
                genrap.reportschema.selAndPtrs.RSCaret caret, 
                bool caseSens)
    {
        report = new genrap.geom.rdom.@base.Report(rd);
        this.fwd = fwd;
        this.caret = caret;
        caretKind = ParCaretHelper.getParCaretKind(report, caret);
        this.caseSens = caseSens;
    }
    
    /// <summary>
    /// The two ends of the selection are first put in order. Forward search then starts at the
    /// later end and backward search at the earlier one, so the selected text itself is not matched
    /// again.
    /// </summary>
    public static genrap.geom.intf.types.SearchResult find(genrap.geom.intf.types.ReportWithData rd, bool fwd, genrap.geom.intf.types.CaretPos caretPos, string text, bool caseSens)
    {
        genrap.reportschema.selAndPtrs.RSCaret beg = caretPos.getBeg();
        genrap.reportschema.selAndPtrs.RSCaret end = caretPos.getEnd();
        if (ParCaretHelper.isLess(end, beg))
        {
            beg = caretPos.getEnd();
            end = caretPos.getBeg();
        }
        genrap.reportschema.selAndPtrs.RSCaret startCaret = (fwd?end:beg);
        DocumentSearcher searcher = new DocumentSearcher(rd, fwd, startCaret, caseSens);
        return searcher.find(text);
    }
    
    
    private genrap.geom.intf.types.SearchResult findInHeader(genrap.geom.rdom.intf.RDOM.GridNode gnode, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher d = this;
        a = DocumentSearcher.NOT_FOUND;
        if (gnode.hasHeader())
        {
            // Forward scans columns from 0 up to the last, backward from the last down to 0. The
            // bounds test ends either direction, and a grid with zero columns gets no pass.
            for (int j = (d.fwd?0:(gnode.getNumCols() - 1)); ((j >= 0) 
                        && (j < gnode.getNumCols())); j += (d.fwd?1:-1))
            {
                // Only header row 0 is searched.
                a = d.find(gnode.getHeaderCell(j, 0), text);
                if (d.isFound(a))
                {
                    return a;
                }
            }
        }
        return a;
    }
    
    private genrap.geom.intf.types.SearchResult findInFooter(genrap.geom.rdom.intf.RDOM.GridNode gnode, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher d = this;
        a = DocumentSearcher.NOT_FOUND;
        if (gnode.hasFooter())
        {
            for (int j = (d.fwd?0:(gnode.getNumCols() - 1)); ((j >= 0) 
                        && (j < gnode.getNumCols())); j += (d.fwd?1:-1))
            {
                // The footer cell is requested with the grid's last row index.
                a = d.find(gnode.getFooterCell(j, (gnode.getNumRows() - 1)), text);
                if (d.isFound(a))
                {
                    return a;
                }
            }
        }
        return a;
    }
    
    /// <summary>
    /// Forward order is header, detail rows, then footer; backward order is footer, detail rows,
    /// then header. The search stops at the first match.
    /// </summary>
    private genrap.geom.intf.types.SearchResult find(genrap.geom.rdom.intf.RDOM.GridNode gnode, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher c = this;
        a = DocumentSearcher.NOT_FOUND;
        if (c.fwd)
        {
            a = c.findInHeader(gnode, text);
        }
        else
        {
            a = c.findInFooter(gnode, text);
        }
        if (c.isFound(a))
        {
            return a;
        }
        a = c.findAtDetail(gnode, text);
        if (c.isFound(a))
        {
            return a;
        }
        if (c.fwd)
        {
            a = c.findInFooter(gnode, text);
        }
        else
        {
            a = c.findInHeader(gnode, text);
        }
        return a;
    }
    
    private genrap.geom.intf.types.SearchResult findAtDetail(genrap.geom.rdom.intf.RDOM.GridNode gnode, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher g = this;
        a = DocumentSearcher.NOT_FOUND;
        // Example: with 3 rows, forward visits rows 0, 1 and 2, and backward visits 2, 1 and 0.
        for (int j = (g.fwd?0:(gnode.getNumRows() - 1)); ((j >= 0) 
                    && (j < gnode.getNumRows())); j += (g.fwd?1:-1)) {
            a = g.findAtRow(gnode, j, text);
            if (g.isFound(a)) {
                return a;
            }
        }
        return a;
    }
    
    private genrap.geom.intf.types.SearchResult findAtRow(genrap.geom.rdom.intf.RDOM.GridNode gnode, int y, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher g = this;
        a = DocumentSearcher.NOT_FOUND;
        for (int j = (g.fwd?0:(gnode.getNumCols() - 1)); ((j >= 0) 
                    && (j < gnode.getNumCols())); j += (g.fwd?1:-1)) {
            a = g.find(gnode.getDetailCell(j, y), text);
            if (g.isFound(a)) {
                return a;
            }
        }
        return a;
    }
    
    /// <summary>
    /// The paragraph's full range is compared with the caret. Forward search scans paragraphs
    /// reported as before or containing the caret and skips those reported as after; backward
    /// search does the mirror. Any other comparison result raises an error.
    /// </summary>
    private genrap.geom.intf.types.SearchResult find(genrap.geom.rdom.intf.RDOM.ParNode pnode, string text)
    {
        genrap.geom.intf.types.CaretPos range = ParCaretHelper.mkParRange(pnode);
        genrap.geom.search.types.CaretRangePos rangePos = ParCaretHelper.cmpCarets(range.getBeg(), range.getEnd(), this.caret);
        if (fwd)
        {
            if ((rangePos.isBefore() 
                        || rangePos.isInside())) {
                // ParSearcher gets the comparison result and caret kind so it can begin matching
                // at the caret when the caret lies inside this paragraph.
                return ParSearcher.find(pnode, fwd, caseSens, caretKind, rangePos, text);
            }
            else
            {
                if (rangePos.isAfter())
                {
                    return DocumentSearcher.NOT_FOUND;
                }
            }
        }
        else
        {
            if (rangePos.isBefore())
            {
                return DocumentSearcher.NOT_FOUND;
            }
            if ((rangePos.isInside() 
                        || rangePos.isAfter())) {
                return ParSearcher.find(pnode, fwd, caseSens, caretKind, rangePos, text);
            }
        }
        throw ocean.common.Err.errM(((object)(rangePos)));
    }
    
    private genrap.geom.intf.types.SearchResult find(genrap.geom.rdom.intf.RDOM.TableNode tnode, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher g = this;
        genrap.geom.intf.types.SearchResult res = DocumentSearcher.NOT_FOUND;
        for (int j = (g.fwd?0:(tnode.getNumRows() - 1)); ((j >= 0) 
                    && (j < tnode.getNumRows())); j += (g.fwd?1:-1)) {
            res = g.findAtRow(tnode, j, text);
            if (g.isFound(res)) {
                return res;
            }
        }
        a = res;
        return a;
    }
    
    private genrap.geom.intf.types.SearchResult findAtRow(genrap.geom.rdom.intf.RDOM.TableNode tnode, int y, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher h = this;
        a = DocumentSearcher.NOT_FOUND;
        for (int j = (h.fwd?0:(tnode.getNumCols() - 1)); ((j >= 0) 
                    && (j < tnode.getNumCols())); j += (h.fwd?1:-1)) {
            // Covered cells return null and are skipped, leaving the previous result in place.
            genrap.geom.rdom.intf.RDOM.ContentNode cnode = tnode.tryGetCell(j, y);
            if ((cnode != null)) {
                a = h.find(cnode, text);
            }
            if (h.isFound(a)) {
                return a;
            }
        }
        return a;
    }
    
    /// <summary>
    /// Tables, paragraphs and grids are searched. Page breaks and charts hold nothing to search and
    /// give not found.
    /// </summary>
    private genrap.geom.intf.types.SearchResult find(genrap.geom.rdom.intf.RDOM.ContentElemNode cenode, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher b = this;
        if (cenode.isTable())
        {
            a = b.find(cenode.asTable(), text);
            return a;
        }
        else
        {
            if (cenode.isPar())
            {
                a = b.find(cenode.asPar(), text);
                return a;
            }
            else
            {
                if (cenode.isGrid())
                {
                    a = b.find(cenode.asGrid(), text);
                    return a;
                }
                else
                {
                    if ((cenode.isPageBr() 
                                || cenode.isChart()))
                    {
                    }
                    else
                    {
                        genrap.geom.common.GeomErr.err();
                    }
                }
            }
        }
        a = DocumentSearcher.NOT_FOUND;
        return a;
    }
    
    private genrap.geom.intf.types.SearchResult find(genrap.geom.rdom.intf.RDOM.ContentNode cnode, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher g = this;
        a = DocumentSearcher.NOT_FOUND;
        for (int j = (g.fwd?0:(cnode.size() - 1)); ((j >= 0) 
                    && (j < cnode.size())); j += (g.fwd?1:-1)) {
            a = g.find(cnode.getElem(j), text);
            if (g.isFound(a)) {
                return a;
            }
        }
        return a;
    }
    
    /// <summary>
    /// Returns null, not a not-found result, when the report has no such header, so callers can
    /// tell a missing region from a fruitless search. With changeCaret set, the caret moves to the
    /// header's document bound for the search direction, so the whole header is scanned.
    /// </summary>
    private genrap.geom.intf.types.SearchResult tryFindInHeader(genrap.geom.rdom.intf.RDOM.ReportRoot root, string text, genrap.reportschema.selAndPtrs.HeadersPtr hp, bool changeCaret)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher c = this;
        genrap.geom.rdom.intf.RDOM.ContentNode gnode = root.tryGetHeader(hp);
        if ((gnode == null))
        {
            a = null;
        }
        else
        {
            if (changeCaret)
            {
                this.caret = genrap.geom.caret.helper.Bounds.getDocBound(report, genrap.reportschema.selAndPtrs.ReportElemPtr.createHeader(hp), fwd);
                caretKind = ParCaretHelper.getParCaretKind(report, this.caret);
            }
            a = c.find(gnode, text);
        }
        return a;
    }
    
    private genrap.geom.intf.types.SearchResult tryFindInFooter(genrap.geom.rdom.intf.RDOM.ReportRoot root, string text, genrap.reportschema.selAndPtrs.HeadersPtr hp, bool changeCaret)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher c = this;
        genrap.geom.rdom.intf.RDOM.ContentNode gnode = root.tryGetFooter(hp);
        if ((gnode == null))
        {
            a = null;
        }
        else
        {
            if (changeCaret)
            {
                this.caret = genrap.geom.caret.helper.Bounds.getDocBound(report, genrap.reportschema.selAndPtrs.ReportElemPtr.createFooter(hp), fwd);
                caretKind = ParCaretHelper.getParCaretKind(report, this.caret);
            }
            a = c.find(gnode, text);
        }
        return a;
    }
    
    /// <summary>
    /// Searches the header holding the caret first. If nothing is found there, forward search
    /// continues into the footer of the same kind from that footer's bound, while backward search
    /// stops. A missing header or footer counts as not found.
    /// </summary>
    private genrap.geom.intf.types.SearchResult findFromHeader(genrap.geom.rdom.intf.RDOM.ReportRoot root, genrap.reportschema.selAndPtrs.HeadersPtr hp, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher d = this;
        genrap.geom.intf.types.SearchResult res = d.tryFindInHeader(root, text, hp, false);
        genrap.geom.intf.types.SearchResult r;
        if ((res == null))
        {
            a = DocumentSearcher.NOT_FOUND;
        }
        else
        {
            if (d.isFound(res))
            {
                a = res;
            }
            else
            {
                r = null;
                if (d.fwd)
                {
                    r = d.tryFindInFooter(root, text, hp, true);
                }
                if ((r == null))
                {
                    a = DocumentSearcher.NOT_FOUND;
                }
                else
                {
                    a = r;
                }
            }
        }
        return a;
    }
    /// <summary>
    /// Mirror of findFromHeader: backward search continues from the footer into the header of the
    /// same kind, and forward search stops.
    /// </summary>
    private genrap.geom.intf.types.SearchResult findFromFooter(genrap.geom.rdom.intf.RDOM.ReportRoot root, genrap.reportschema.selAndPtrs.HeadersPtr hp, string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher d = this;
        genrap.geom.intf.types.SearchResult res = d.tryFindInFooter(root, text, hp, false);
        genrap.geom.intf.types.SearchResult r;
        if ((res == null))
        {
            a = DocumentSearcher.NOT_FOUND;
        }
        else
        {
            if (d.isFound(res))
            {
                a = res;
            }
            else
            {
                r = null;
                if ((!d.fwd))
                {
                    r = d.tryFindInHeader(root, text, hp, true);
                }
                if ((r == null))
                {
                    a = DocumentSearcher.NOT_FOUND;
                }
                else
                {
                    a = r;
                }
            }
        }
        return a;
    }
    
    /// <summary>
    /// The text is normalized once here, before any matching. A caret in the main content searches
    /// only the main content; a caret in a header or footer searches only that region and its
    /// paired header or footer.
    /// </summary>
    private genrap.geom.intf.types.SearchResult find(string text)
    {
        genrap.geom.intf.types.SearchResult a;
        DocumentSearcher d = this;
        genrap.geom.rdom.intf.RDOM.ReportRoot root = report.getRoot();
        text = d.processText(text);
        genrap.reportschema.selAndPtrs.ReportElemPtr kind = caret.getPrefix().getKind();
        if (kind.isMainContent())
        {
            a = d.find(root.getContent(), text);
        }
        else
        {
            if (kind.isFooter())
            {
                a = d.findFromFooter(root, kind.asFooter(), text);
            }
            else
            {
                if (kind.isHeader())
                {
                    a = d.findFromHeader(root, kind.asHeader(), text);
                }
                else
                {
                    throw ocean.common.Err.errM(((object)(kind)));
                }
            }
        }
        return a;
    }
    
    /// <summary>
    /// Returns the index of the first non-whitespace character at or after startPos, or textLen if
    /// there is none.
    /// </summary>
    private int processWS(string text, int textLen, int startPos)
    {
        int j = startPos;
        for (; ((j < textLen) 
                    && ocean.common.StringHelper.isWhitespace(com.ms.vjsharp.lang.StringImpl.charAt(text, j))); j++) {
        }
        return j;
    }
    
    /// <summary>
    /// Returns the index of the first whitespace character at or after startPos, or textLen if
    /// there is none.
    /// </summary>
    private int processNonWS(string text, int textLen, int startPos)
    {
        int j = startPos;
        for (; ((j < textLen) 
                    && (!ocean.common.StringHelper.isWhitespace(com.ms.vjsharp.lang.StringImpl.charAt(text, j)))); j++) {
        }
        return j;
    }
    
    /// <summary>
    /// Collapses every run of whitespace into one space, drops leading and trailing whitespace, and
    /// lowercases the text when the search is case-insensitive. Example: "  Foo   bar " becomes
    /// "Foo bar", and then "foo bar" when caseSens is false.
    /// </summary>
    public virtual string processText(string text)
    {
        DocumentSearcher i = this;
        java.lang.StringBuffer newText = new java.lang.StringBuffer();
        int textLen = com.ms.vjsharp.lang.StringImpl.length(text);
        int wordStart = 0;
        int wordEnd = 0;
        int words = 0;
        for (int ix = 0; (ix < textLen); ) {
            ix = i.processWS(text, textLen, ix);
            if ((ix < textLen)) {
                wordStart = ix;
            }
            else {
                break;
            }
            ix = i.processNonWS(text, textLen, ix);
            wordEnd = ix;
            string word = com.ms.vjsharp.lang.StringImpl.substring(text, wordStart, wordEnd);
            // words holds the total length of the words already appended, so it is above zero from
            // the second word on, and one space goes before each later word.
            if ((words > 0)) {
                newText.append(" ");
            }
            newText.append(word);
            words += com.ms.vjsharp.lang.StringImpl.length(word);
        }
        text = newText.ToString();
        if ((!i.caseSens)) {
            text = ocean.common.StringHelper.toLowerCase(text);
        }
        return text;
    }
    
    /// <summary>
    /// A result that reports neither found nor not found raises an error.
    /// </summary>
    private bool isFound(genrap.geom.intf.types.SearchResult res)
    {
        bool a;
        if (res.isNotFound())
        {
            a = false;
        }
        else
        {
            if (res.isFound())
            {
                a = true;
            }
            else
            {
                throw ocean.common.Err.errM(((object)(res)));
            }
        }
        return a;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
        return base.MemberwiseClone();
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
    }
}
}
#pragma warning restore 1591
