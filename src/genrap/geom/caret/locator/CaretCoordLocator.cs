/*
 * Maps an editor caret to a position on a laid-out page, returning either a CaretCoord (x, bottom
 * y and height) or the text line that holds it. A caret has two parts. Its prefix chooses a
 * top-level content of the page by kind and then follows a path of content edges down to one
 * ContentRegion. Its suffix chooses an element region in that content by content position. A
 * table, grid, page break or chart is then resolved through the rectangle of its delimiting sign,
 * and a paragraph through the layout token that covers the pointed text or object. When a caret is
 * "before" a paragraph, or at its first or last line, the lookup restarts from the page with a
 * boundary caret that Bounds derives from the element's node.
 */
using genrap.geom.caret.helper;
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.intf;
using LDOM = genrap.geom.ldom.intf.LDOM;
using genrap.renderschema;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using Rect = genrap.geom.geom_doc.Rect;

namespace genrap.geom.caret.locator
{
    public class CaretCoordLocator
    {
        /// <summary>
        /// Page layout that every lookup starts from; getBegin and getEnd also take the report
        /// model for Bounds from it.
        /// </summary>
        private readonly LDOM.LPageObj layt;
        private readonly bool shift;
        private readonly TextMetrics tm;

        /// <summary>
        /// Private: a locator is created by each static entry point, and its fields stay fixed for
        /// that one lookup.
        /// </summary>
        private CaretCoordLocator(LDOM.LPageObj layt, bool shift, TextMetrics tm)
        {
            this.layt = layt;
            this.shift = shift;
            this.tm = tm;
        }

        /// <summary>
        /// Returns null when the prefix reaches no content region or the suffix matches no element
        /// or token; pointer kinds the code does not handle raise errors through GeomErr or Err
        /// instead.
        /// </summary>
        public static CaretCoord tryFindCaretCoord(LDOM.LPageObj layt, RSCaret caret, bool shift, TextMetrics tm)
        {
            CaretCoordLocator loc = new CaretCoordLocator(layt, shift, tm);
            return loc.tryDoFindCaretCoord(caret);
        }

        /// <summary>
        /// A caret that cannot be located yields 0, the same value as a caret found at x 0.
        /// </summary>
        public static long findCaretX(LDOM.LPageObj obj, RSCaret caret, bool shift, TextMetrics tm)
        {
            CaretCoord cc = tryFindCaretCoord(obj, caret, shift, tm);
            return (cc == null) ? 0 : cc.getX();
        }

        /// <summary>
        /// Only the caret prefix is resolved here, so the result is the left edge of the content
        /// region that holds the caret, whatever its suffix is; 0 when that region is not found.
        /// </summary>
        public static long getAbsoluteParOffsetX(LDOM.LPageObj obj, RSCaret caret, bool shift, TextMetrics tm)
        {
            CaretCoordLocator loc = new CaretCoordLocator(obj, shift, tm);
            LDOM.ContentRegion cr = loc.tryFindContentRegion(obj, caret.getPrefix());
            return (cr == null) ? 0 : cr.getRect().getX();
        }

        public static LDOM.TextLineRegion tryFindTextLineRegion(LDOM.LPageObj layt, RSCaret caret, bool shift,
                                                                TextMetrics tm)
        {
            CaretCoordLocator loc = new CaretCoordLocator(layt, shift, tm);
            return loc.tryDoFindTextLineRegion(caret);
        }

