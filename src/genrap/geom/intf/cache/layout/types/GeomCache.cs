/*
 * GeomCache is an immutable record of a page count, a header-editing flag, a GeomCacheUnits value,
 * a GeomCachePages collection of per-page entries, and optional DataMode and ReportSchema values.
 * Creation and every set* method go through the private constructor, and create, setCacheUnits and
 * setCacheElems reject null for the two cache members, so those two are non-null in every
 * instance. Each change returns a new GeomCache with one member replaced. Equality delegates to
 * each member type's eq, and GetHashCode caches a mix of all six members.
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
	public class GeomCache: ImmObject {
		private GeomCache(/* nonneg */ int pagesCount, bool lastEditHeaders, GeomCacheUnits/* final */ cacheUnits, GeomCachePages/* final */ cacheElems, DataMode lastDM, ReportSchema lastRS) {
			{
				hash_ = 0;
				this.pagesCount_ = pagesCount;
				this.lastEditHeaders_ = lastEditHeaders;
				this.cacheUnits_ = cacheUnits;
				this.cacheElems_ = cacheElems;
				this.lastDM_ = lastDM;
				this.lastRS_ = lastRS;
			}
		}
		/// <summary>
		/// cacheUnits and cacheElems are checked for null with SchemaException.ensure; lastDMOrNull
		/// and lastRSOrNull may be null.
		/// </summary>
		public static GeomCache create(/* nonneg */ int pagesCount, bool lastEditHeaders, GeomCacheUnits/* final */ cacheUnits, GeomCachePages/* final */ cacheElems, DataMode lastDMOrNull, ReportSchema lastRSOrNull) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(cacheUnits != null);
			SchemaException.ensure(cacheElems != null);
			return new GeomCache(pagesCount, lastEditHeaders, cacheUnits, cacheElems, lastDMOrNull, lastRSOrNull);
		}
		public virtual int getPagesCount() {
			return pagesCount_;
		}
		public virtual bool getLastEditHeaders() {
			return lastEditHeaders_;
		}
		public virtual GeomCacheUnits getCacheUnits() {
			return cacheUnits_;
		}
		public virtual GeomCachePages getCacheElems() {
			return cacheElems_;
		}
		public virtual DataMode tryGetLastDM() {
			return lastDM_;
		}
		public virtual ReportSchema tryGetLastRS() {
			return lastRS_;
		}
		/// <summary>
		/// Like the other set* methods, this returns a new GeomCache and leaves the receiver
		/// untouched.
		/// </summary>
		public virtual GeomCache setPagesCount(/* nonneg */ int pagesCount) {
			SchemaException.ensure(true);
			return new GeomCache(pagesCount, lastEditHeaders_, cacheUnits_, cacheElems_, lastDM_, lastRS_);
		}
		public virtual GeomCache setLastEditHeaders(bool lastEditHeaders) {
			SchemaException.ensure(true);
			return new GeomCache(pagesCount_, lastEditHeaders, cacheUnits_, cacheElems_, lastDM_, lastRS_);
		}
		/// <summary>
		/// The null check is repeated here so a replacement cannot break the non-null rule that
		/// GetHashCode depends on.
		/// </summary>
		public virtual GeomCache setCacheUnits(GeomCacheUnits/* final */ cacheUnits) {
			SchemaException.ensure(cacheUnits != null);
			return new GeomCache(pagesCount_, lastEditHeaders_, cacheUnits, cacheElems_, lastDM_, lastRS_);
		}
		public virtual GeomCache setCacheElems(GeomCachePages/* final */ cacheElems) {
			SchemaException.ensure(cacheElems != null);
			return new GeomCache(pagesCount_, lastEditHeaders_, cacheUnits_, cacheElems, lastDM_, lastRS_);
		}
		/// <summary>
		/// Passing null clears the stored DataMode, and eqLastDM and GetHashCode both accept that.
		/// </summary>
		public virtual GeomCache setLastDM(/* nullable */ DataMode lastDMOrNull) {
			return new GeomCache(pagesCount_, lastEditHeaders_, cacheUnits_, cacheElems_, lastDMOrNull, lastRS_);
		}
		public virtual GeomCache setLastRS(/* nullable */ ReportSchema lastRSOrNull) {
			return new GeomCache(pagesCount_, lastEditHeaders_, cacheUnits_, cacheElems_, lastDM_, lastRSOrNull);
		}
		public override bool Equals(/* nullable */ object obj) {
			return (obj is GeomCache && this.eq((GeomCache)obj));
		}
		public virtual bool eq(/* nullable */ GeomCache obj) {
			if (obj == null) 
				{
					return false;
				}
			if (this == obj) 
				{
					return true;
				}
			// Members are compared in declared order, so the cheap int and bool checks run before
			// the eq calls on the larger members.
			return eqPagesCount(this, obj) && eqLastEditHeaders(this, obj) && eqCacheUnits(this, obj) && eqCacheElems(this, obj) && eqLastDM(this, obj) && eqLastRS(this, obj);
		}

		private static bool eqPagesCount(GeomCache/* final */ o1, GeomCache/* final */ o2) {
			/* final */ int p1 = o1.getPagesCount();
			/* final */ int p2 = o2.getPagesCount();
			if (p1 != p2) 
				{
					return false;
				}
			return true;
		}

		private static bool eqLastEditHeaders(GeomCache/* final */ o1, GeomCache/* final */ o2) {
			/* final */ bool p1 = o1.getLastEditHeaders();
			/* final */ bool p2 = o2.getLastEditHeaders();
			if (p1 != p2) 
				{
					return false;
				}
			return true;
		}

		private static bool eqCacheUnits(GeomCache/* final */ o1, GeomCache/* final */ o2) {
			/* final */ GeomCacheUnits p1 = o1.getCacheUnits();
			/* final */ GeomCacheUnits p2 = o2.getCacheUnits();
			// Both sides are non-null here by construction, so the result rests on
			// GeomCacheUnits.eq; the null branches matter only for lastDM and lastRS.
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.eq(p2))) 
				{
					return false;
				}
			return true;
		}

		private static bool eqCacheElems(GeomCache/* final */ o1, GeomCache/* final */ o2) {
			/* final */ GeomCachePages p1 = o1.getCacheElems();
			/* final */ GeomCachePages p2 = o2.getCacheElems();
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.eq(p2))) 
				{
					return false;
				}
			return true;
		}

		private static bool eqLastDM(GeomCache/* final */ o1, GeomCache/* final */ o2) {
			/* nullable */ DataMode p1 = o1.tryGetLastDM();
			/* nullable */ DataMode p2 = o2.tryGetLastDM();
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.eq(p2))) 
				{
					return false;
				}
			return true;
		}

		private static bool eqLastRS(GeomCache/* final */ o1, GeomCache/* final */ o2) {
			/* nullable */ ReportSchema p1 = o1.tryGetLastRS();
			/* nullable */ ReportSchema p2 = o2.tryGetLastRS();
			if (p1 == null ? p2 != null : ((p2 == null ) || !p1.eq(p2))) 
				{
					return false;
				}
			return true;
		}

		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("pagesCount=");
			sb.append(this.getPagesCount());
			sb.append(", ");
			sb.append("lastEditHeaders=");
			sb.append(this.getLastEditHeaders());
			sb.append(", ");
			sb.append("cacheUnits=");
			sb.append(this.getCacheUnits());
			sb.append(", ");
			sb.append("cacheElems=");
			sb.append(this.getCacheElems());
			sb.append(", ");
			sb.append("lastDM=");
			sb.append(this.tryGetLastDM());
			sb.append(", ");
			sb.append("lastRS=");
			sb.append(this.tryGetLastRS());
			sb.append("}");
			return sb.ToString();
		}

		private /* transient */ int hash_;
		private const int TYPE_HASH = -930928250;
		public override int GetHashCode() {
			if (this.hash_ == 0) {
					int hash = GeomCache.TYPE_HASH;
					hash ^= this.pagesCount_ + 63491323;
					// The flag contributes 149587542 when true and -149587543 when false.
					hash ^= (this.lastEditHeaders_ ? 149587542 : -149587543);
					// cacheUnits_ and cacheElems_ are hashed without a null check, which relies on
					// the non-null checks in create and the setters.
					hash ^= this.cacheUnits_.GetHashCode() + -2074789283;
					hash ^= this.cacheElems_.GetHashCode() + -2089629262;
					hash ^= (this.lastDM_ != null ? this.lastDM_.GetHashCode() + 1860605679 : 1860605679);
					hash ^= (this.lastRS_ != null ? this.lastRS_.GetHashCode() + 1860606119 : 1860606119);
					// A zero result is replaced by TYPE_HASH, so hash_ == 0 keeps meaning "not yet
					// computed".
					this.hash_ = hash != 0 ? hash : GeomCache.TYPE_HASH;
				}
			return this.hash_;
		}

		//	#mappings begin;
		private int pagesCount_;
		private bool lastEditHeaders_;
		private GeomCacheUnits cacheUnits_;
		private GeomCachePages cacheElems_;
		private DataMode lastDM_;
		private ReportSchema lastRS_;
		//	#mappings end;
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// Returns a shallow copy, so the copy shares its cacheUnits, cacheElems, DataMode and
			// ReportSchema objects with this one.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
