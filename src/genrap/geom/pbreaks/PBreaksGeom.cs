/*
 * Gives static entry points for page layout under given page breaks and for caret movement over
 * the laid-out pages. The layout calls are handed on to PBreaksLayouter. For a caret move, the
 * page holding the caret is laid out first. Its geometry is then wrapped as an LDOM page object,
 * and a PBreaksPagesIterator over that layout is adapted to the iterator type CaretWalk expects.
 */
using genrap.geom.caret.walk;
using com.ms.vjsharp.cor;
using genrap.geom.intf.cache.types;
using genrap.geom.common;
using genrap.geom.intf.types;
using genrap.geom.ldom.impl;
using genrap.geom.ldom.intf;
using LDOM = genrap.geom.ldom.intf.LDOM;
using PageObjImpl = genrap.geom.ldom.impl.LPageObjImpl;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.pbreaks
{
	public class PBreaksGeom : object
	{
		/// <summary>
		/// Hands layout of a chosen page to PBreaksLayouter. The cache argument goes with it, and
		/// the result pairs the laid-out document with a cache.
		/// </summary>
		public static GeomDocCache layoutPage(TextMetrics tm, ReportWithData rd,
			PageBreaks pbreaks, GeomDocPage pageNr, RSCaret caret,
			bool editHeaderFooter, GeomBoxCache cache)
		{
			return PBreaksLayouter.layoutPage(tm, rd, pbreaks, pageNr, caret, editHeaderFooter, cache);
		}

		public static GeomDocCache layoutPageWithCaret(TextMetrics tm, ReportWithData rd,
			PageBreaks pbreaks, RSCaret caret, GeomBoxCache cache)
		{
			return PBreaksLayouter.layoutPageWithCaret(tm, rd, pbreaks, caret, cache);
		}

		/// <summary>
		/// Lays out the first page that is still dirty, starting from the firstDirty index that the
		/// caller gives.
		/// </summary>
		public static GeomDocWithFirstDirty layoutFirstDirtyPage(TextMetrics tm, int firstDirty, ReportWithData rd,
			PageBreaks pbreaks, RSCaret caret, bool editHeaderFooter)
		{
			GeomDocWithFirstDirty rv = PBreaksLayouter.layoutFirstDirtyPage(tm, firstDirty,
				rd, pbreaks, caret, editHeaderFooter);
			return rv;
		}

		/// <summary>
		/// Lays out the page that holds the caret, then lets CaretWalk carry out the move. The walk
		/// can step to the next or previous page through the iterator, which is built from the same
		/// layout and its cache.
		/// </summary>
		public static RSCaret moveCaret(ReportWithData rd, PageBreaks pbreaks,
			TextMetrics tm, RSCaret caret, MoveCmd move, GeomBoxCache cache)
		{
			GeomDocCache dcache = layoutPageWithCaret(tm, rd, pbreaks, caret, cache);
			LDOM.LPageObj pobj = new PageObjImpl(rd, dcache.getDoc().getGeomDoc());
			PBreaksPagesIterator pbci = new PBreaksPagesIterator(tm, rd, caret, dcache.getDoc(), dcache.getCache());
			CaretWalk.FullPagesIterator iter = createFullPagesIterator(pbci);
			RSCaret rv;
			// When the laid-out document reports no caret, there is nothing to walk from, so the
			// caret comes back unchanged.
			if (dcache.getDoc().getHasCaret())
				rv = CaretWalk.moveCaret(pobj, caret, move, iter, tm);
			else
				rv = caret;
			return rv;
		}

		/// <summary>
		/// Works like moveCaret, but the layout and the page iterator are anchored at the
		/// selection's end caret. The whole CaretPos is still passed to CaretWalk.
		/// </summary>
		public static RSCaret moveCaretForSelection(ReportWithData rd, PageBreaks pbreaks,
			TextMetrics tm, CaretPos caret, MoveCmd move, GeomBoxCache cache)
		{
			// The end caret is also the fallback result when the laid-out document has no caret.
			RSCaret endCaret = caret.getEnd();
			GeomDocCache dcache = layoutPageWithCaret(tm, rd, pbreaks, endCaret, cache);
			LDOM.LPageObj pobj = new PageObjImpl(rd, dcache.getDoc().getGeomDoc());
			PBreaksPagesIterator pbci = new PBreaksPagesIterator(tm, rd, endCaret, dcache.getDoc(), dcache.getCache());
			CaretWalk.FullPagesIterator iter = createFullPagesIterator(pbci);
			RSCaret rv;
			if (dcache.getDoc().getHasCaret())
				rv = CaretWalk.moveCaretForSelection(rd, pobj, caret,
					move, iter, tm);
			else
				rv = endCaret;
			return rv;
		}

		private static CaretWalk.FullPagesIterator createFullPagesIterator(
			PBreaksPagesIterator pbci)
		{
			return new PagesIteratorAdapter(pbci);
		}

		public static GeomDocPage tryGetPageNumberAsPage(int page, PageBreaks pbreaks)
		{
			return PBreaksLayouter.tryGetPageNumberAsPage(page, pbreaks);
		}

		/// <summary>
		/// Builds an empty set of page breaks: no line pointers, a single headers limit of (0, 0),
		/// and a first dirty page number of 0.
		/// </summary>
		public static PageBreaks mkEmptyPageBreaks()
		{
			PageBreaks rv = PageBreaks.create(RSLinePtrs.EMPTY,
				HeadersLimits.EMPTY.add(HeadersLimit.create(0, 0)),
				FirstDirtyPageNr.createNumber(0));
			return rv;
		}

		[JavaFlags(32), JavaInterfaces("1;genrap/geom/caret/walk/CaretWalk+FullPagesIterator;"), InnerAttribute]
		public class PagesIteratorAdapter : CaretWalk.FullPagesIterator
		{
			[JavaFlags(16)]
			public readonly PBreaksPagesIterator pagesIterator;
			/// <summary>
			/// Gives the wrapped iterator's next page, or whatever it returns when no page follows.
			/// </summary>
			public virtual LDOM.LPageObj tryGetNextPage()
			{
				return pagesIterator.tryGetNextPage();
			}

			public virtual LDOM.LPageObj tryGetPrevPage()
			{
				return pagesIterator.tryGetPrevPage();
			}

			public PagesIteratorAdapter(PBreaksPagesIterator iterator)
			{
				pagesIterator = iterator;
			}
		}
	}
}
