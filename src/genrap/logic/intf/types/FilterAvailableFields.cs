/*
 * Immutable triple of variable reference expressions, base references and an optional EntityField.
 * It is built through create, and each set method replaces one field by returning a new instance.
 * varRefs and baseRefs must be non-null, while entity may be null. Equality compares the three
 * parts in order with null-aware helpers, and the hash code is computed once and cached in the
 * only mutable field.
 */
using java.lang;
namespace genrap.logic.intf.types {
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[System.CLSCompliant(false)]
	public class FilterAvailableFields: ImmObject {
		/// <summary>
		/// Lazily filled hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		private readonly FilterAvailableVarRefArray varRefs;
		private readonly FilterAvailableBaseRefs baseRefs;
		private readonly EntityField entity;
		private FilterAvailableFields(FilterAvailableVarRefArray varRefs, FilterAvailableBaseRefs baseRefs, EntityField entity) {
			hash = 0;
			this.varRefs = varRefs;
			this.baseRefs = baseRefs;
			this.entity = entity;
		}
		private const int TYPE_HASH = 1432148010;

		public static FilterAvailableFields create(FilterAvailableVarRefArray varRefs, FilterAvailableBaseRefs baseRefs, EntityField entityOrNull) {
			SchemaException.ensure(varRefs != null);
			SchemaException.ensure(baseRefs != null);
			return new FilterAvailableFields(varRefs, baseRefs, entityOrNull);
		}

		public virtual FilterAvailableVarRefArray getVarRefs() {
			return varRefs;
		}

		public virtual FilterAvailableBaseRefs getBaseRefs() {
			return baseRefs;
		}

		public virtual EntityField tryGetEntity() {
			return entity;
		}

		public virtual FilterAvailableFields setVarRefs(FilterAvailableVarRefArray varRefs) {
			SchemaException.ensure(varRefs != null);
			return new FilterAvailableFields(varRefs, baseRefs, entity);
		}

		public virtual FilterAvailableFields setBaseRefs(FilterAvailableBaseRefs baseRefs) {
			SchemaException.ensure(baseRefs != null);
			return new FilterAvailableFields(varRefs, baseRefs, entity);
		}

		/// <summary>
		/// Null is accepted here, matching create, where entityOrNull is not checked.
		/// </summary>
		public virtual FilterAvailableFields setEntity(EntityField entityOrNull) {
			return new FilterAvailableFields(varRefs, baseRefs, entityOrNull);
		}

		public override bool Equals(Object obj) {
			return obj is FilterAvailableFields && eq((FilterAvailableFields) obj);
		}

		public virtual bool eq(FilterAvailableFields obj) {
			if (obj == null) {
				return false;
			}

			// Reference identity answers true at once, skipping the comparison of the nested
			// collections.
			if ((Object) this == obj) {
				return true;
			}

			return eqVarRefs(this, obj) && eqBaseRefs(this, obj) && eqEntity(this, obj);
		}

		private static bool eqVarRefs(FilterAvailableFields o1, FilterAvailableFields o2) {
			FilterAvailableVarRefArray o1Name = o1.getVarRefs();
			FilterAvailableVarRefArray o2Name = o2.getVarRefs();
			return o1Name == null?o2Name == null:o2Name != null && o1Name.eq(o2Name);
		}

		private static bool eqBaseRefs(FilterAvailableFields o1, FilterAvailableFields o2) {
			FilterAvailableBaseRefs o1Name = o1.getBaseRefs();
			FilterAvailableBaseRefs o2Name = o2.getBaseRefs();
			return o1Name == null?o2Name == null:o2Name != null && o1Name.eq(o2Name);
		}

		/// <summary>
		/// As with the other helpers, two null entities compare equal, and a single null entity
		/// makes the objects unequal.
		/// </summary>
		private static bool eqEntity(FilterAvailableFields o1, FilterAvailableFields o2) {
			EntityField o1Name = o1.tryGetEntity();
			EntityField o2Name = o2.tryGetEntity();
			return o1Name == null?o2Name == null:o2Name != null && o1Name.eq(o2Name);
		}

		/// <summary>
		/// Gives {varRefs=[...], baseRefs=[...], entity=...}, with the lists formatted by their own
		/// ToString.
		/// </summary>
		public override String ToString() {
			StringBuffer strbuf = new StringBuffer();
			strbuf.append("{");
			strbuf.append("varRefs=");
			strbuf.append(getVarRefs());
			strbuf.append(", ");
			strbuf.append("baseRefs=");
			strbuf.append(getBaseRefs());
			strbuf.append(", ");
			strbuf.append("entity=");
			strbuf.append(tryGetEntity());
			strbuf.append("}");
			return strbuf.ToString();
		}

		/// <summary>
		/// Because create guarantees that varRefs and baseRefs are non-null, only entity needs the
		/// null branch, which contributes just its constant. A computed 0 is replaced by TYPE_HASH
		/// so the cache is not recomputed on every call.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= (varRefs.GetHashCode() + 2127399607);
				h ^= (baseRefs.GetHashCode() + 1074018817);
				h ^= (entity != null?(entity.GetHashCode() + 1672228147):1672228147);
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
