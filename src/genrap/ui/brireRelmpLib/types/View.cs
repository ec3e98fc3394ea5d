/*
 * Holds an immutable snapshot of a paged document view: page size and gaps, scroll position, zoom
 * and dpi, the rendered pages, caret, mouse cursor, visible-page bookkeeping and an optional
 * rewind point. View instances are built only through create, which rejects a null pages, caret or
 * mouseCursor. Every set method returns a fresh View with one field replaced and leaves the
 * receiver unchanged. Equality is structural: eq checks the fields one by one through private
 * helpers, and GetHashCode folds the same fields into a value that is cached after the first call.
 * ViewOption wraps either nothing or one View, and mkView chains View.create into createView.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.logic.intf.types;
using genrap.renderschema;
using genrap.ui.framework.types;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.brireRelmpLib.types
{
	/// <summary>
	/// After construction only the hash field ever changes, and it is derived from the readonly
	/// fields, so a cached value stays correct for the object's whole life.
	/// </summary>
	public class View : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seeds the hash fold, and replaces a folded result of zero so that zero can keep meaning
		/// "not computed yet".
		/// </summary>
		private const int TYPE_HASH = 2666181;
		
		/// <summary>
		/// Zero means GetHashCode has not computed the value yet.
		/// </summary>
		private int hash;
		
		private readonly int pageWidth;
		
		private readonly int pageHeight;
		
		private readonly int pageNo;
		
		private readonly int xGap;
		
		private readonly int yGap;
		
		private readonly int x;
		
		private readonly int y;
		
		private readonly double zoom;
		
		private readonly double dpi;
		
		private readonly RenderDocPages pages;
		
		private readonly RectOption caret;
		
		private readonly MouseCursor mouseCursor;
		
		private readonly int pagesCount;
		
		private readonly int visPages;
		
		private readonly int firstPageOffset;
		
		private readonly int firstVisPageNo;
		
		private readonly int firstVisPageOffset;
		
		/// <summary>
		/// The only field allowed to be null; it is read through tryGetRewind.
		/// </summary>
		private readonly Pnt rewind;
		
		
		/// <summary>
		/// Stores the arguments unchecked, so create and every set method must validate before
		/// calling it.
		/// </summary>
		private View(int pageWidth, int pageHeight, int pageNo, int xGap, int yGap, int x, int y, double zoom, double dpi, RenderDocPages pages, RectOption caret, MouseCursor mouseCursor, int pagesCount, int visPages, int firstPageOffset, int firstVisPageNo, int firstVisPageOffset, Pnt rewind)
		{
			this.pageWidth = pageWidth;
			this.pageHeight = pageHeight;
			this.pageNo = pageNo;
			this.xGap = xGap;
			this.yGap = yGap;
			this.x = x;
			this.y = y;
			this.zoom = zoom;
			this.dpi = dpi;
			this.pages = pages;
			this.caret = caret;
			this.mouseCursor = mouseCursor;
			this.pagesCount = pagesCount;
			this.visPages = visPages;
			this.firstPageOffset = firstPageOffset;
			this.firstVisPageNo = firstVisPageNo;
			this.firstVisPageOffset = firstVisPageOffset;
			this.rewind = rewind;
		}
		
		/// <summary>
		/// Throws SchemaException if pages, caret or mouseCursor is null, while rewindOrNull may be
		/// null. The numeric arguments have no range checks, so negative sizes, page numbers or
		/// offsets are stored as given.
		/// </summary>
		public static View create(int pageWidth, int pageHeight, int pageNo, int xGap, int yGap, int x, int y, double zoom, double dpi, RenderDocPages pages, RectOption caret, MouseCursor mouseCursor, int pagesCount, int visPages, int firstPageOffset, int firstVisPageNo, int firstVisPageOffset, Pnt rewindOrNull)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(pages != null);
			SchemaException.ensure(caret != null);
			SchemaException.ensure(mouseCursor != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewindOrNull);
		}
		
		public virtual int getPageWidth()
		{
			return pageWidth;
		}
		
		public virtual int getPageHeight()
		{
			return pageHeight;
		}
		
		public virtual int getPageNo()
		{
			return pageNo;
		}
		
		public virtual int getXGap()
		{
			return xGap;
		}
		
		public virtual int getYGap()
		{
			return yGap;
		}
		
		public virtual int getX()
		{
			return x;
		}
		
		public virtual int getY()
		{
			return y;
		}
		
		public virtual double getZoom()
		{
			return zoom;
		}
		
		public virtual double getDpi()
		{
			return dpi;
		}
		
		public virtual RenderDocPages getPages()
		{
			return pages;
		}
		
		public virtual RectOption getCaret()
		{
			return caret;
		}
		
		public virtual MouseCursor getMouseCursor()
		{
			return mouseCursor;
		}
		
		public virtual int getPagesCount()
		{
			return pagesCount;
		}
		
		public virtual int getVisPages()
		{
			return visPages;
		}
		
		public virtual int getFirstPageOffset()
		{
			return firstPageOffset;
		}
		
		public virtual int getFirstVisPageNo()
		{
			return firstVisPageNo;
		}
		
		public virtual int getFirstVisPageOffset()
		{
			return firstVisPageOffset;
		}
		
		/// <summary>
		/// Returns null when the view has no rewind point.
		/// </summary>
		public virtual Pnt tryGetRewind()
		{
			return rewind;
		}
		
		
		/// <summary>
		/// Each set method passes every other field through unchanged; pages, caret, mouseCursor
		/// and rewind are passed on as the same references.
		/// </summary>
		public virtual View setPageWidth(int pageWidth)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setPageHeight(int pageHeight)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setPageNo(int pageNo)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setXGap(int xGap)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setYGap(int yGap)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setX(int x)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setY(int y)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setZoom(double zoom)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setDpi(double dpi)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		/// <summary>
		/// Keeps the rule from create: the constructor is private and every caller of it checks
		/// pages, so no View holds null pages. setCaret and setMouseCursor do the same for their
		/// fields.
		/// </summary>
		public virtual View setPages(RenderDocPages pages)
		{
			SchemaException.ensure(pages != null);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setCaret(RectOption caret)
		{
			SchemaException.ensure(caret != null);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setMouseCursor(MouseCursor mouseCursor)
		{
			SchemaException.ensure(mouseCursor != null);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setPagesCount(int pagesCount)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setVisPages(int visPages)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setFirstPageOffset(int firstPageOffset)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setFirstVisPageNo(int firstVisPageNo)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		public virtual View setFirstVisPageOffset(int firstVisPageOffset)
		{
			SchemaException.ensure(true);
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewind);
		}
		
		/// <summary>
		/// Accepts null, which clears the rewind point.
		/// </summary>
		public virtual View setRewind(Pnt rewindOrNull)
		{
			return new View(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewindOrNull);
		}
		
		/// <summary>
		/// A null or non-View argument fails the is test, so the result is false without calling
		/// eq.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is View && this.eq((View) obj);
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise all 18 fields are compared
		/// in declaration order, and &amp;&amp; stops at the first field that differs.
		/// </summary>
		public virtual bool eq(View obj)
		{
			if (obj == null)
				return false;
			// instant way out
			if (this == obj)
				return true;
			return eqPageWidth(this, obj) && eqPageHeight(this, obj) && eqPageNo(this, obj) && eqXGap(this, obj) && eqYGap(this, obj) && eqX(this, obj) && eqY(this, obj) && eqZoom(this, obj) && eqDpi(this, obj) && eqPages(this, obj) && eqCaret(this, obj) && eqMouseCursor(this, obj) && eqPagesCount(this, obj) && eqVisPages(this, obj) && eqFirstPageOffset(this, obj) && eqFirstVisPageNo(this, obj) && eqFirstVisPageOffset(this, obj) && eqRewind(this, obj);
		}
		
		private static bool eqPageWidth(View o1, View o2)
		{
			int v1 = o1.getPageWidth();
			int v2 = o2.getPageWidth();
			return v1 == v2;
		}
		
		private static bool eqPageHeight(View o1, View o2)
		{
			int v1 = o1.getPageHeight();
			int v2 = o2.getPageHeight();
			return v1 == v2;
		}
		
		private static bool eqPageNo(View o1, View o2)
		{
			int v1 = o1.getPageNo();
			int v2 = o2.getPageNo();
			return v1 == v2;
		}
		
		private static bool eqXGap(View o1, View o2)
		{
			int v1 = o1.getXGap();
			int v2 = o2.getXGap();
			return v1 == v2;
		}
		
		private static bool eqYGap(View o1, View o2)
		{
			int v1 = o1.getYGap();
			int v2 = o2.getYGap();
			return v1 == v2;
		}
		
		private static bool eqX(View o1, View o2)
		{
			int v1 = o1.getX();
			int v2 = o2.getX();
			return v1 == v2;
		}
		
		private static bool eqY(View o1, View o2)
		{
			int v1 = o1.getY();
			int v2 = o2.getY();
			return v1 == v2;
		}
		
		/// <summary>
		/// Uses exact == on doubles, so zoom values that differ only by rounding make two views
		/// unequal.
		/// </summary>
		private static bool eqZoom(View o1, View o2)
		{
			double v1 = o1.getZoom();
			double v2 = o2.getZoom();
			return v1 == v2;
		}
		
		private static bool eqDpi(View o1, View o2)
		{
			double v1 = o1.getDpi();
			double v2 = o2.getDpi();
			return v1 == v2;
		}
		
		/// <summary>
		/// Nested values are compared through their own eq: two nulls count as equal, and one null
		/// with one non-null does not.
		/// </summary>
		private static bool eqPages(View o1, View o2)
		{
			RenderDocPages v1 = o1.getPages();
			RenderDocPages v2 = o2.getPages();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqCaret(View o1, View o2)
		{
			RectOption v1 = o1.getCaret();
			RectOption v2 = o2.getCaret();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqMouseCursor(View o1, View o2)
		{
			MouseCursor v1 = o1.getMouseCursor();
			MouseCursor v2 = o2.getMouseCursor();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqPagesCount(View o1, View o2)
		{
			int v1 = o1.getPagesCount();
			int v2 = o2.getPagesCount();
			return v1 == v2;
		}
		
		private static bool eqVisPages(View o1, View o2)
		{
			int v1 = o1.getVisPages();
			int v2 = o2.getVisPages();
			return v1 == v2;
		}
		
		private static bool eqFirstPageOffset(View o1, View o2)
		{
			int v1 = o1.getFirstPageOffset();
			int v2 = o2.getFirstPageOffset();
			return v1 == v2;
		}
		
		private static bool eqFirstVisPageNo(View o1, View o2)
		{
			int v1 = o1.getFirstVisPageNo();
			int v2 = o2.getFirstVisPageNo();
			return v1 == v2;
		}
		
		private static bool eqFirstVisPageOffset(View o1, View o2)
		{
			int v1 = o1.getFirstVisPageOffset();
			int v2 = o2.getFirstVisPageOffset();
			return v1 == v2;
		}
		
		/// <summary>
		/// Here the null case matters: two views without rewind points are equal, but a view with
		/// one and a view without one are not.
		/// </summary>
		private static bool eqRewind(View o1, View o2)
		{
			Pnt v1 = o1.tryGetRewind();
			Pnt v2 = o2.tryGetRewind();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// Builds "{pageWidth=…, pageHeight=…, …, rewind=…}" in field declaration order, using each
		/// nested object's own ToString for its part.
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			
			buf.append("{");
			buf.append("pageWidth=");
			buf.append(getPageWidth());
			buf.append(", ");
			buf.append("pageHeight=");
			buf.append(getPageHeight());
			buf.append(", ");
			buf.append("pageNo=");
			buf.append(getPageNo());
			buf.append(", ");
			buf.append("xGap=");
			buf.append(getXGap());
			buf.append(", ");
			buf.append("yGap=");
			buf.append(getYGap());
			buf.append(", ");
			buf.append("x=");
			buf.append(getX());
			buf.append(", ");
			buf.append("y=");
			buf.append(getY());
			buf.append(", ");
			buf.append("zoom=");
			buf.append(getZoom());
			buf.append(", ");
			buf.append("dpi=");
			buf.append(getDpi());
			buf.append(", ");
			buf.append("pages=");
			buf.append(getPages());
			buf.append(", ");
			buf.append("caret=");
			buf.append(getCaret());
			buf.append(", ");
			buf.append("mouseCursor=");
			buf.append(getMouseCursor());
			buf.append(", ");
			buf.append("pagesCount=");
			buf.append(getPagesCount());
			buf.append(", ");
			buf.append("visPages=");
			buf.append(getVisPages());
			buf.append(", ");
			buf.append("firstPageOffset=");
			buf.append(getFirstPageOffset());
			buf.append(", ");
			buf.append("firstVisPageNo=");
			buf.append(getFirstVisPageNo());
			buf.append(", ");
			buf.append("firstVisPageOffset=");
			buf.append(getFirstVisPageOffset());
			buf.append(", ");
			buf.append("rewind=");
			buf.append(tryGetRewind());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Computed once and then cached. Each field is offset by its own constant and XORed into
		/// the TYPE_HASH seed, so any change to a field changes its term.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int fh = TYPE_HASH;
				fh ^= (pageWidth + 1639878951);
				fh ^= (pageHeight + -1136354842);
				fh ^= (pageNo + 1974750720);
				fh ^= (xGap + -605552498);
				fh ^= (yGap + -605522707);
				fh ^= (x + -874699480);
				fh ^= (y + -874699479);
				fh ^= ((Utilities.doubleToInt(zoom) ^ Utilities.doubleToInt(zoom * -2147483648.0)) + -605454045);
				fh ^= ((Utilities.doubleToInt(dpi) ^ Utilities.doubleToInt(dpi * -2147483648.0)) + 1227374093);
				fh ^= (pages.GetHashCode() + -1598866316);
				fh ^= (caret.GetHashCode() + -1610861517);
				fh ^= (mouseCursor.GetHashCode() + -126782197);
				fh ^= (pagesCount + 63491323);
				fh ^= (visPages + 61636820);
				fh ^= (firstPageOffset + 922652546);
				fh ^= (firstVisPageNo + 723742064);
				fh ^= (firstVisPageOffset + -382380862);
				// A missing rewind point adds only the constant, so it still affects the hash.
				fh ^= (rewind != null?rewind.GetHashCode() + 2036184587:2036184587);
				// Zero marks the value as not computed, so a fold that lands exactly on zero is
				// stored as TYPE_HASH. Without this, such a view would recompute its hash on every
				// call.
				hash = fh != 0?fh:TYPE_HASH;
			}
			return hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
	/// <summary>
	/// Two-variant tagged value: variant 0 is none and has a null value, and variant 1 is view and
	/// holds a non-null View.
	/// </summary>
	public class ViewOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 13187994;
		
		private int hash;
		
		/// <summary>
		/// createNone returns this single instance, so two none values are equal by reference as
		/// well as by eq.
		/// </summary>
		private static readonly ViewOption CONST_NONE = new ViewOption(0);
		private readonly int variant;
		
		private readonly System.Object value;
		
		private ViewOption(int variant)
		{
			this.variant = variant;
			value = null;
		}
		
		/// <summary>
		/// Rejects a null value, so a view variant never carries null.
		/// </summary>
		private ViewOption(int variant, System.Object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static ViewOption createNone()
		{
			return CONST_NONE;
		}
		
		public static ViewOption createView(View value)
		{
			return new ViewOption(1, value);
		}
		
		/// <summary>
		/// Shortcut for createView(View.create(…)); View.create's null checks on pages, caret and
		/// mouseCursor still apply.
		/// </summary>
		public static ViewOption mkView(int pageWidth, int pageHeight, int pageNo, int xGap, int yGap, int x, int y, double zoom, double dpi, RenderDocPages pages, RectOption caret, MouseCursor mouseCursor, int pagesCount, int visPages, int firstPageOffset, int firstVisPageNo, int firstVisPageOffset, Pnt rewindOrNull)
		{
			return createView(View.create(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewindOrNull));
		}
		
		public virtual bool isNone()
		{
			return variant == 0;
		}
		
		public virtual bool isView()
		{
			return variant == 1;
		}
		
		/// <summary>
		/// Throws SchemaException when called on none, so callers check isView first.
		/// </summary>
		public virtual View asView()
		{
			SchemaException.ensure(isView());
			return (View) value;
		}
		
		/// <summary>
		/// Both branches are empty, so for none or view this returns without any effect.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
			}
			else if (isView())
			{
			}
			else
			{
				throw Err.errM(this); // Unreachable point
			}
		}
		
		/// <summary>
		/// In the view branch, asView cannot fail because isView was just checked.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isView())
			{
				asView();
			}
			else
			{
				throw Err.errM(this); // Unreachable point
			}
		}
		
		/// <summary>
		/// Returns "none", or "view(" followed by View.ToString and ")".
		/// </summary>
		public  override System.String ToString()
		{
			if (isNone())
				return "none";
			else if (isView())
				return new java.lang.StringBuffer().append("view(").append(asView()).append(")").ToString();
			else
				throw SchemaException.err(); // Unreachable point
		}
		
		/// <summary>
		/// The variants must match first. Then two null values (both none) are equal; otherwise
		/// value.Equals is used, which for a View goes through View.Equals to View.eq field by
		/// field.
		/// </summary>
		public virtual bool eq(ViewOption obj)
		{
			if (obj == null)
				return false;
			// instant way out
			if (this == obj)
				return true;
			// cmp variants
			if (variant == obj.variant)
				if ((value != null)?(obj.value != null && value.Equals(obj.value)):obj.value == null)
					// equal
					return true;
			// not equal
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ViewOption && this.eq((ViewOption) obj);
		}
		
		/// <summary>
		/// Seeds with variant*(variant-79)+1601. For none: 0*(-79)+1601 = 1601, then XOR TYPE_HASH
		/// because the value is null. For view: 1*(-78)+1601 = 1523, then XOR the wrapped value's
		/// hash from ObjectImpl.hashCode.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int fh = variant * (variant - 79) + 1601;
				if (value != null)
					fh ^= (!(value is System.String)?ObjectImpl.hashCode(value):StringImpl.hashCode(((System.String) value)));
				else
					fh ^= TYPE_HASH;
				// Same zero guard as View: a computed zero is stored as TYPE_HASH because zero
				// means not computed.
				hash = fh != 0?fh:TYPE_HASH;
			}
			return hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
