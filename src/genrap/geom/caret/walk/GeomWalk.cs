/*
 * Computes caret destinations for keyboard navigation in the laid-out report: page up or down by a
 * given height, jumping to the start of another page, moving to a line's start or end, and moving
 * one line up or down. Most entry points first resolve the current caret into layout geometry
 * through CaretCoordLocator, then turn a point or a line back into a caret through
 * CaretPtrLocator, CaretBuilder or VerticalWalk. A null result means no move was found.
 * getLineBound is also used by LineSelector to build line selections, so a change to how bounds
 * are chosen changes selection too.
 */
namespace genrap.geom.caret.walk
{
	public class GeomWalk
	{

		public static genrap.reportschema.selAndPtrs.RSCaret tryMovePageVert(genrap.geom.ldom.intf.LDOM.LPageObj layt, genrap.reportschema.selAndPtrs.RSCaret caret, bool shift, genrap.geom.intf.types.PageMoveArgs args, bool down, genrap.geom.ldom.intf.LDOM.LPageObj nextPageOrNull, genrap.geom.common.TextMetrics tm)
		{
			// Find the caret's coordinate on this page; if the locator cannot place the caret,
			// there is no move.
			genrap.renderschema.CaretCoord coord = genrap.geom.caret.locator.CaretCoordLocator.tryFindCaretCoord(layt, caret, shift, tm);
			if ((object)coord == null)
			{
				return null;
			}
			long xx = args.getX();
			// The target y is the caret's y shifted by the move height: moving up subtracts it and
			// moving down adds it. The x comes from args, not from the caret's coordinate.
			long yy = coord.getY() + (!down ? -args.getH() : args.getH());
			long page_h = layt.getPageHeight();
			// A target above the page top wraps down by one page height and switches to
			// nextPageOrNull. For example, with page_h 1000, caret y 200 and h 500 moving up, the
			// target is -300, which becomes 700 on that page. The loop repeats if h is more than
			// one page.
			while (yy < 0)
			{
				yy += page_h;
				layt = nextPageOrNull;
			}
			// A target at or below the page height wraps the same way, so a y of exactly page_h
			// becomes 0.
			while (yy >= page_h)
			{
				yy -= page_h;
				layt = nextPageOrNull;
			}
			// If the wrap switched to a null page, tryGetResult returns null.
			return tryGetResult(layt, xx, yy, caret, tm);
		}

		private static genrap.reportschema.selAndPtrs.RSCaret tryGetResult(genrap.geom.ldom.intf.LDOM.LPageObj laytOrNull, long x, long y, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.geom.common.TextMetrics tm)
		{
			if (laytOrNull == null)
			{
				return null;
			}
			// Hit-test (x, y) on the page, passing along whether the original caret sits in a
			// header or a footer.
			return genrap.geom.caret.locator.CaretPtrLocator.tryFindCaret(laytOrNull, x, y, false, isHFEdited(caret), tm);
		}

