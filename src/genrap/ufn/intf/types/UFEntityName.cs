/*
 * Describes an immutable naming record made of an entity reference, a name, default fields and an
 * optional older form of default fields. create and the set methods reject a null entity, name or
 * default fields but accept null for the deprecated fields. Each setter returns a new instance
 * that carries over the other three values. Equality compares all four parts and treats two
 * missing deprecated-field values as equal. The hash is computed once and cached.
 */
using System;

using ocean.common;

using schema.runtime.err;

using schema.runtime.datatypes;

using schema.runtime.@internal.datatypes;

using genrap.odl.intf.types.expr;


using schema.runtime;

namespace genrap.ufn.intf.types  {
	public class UFEntityName:ImmObject {
		
		/// <summary>
		/// Hash seed, also substituted for a computed zero so that a stored zero still means the
		/// hash has not been computed.
		/// </summary>
		const int TYPE_HASH = 1659817599;
		
		int hash;
		
		readonly EntityRef ent;
		readonly String name;
		/// <summary>
		/// The only part allowed to be null; it is read through tryGetDeprecated_fields.
		/// </summary>
		readonly DefaultFieldsOld deprecated_fields;
		readonly DefaultFields defFields;
		
		UFEntityName(EntityRef ent, String name, DefaultFieldsOld deprecated_fields, DefaultFields defFields) {
			this.hash=0;
			this.ent=ent;
			this.name=name;
			this.deprecated_fields=deprecated_fields;
			this.defFields=defFields;
		}
		
		public static UFEntityName create(EntityRef ent, String name, DefaultFieldsOld deprecated_fieldsOrNull, DefaultFields defFields) {
			SchemaException.ensure(ent != null);
			SchemaException.ensure(name != null);
			SchemaException.ensure(defFields != null);
			return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
		}

		public virtual EntityRef getEnt() {
			return ent;
		}

		public virtual String getName() {
			return name;
		}

		public virtual DefaultFieldsOld tryGetDeprecated_fields() {
			return deprecated_fields;
		}

		public virtual DefaultFields getDefFields() {
			return defFields;
		}

		public virtual UFEntityName setEnt(EntityRef ent) {
			SchemaException.ensure(ent != null);
			return new UFEntityName(ent, name, deprecated_fields, defFields);
		}

		public virtual UFEntityName setName(String name) {
			SchemaException.ensure(name != null);
			return new UFEntityName(ent, name, deprecated_fields, defFields);
		}

		/// <summary>
		/// Unlike the other setters this one performs no check, so passing null clears the
		/// deprecated fields.
		/// </summary>
		public virtual UFEntityName setDeprecated_fields(DefaultFieldsOld deprecated_fieldsOrNull) {
			return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
		}

		public virtual UFEntityName setDefFields(DefaultFields defFields) {
			SchemaException.ensure(defFields != null);
			return new UFEntityName(ent, name, deprecated_fields, defFields);
		}
		
		public override bool Equals(Object obj) { 
			return (obj is UFEntityName) && this.eq((UFEntityName)obj); }
		
		public virtual bool eq(UFEntityName obj) {
			if (obj == null) return false;
			if ((Object)this == (Object)obj) return true;
			return
				eqEnt(this, obj) &&
				eqName(this, obj) &&
				eqDeprecated_fields(this, obj) &&
				eqDefFields(this, obj) &&
			
				true;
		}
		
		// #region equality functions
		
		static bool eqEnt(UFEntityName o1, UFEntityName o2) {
			EntityRef v1 = o1.getEnt();
			EntityRef v2 = o2.getEnt();
			
			return (v1==null ? v2==null : v2!=null && v1.eq(v2));
		}
		
		static bool eqName(UFEntityName o1, UFEntityName o2) {
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			
			// Names are compared by content using the same string helper the hash uses, so equal
			// names produce equal hashes.
			return (v1==null ? v2==null : v2!=null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
		}
		
		static bool eqDeprecated_fields(UFEntityName o1, UFEntityName o2) {
			DefaultFieldsOld v1 = o1.tryGetDeprecated_fields();
			DefaultFieldsOld v2 = o2.tryGetDeprecated_fields();
			
			return (v1==null ? v2==null : v2!=null && v1.eq(v2));
		}
		
		static bool eqDefFields(UFEntityName o1, UFEntityName o2) {
			DefaultFields v1 = o1.getDefFields();
			DefaultFields v2 = o2.getDefFields();
			
			return (v1==null ? v2==null : v2!=null && v1.eq(v2));
		}
		
		// #endregion
		
		public override String ToString() {
			var buf = new System.Text.StringBuilder();
			
			buf.Append("{");
			
			buf.Append("ent=");
			buf.Append(getEnt());
			buf.Append(", ");
			buf.Append("name=");
			buf.Append(getName());
			buf.Append(", ");
			buf.Append("deprecated_fields=");
			// Missing deprecated fields print as the word null.
			buf.Append((Object)tryGetDeprecated_fields() ?? "null");
			buf.Append(", ");
			buf.Append("defFields=");
			buf.Append(getDefFields());
			
			buf.Append("}");
			
			return buf.ToString();
		}
		
		public override int GetHashCode() {
			if (hash == 0) {
				var h = TYPE_HASH;
				
				// As + binds tighter than ^, each part's hash is offset by its constant before the
				// XOR: h ^ (ent hash + 1227375003).
				h = h ^ ent.GetHashCode() + 1227375003;
				h = h ^ com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				// When the deprecated fields are missing, the bare constant stands in for their
				// hash. The result therefore stays defined and agrees with eq, which treats two
				// nulls as equal.
				h = h ^ (deprecated_fields != null ? deprecated_fields.GetHashCode() + -951739531 : -951739531);
				h = h ^ defFields.GetHashCode() + -1522693170;
				
				hash = h == 0 ? TYPE_HASH : h;
			}
			
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
