/*
 * Bundles a GeomDoc with its PageBreaks and a flag that records whether a caret is present, as an
 * immutable value. create and the two reference setters require non-null geomDoc and pbreaks, so
 * GetHashCode can call into both without a null test. Equality and hashing cover all three fields
 * in the same order, and the hash is computed once and kept in a field.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;

namespace genrap.geom.intf.types
{
	public class GeomDocWithBreaks : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)-1607620330);
		private int hash = 0;
		private readonly GeomDoc geomDoc;
		private readonly PageBreaks pbreaks;
		private readonly bool hasCaret;
		
		private GeomDocWithBreaks(GeomDoc geomDoc, PageBreaks pbreaks, bool hasCaret) : base()
		{
		    this.geomDoc = geomDoc;
		    this.pbreaks = pbreaks;
		    this.hasCaret = hasCaret;
		}
		public static GeomDocWithBreaks create(GeomDoc geomDoc, PageBreaks pbreaks, bool hasCaret)
		{
		    SchemaException.ensure(geomDoc != null);
		    SchemaException.ensure(pbreaks != null);
		    SchemaException.ensure(true);
		    return new GeomDocWithBreaks(geomDoc, pbreaks, hasCaret);
		}
		public virtual GeomDoc getGeomDoc()
		{
		    return geomDoc;
		}
		public virtual PageBreaks getPbreaks()
		{
		    return pbreaks;
		}
		public virtual bool getHasCaret()
		{
		    return hasCaret;
		}
		public virtual GeomDocWithBreaks setGeomDoc(GeomDoc geomDoc)
		{
		    SchemaException.ensure(geomDoc != null);
		    return new GeomDocWithBreaks(geomDoc, pbreaks, hasCaret);
		}
		public virtual GeomDocWithBreaks setPbreaks(PageBreaks pbreaks)
		{
		    SchemaException.ensure(pbreaks != null);
		    return new GeomDocWithBreaks(geomDoc, pbreaks, hasCaret);
		}
		public virtual GeomDocWithBreaks setHasCaret(bool hasCaret)
		{
		    SchemaException.ensure(true);
		    return new GeomDocWithBreaks(geomDoc, pbreaks, hasCaret);
		}
		public override bool Equals(object obj)
		{
		    return (obj is GeomDocWithBreaks) && eq((GeomDocWithBreaks)obj);
		}
		public virtual bool eq(GeomDocWithBreaks obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    if (this == obj)
		    {
		        return true;
		    }
		    // Two docs with the same geometry and breaks but a different caret flag are unequal.
		    // The boolean is compared last.
		    return eqGeomDoc(this, obj) && eqPbreaks(this, obj) && eqHasCaret(this, obj);
		}
		private static bool eqGeomDoc(GeomDocWithBreaks o1, GeomDocWithBreaks o2)
		{
		    GeomDoc val1 = o1.getGeomDoc();
		    GeomDoc val2 = o2.getGeomDoc();
		    // Delegates to GeomDoc.eq, which compares all five of its fields, including the page
		    // contents.
		    return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}
		private static bool eqPbreaks(GeomDocWithBreaks o1, GeomDocWithBreaks o2)
		{
		    PageBreaks val1 = o1.getPbreaks();
		    PageBreaks val2 = o2.getPbreaks();
		    return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}
		private static bool eqHasCaret(GeomDocWithBreaks o1, GeomDocWithBreaks o2)
		{
		    bool val1 = o1.getHasCaret();
		    bool val2 = o2.getHasCaret();
		    return val1 == val2;
		}
		public override String ToString()
		{
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
		    sb.append("geomDoc=");
		    sb.append(getGeomDoc());
		    sb.append(", ");
		    sb.append("pbreaks=");
		    sb.append(getPbreaks());
		    sb.append(", ");
		    sb.append("hasCaret=");
		    sb.append(getHasCaret());
		    sb.append("}");
		    return sb.ToString();
		}
		public override int GetHashCode()
		{
		    if (hash == 0)
		    {
		        int result = TYPE_HASH;
		        result ^= geomDoc.GetHashCode() + unchecked((int)1812265228);
		        result ^= pbreaks.GetHashCode() + unchecked((int)1126536308);
		        // Each flag value XORs in its own constant, so flipping hasCaret alone always
		        // changes the result.
		        result ^= hasCaret ? unchecked((int)-1384961447) : unchecked((int)1384961446);
		        // When the XOR of all parts is zero, TYPE_HASH is stored instead, so the zero test
		        // above keeps meaning "not yet computed".
		        hash = (result != 0) ? result : TYPE_HASH;
		    }
		    return hash;
		}
	}
}