		private static bool isHFEdited(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			// Main content maps to false, and both footer and header map to true; any other kind
			// throws.
			genrap.reportschema.selAndPtrs.ReportElemPtr kind = caret.getPrefix().getKind();
			if (kind.isMainContent())
			{
				return false;
			}
			else if (kind.isFooter())
			{
				return true;
			}
			else if (kind.isHeader())
			{
				return true;
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
		}

		public static genrap.reportschema.selAndPtrs.RSCaret movePage(genrap.geom.ldom.intf.LDOM.LPageObj layt, genrap.reportschema.selAndPtrs.RSCaret caret, bool shift, bool next, genrap.geom.ldom.intf.LDOM.LPageObj nextPageOrNull)
		{
			// With no target page, the original caret is returned rather than null.
			if (nextPageOrNull == null)
			{
				return caret;
			}
			// Otherwise jump to the first caret position of the target page, passing along the
			// content kind of the current caret.
			return getPageStart(nextPageOrNull, caret.getPrefix().getKind());
		}

		private static genrap.reportschema.selAndPtrs.RSCaret getPageStart(genrap.geom.ldom.intf.LDOM.LPageObj page, genrap.reportschema.selAndPtrs.ReportElemPtr kind)
		{
			// A page break at the very start of the page's main content takes priority, and the
			// caret goes before it.
			genrap.reportschema.selAndPtrs.RSCaret caret = tryFindPageBrOnPage(page);
			if ((object)caret != null)
			{
				return caret;
			}
			// Descend into first non-empty cells until the first element is a paragraph, page
			// break or chart, or the region is empty.
			genrap.geom.ldom.intf.LDOM.ContentRegion rgn = getBeginRegion(page, kind);
			if (rgn.size() == 0)
			{
				// An empty region gets a before-element caret at position 0.
				return genrap.geom.common.CaretBuilder.mkCaret(rgn.getRgn().getPtr(), 0, genrap.geom.common.CaretBuilder.mkBeforeElem());
			}
			genrap.geom.ldom.intf.LDOM.ContentElemRegion locRegion = rgn.getRegion(0);
			// getStart calls asPar, so a chart or page break as the first element gets a caret
			// before that element instead.
			if (locRegion.isPageBr() || locRegion.isChart())
			{
				return genrap.geom.common.CaretBuilder.mkCaret(rgn.getRgn().getPtr(), genrap.geom.common.CaretBuilder.mkBeforeElem(locRegion.getContentPos()));
			}
			// A paragraph gets the begin bound of its first line.
			return genrap.geom.common.CaretBuilder.mkCaret(rgn.getRgn().getPtr(), getStart(locRegion.getContentPos(), locRegion));
		}

		/// <summary>
		/// Returns null when the page content is empty. The caret
		/// built here always points into the main content, never a header or footer.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSCaret tryFindPageBrOnPage(genrap.geom.ldom.intf.LDOM.LPageObj page)
		{
			if (page.getContent().size() == 0)
			{
				return null;
			}
			// Only the first element of the main content is examined; a page break further down
			// the page does not match here.
			genrap.geom.ldom.intf.LDOM.ContentElemRegion locRegion = page.getContent().getRegion(0);
			if (locRegion.isPageBr())
			{
				int elemPos = locRegion.asPageBr().getRgn().getContentPos();
				return genrap.geom.common.CaretBuilder.mkCaret(genrap.reportschema.selAndPtrs.RSReportContPtr.create(genrap.reportschema.selAndPtrs.ReportElemPtr.createMainContent(), genrap.reportschema.selAndPtrs.RSContentPtr.EMPTY), genrap.geom.common.CaretBuilder.mkBeforeElem(elemPos));
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the content region whose first element is a paragraph, page break or chart, or
		/// an empty region. Tables and grids are entered through their first cell that has content,
		/// and the loop repeats for tables nested inside cells. Any other first element throws.
		/// </summary>
		private static genrap.geom.ldom.intf.LDOM.ContentRegion getBeginRegion(genrap.geom.ldom.intf.LDOM.LPageObj page, genrap.reportschema.selAndPtrs.ReportElemPtr kind)
		{
			genrap.geom.ldom.intf.LDOM.ContentRegion rgn = page.getContent();
			while (true)
			{
				if (rgn.size() == 0)
				{
					return rgn;
				}
				genrap.geom.ldom.intf.LDOM.ContentElemRegion locRegion = rgn.getRegion(0);
				if (locRegion.isPar())
				{
					return rgn;
				}
				if (locRegion.isTable())
				{
					rgn = getFirstNonEmptyCell(locRegion.asTable());
				}
				else if (locRegion.isGrid())
				{
					rgn = getFirstNonEmptyCell(locRegion.asGrid());
				}
				else if (locRegion.isPageBr())
				{
					return rgn;
				}
				else if (locRegion.isChart())
				{
					return rgn;
				}
				else
				{
					throw genrap.geom.common.GeomErr.err();
				}
			}
		}

		private static genrap.geom.ldom.intf.LDOM.ContentRegion getFirstNonEmptyCell(genrap.geom.ldom.intf.LDOM.GridRegion rgn)
		{
			// Cells are scanned in index order, and the first one with non-null content wins; a
			// grid with no such cell throws.
			for (int i = 0; i < rgn.getRgn().getCells().size(); ++i)
			{
				genrap.geom.ldom.intf.LDOM.GCellRegion cellRegion = rgn.getCell(i);
				genrap.geom.ldom.intf.LDOM.ContentRegion content = cellRegion.tryGetContent();
				if (content != null)
				{
					return content;
				}
			}
			throw genrap.geom.common.GeomErr.err();
		}

		private static genrap.geom.ldom.intf.LDOM.ContentRegion getFirstNonEmptyCell(genrap.geom.ldom.intf.LDOM.TableRegion rgn)
		{
			// Same scan as the grid overload, applied to table cells.
			for (int i = 0; i < rgn.getRgn().getCells().size(); ++i)
			{
				genrap.geom.ldom.intf.LDOM.TCellRegion cellRegion = rgn.getCell(i);
				genrap.geom.ldom.intf.LDOM.ContentRegion content = cellRegion.tryGetContent();
				if (content != null)
				{
					return content;
				}
			}
			throw genrap.geom.common.GeomErr.err();
		}

		private static genrap.reportschema.selAndPtrs.RSCaretPtr getStart(int contentPos, genrap.geom.ldom.intf.LDOM.ContentElemRegion region)
		{
			return getParStart(contentPos, region.asPar());
		}

		private static genrap.reportschema.selAndPtrs.RSCaretPtr getParStart(int contentPos, genrap.geom.ldom.intf.LDOM.ParRegion region)
		{
			return getLineStart(contentPos, region.getLine(0));
		}

		private static genrap.reportschema.selAndPtrs.RSCaretPtr getLineStart(int contentPos, genrap.geom.ldom.intf.LDOM.TextLineRegion line)
		{
			return getLineBound(contentPos, line, true, false);
		}

		/// <summary>
		/// Takes the line's first token for a begin bound, or its last token for an end bound. When
		/// the token's direction differs from the paragraph's, begin is flipped (h is always true),
		/// so the bound is taken from the token's other side. For example, the start of a
		/// left-to-right line whose first token runs right-to-left resolves to that token's char
		/// end. A line inside a chart maps to before or after the chart element, and any other
		/// parent throws.
		/// </summary>
		public static genrap.reportschema.selAndPtrs.RSCaretPtr getLineBound(int contentPos, genrap.geom.ldom.intf.LDOM.TextLineRegion line, bool begin, bool shift)
		{
			bool h = true;
			genrap.geom.ldom.intf.LDOM.LTokenObj tokenObj = line.getToken(!begin ? line.size() - 1 : 0);
			genrap.reportschema.document.RSDirection tokenDir = genrap.geom.ldom.intf.LTokenDirHelper.getTokenDirection(tokenObj);
			genrap.geom.ldom.intf.TextRegion par = line.getParent();
			if (par.isPar())
			{
				genrap.reportschema.document.RSDirection parDir = genrap.geom.ldom.intf.LTokenDirHelper.getParDir(par.asPar().getNode());
				if (!tokenDir.eq(parDir))
				{
					begin ^= h;
				}
				return getTokenBound(contentPos, tokenObj.getToken().getPtr(), begin, shift);
			}
			else if (par.isChart())
			{
				if (begin)
				{
					return genrap.geom.common.CaretBuilder.mkBeforeElem(contentPos);
				}
				else
				{
					return genrap.geom.common.CaretBuilder.mkAfterElem(contentPos);
				}
			}
			else
			{
				throw genrap.geom.common.GeomErr.err();
			}
		}

		/// <summary>
		/// Maps the token at a line edge to a caret pointer. Plain text uses its char start for a
		/// begin bound and its char end otherwise. Variables, breaks, page breaks, images, anchors,
		/// barcodes and tabs point at their paragraph position, with begin choosing the side. Both
		/// empty-content tokens and paragraph-break-symbol tokens give an empty-content caret.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSCaretPtr getTokenBound(int contentPos, genrap.geom.geom_doc.TokenPtr ptr, bool begin, bool shift)
		{
			genrap.reportschema.selAndPtrs.RSCaretPtr @out;
			if (ptr.isText())
			{
				genrap.geom.geom_doc.TokenTextPtr t = ptr.asText();
				if (t.getIsVar())
				{
					@out = genrap.geom.common.CaretBuilder.mkParOther(contentPos, t.getParPos(), begin);
				}
				else
				{
					@out = genrap.geom.common.CaretBuilder.mkParText(contentPos, t.getParPos(), !begin ? t.getCharEnd() : t.getCharStart(), begin);
				}
			}
			else if (ptr.isBr())
			{
				@out = genrap.geom.common.CaretBuilder.mkParOther(contentPos, ptr.asBr().getParPos(), begin);
			}
			else if (ptr.isPagebr())
			{
				@out = genrap.geom.common.CaretBuilder.mkParOther(contentPos, ptr.asPagebr().getParPos(), begin);
			}
			else if (ptr.isParEnd())
			{
				// An end bound with shift on a paragraph-end token lands after the whole element
				// rather than at the paragraph end.
				if (!begin && shift != false)
				{
					@out = genrap.geom.common.CaretBuilder.mkAfterElem(contentPos);
				}
				else
				{
					@out = genrap.geom.common.CaretBuilder.mkParEnd(contentPos);
				}
			}
			else if (ptr.isImage())
			{
				@out = genrap.geom.common.CaretBuilder.mkParOther(contentPos, ptr.asImage().getParPos(), begin);
			}
			else if (ptr.isAnchor())
			{
				@out = genrap.geom.common.CaretBuilder.mkParOther(contentPos, ptr.asAnchor().getParPos(), begin);
			}
			else if (ptr.isBarcode())
			{
				@out = genrap.geom.common.CaretBuilder.mkParOther(contentPos, ptr.asBarcode().getParPos(), begin);
			}
			else if (ptr.isHTab())
			{
				@out = genrap.geom.common.CaretBuilder.mkParOther(contentPos, ptr.asHTab().getParPos(), begin);
			}
			else if (ptr.isEmptyContent())
			{
				@out = genrap.geom.common.CaretBuilder.mkEmptyContent(true);
			}
			else if (ptr.isParBrSym())
			{
				@out = genrap.geom.common.CaretBuilder.mkEmptyContent(true);
			}
			else
			{
				throw genrap.geom.common.GeomErr.err();
			}
			return @out;
		}

		public static genrap.reportschema.selAndPtrs.RSCaret tryMoveLineBound(genrap.geom.ldom.intf.LDOM.LPageObj layt, genrap.reportschema.selAndPtrs.RSCaret caret, bool shift, bool begin, genrap.geom.common.TextMetrics tm)
		{
			// Find the text line that holds the caret; if the locator finds none, there is no
			// move.
			genrap.geom.ldom.intf.LDOM.TextLineRegion lineRegion = genrap.geom.caret.locator.CaretCoordLocator.tryFindTextLineRegion(layt, caret, shift, tm);
			if (lineRegion == null)
			{
				return null;
			}
			// Two levels above the line is the content element that carries the position, and one
			// level further up is the content region whose pointer becomes the caret prefix.
			int contentPos = lineRegion.getParent().getParent().getContentPos();
			genrap.reportschema.selAndPtrs.RSCaretPtr ptr = getLineBound(contentPos, lineRegion, begin, shift);
			return genrap.geom.common.CaretBuilder.mkCaret(lineRegion.getParent().getParent().getParent().getRgn().getPtr(), ptr);
		}

		/// <summary>
		/// Handles vertical moves that start on a page break or chart, or lead onto one. Such
		/// elements have no text lines to walk. Every other case returns null, which leaves the
		/// move to line geometry.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSCaret tryMoveSpecial(genrap.geom.ldom.intf.LDOM.LPageObj layt, genrap.reportschema.selAndPtrs.RSCaret caret, bool shift, long x, bool down, genrap.geom.common.TextMetrics tm)
		{
			genrap.geom.rdom.intf.RDOM.ContentNode contentNode = layt.getRdom().getContentNode(caret.getPrefix());
			int numElems = contentNode.getRS().getElems().size();
			genrap.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
			if (sufix.isInside())
			{
				genrap.reportschema.selAndPtrs.RSCaretInsidePtr ptrInside = sufix.asInside();
				int contentPos = ptrInside.getPos();
				// This is the neighbour index in the move direction: position 3 gives 4 moving
				// down and 2 moving up. It can fall below 0 or reach numElems.
				int contentPos1 = ptrInside.getPos() + (down != false ? 1 : -1);
				if (contentNode.getElem(contentPos).isPageBr() || contentNode.getElem(contentPos).isChart())
				{
					if (contentPos1 >= 0 && contentPos1 < numElems)
					{
						genrap.geom.rdom.intf.RDOM.ContentElemNode elem = contentNode.getElem(contentPos1);
						// Moving down into a paragraph lands at the start of its first line, found
						// by locating the line for a caret placed before that paragraph. Moving up
						// lands at the paragraph end.
						if (elem.isPar())
						{
							if (down)
							{
								genrap.geom.ldom.intf.LDOM.TextLineRegion l = genrap.geom.caret.locator.CaretCoordLocator.tryFindTextLineRegion(layt, caret.setSufix(genrap.geom.common.CaretBuilder.mkBeforeElem(contentPos1)), shift, tm);
								if (l != null)
								{
									return caret.setSufix(getLineStart(contentPos1, l));
								}
								else
								{
									return null;
								}
							}
							else
							{
								return caret.setSufix(genrap.geom.common.CaretBuilder.mkParEnd(contentPos1));
							}
						}
						// Block neighbours are entered on their near side: before them when moving
						// down, after them when moving up.
						if (elem.isPageBr() || elem.isGrid() || elem.isTable() || elem.isChart())
						{
							if (down)
							{
								return caret.setSufix(genrap.geom.common.CaretBuilder.mkBeforeElem(contentPos1));
							}
							else
							{
								return caret.setSufix(genrap.geom.common.CaretBuilder.mkAfterElem(contentPos1));
							}
						}
						if (contentNode.getElem(contentPos1).isPageBr() || contentNode.getElem(contentPos1).isChart())
						{
							return caret.setSufix(genrap.geom.common.CaretBuilder.mkBeforeElem(contentPos1));
						}
					}
					else
					{
						// With no neighbour in this content, CharWalk steps one character from
						// after the element when moving down, or from before it when moving up.
						if (down)
						{
							return genrap.geom.caret.walk.CharWalk.tryMoveChar(layt, caret.setSufix(genrap.geom.common.CaretBuilder.mkAfterElem(contentPos)), shift, down);
						}
						else
						{
							return genrap.geom.caret.walk.CharWalk.tryMoveChar(layt, caret.setSufix(genrap.geom.common.CaretBuilder.mkBeforeElem(contentPos)), shift, down);
						}
					}
				}
				// From an ordinary element, a page break or chart next in the move direction is
				// entered before it, whichever way the move goes.
				if (contentPos1 >= 0 && contentPos1 < numElems)
				{
					if (contentNode.getElem(contentPos1).isPageBr() || contentNode.getElem(contentPos1).isChart())
					{
						return caret.setSufix(genrap.geom.common.CaretBuilder.mkBeforeElem(contentPos1));
					}
				}
			}
			else if (sufix.isEmptyContent())
			{}
			else
			{
				// Suffix kinds other than inside and empty content throw.
				throw ocean.common.Err.errM(sufix);
			}
			// Empty content and every unmatched case give null.
			return null;
		}

		/// <summary>
		/// Special block moves take precedence. If the caret's line cannot be located on this page,
		/// VerticalWalk tries the next page in the move direction. Otherwise the adjacent line,
		/// found through pagesIter, gets the caret position nearest x.
		/// </summary>
		public static genrap.reportschema.selAndPtrs.RSCaret tryMoveLineVert(genrap.geom.ldom.intf.LDOM.LPageObj layt, genrap.reportschema.selAndPtrs.RSCaret caret, bool shift, long x, bool down, genrap.geom.common.TextMetrics tm, PagesIterator pagesIter)
		{
			genrap.geom.ldom.intf.LDOM.TextLineRegion lineRegion = null;
			genrap.reportschema.selAndPtrs.RSCaret caretOrNull = tryMoveSpecial(layt, caret, shift, x, down, tm);
			if ((object)caretOrNull != null)
			{
				return caretOrNull;
			}
			lineRegion = genrap.geom.caret.locator.CaretCoordLocator.tryFindTextLineRegion(layt, caret, shift, tm);
			if (lineRegion == null)
			{
				return VerticalWalk.tryNextPageCaret(down, x, pagesIter, tm);
			}
			lineRegion = VerticalWalk.tryFindNextLine(lineRegion, down, x, pagesIter);
			if (lineRegion == null)
			{
				return null;
			}
			return genrap.geom.caret.locator.CaretPtrLocator.tryFindCaretInLine(lineRegion, x, tm);
		}

		public static genrap.reportschema.selAndPtrs.RSCaret tryMovePageUpDown(genrap.reportschema.selAndPtrs.RSCaret caret, bool shift, long x, bool down, genrap.geom.common.TextMetrics tm, PagesIterator pagesIter)
		{
			// Page up and page down come from VerticalWalk at column x.
			return VerticalWalk.tryNextPageCaret(down, x, pagesIter, tm);
		}
	}
}
