/*
 * Records a page range as a begin and an end page number, immutable and compared by value. Neither
 * bound is checked, because both checks are ensure(true). Any pair of ints is accepted, including
 * a begin above the end and negative numbers. The setters return a new scope each time, and the
 * hash is cached after the first computation.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;

namespace genrap.geom.intf.types
{
	public class GeomMultiplePagesScope : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)426029980);
		private int hash = 0;
		private readonly int beginAtPageNr;
		private readonly int endAtPageNr;
		
		private GeomMultiplePagesScope(int beginAtPageNr, int endAtPageNr) : base()
		{
		    this.beginAtPageNr = beginAtPageNr;
		    this.endAtPageNr = endAtPageNr;
		}
		public static GeomMultiplePagesScope create(int beginAtPageNr, int endAtPageNr)
		{
		    SchemaException.ensure(true);
		    SchemaException.ensure(true);
		    // For example, two calls to create(2, 5) give distinct objects, yet Equals between
		    // them returns true and their GetHashCode values are the same.
		    return new GeomMultiplePagesScope(beginAtPageNr, endAtPageNr);
		}
		public virtual int getBeginAtPageNr()
		{
		    return beginAtPageNr;
		}
		public virtual int getEndAtPageNr()
		{
		    return endAtPageNr;
		}
		/// <summary>
		/// Returns a new scope with only the begin replaced: setBeginAtPageNr(4) on (2, 5) gives
		/// (4, 5).
		/// </summary>
		public virtual GeomMultiplePagesScope setBeginAtPageNr(int beginAtPageNr)
		{
		    SchemaException.ensure(true);
		    return new GeomMultiplePagesScope(beginAtPageNr, endAtPageNr);
		}
		public virtual GeomMultiplePagesScope setEndAtPageNr(int endAtPageNr)
		{
		    SchemaException.ensure(true);
		    return new GeomMultiplePagesScope(beginAtPageNr, endAtPageNr);
		}
		public override bool Equals(object obj)
		{
		    return (obj is GeomMultiplePagesScope) && eq((GeomMultiplePagesScope)obj);
		}
		public virtual bool eq(GeomMultiplePagesScope obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    if (this == obj)
		    {
		        return true;
		    }
		    return eqBeginAtPageNr(this, obj) && eqEndAtPageNr(this, obj);
		}
		private static bool eqBeginAtPageNr(GeomMultiplePagesScope o1, GeomMultiplePagesScope o2)
		{
		    int val1 = o1.getBeginAtPageNr();
		    int val2 = o2.getBeginAtPageNr();
		    return val1 == val2;
		}
		private static bool eqEndAtPageNr(GeomMultiplePagesScope o1, GeomMultiplePagesScope o2)
		{
		    int val1 = o1.getEndAtPageNr();
		    int val2 = o2.getEndAtPageNr();
		    return val1 == val2;
		}
		public override String ToString()
		{
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
		    sb.append("beginAtPageNr=");
		    sb.append(getBeginAtPageNr());
		    sb.append(", ");
		    sb.append("endAtPageNr=");
		    sb.append(getEndAtPageNr());
		    sb.append("}");
		    return sb.ToString();
		}
		public override int GetHashCode()
		{
		    if (hash == 0)
		    {
		        int result = TYPE_HASH;
		        // Each bound is mixed with a different constant, so swapping them, as in (2, 5)
		        // against (5, 2), generally yields a different hash.
		        result ^= beginAtPageNr + unchecked((int)1555008319);
		        result ^= endAtPageNr + unchecked((int)1762243953);
		        // A zero result is replaced by TYPE_HASH, so the cache check above cannot loop
		        // back into recomputation on every call.
		        hash = (result != 0) ? result : TYPE_HASH;
		    }
		    return hash;
		}
	}
}
