/*
 * Resolves a ReportElemPtr for main content, a header or a footer on one laid-out page.
 * getContentNode returns the matching node of the page's report model, and tryGetContent returns
 * the page's laid-out region or null. tryGetContent first checks whether the pointer's page
 * selector applies to this page's number. For headers and footers it then checks that the region
 * on the page was built for the same kind of header or footer.
 */
using genrap.reportschema.selAndPtrs;
using ocean.common;
using genrap.geom.geom_doc;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.rdom.intf;
using static genrap.geom.rdom.intf.RDOM;
using genrap.geom.common;
namespace genrap.geom.ldom.intf
{
	public class LPageUtils
	{
		public static ContentNode getContentNode(LPageObj page, ReportElemPtr kind)
		{
			if (kind.isMainContent())
			{
				return page.getRdom().getRoot().getContent();
			}
			else if (kind.isFooter())
			{
				ContentNode footer = page.getRdom().getRoot().tryGetFooter(kind.asFooter());
				// A footer pointer whose footer is absent from the root fails here instead of
				// returning null.
				GeomErr.ensure(footer != null);
				return footer;
			}
			else if (kind.isHeader())
			{
				ContentNode header = page.getRdom().getRoot().tryGetHeader(kind.asHeader());
				GeomErr.ensure(header != null);
				return header;
			}
			else
			{
				throw Err.errM(kind);
			}
		}
		public static ContentRegion tryGetContent(LPageObj page, ReportElemPtr kind)
		{
			ReportElemPtr elemPtr = kind;
			// Main content always passes this check, so null here only arises for a header or
			// footer selector that excludes this page.
			if (! pageNumMatch(page, elemPtr))
			{
				return null;
			}
			if (elemPtr.isMainContent())
			{
				return page.getContent();
			}
			else if (elemPtr.isFooter())
			{
				ContentRegion footer = page.tryGetFooter();
				// Unlike the page-number check, a page that lacks a footer region is treated as an
				// error rather than a mismatch.
				GeomErr.ensure(footer != null);
				if (! elemKindMatches(footer, elemPtr.asFooter()))
				{
					return null;
				}
				else
				{
					return footer;
				}
			}
			else if (elemPtr.isHeader())
			{
				ContentRegion header = page.tryGetHeader();
				GeomErr.ensure(header != null);
				if (! elemKindMatches(header, elemPtr.asHeader()))
				{
					return null;
				}
				else
				{
					return header;
				}
			}
			else
			{
				throw Err.errM(kind);
			}
		}
		private static bool elemKindMatches(ContentRegion region, HeadersPtr ptr)
		{
			ReportElemPtr ptrInRegion = region.getRgn().getPtr().getKind();
			HeadersPtr headerKind = asHeaderFooter(ptrInRegion);
			// Both sides go through resetPageNum, so Normal(3) and Normal(5) both become Normal(0)
			// and compare equal, while first-page and last-page pointers are compared as they are.
			return resetPageNum(ptr).eq(resetPageNum(headerKind));
		}
		private static HeadersPtr resetPageNum(HeadersPtr ptr)
		{
			if (ptr.isNormal())
			{
				return HeadersPtr.createNormal(0);
			}
			else if (ptr.isFirstPage() || ptr.isLastPage())
			{
				return ptr;
			}
			else
			{
				throw Err.errM(ptr);
			}
		}
		private static HeadersPtr asHeaderFooter(ReportElemPtr elemPtr)
		{
			if (elemPtr.isMainContent())
			{
				throw GeomErr.err();
			}
			if (elemPtr.isFooter())
			{
				return elemPtr.asFooter();
			}
			if (elemPtr.isHeader())
			{
				return elemPtr.asHeader();
			}
			else
			{
				throw Err.errM(elemPtr);
			}
		}
		private static bool pageNumMatch(LPageObj layt, ReportElemPtr kind)
		{
			int pageNumber = layt.getPageNumber();
			int numPages = layt.getNumPages();
			if (kind.isMainContent())
			{
				return true;
			}
			else if (kind.isFooter())
			{
				return pageNumMatch(kind.asFooter(), pageNumber, numPages);
			}
			else if (kind.isHeader())
			{
				return pageNumMatch(kind.asHeader(), pageNumber, numPages);
			}
			else
			{
				throw Err.errM(kind);
			}
		}
		private static bool pageNumMatch(HeadersPtr kind, int pageNo, int pagesCount)
		{
			if (kind.isNormal())
			{
				int curPgNum = kind.asNormal();
				// True when the number equals this page or is at least the page count. With 5
				// pages, Normal(2) matches only page 2, but Normal(7) lies past the last index 4
				// and matches every page.
				return ! (curPgNum != pageNo && curPgNum <= pagesCount - 1);
			}
			else if (kind.isFirstPage())
			{
				// Page numbers are zero-based, so the first page is 0.
				return pageNo == 0;
			}
			else if (kind.isLastPage())
			{
				// True when pageNo is at least pagesCount - 1; with 5 pages only page 4 qualifies.
				return ! (pageNo < pagesCount - 1);
			}
			else
			{
				throw Err.errM(kind);
			}
		}
	}
}
