/*
 * Describes one page of a geometry document: the page width and height as longs, the page content,
 * the total page count and this page's number. Only page is checked for null. The four numeric
 * values take any value, because their checks are ensure(true), so nothing here bounds pageNumber
 * by pagesCount. Each setter copies all five fields into a new instance with one of them replaced,
 * and eq compares the fields one by one.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;

namespace genrap.geom.intf.types
{
	public class GeomDoc : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)1585623100);
		private int hash = 0;
		private readonly long pageWidth;
		private readonly long pageHeight;
		private readonly LPage page;
		private readonly int pagesCount;
		private readonly int pageNumber;
		
		/// <summary>
		/// The constructor is private, so create and the setters are the only ways to build an
		/// instance, and page is always non-null.
		/// </summary>
		private GeomDoc(long pageWidth, long pageHeight, LPage page, int pagesCount, int pageNumber) : base()
		{
		    this.pageWidth = pageWidth;
		    this.pageHeight = pageHeight;
		    this.page = page;
		    this.pagesCount = pagesCount;
		    this.pageNumber = pageNumber;
		}
		public static GeomDoc create(long pageWidth, long pageHeight, LPage page, int pagesCount, int pageNumber)
		{
		    SchemaException.ensure(true);
		    SchemaException.ensure(true);
		    SchemaException.ensure(page != null);
		    SchemaException.ensure(true);
		    SchemaException.ensure(true);
		    return new GeomDoc(pageWidth, pageHeight, page, pagesCount, pageNumber);
		}
		public virtual long getPageWidth()
		{
		    return pageWidth;
		}
		public virtual long getPageHeight()
		{
		    return pageHeight;
		}
		public virtual LPage getPage()
		{
		    return page;
		}
		public virtual int getPagesCount()
		{
		    return pagesCount;
		}
		public virtual int getPageNumber()
		{
		    return pageNumber;
		}
		public virtual GeomDoc setPageWidth(long pageWidth)
		{
		    SchemaException.ensure(true);
		    // Copies every other field unchanged. For example, setPageWidth(500) on a doc of width
		    // 400 and height 600 gives width 500, height 600 and the same page object.
		    return new GeomDoc(pageWidth, pageHeight, page, pagesCount, pageNumber);
		}
		public virtual GeomDoc setPageHeight(long pageHeight)
		{
		    SchemaException.ensure(true);
		    return new GeomDoc(pageWidth, pageHeight, page, pagesCount, pageNumber);
		}
		public virtual GeomDoc setPage(LPage page)
		{
		    SchemaException.ensure(page != null);
		    return new GeomDoc(pageWidth, pageHeight, page, pagesCount, pageNumber);
		}
		public virtual GeomDoc setPagesCount(int pagesCount)
		{
		    SchemaException.ensure(true);
		    return new GeomDoc(pageWidth, pageHeight, page, pagesCount, pageNumber);
		}
		public virtual GeomDoc setPageNumber(int pageNumber)
		{
		    SchemaException.ensure(true);
		    return new GeomDoc(pageWidth, pageHeight, page, pagesCount, pageNumber);
		}
		public override bool Equals(object obj)
		{
		    return (obj is GeomDoc) && eq((GeomDoc)obj);
		}
		public virtual bool eq(GeomDoc obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    if (this == obj)
		    {
		        return true;
		    }
		    // The numeric comparisons come before eqPage, so two docs that differ in size or
		    // numbering are told apart without comparing page contents. The chain stops at the
		    // first field that differs.
		    return eqPageWidth(this, obj) && eqPageHeight(this, obj) && eqPage(this, obj) && eqPagesCount(this, obj) && eqPageNumber(this, obj);
		}
		private static bool eqPageWidth(GeomDoc o1, GeomDoc o2)
		{
		    long val1 = o1.getPageWidth();
		    long val2 = o2.getPageWidth();
		    return val1 == val2;
		}
		private static bool eqPageHeight(GeomDoc o1, GeomDoc o2)
		{
		    long val1 = o1.getPageHeight();
		    long val2 = o2.getPageHeight();
		    return val1 == val2;
		}
		private static bool eqPage(GeomDoc o1, GeomDoc o2)
		{
		    LPage val1 = o1.getPage();
		    LPage val2 = o2.getPage();
		    // Page contents are compared through LPage.eq, not by reference. The null branch
		    // treats two nulls as equal, although create never stores a null.
		    return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}
		private static bool eqPagesCount(GeomDoc o1, GeomDoc o2)
		{
		    int val1 = o1.getPagesCount();
		    int val2 = o2.getPagesCount();
		    return val1 == val2;
		}
		private static bool eqPageNumber(GeomDoc o1, GeomDoc o2)
		{
		    int val1 = o1.getPageNumber();
		    int val2 = o2.getPageNumber();
		    return val1 == val2;
		}
		/// <summary>
		/// Produces a single line such as {pageWidth=400, pageHeight=600, page=..., pagesCount=3,
		/// pageNumber=1}, with page written out through StringBuffer.append.
		/// </summary>
		public override String ToString()
		{
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
		    sb.append("pageWidth=");
		    sb.append(getPageWidth());
		    sb.append(", ");
		    sb.append("pageHeight=");
		    sb.append(getPageHeight());
		    sb.append(", ");
		    sb.append("page=");
		    sb.append(getPage());
		    sb.append(", ");
		    sb.append("pagesCount=");
		    sb.append(getPagesCount());
		    sb.append(", ");
		    sb.append("pageNumber=");
		    sb.append(getPageNumber());
		    sb.append("}");
		    return sb.ToString();
		}
	}
}
