/*
 * An immutable pair of a PrintDocPages value and a PrintLayout, with value-based equality and a
 * hash that is cached after the first call. Instances come only from create or from the setters,
 * and each of them checks its reference argument with SchemaException.ensure, so both fields are
 * always non-null. Equals, eq and GetHashCode all read the same two fields.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;

namespace genrap.geom.intf.types
{
	public class DrawStep : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)-762262960);
		/// <summary>
		/// Filled lazily by GetHashCode; zero means the hash has not been computed yet.
		/// </summary>
		private int hash = 0;
		private readonly genrap.renderschema.PrintDocPages pages;
		private readonly PrintLayout layout;
		
		/// <summary>
		/// The constructor is private, so every instance has passed the non-null checks in create
		/// or in a setter.
		/// </summary>
		private DrawStep(genrap.renderschema.PrintDocPages pages, PrintLayout layout) : base()
		{
		    this.pages = pages;
		    this.layout = layout;
		}
		public static DrawStep create(genrap.renderschema.PrintDocPages pages, PrintLayout layout)
		{
		    SchemaException.ensure(pages != null);
		    SchemaException.ensure(layout != null);
		    return new DrawStep(pages, layout);
		}
		public virtual genrap.renderschema.PrintDocPages getPages()
		{
		    return pages;
		}
		public virtual PrintLayout getLayout()
		{
		    return layout;
		}
		/// <summary>
		/// Returns a copy with only pages replaced and leaves this instance unchanged.
		/// </summary>
		public virtual DrawStep setPages(genrap.renderschema.PrintDocPages pages)
		{
		    SchemaException.ensure(pages != null);
		    return new DrawStep(pages, layout);
		}
		public virtual DrawStep setLayout(PrintLayout layout)
		{
		    SchemaException.ensure(layout != null);
		    return new DrawStep(pages, layout);
		}
		public override bool Equals(object obj)
		{
		    return (obj is DrawStep) && eq((DrawStep)obj);
		}
		public virtual bool eq(DrawStep obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    if (this == obj)
		    {
		        return true;
		    }
		    // The field checks run in order and stop at the first mismatch, so layout is not
		    // compared when pages differ.
		    return eqPages(this, obj) && eqLayout(this, obj);
		}
		private static bool eqPages(DrawStep o1, DrawStep o2)
		{
		    genrap.renderschema.PrintDocPages val1 = o1.getPages();
		    genrap.renderschema.PrintDocPages val2 = o2.getPages();
		    return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}
		private static bool eqLayout(DrawStep o1, DrawStep o2)
		{
		    PrintLayout val1 = o1.getLayout();
		    PrintLayout val2 = o2.getLayout();
		    return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}
		public override String ToString()
		{
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
		    sb.append("pages=");
		    sb.append(getPages());
		    sb.append(", ");
		    sb.append("layout=");
		    sb.append(getLayout());
		    sb.append("}");
		    return sb.ToString();
		}
		public override int GetHashCode()
		{
		    if (hash == 0)
		    {
		        int result = TYPE_HASH;
		        result ^= pages.GetHashCode() + unchecked((int)-1598866316);
		        result ^= layout.GetHashCode() + unchecked((int)1860781178);
		        // A computed zero is replaced by TYPE_HASH, so the zero test above never mistakes
		        // a real result for an empty cache.
		        hash = (result != 0) ? result : TYPE_HASH;
		    }
		    return hash;
		}
	}
}