        /// <summary>
        /// Two stages: the prefix gives the content region, then the suffix gives the line in it; a
        /// failure at either stage gives null.
        /// </summary>
        private LDOM.TextLineRegion tryDoFindTextLineRegion(RSCaret caret)
        {
            CaretCoordLocator locator = this;
            LDOM.ContentRegion cr = locator.tryFindContentRegion(layt, caret.getPrefix());
            if (cr != null)
            {
                LDOM.TextLineRegion res = locator.tryFindTextLine(cr, caret.getSufix());
                if (res != null)
                {
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// Same two stages as tryDoFindTextLineRegion, but the second stage yields a coordinate
        /// instead of a line.
        /// </summary>
        private CaretCoord tryDoFindCaretCoord(RSCaret caret)
        {
            CaretCoordLocator locator = this;
            LDOM.ContentRegion cr = locator.tryFindContentRegion(layt, caret.getPrefix());
            if (cr != null)
            {
                CaretCoord res = locator.tryFindCaretCoord(cr, caret.getSufix());
                if (res != null)
                {
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// The report kind picks the top-level content region of the page; the edge path then leads
        /// down from it.
        /// </summary>
        private LDOM.ContentRegion tryFindContentRegion(LDOM.LPageObj page, RSReportContPtr repPtr)
        {
            CaretCoordLocator locator = this;
            LDOM.ContentRegion cr = LPageUtils.tryGetContent(page, repPtr.getKind());
            if (cr != null)
            {
                return locator.tryFindCR(cr, repPtr.getPtr());
            }
            return null;
        }

        /// <summary>
        /// Each call consumes the first edge of the path and recurses on the rest, and an empty
        /// path returns the region reached so far. For example, a two-edge path calls
        /// ContentRegionFinder twice and then returns at size 0. Any edge that finds nothing ends
        /// the walk with null.
        /// </summary>
        private LDOM.ContentRegion tryFindCR(LDOM.ContentRegion region, RSContentPtr ptr)
        {
            CaretCoordLocator locator = this;
            if (ptr.size() == 0)
            {
                return region;
            }
            LDOM.ContentRegion cr = locator.tryFindCREdge(region, ptr.get(0));
            if (cr == null)
            {
                return null;
            }
            return locator.tryFindCR(cr, ptr.remove(0));
        }

        private LDOM.ContentRegion tryFindCREdge(LDOM.ContentRegion region, RSContentEdge edge)
        {
            return ContentRegionFinder.tryFindContentRegion(region, edge);
        }

        /// <summary>
        /// An empty-content pointer is valid only when the content node has no children; its line
        /// is then the first line of the first region, read as a paragraph. In any other case
        /// GeomErr.err() is called and null follows.
        /// </summary>
        private LDOM.TextLineRegion tryFindTextLine(LDOM.ContentRegion cr, RSCaretPtr ptr)
        {
            CaretCoordLocator locator = this;
            if (ptr.isEmptyContent())
            {
                if (cr.getNode().size() == 0)
                {
                    return cr.getRegion(0).asPar().getLine(0);
                }
                GeomErr.err();
                return null;
            }
            if (ptr.isInside())
            {
                return locator.tryFindLine(cr, ptr.asInside().getPos(), ptr.asInside().getElemPtr());
            }
            throw GeomErr.err();
        }

        /// <summary>
        /// An empty-content pointer is treated as "before the element at position 0", so
        /// tryFindCoord's empty-node branch handles it.
        /// </summary>
        private CaretCoord tryFindCaretCoord(LDOM.ContentRegion cr, RSCaretPtr ptr)
        {
            CaretCoordLocator locator = this;
            if (ptr.isEmptyContent())
            {
                return locator.tryFindCoord(cr, 0, RSCaretElemPtr.createBeforeElem());
            }
            if (ptr.isInside())
            {
                return locator.tryFindCoord(cr, ptr.asInside().getPos(), ptr.asInside().getElemPtr());
            }
            throw GeomErr.err();
        }

        /// <summary>
        /// Scans the element regions in order for the first one whose content position equals pos.
        /// count is the number of child nodes in the content node, not the number of regions. The
        /// kind of region and the element pointer then choose how the coordinate is built. Branches
        /// that find nothing leave the loop running over any later region with the same position,
        /// and null comes back when none answers.
        /// </summary>
        private CaretCoord tryFindCoord(LDOM.ContentRegion cr, int pos, RSCaretElemPtr ptr)
        {
            CaretCoordLocator locator = this;
            int count = cr.getNode().size();
            for (int i = 0; i < cr.size(); i++)
            {
                LDOM.ContentElemRegion r = cr.getRegion(i);
                if (r.getContentPos() != pos)
                {
                    continue;
                }
                // With no child nodes, the matching region is read as a paragraph that holds only
                // an empty-content token, whatever the pointer says.
                if (count == 0)
                {
                    return locator.tryFindEmptyContentCoord(r.asPar());
                }
                if (ptr.isBeforeElem())
                {
                    // A table or grid without a before-sign does not return, so scanning goes on
                    // past this region.
                    if (r.isTable())
                    {
                        CaretCoord cc = locator.tryFindBeforeTableCoord(r.asTable());
                        if (cc != null)
                        {
                            return cc;
                        }
                    }
                    else if (r.isGrid())
                    {
                        CaretCoord cc2 = locator.tryFindBeforeGridCoord(r.asGrid());
                        if (cc2 != null)
                        {
                            return cc2;
                        }
                    }
                    else if (r.isPageBr())
                    {
                        return locator.findBeforePageBrCoord(r.asPageBr());
                    }
                    else if (r.isChart())
                    {
                        return locator.findBeforeChartCoord(r.asChart());
                    }
                    else if (r.isPar())
                    {
                        // "Before a paragraph" is resolved as the paragraph's own start caret,
                        // which Bounds computes. The lookup then restarts from the page through
                        // the static entry point, which builds a new locator with the same page,
                        // flag and metrics.
                        return tryFindCaretCoord(layt, locator.getBegin(r), shift, tm);
                    }
                    else
                    {
                        GeomErr.err();
                    }
                }
                else if (ptr.isAfterElem())
                {
                    // Each after-element case returns at once, null included, so a missing
                    // after-sign ends the scan without looking at later regions.
                    if (r.isTable())
                    {
                        return locator.tryFindAfterTableCoord(r.asTable());
                    }
                    if (r.isGrid())
                    {
                        return locator.tryFindAfterGridCoord(r.asGrid());
                    }
                    if (r.isPageBr())
                    {
                        return locator.tryFindAfterPageBrCoord(r.asPageBr());
                    }
                    if (r.isPar())
                    {
                        return locator.tryFindAfterParCoord(r.asPar());
                    }
                    if (r.isChart())
                    {
                        return locator.findAfterChartCoord(r.asChart());
                    }
                    else
                    {
                        GeomErr.err();
                    }
                }
                else if (ptr.isPar())
                {
                    // A paragraph pointer that meets a region that is not a paragraph is skipped,
                    // and scanning goes on.
                    if (r.isPar())
                    {
                        return locator.tryFindCoord(r.asPar(), ptr.asPar());
                    }
                }
                else
                {
                    throw Err.errM(ptr);
                }
            }
            return null;
        }   
        
        /// <summary>
        /// The caret goes at the left edge of the chart's before-sign, with the sign's rectangle
        /// moved into the chart region's frame.
        /// </summary>
        private CaretCoord findBeforeChartCoord(LDOM.ChartRegion region)
    {
        CaretCoordLocator locator = this;
        
        return mkCoord(region.getRegion(), region.getBeforeElemSign().getRect());
    }        private CaretCoord findAfterChartCoord(LDOM.ChartRegion region)
    {
        CaretCoordLocator locator = this;
        
        // The caret goes at the right edge of the after-sign; the chart's own rectangle serves as
        // the base.
        return mkCoordAfter(region.getRect(), region.getAfterElemSign().getRect());
    }

        /// <summary>
        /// Before a page break, the caret sits on the page-break sign itself. There is no null
        /// check here, unlike the optional after-element signs.
        /// </summary>
        private CaretCoord findBeforePageBrCoord(LDOM.PageBrRegion region)
        {
            CaretCoordLocator locator = this;
            CaretCoord res = locator.mkCoord(region.getRegion(),
                                             region.getRgn().getPageBrSign().getRect());
            return res;
        }

        /// <summary>
        /// The after-sign of a page break is optional; without one the result is null.
        /// </summary>
        private CaretCoord tryFindAfterPageBrCoord(LDOM.PageBrRegion region)
        {
            CaretCoordLocator locator = this;
            DelimitingSign sign = region.getRgn().tryGetAfterElemSign();
            return (sign == null) ? null : locator.mkCoord(region.getRegion(), sign.getRect());
        }

        private CaretCoord tryFindAfterGridCoord(LDOM.GridRegion region)
        {
            CaretCoordLocator locator = this;
            DelimitingSign sign = region.getRgn().tryGetAfterElemSign();
            return (sign == null) ? null : locator.mkCoordAfter(region.getRect(), sign.getRect());
        }

        private CaretCoord tryFindBeforeGridCoord(LDOM.GridRegion region)
        {
            CaretCoordLocator locator = this;
            DelimitingSign sign = region.getRgn().tryGetBeforeElemSign();
            return (sign == null) ? null : locator.mkCoord(region.getRegion(), sign.getRect());
        }

        /// <summary>
        /// Sign rectangles are relative to their element region, so the region's origin is added
        /// and the sign's size is kept. The caret x is the left edge. For example, a region at
        /// (100, 200) and a sign at (5, 3, 10, 12) give the rectangle (105, 203, 10, 12), and the
        /// coordinate is x 105, y 215, height 12.
        /// </summary>
        private CaretCoord mkCoord(Region region, Rect rect)
        {
            CaretCoordLocator locator = this;
            Rect r = region.getRect();
            Rect r2 = Rect.create(r.getX() + rect.getX(), r.getY() + rect.getY(), rect.getW(), rect.getH());
            return locator.mkCoord(r2, r2.getX());
        }

        private CaretCoord tryFindAfterTableCoord(LDOM.TableRegion region)
        {
            CaretCoordLocator locator = this;
            DelimitingSign sign = region.getRgn().tryGetAfterElemSign();
            return (sign == null) ? null : locator.mkCoordAfter(region.getRect(), sign.getRect());
        }

        /// <summary>
        /// Puts the caret at the right edge of a sign: base x plus sign x plus sign width. With
        /// base (100, 200) and sign (5, 3, 10, 12), x is 115 and the bottom y is 215. The width
        /// stays in the rectangle, but only x, y and height reach the coordinate.
        /// </summary>
        private CaretCoord mkCoordAfter(Rect @base, Rect rect)
        {
            CaretCoordLocator locator = this;
            Rect res = Rect.create(@base.getX() + rect.getX() + rect.getW(), @base.getY() + rect.getY(), rect.getW(), rect.getH());
            return locator.mkCoord(res, res.getX());
        }

        private CaretCoord tryFindBeforeTableCoord(LDOM.TableRegion region)
        {
            CaretCoordLocator locator = this;
            DelimitingSign sign = region.getRgn().tryGetBeforeElemSign();
            return (sign == null) ? null : locator.mkCoord(region.getRegion(), sign.getRect());
        }

        /// <summary>
        /// getBegin and getEnd differ only in the flag passed to Bounds; each yields a full caret
        /// for the element's node, which can go back into tryDoFindTextLineRegion or
        /// tryFindCaretCoord.
        /// </summary>
        private RSCaret getBegin(LDOM.ContentElemRegion cer)
        {
            return new Bounds(layt.getRdom(), true).getBound(cer.getNode());
        }

        private RSCaret getEnd(LDOM.ContentElemRegion cer)
        {
            return new Bounds(layt.getRdom(), false).getBound(cer.getNode());
        }

        /// <summary>
        /// The line counterpart of tryFindCoord. Unlike tryFindCoord, it has no empty-node case
        /// here and no per-kind sign handling: a chart always maps to its first line, whatever the
        /// pointer says.
        /// </summary>
        private LDOM.TextLineRegion tryFindLine(LDOM.ContentRegion cr, int pos, RSCaretElemPtr ptr)
        {
            CaretCoordLocator locator = this;
            for (int i = 0; i < cr.size(); i++)
            {
                LDOM.ContentElemRegion r = cr.getRegion(i);
                if (r.getContentPos() != pos)
                {
                    continue;
                }
                if (r.isPageBr())
                {
                    // A page break has no text line, so the caret is moved to "before" the element
                    // at the next position; if no region has that position, the result is null.
                    return locator.tryFindLine(cr, pos + 1, RSCaretElemPtr.createBeforeElem());
                }
                if (r.isChart())
                {
                    return r.asChart().getLine(0);
                }
                // Before or after an element maps to the first or last line. The code finds that
                // line by running a full lookup with the element's begin or end caret.
                if (ptr.isBeforeElem())
                {
                    return locator.tryFindFirstLine(r);
                }
                if (ptr.isAfterElem())
                {
                    return locator.tryFindLastLine(r);
                }
                if (ptr.isPar())
                {
                    return locator.tryFindLine(r.asPar(), ptr.asPar());
                }
                throw Err.errM(ptr);
            }
            return null;
        }

        private LDOM.TextLineRegion tryFindLastLine(LDOM.ContentElemRegion cer)
        {
            CaretCoordLocator locator = this;
            return locator.tryDoFindTextLineRegion(locator.getEnd(cer));
        }

        private LDOM.TextLineRegion tryFindFirstLine(LDOM.ContentElemRegion cer)
        {
            CaretCoordLocator locator = this;
            return locator.tryDoFindTextLineRegion(locator.getBegin(cer));
        }

        /// <summary>
        /// Two steps: find the layout token that holds the paragraph position, then turn that token
        /// into a coordinate with findCoord.
        /// </summary>
        private CaretCoord tryFindCoord(LDOM.ParRegion region, RSCaretParPtr ptr)
        {
            CaretCoordLocator locator = this;
            LDOM.LTokenObj token = locator.tryFindToken(region, ptr);
            if (token == null)
            {
                return null;
            }
            return locator.findCoord(token, ptr);
        }

        /// <summary>
        /// "After a paragraph" is placed at the paragraph-end token's bound, with the flag set to
        /// false.
        /// </summary>
        private CaretCoord tryFindAfterParCoord(LDOM.ParRegion par)
        {
            CaretCoordLocator locator = this;
            LDOM.LTokenObj token = locator.tryFindParEndToken(par);
            if (token == null)
            {
                return null;
            }
            return locator.mkCoord(token, false);
        }

        /// <summary>
        /// An empty paragraph has no text, so its empty-content token gives the bound, with the
        /// flag set to true.
        /// </summary>
        private CaretCoord tryFindEmptyContentCoord(LDOM.ParRegion region)
        {
            CaretCoordLocator locator = this;
            LDOM.LTokenObj token = locator.tryFindEmptyContentToken(region);
            if (token == null)
            {
                return null;
            }
            return locator.mkCoord(token, true);
        }

        /// <summary>
        /// Lines and tokens are walked in layout order, and the first empty-content token wins.
        /// </summary>
        private LDOM.LTokenObj tryFindEmptyContentToken(LDOM.ParRegion region)
        {
            CaretCoordLocator locator = this;
            for (int i = 0; i < region.size(); i++)
            {
                LDOM.TextLineRegion tl = region.getLine(i);
                for (int j = 0; j < tl.size(); j++)
                {
                    LDOM.LTokenObj t = tl.getToken(j);
                    if (locator.isEmptyContentToken(t))
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches by equality with a freshly made empty-content pointer, not by a kind test.
        /// </summary>
        private bool isEmptyContentToken(LDOM.LTokenObj token)
        {
            TokenPtr ptr = token.getToken().getPtr();
            return ptr.eq(TokenPtr.createEmptyContent());
        }

        /// <summary>
        /// The end of a paragraph uses the end token's bound with the flag true. A text position
        /// gets its x from inside the token. An object position uses the token bound chosen by
        /// side.
        /// </summary>
        private CaretCoord findCoord(LDOM.LTokenObj token, RSCaretParPtr ptr)
        {
            CaretCoordLocator locator = this;

            if (ptr.isParEnd())
            {
                return locator.mkCoord(token, true);
            }
            if (ptr.isInside())
            {
                RSParElemPtr ep = ptr.asInside().getParElemPtr();
                if (ep.isTextPos())
                {
                    RSParTextPtr index = ep.asTextPos();
                    return locator.findTextCoordInToken(token, index.getCharPos(), index.getSide(), tm);
                }
                if (ep.isOther())
                {
                    return locator.findOtherCoordInToken(token, ep.asOther());
                }
                throw Err.errM(ep);
            }
            throw GeomErr.err();
        }

        /// <summary>
        /// A line is found as the parent of the token that tryFindToken returns for the paragraph
        /// pointer.
        /// </summary>
        private LDOM.TextLineRegion tryFindLine(LDOM.ParRegion region, RSCaretParPtr ptr)
        {
            CaretCoordLocator locator = this;
            LDOM.LTokenObj t = locator.tryFindToken(region, ptr);
            return (t == null) ? null : t.getParent();
        }

        /// <summary>
        /// Chooses the token search from the paragraph pointer: the end of the paragraph, a
        /// character in a text element, or an object-level position within element parPos.
        /// </summary>
        private LDOM.LTokenObj tryFindToken(LDOM.ParRegion region, RSCaretParPtr ptr)
        {
            CaretCoordLocator locator = this;
            if (ptr.isParEnd())
            {
                return locator.tryFindParEndToken(region);
            }
            if (ptr.isInside())
            {
                RSCaretElemPar inside = ptr.asInside();
                int parPos = inside.getParPos();
                RSParElemPtr ep = inside.getParElemPtr();
                if (ep.isTextPos())
                {
                    RSParTextPtr index = ep.asTextPos();
                    return locator.tryFindTextToken(region, parPos, index.getCharPos(), index.getSide());
                }
                if (ep.isOther())
                {
                    return locator.tryFindOtherToken(region, parPos, ep.asOther());
                }
                throw Err.errM(ep);
            }
            throw Err.errM(ptr);
        }

        /// <summary>
        /// The first token that isParEndToken accepts, walking lines then tokens in order; null if
        /// the paragraph has none.
        /// </summary>
        private LDOM.LTokenObj tryFindParEndToken(LDOM.ParRegion region)
        {
            CaretCoordLocator locator = this;
            for (int i = 0; i < region.size(); i++)
            {
                LDOM.TextLineRegion tl = region.getLine(i);
                for (int j = 0; j < tl.size(); j++)
                {
                    LDOM.LTokenObj t = tl.getToken(j);
                    if (locator.isParEndToken(t))
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Every token kind is named on purpose: known kinds other than paragraph end give false,
        /// and an unknown kind raises an error. A new token kind must be added here, as well as in
        /// isOtherToken, tryGetTextPtr, findOtherCoordInToken and findTextCoordInToken.
        /// </summary>
        private bool isParEndToken(LDOM.LTokenObj token)
        {
            TokenPtr ptr = token.getToken().getPtr();
            if (ptr.isParEnd())
            {
                return true;
            }
            if (ptr.isBr() ||
                ptr.isEmptyContent() ||
                ptr.isHTab() ||
                ptr.isImage() ||
                ptr.isPagebr() ||
                ptr.isText() || ptr.isParBrSym() || ptr.isAnchor() || ptr.isBarcode())
            {
                return false;
            }
            throw GeomErr.errM(ptr);
        }

        /// <summary>
        /// Same first-match walk as tryFindParEndToken, with isOtherToken as the test.
        /// </summary>
        private LDOM.LTokenObj tryFindOtherToken(LDOM.ParRegion region, int parPos, Side side)
        {
            CaretCoordLocator locator = this;
            for (int i = 0; i < region.size(); i++)
            {
                LDOM.TextLineRegion tl = region.getLine(i);
                for (int j = 0; j < tl.size(); j++)
                {
                    LDOM.LTokenObj t = tl.getToken(j);
                    if (locator.isOtherToken(t, parPos, side))
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-match walk, with the inclusive character range test of isTextToken.
        /// </summary>
        private LDOM.LTokenObj tryFindTextToken(LDOM.ParRegion region, int parPos, int charPos, Side side)
        {
            CaretCoordLocator locator = this;
            for (int i = 0; i < region.size(); i++)
            {
                LDOM.TextLineRegion tl = region.getLine(i);
                for (int j = 0; j < tl.size(); j++)
                {
                    LDOM.LTokenObj t = tl.getToken(j);
                    if (locator.isTextToken(t, parPos, charPos, side))
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Object tokens match by paragraph element position alone. A text element split over
        /// several tokens matches only the token at its edge. For element text of length 5 in
        /// tokens [0..2] and [3..4], Left matches the token starting at 0 and Right matches the
        /// token ending at 4.
        /// </summary>
        private bool isOtherToken(LDOM.LTokenObj token, int parPos, Side side)
        {
            CaretCoordLocator locator = this;
            TokenPtr ptr = token.getToken().getPtr();
            if (ptr.isParEnd())
            {
                return false;
            }
            if (ptr.isBarcode())
            {
                return ptr.asBarcode().getParPos() == parPos;
            }
            if (ptr.isAnchor())
            {
                return ptr.asAnchor().getParPos() == parPos;
            }
            if (ptr.isBr())
            {
                return ptr.asBr().getParPos() == parPos;
            }
            if (ptr.isHTab())
            {
                return ptr.asHTab().getParPos() == parPos;
            }
            if (ptr.isPagebr())
            {
                return ptr.asPagebr().getParPos() == parPos;
            }
            if (ptr.isText())
            {
                if (ptr.asText().getParPos() == parPos)
                {
                    if (side.isLeft())
                    {
                        return ptr.asText().getCharStart() == 0;
                    }
                    if (side.isRight())
                    {
                        int len = locator.getVarTextLen(ptr.asText());
                        // A zero-length text element has no last character, so on the Right side
                        // any of its tokens matches.
                        return ptr.asText().getCharEnd() == len - 1 || len == 0;
                    }
                    throw Err.errM(side);
                }
                return false;
            }
            if (ptr.isImage())
            {
                return ptr.asImage().getParPos() == parPos;
            }
            if (ptr.isEmptyContent())
            {
                return false;
            }
            if (ptr.isParBrSym())
            {
                return false;
            }
            throw Err.errM(ptr);
        }

        /// <summary>
        /// Every recognised non-text kind and text tokens build the coordinate the same way: the
        /// token bound, with the flag taken from the side. Paragraph-end and empty-content tokens
        /// are rejected as errors.
        /// </summary>
        private CaretCoord findOtherCoordInToken(LDOM.LTokenObj token, Side side)
        {
            CaretCoordLocator locator = this;
            TokenPtr ptr = token.getToken().getPtr();
            if (ptr.isBr() || ptr.isPagebr() || ptr.isImage() || ptr.isHTab() ||
                ptr.isParBrSym()|| ptr.isAnchor() || ptr.isBarcode())
            {
                return locator.mkCoord(token, isLeft(side));
            }
            else if (ptr.isText())
            {
                return locator.mkCoord(token, isLeft(side));
            }

            if (ptr.isParEnd() || ptr.isEmptyContent())
            {
                throw GeomErr.err();
            }

            throw Err.errM(ptr);
        }

        /// <summary>
        /// Left maps to true and Right to false; any other Side raises an error.
        /// </summary>
        private static bool isLeft(Side side)
        {
            if (side.isLeft())
            {
                return true;
            }
            if (side.isRight())
            {
                return false;
            }
            throw Err.errM(side);
        }

        private int getVarTextLen(TokenTextPtr ptr)
        {
            int res = ptr.getParElemTextLen();
            return res;
        }

        /// <summary>
        /// The character range is inclusive at both ends. A token covering characters 3..7 matches
        /// charPos 3 through 7 but not 8.
        /// </summary>
        private bool isTextToken(LDOM.LTokenObj token, int parPos, int charPos, Side side)
        {
            TokenPtr ptr = token.getToken().getPtr();
            TokenTextPtr text = tryGetTextPtr(ptr);
            return (text != null) && parPos == text.getParPos() && charPos >= text.getCharStart() &&
                   charPos <= text.getCharEnd();
        }

        /// <summary>
        /// Only text tokens give a text pointer. The empty branches list the other known kinds,
        /// which fall through to null, while an unlisted kind raises an error.
        /// </summary>
        private static TokenTextPtr tryGetTextPtr(TokenPtr ptr)
        {
            TokenTextPtr res;
            if (ptr.isParEnd())
            {
            }
            else if (ptr.isBr())
            {
            }
            else if (ptr.isHTab())
            {
            }
            else if (ptr.isPagebr())
            {
            }
            else if (ptr.isText())
            {
                res = ptr.asText();
                return res;
            }
            else if (ptr.isImage())
            {
            }
            else if (ptr.isEmptyContent() || ptr.isAnchor())
            {
            }
            else if (ptr.isParBrSym())
            {
            }
            else if (ptr.isBarcode())
            {
            }

            else
            {
                throw Err.errM(ptr);
            }
            res = null;
            return res;
        }

        /// <summary>
        /// Only text tokens are expected here. The x offset is the character's index within the
        /// token, and the Right side adds 1 so the caret falls after that character. For example, a
        /// token starting at character 3 with charPos 5 on the Right side gives offset 3. That
        /// offset goes to getTextX with the text metrics.
        /// </summary>
        private CaretCoord findTextCoordInToken(LDOM.LTokenObj token, int charPos, Side side, TextMetrics tm)
        {
            CaretCoordLocator locator = this;
            int res = 0;
            TokenPtr ptr = token.getToken().getPtr();
            if (ptr.isParEnd())
            {
                GeomErr.err();
            }
            else if (ptr.isBr() || ptr.isAnchor())
            {
                GeomErr.err();
            }
            else if (ptr.isHTab())
            {
                GeomErr.err();
            }
            else if (ptr.isPagebr())
            {
                GeomErr.err();
            }
            else if (ptr.isText())
            {
                res = charPos - ptr.asText().getCharStart();
            }
            else if (ptr.isImage())
            {
                GeomErr.err();
            }
            else if (ptr.isEmptyContent())
            {
                GeomErr.err();
            }
            else if (ptr.isParBrSym())
            {
                GeomErr.err();
            }
            else if (ptr.isBarcode())
            {
                GeomErr.err();
            }
            else
            {
                throw Err.errM(ptr);
            }
            if (side.isLeft())
            {
            }
            else if (side.isRight())
            {
                res++;
            }
            else
            {
                throw Err.errM(side);
            }
            return locator.mkCoord(token.getRegion(), token.getTextX(res, tm));
        }

        /// <summary>
        /// The x comes from LTokenDirHelper for the token and the flag; the vertical placement
        /// comes from the token's region.
        /// </summary>
        private CaretCoord mkCoord(LDOM.LTokenObj token, bool before)
        {
            CaretCoordLocator locator = this;
            return locator.mkCoord(token.getRegion(), LTokenDirHelper.getBound(token, before));
        }

        private CaretCoord mkCoord(Region region, long x)
        {
            CaretCoordLocator locator = this;
            return locator.mkCoord(region.getRect(), x);
        }

        /// <summary>
        /// A coordinate stores the bottom of the rectangle as its y, together with the rectangle's
        /// height. For example, y 200 and height 12 give y 212 and height 12.
        /// </summary>
        private CaretCoord mkCoord(Rect rect, long x)
        {
            return CaretCoord.create(x, rect.getY() + rect.getH(), rect.getH());
        }
    }
}
