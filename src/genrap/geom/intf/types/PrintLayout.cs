/*
 * Bundles a page list, the page width and height as longs, a margin and a report with its data
 * into one immutable value. create rejects a null pages, margin or rd. Each setter repeats the
 * check for its own field and returns a new instance with only that field replaced. eq compares
 * the five fields in declaration order through static helpers and stops at the first mismatch; it
 * delegates to the nested types' eq methods. ToString prints the fields in the same order.
 */
using schema.runtime.datatypes;

namespace genrap.geom.intf.types
{
	public class PrintLayout : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1116851223;
		private int hash;
		private readonly LPages pages;
		private readonly long pageWidth;
		private readonly long pageHeight;
		private readonly genrap.reportschema.document.RSMargin margin;
		private readonly ReportWithData rd;

		/// <summary>
		/// Private, so every instance passes through create or a setter and therefore has non-null
		/// pages, margin and rd.
		/// </summary>
		private PrintLayout(LPages pages, long pageWidth, long pageHeight, genrap.reportschema.document.RSMargin margin, ReportWithData rd)
		{
			hash = 0;
			this.pages = pages;
			this.pageWidth = pageWidth;
			this.pageHeight = pageHeight;
			this.margin = margin;
			this.rd = rd;
		}

		/// <summary>
		/// Width and height are not range-checked, so zero or negative values are stored as given.
		/// </summary>
		public static PrintLayout create(LPages pages, long pageWidth, long pageHeight, genrap.reportschema.document.RSMargin margin, ReportWithData rd)
		{
			schema.runtime.err.SchemaException.ensure(pages != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(margin != null);
			schema.runtime.err.SchemaException.ensure(rd != null);
			return new PrintLayout(pages, pageWidth, pageHeight, margin, rd);
		}

		public virtual LPages getPages()
		{
			return pages;
		}

		public virtual long getPageWidth()
		{
			return pageWidth;
		}

		public virtual long getPageHeight()
		{
			return pageHeight;
		}

		public virtual genrap.reportschema.document.RSMargin getMargin()
		{
			return margin;
		}

		public virtual ReportWithData getRd()
		{
			return rd;
		}

		/// <summary>
		/// Setters copy the other four fields unchanged. For example,
		/// layout.setPageWidth(w).setPageHeight(h) builds two new objects and leaves layout itself
		/// as it was.
		/// </summary>
		public virtual PrintLayout setPages(LPages pages)
		{
			schema.runtime.err.SchemaException.ensure(pages != null);
			return new PrintLayout(pages, pageWidth, pageHeight, margin, rd);
		}

		public virtual PrintLayout setPageWidth(long pageWidth)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new PrintLayout(pages, pageWidth, pageHeight, margin, rd);
		}

		public virtual PrintLayout setPageHeight(long pageHeight)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new PrintLayout(pages, pageWidth, pageHeight, margin, rd);
		}

		public virtual PrintLayout setMargin(genrap.reportschema.document.RSMargin margin)
		{
			schema.runtime.err.SchemaException.ensure(margin != null);
			return new PrintLayout(pages, pageWidth, pageHeight, margin, rd);
		}

		public virtual PrintLayout setRd(ReportWithData rd)
		{
			schema.runtime.err.SchemaException.ensure(rd != null);
			return new PrintLayout(pages, pageWidth, pageHeight, margin, rd);
		}

		public override bool Equals(object obj)
		{
			return ((obj is PrintLayout) && eq((PrintLayout)obj)) ? true : false;
		}

		public virtual bool eq(PrintLayout obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The && chain fixes the comparison order: a mismatch in pages ends the test before
			// width, height, margin or rd are compared.
			return (eqPages(this, obj) && eqPageWidth(this, obj) && eqPageHeight(this, obj) && eqMargin(this, obj) && eqRd(this, obj)) ? true : false;
		}

		 private static bool eqPages(PrintLayout o1, PrintLayout o2)
		{
			LPages v1 = o1.getPages();
			LPages v2 = o2.getPages();
			// Treats two nulls as equal and a single null as unequal. Otherwise it defers to
			// LPages.eq.
			return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		}

		 private static bool eqPageWidth(PrintLayout o1, PrintLayout o2)
		{
			long v1 = o1.getPageWidth();
			long v2 = o2.getPageWidth();
			return ((v1 == v2) ? true : false);
		}

		 private static bool eqPageHeight(PrintLayout o1, PrintLayout o2)
		{
			long v1 = o1.getPageHeight();
			long v2 = o2.getPageHeight();
			return ((v1 == v2) ? true : false);
		}

		 private static bool eqMargin(PrintLayout o1, PrintLayout o2)
		{
			genrap.reportschema.document.RSMargin v1 = o1.getMargin();
			genrap.reportschema.document.RSMargin v2 = o2.getMargin();
			return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		}

		 private static bool eqRd(PrintLayout o1, PrintLayout o2)
		{
			ReportWithData v1 = o1.getRd();
			ReportWithData v2 = o2.getRd();
			return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		}

		public override string ToString()
		{
			var b = new java.lang.StringBuffer();
			b.append("{");
			b.append("pages=");
			b.append(getPages());
			b.append(", ");
			b.append("pageWidth=");
			b.append(getPageWidth());
			b.append(", ");
			b.append("pageHeight=");
			b.append(getPageHeight());
			b.append(", ");
			b.append("margin=");
			b.append(getMargin());
			b.append(", ");
			b.append("rd=");
			b.append(getRd());
			b.append("}");
			return b.ToString();
		}

		/// <summary>
		/// Shallow copy: the clone shares the same pages, margin and rd objects.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
