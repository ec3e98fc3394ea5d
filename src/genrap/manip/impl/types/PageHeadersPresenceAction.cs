/*
 * Pairs a ReportSchema with a page count as an immutable value. create and the setters build new
 * instances. Only the schema is checked for null, and any int page count is accepted. Equality
 * compares the schema through ReportSchema.eq and the count numerically. GetHashCode mixes both
 * fields into a value that is cached after the first call.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using java.util;


namespace genrap.manip.impl.types
{
	using genrap.reportschema.document;
	
	public class PageHeadersPresenceAction : ImmObject {
		
		PageHeadersPresenceAction(ReportSchema newRS,int pagesCount) {
			this.hash = 0;
			this.newRS = newRS;
			this.pagesCount = pagesCount;
		}
		public static PageHeadersPresenceAction create(genrap.reportschema.document.ReportSchema newRS,int pagesCount) {
			SchemaException.ensure(newRS != null);
			SchemaException.ensure(true);
			return new PageHeadersPresenceAction(newRS, pagesCount);
		}
		private const int TYPE_HASH = 1303676104;
		
		/// <summary>
		/// Cached hash, where 0 means not computed yet.
		/// </summary>
		int hash;
		readonly ReportSchema newRS;
		readonly int pagesCount;
		
		public virtual genrap.reportschema.document.ReportSchema getNewRS() {
			return this.newRS;
		}
		
		public virtual int getPagesCount() {
			return this.pagesCount;
		}
		
		public virtual PageHeadersPresenceAction setNewRS(genrap.reportschema.document.ReportSchema newRS) {
			SchemaException.ensure(newRS != null);
			return new PageHeadersPresenceAction(newRS, this.pagesCount);
		}
		
		public virtual PageHeadersPresenceAction setPagesCount(int pagesCount) {
			SchemaException.ensure(true);
			return new PageHeadersPresenceAction(this.newRS, pagesCount);
		}
		
		public override bool Equals(System.Object obj) {
			if (obj is PageHeadersPresenceAction) {
				if (this.eq(((PageHeadersPresenceAction)obj))) {
					return true;
				}
			}
			return false;
		}
		
		public virtual bool eq(PageHeadersPresenceAction obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Both fields must match, and the schema is compared by value through eq rather than
			// by reference.
			if (eqNewRS(this, obj) && eqPagesCount(this, obj)) {
				return true;
			}
			return false;
		}
		
		static bool eqNewRS(PageHeadersPresenceAction o1,PageHeadersPresenceAction o2) {
			return o1.getNewRS() != null ? o2.getNewRS() != null && o1.getNewRS().eq(o2.getNewRS()):o2.getNewRS() == null;
		}
		
		static bool eqPagesCount(PageHeadersPresenceAction o1,PageHeadersPresenceAction o2) {
			// Widening to long does not change int values, so this is plain numeric equality.
			long longVal = (long)o1.getPagesCount();
			long longVal2 = (long)o2.getPagesCount();
			if (longVal == longVal2) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Prints as {newRS=..., pagesCount=...}, using the schema's own string form.
		/// </summary>
		public override System.String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("newRS=");
			sb.append(this.getNewRS());
			sb.append(", ");
			sb.append("pagesCount=");
			sb.append(this.getPagesCount());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				int result = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR. A zero result
				// falls back to TYPE_HASH so the cache stays valid.
				result ^= this.newRS.GetHashCode() + -1600579439;
				result ^= this.pagesCount + 63491323;
				this.hash = result != 0 ? result : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
