/*
 * GeomCacheElems is an immutable triple of a page string with its paragraph and chart caches, and
 * none of the three may be null. The page string is the key GeomCachePages uses to file the entry,
 * so it identifies the entry within that collection. set* methods return new instances, and
 * equality and the cached hash cover all three members.
 */
using schema.runtime.@internal.datatypes;
using genrap.geom.intf.types;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.io;
using java.util;

namespace genrap.geom.intf.cache.layout.types {
	public class GeomCacheElems: ImmObject {
		private GeomCacheElems(string/* final */ page, ParCacheElems/* final */ pars, ChartCacheElems/* final */ charts) {
			{
				hash_ = 0;
				this.page_ = page;
				this.pars_ = pars;
				this.charts_ = charts;
			}
		}
		/// <summary>
		/// All three arguments must be non-null, checked through SchemaException.ensure.
		/// </summary>
		public static GeomCacheElems create(string/* final */ page, ParCacheElems/* final */ pars, ChartCacheElems/* final */ charts) {
			SchemaException.ensure(page != null);
			SchemaException.ensure(pars != null);
			SchemaException.ensure(charts != null);
			return new GeomCacheElems(page, pars, charts);
		}
		public virtual string getPage() {
			return page_;
		}
		public virtual ParCacheElems getPars() {
			return pars_;
		}
		public virtual ChartCacheElems getCharts() {
			return charts_;
		}
		/// <summary>
		/// Changing the page gives a value that GeomCachePages.put would file under the new page,
		/// not the old one.
		/// </summary>
		public virtual GeomCacheElems setPage(string/* final */ page) {
			SchemaException.ensure(page != null);
			return new GeomCacheElems(page, pars_, charts_);
		}
		public virtual GeomCacheElems setPars(ParCacheElems/* final */ pars) {
			SchemaException.ensure(pars != null);
			return new GeomCacheElems(page_, pars, charts_);
		}
		public virtual GeomCacheElems setCharts(ChartCacheElems/* final */ charts) {
			SchemaException.ensure(charts != null);
			return new GeomCacheElems(page_, pars_, charts);
		}
		public override bool Equals(/* nullable */ object obj) {
			return (obj is GeomCacheElems && this.eq((GeomCacheElems)obj));
		}
		public virtual bool eq(/* nullable */ GeomCacheElems obj) {
			if (obj == null) 
				{
					return false;
				}
			if (this == obj) 
				{
					return true;
				}
			return eqPage(this, obj) && eqPars(this, obj) && eqCharts(this, obj);
		}

		private static bool eqPage(GeomCacheElems/* final */ o1, GeomCacheElems/* final */ o2) {
			/* final */ string p1 = o1.getPage();
			/* final */ string p2 = o2.getPage();
			// Because construction rejects null, both strings are present here and are compared by
			// content through string.Equals.
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.Equals(p2))) 
				{
					return false;
				}
			return true;
		}

		private static bool eqPars(GeomCacheElems/* final */ o1, GeomCacheElems/* final */ o2) {
			/* final */ ParCacheElems p1 = o1.getPars();
			/* final */ ParCacheElems p2 = o2.getPars();
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.eq(p2))) 
				{
					return false;
				}
			return true;
		}

		private static bool eqCharts(GeomCacheElems/* final */ o1, GeomCacheElems/* final */ o2) {
			/* final */ ChartCacheElems p1 = o1.getCharts();
			/* final */ ChartCacheElems p2 = o2.getCharts();
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.eq(p2))) 
				{
					return false;
				}
			return true;
		}

		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("page=");
			sb.append(this.getPage());
			sb.append(", ");
			sb.append("pars=");
			sb.append(this.getPars());
			sb.append(", ");
			sb.append("charts=");
			sb.append(this.getCharts());
			sb.append("}");
			return sb.ToString();
		}

		private /* transient */ int hash_;
		private const int TYPE_HASH = -256454434;
		public override int GetHashCode() {
			if (this.hash_ == 0) {
					int hash = GeomCacheElems.TYPE_HASH;
					// The page, pars and charts are hashed with no null checks, which relies on
					// the non-null rule enforced at construction.
					hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.page_) + -605765665;
					hash ^= this.pars_.GetHashCode() + -605765310;
					hash ^= this.charts_.GetHashCode() + 1608871333;
					// A zero result is replaced by TYPE_HASH so the cache is not recomputed.
					this.hash_ = hash != 0 ? hash : GeomCacheElems.TYPE_HASH;
				}
			return this.hash_;
		}

		//	#mappings begin;
		private string page_;
		private ParCacheElems pars_;
		private ChartCacheElems charts_;
		//	#mappings end;
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// Returns a shallow copy that shares the same pars and charts objects.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
