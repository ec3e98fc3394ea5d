/*
 * Couples a GeomPageablePrintDoc with one PrintDocPage as an immutable result value. create and
 * both setters require non-null arguments, and GetHashCode relies on that when it calls into each
 * field. Equality compares the document first and the page second, each through its own eq method.
 * The hash mixes both fields and is kept after the first call.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;

namespace genrap.geom.intf.types
{
	public class GeomPageableIntermediatePrintingResult : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)-1709815888);
		private int hash = 0;
		private readonly GeomPageablePrintDoc doc;
		private readonly genrap.renderschema.PrintDocPage page;
		
		/// <summary>
		/// The constructor is private, so the null checks in create and the setters cover every
		/// instance.
		/// </summary>
		private GeomPageableIntermediatePrintingResult(GeomPageablePrintDoc doc, genrap.renderschema.PrintDocPage page) : base()
		{
		    this.doc = doc;
		    this.page = page;
		}
		public static GeomPageableIntermediatePrintingResult create(GeomPageablePrintDoc doc, genrap.renderschema.PrintDocPage page)
		{
		    SchemaException.ensure(doc != null);
		    SchemaException.ensure(page != null);
		    return new GeomPageableIntermediatePrintingResult(doc, page);
		}
		public virtual GeomPageablePrintDoc getDoc()
		{
		    return doc;
		}
		public virtual genrap.renderschema.PrintDocPage getPage()
		{
		    return page;
		}
		public virtual GeomPageableIntermediatePrintingResult setDoc(GeomPageablePrintDoc doc)
		{
		    SchemaException.ensure(doc != null);
		    return new GeomPageableIntermediatePrintingResult(doc, page);
		}
		/// <summary>
		/// Replaces only the page and keeps the same doc reference; the original result is
		/// unchanged.
		/// </summary>
		public virtual GeomPageableIntermediatePrintingResult setPage(genrap.renderschema.PrintDocPage page)
		{
		    SchemaException.ensure(page != null);
		    return new GeomPageableIntermediatePrintingResult(doc, page);
		}
		public override bool Equals(object obj)
		{
		    return (obj is GeomPageableIntermediatePrintingResult) && eq((GeomPageableIntermediatePrintingResult)obj);
		}
		public virtual bool eq(GeomPageableIntermediatePrintingResult obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    if (this == obj)
		    {
		        return true;
		    }
		    // Both parts must match, so a result for another page of the same document is unequal.
		    return eqDoc(this, obj) && eqPage(this, obj);
		}
		private static bool eqDoc(GeomPageableIntermediatePrintingResult o1, GeomPageableIntermediatePrintingResult o2)
		{
		    GeomPageablePrintDoc val1 = o1.getDoc();
		    GeomPageablePrintDoc val2 = o2.getDoc();
		    return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}
		private static bool eqPage(GeomPageableIntermediatePrintingResult o1, GeomPageableIntermediatePrintingResult o2)
		{
		    genrap.renderschema.PrintDocPage val1 = o1.getPage();
		    genrap.renderschema.PrintDocPage val2 = o2.getPage();
		    return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}
		public override String ToString()
		{
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
		    sb.append("doc=");
		    sb.append(getDoc());
		    sb.append(", ");
		    sb.append("page=");
		    sb.append(getPage());
		    sb.append("}");
		    return sb.ToString();
		}
		public override int GetHashCode()
		{
		    if (hash == 0)
		    {
		        int result = TYPE_HASH;
		        result ^= doc.GetHashCode() + unchecked((int)1227374056);
		        // This literal exceeds the range of int, so the unchecked cast wraps it to a
		        // negative int at compile time. It still acts only as this field's fixed offset.
		        result ^= page.GetHashCode() + unchecked((int)3689201631);
		        // Zero is swapped for TYPE_HASH, so a stored hash is never confused with the empty
		        // cache.
		        hash = (result != 0) ? result : TYPE_HASH;
		    }
		    return hash;
		}
	}
}
