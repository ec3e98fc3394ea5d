/*
 * Holds an immutable record of an id, an optional entity type, a ForExpr and three collections:
 * detail expressions, header/footer expressions and nested base references of the same kind, so
 * instances form a tree through headerFooterBaseRefs. create and each set method check their
 * non-null requirements with SchemaException.ensure and build a fresh instance, leaving the
 * receiver untouched. Equality compares all six fields and descends into the nested collections,
 * and the hash code is computed once per instance and then cached.
 */
using java.lang;
namespace genrap.logic.intf.types {
	using System;
	using genrap.odl.intf.types.expr;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[System.CLSCompliant(false)]
	public class FilterAvailableBaseRef: ImmObject {
		/// <summary>
		/// Cached hash code; 0 means not computed yet, and GetHashCode never stores 0 as a result.
		/// </summary>
		private int hash;
		private readonly String id;
		private readonly EntityRef type;
		private readonly ForExpr forExpr;
		private readonly FilterAvailableVarRefArray detailExprs;
		private readonly FilterAvailableVarRefArray headerFooterExprs;
		private readonly FilterAvailableBaseRefs headerFooterBaseRefs;
		private FilterAvailableBaseRef(String id, EntityRef type, ForExpr forExpr, 
				FilterAvailableVarRefArray detailExprs, 
				FilterAvailableVarRefArray headerFooterExprs, 
				FilterAvailableBaseRefs headerFooterBaseRefs) {
			hash = 0;
			this.id = id;
			this.type = type;
			this.forExpr = forExpr;
			this.detailExprs = detailExprs;
			this.headerFooterExprs = headerFooterExprs;
			this.headerFooterBaseRefs = headerFooterBaseRefs;
		}
		private const int TYPE_HASH = 1975537841;

