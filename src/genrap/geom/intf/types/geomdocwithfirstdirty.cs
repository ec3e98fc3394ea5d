/*
 * Pairs a GeomDocWithBreaks with a FirstDirtyPageNr in an immutable value with structural equality
 * and a lazily cached hash. create and each setter require both fields to be non-null, and the
 * private constructor allows no other way to build an instance. Changing either part through
 * setDoc or setFirstDirty yields a new instance and leaves the original and its cached hash
 * untouched.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;

namespace genrap.geom.intf.types
{
	public class GeomDocWithFirstDirty : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)-1229242428);
		/// <summary>
		/// Filled on the first GetHashCode call and reused after that. This holds because neither
		/// field can be reassigned.
		/// </summary>
		private int hash = 0;
		private readonly GeomDocWithBreaks doc;
		private readonly genrap.reportschema.FirstDirtyPageNr firstDirty;
		
		private GeomDocWithFirstDirty(GeomDocWithBreaks doc, genrap.reportschema.FirstDirtyPageNr firstDirty) : base()
		{
		    this.doc = doc;
		    this.firstDirty = firstDirty;
		}
		public static GeomDocWithFirstDirty create(GeomDocWithBreaks doc, genrap.reportschema.FirstDirtyPageNr firstDirty)
		{
		    SchemaException.ensure(doc != null);
		    SchemaException.ensure(firstDirty != null);
		    return new GeomDocWithFirstDirty(doc, firstDirty);
		}
		public virtual GeomDocWithBreaks getDoc()
		{
		    return doc;
		}
		public virtual genrap.reportschema.FirstDirtyPageNr getFirstDirty()
		{
		    return firstDirty;
		}
		public virtual GeomDocWithFirstDirty setDoc(GeomDocWithBreaks doc)
		{
		    SchemaException.ensure(doc != null);
		    return new GeomDocWithFirstDirty(doc, firstDirty);
		}
		public virtual GeomDocWithFirstDirty setFirstDirty(genrap.reportschema.FirstDirtyPageNr firstDirty)
		{
		    SchemaException.ensure(firstDirty != null);
		    return new GeomDocWithFirstDirty(doc, firstDirty);
		}
		public override bool Equals(object obj)
		{
		    return (obj is GeomDocWithFirstDirty) && eq((GeomDocWithFirstDirty)obj);
		}
		public virtual bool eq(GeomDocWithFirstDirty obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    if (this == obj)
		    {
		        return true;
		    }
		    // Compares the wrapped document first, which in turn walks GeomDoc, PageBreaks and the
		    // caret flag, before comparing the first-dirty marker.
		    return eqDoc(this, obj) && eqFirstDirty(this, obj);
		}
		private static bool eqDoc(GeomDocWithFirstDirty o1, GeomDocWithFirstDirty o2)
		{
		    GeomDocWithBreaks val1 = o1.getDoc();
		    GeomDocWithBreaks val2 = o2.getDoc();
		    return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}
		private static bool eqFirstDirty(GeomDocWithFirstDirty o1, GeomDocWithFirstDirty o2)
		{
		    genrap.reportschema.FirstDirtyPageNr val1 = o1.getFirstDirty();
		    genrap.reportschema.FirstDirtyPageNr val2 = o2.getFirstDirty();
		    // Uses FirstDirtyPageNr.eq, so two markers with equal values match even when they are
		    // different objects.
		    return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}
		public override String ToString()
		{
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
		    sb.append("doc=");
		    sb.append(getDoc());
		    sb.append(", ");
		    sb.append("firstDirty=");
		    sb.append(getFirstDirty());
		    sb.append("}");
		    return sb.ToString();
		}
		public override int GetHashCode()
		{
		    if (hash == 0)
		    {
		        int result = TYPE_HASH;
		        // A different constant is added to each field hash before the XOR, so two fields
		        // with equal hashes cannot cancel each other to zero.
		        result ^= doc.GetHashCode() + unchecked((int)1227374056);
		        result ^= firstDirty.GetHashCode() + unchecked((int)2014457938);
		        hash = (result != 0) ? result : TYPE_HASH;
		    }
		    return hash;
		}
	}
}