		/// <summary>
		/// The type argument is the only one allowed to be null; every other argument is checked
		/// here, which lets GetHashCode call GetHashCode on those fields without null tests.
		/// </summary>
		public static FilterAvailableBaseRef create(String id, EntityRef typeOrNull, ForExpr forExpr, FilterAvailableVarRefArray detailExprs, FilterAvailableVarRefArray headerFooterExprs, FilterAvailableBaseRefs headerFooterBaseRefs) {
			SchemaException.ensure(id != null);
			SchemaException.ensure(forExpr != null);
			SchemaException.ensure(detailExprs != null);
			SchemaException.ensure(headerFooterExprs != null);
			SchemaException.ensure(headerFooterBaseRefs != null);
			return new FilterAvailableBaseRef(id, typeOrNull, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
		}

		public virtual String getId() {
			return id;
		}

		public virtual EntityRef tryGetType() {
			return type;
		}

		public virtual ForExpr getForExpr() {
			return forExpr;
		}

		public virtual FilterAvailableVarRefArray getDetailExprs() {
			return detailExprs;
		}

		public virtual FilterAvailableVarRefArray getHeaderFooterExprs() {
			return headerFooterExprs;
		}

		public virtual FilterAvailableBaseRefs getHeaderFooterBaseRefs() {
			return headerFooterBaseRefs;
		}

		/// <summary>
		/// Each setter copies the other fields into a new instance whose hash field starts at 0, so
		/// a cached hash from the old instance is never carried over to a value with different
		/// content.
		/// </summary>
		public virtual FilterAvailableBaseRef setId(String id) {
			SchemaException.ensure(id != null);
			return new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
		}

		/// <summary>
		/// No check here, since null is a valid type; eqType and GetHashCode both handle it.
		/// </summary>
		public virtual FilterAvailableBaseRef setType(EntityRef typeOrNull) {
			return new FilterAvailableBaseRef(id, typeOrNull, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
		}

		public virtual FilterAvailableBaseRef setForExpr(ForExpr forExpr) {
			SchemaException.ensure(forExpr != null);
			return new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
		}

		public virtual FilterAvailableBaseRef setDetailExprs(FilterAvailableVarRefArray detailExprs) {
			SchemaException.ensure(detailExprs != null);
			return new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
		}

		public virtual FilterAvailableBaseRef setHeaderFooterExprs(FilterAvailableVarRefArray headerFooterExprs) {
			SchemaException.ensure(headerFooterExprs != null);
			return new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
		}

		public virtual FilterAvailableBaseRef setHeaderFooterBaseRefs(FilterAvailableBaseRefs headerFooterBaseRefs) {
			SchemaException.ensure(headerFooterBaseRefs != null);
			return new FilterAvailableBaseRef(id, type, forExpr, detailExprs, headerFooterExprs, headerFooterBaseRefs);
		}

		public override bool Equals(Object obj) {
			return obj is FilterAvailableBaseRef && eq((FilterAvailableBaseRef) obj);
		}

		public virtual bool eq(FilterAvailableBaseRef obj) {
			if (obj == null) {
				return false;
			}

			// The same reference short-circuits before the field-by-field comparison, which can be
			// costly because it recurses through nested base references.
			if ((Object) this == obj) {
				return true;
			}

			return eqId(this, obj) && eqType(this, obj) && eqForExpr(this, obj) && eqDetailExprs(this, obj) && eqHeaderFooterExprs(this, obj) && eqHeaderFooterBaseRefs(this, obj);
		}

		/// <summary>
		/// Each eq helper treats two nulls as equal and a single null as unequal; for id the
		/// comparison is string value equality rather than reference equality.
		/// </summary>
		private static bool eqId(FilterAvailableBaseRef o1, FilterAvailableBaseRef o2) {
			String o1Name = o1.getId();
			String o2Name = o2.getId();
			return o1Name == null?o2Name == null:o2Name != null && o1Name.Equals(o2Name);
		}

		private static bool eqType(FilterAvailableBaseRef o1, FilterAvailableBaseRef o2) {
			EntityRef o1Name = o1.tryGetType();
			EntityRef o2Name = o2.tryGetType();
			return o1Name == null?o2Name == null:o2Name != null && o1Name.eq(o2Name);
		}

		private static bool eqForExpr(FilterAvailableBaseRef o1, FilterAvailableBaseRef o2) {
			ForExpr o1Name = o1.getForExpr();
			ForExpr o2Name = o2.getForExpr();
			return o1Name == null?o2Name == null:o2Name != null && o1Name.eq(o2Name);
		}

		private static bool eqDetailExprs(FilterAvailableBaseRef o1, FilterAvailableBaseRef o2) {
			FilterAvailableVarRefArray o1Name = o1.getDetailExprs();
			FilterAvailableVarRefArray o2Name = o2.getDetailExprs();
			return o1Name == null?o2Name == null:o2Name != null && o1Name.eq(o2Name);
		}

		private static bool eqHeaderFooterExprs(FilterAvailableBaseRef o1, FilterAvailableBaseRef o2) {
			FilterAvailableVarRefArray o1Name = o1.getHeaderFooterExprs();
			FilterAvailableVarRefArray o2Name = o2.getHeaderFooterExprs();
			return o1Name == null?o2Name == null:o2Name != null && o1Name.eq(o2Name);
		}

		private static bool eqHeaderFooterBaseRefs(FilterAvailableBaseRef o1, FilterAvailableBaseRef o2) {
			FilterAvailableBaseRefs o1Name = o1.getHeaderFooterBaseRefs();
			FilterAvailableBaseRefs o2Name = o2.getHeaderFooterBaseRefs();
			return o1Name == null?o2Name == null:o2Name != null && o1Name.eq(o2Name);
		}

		/// <summary>
		/// Produces text such as {id=..., type=..., forExpr=..., detailExprs=[...],
		/// headerFooterExprs=[...], headerFooterBaseRefs=[...]}, with the nested collections
		/// rendered by their own ToString.
		/// </summary>
		public override String ToString() {
			StringBuffer strbuf = new StringBuffer();
			strbuf.append("{");
			strbuf.append("id=");
			strbuf.append(getId());
			strbuf.append(", ");
			strbuf.append("type=");
			strbuf.append(tryGetType());
			strbuf.append(", ");
			strbuf.append("forExpr=");
			strbuf.append(getForExpr());
			strbuf.append(", ");
			strbuf.append("detailExprs=");
			strbuf.append(getDetailExprs());
			strbuf.append(", ");
			strbuf.append("headerFooterExprs=");
			strbuf.append(getHeaderFooterExprs());
			strbuf.append(", ");
			strbuf.append("headerFooterBaseRefs=");
			strbuf.append(getHeaderFooterBaseRefs());
			strbuf.append("}");
			return strbuf.ToString();
		}

		public override int GetHashCode() {
			// Computed lazily: the hash starts from TYPE_HASH, and each field's hash, offset by a
			// per-field constant, is XORed in; a null type contributes only its constant.
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
				h ^= (type != null?(type.GetHashCode() + -605623158):-605623158);
				h ^= (forExpr.GetHashCode() + 1212681998);
				h ^= (detailExprs.GetHashCode() + 1717374973);
				h ^= (headerFooterExprs.GetHashCode() + -25720794);
				h ^= (headerFooterBaseRefs.GetHashCode() + -1542208343);
				// If the XOR comes out as 0, TYPE_HASH is stored instead, so that 0 in hash still
				// means not computed and the work is not repeated on every call.
				hash = h != 0?h:TYPE_HASH;
			}

			return hash;
		}

		[System.CLSCompliant(false)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
