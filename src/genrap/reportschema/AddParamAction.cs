/*
 * Holds an immutable triple of an EntityRef, an entity string and a LinkPath. Instances are built
 * only through create, which rejects a null in any part through SchemaException.ensure. The set
 * methods never change the receiver: each checks its argument and returns a new AddParamAction
 * that carries over the two untouched fields. Equality compares all three fields, and the hash
 * code is computed on first use and then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using System;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AddParamAction : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Seed value that GetHashCode XORs with each field's contribution, and the fallback stored
		/// when that XOR comes out as 0.
		/// </summary>
		private const int TYPE_HASH = -90824222;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed, so GetHashCode never stores 0 here.
		/// </summary>
		private int hash;
		private readonly genrap.odl.intf.types.expr.EntityRef @ref;
		private readonly System.String entity;
		private readonly genrap.odl.intf.types.expr.LinkPath path;
		/// <summary>
		/// Private, so every instance first passes the null checks in create or in a set method.
		/// </summary>
		private AddParamAction(genrap.odl.intf.types.expr.EntityRef @ref, System.String entity, genrap.odl.intf.types.expr.LinkPath path) {
			this.hash = 0;
			this.@ref = @ref;
			this.entity = entity;
			this.path = path;
		}
		public static AddParamAction create(genrap.odl.intf.types.expr.EntityRef @ref, System.String entity, genrap.odl.intf.types.expr.LinkPath path) {
			schema.runtime.err.SchemaException.ensure(@ref != null);
			schema.runtime.err.SchemaException.ensure(entity != null);
			schema.runtime.err.SchemaException.ensure(path != null);
			return new AddParamAction(@ref, entity, path);
		}
		public virtual genrap.odl.intf.types.expr.EntityRef getRef() {
			return this.@ref;
		}
		public virtual System.String getEntity() {
			return this.entity;
		}
		public virtual genrap.odl.intf.types.expr.LinkPath getPath() {
			return this.path;
		}
		/// <summary>
		/// Returns a fresh instance with the new ref and leaves the receiver unchanged, so callers
		/// must keep the return value.
		/// </summary>
		public virtual AddParamAction setRef(genrap.odl.intf.types.expr.EntityRef @ref) {
			schema.runtime.err.SchemaException.ensure(@ref != null);
			return new AddParamAction(@ref, this.entity, this.path);
		}
		public virtual AddParamAction setEntity(System.String entity) {
			schema.runtime.err.SchemaException.ensure(entity != null);
			return new AddParamAction(this.@ref, entity, this.path);
		}
		public virtual AddParamAction setPath(genrap.odl.intf.types.expr.LinkPath path) {
			schema.runtime.err.SchemaException.ensure(path != null);
			return new AddParamAction(this.@ref, this.entity, path);
		}
		public override System.Boolean Equals(System.Object obj) {
			// Null and objects of any other type are unequal, and otherwise eq decides field by
			// field.
			return (obj is AddParamAction) && eq((AddParamAction)obj);
		}
		public virtual System.Boolean eq(AddParamAction obj) {
			if (obj == null) {
				return false;
			} else if ((Object)this == (Object)obj) {
				return true;
			} else {
				return AddParamAction.eqRef(this, obj) && AddParamAction.eqEntity(this, obj) && AddParamAction.eqPath(this, obj);
			}
		}
		private static System.Boolean eqRef(AddParamAction o1, AddParamAction o2) {
			genrap.odl.intf.types.expr.EntityRef v1 = o1.getRef();
			genrap.odl.intf.types.expr.EntityRef v2 = o2.getRef();
			// Two null refs count as equal and a single null as unequal; otherwise the EntityRef's
			// own eq decides.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		private static System.Boolean eqEntity(AddParamAction o1, AddParamAction o2) {
			System.String v1 = o1.getEntity();
			System.String v2 = o2.getEntity();
			// Compares the entity strings by content through StringImpl.equals, not by reference.
			return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
		}
		private static System.Boolean eqPath(AddParamAction o1, AddParamAction o2) {
			genrap.odl.intf.types.expr.LinkPath v1 = o1.getPath();
			genrap.odl.intf.types.expr.LinkPath v2 = o2.getPath();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		/// <summary>
		/// Produces text of the form {ref=..., entity=..., path=...}, with each part taken from
		/// that field's own string form.
		/// </summary>
		public override System.String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("ref");
			sb.append("=");
			sb.append(getRef());
			sb.append(", ");
			sb.append("entity");
			sb.append("=");
			sb.append(getEntity());
			sb.append(", ");
			sb.append("path");
			sb.append("=");
			sb.append(getPath());
			sb.append("}");
			return sb.ToString();
		}
		/// <summary>
		/// The hash can be cached because no field changes after construction.
		/// </summary>
		public override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				int hashValue = TYPE_HASH;
				// this.@ref and this.path are never null here, because create and the set methods
				// reject null.
				hashValue = hashValue ^ (this.@ref.GetHashCode() + 1227387203);
				hashValue = hashValue ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.entity) + 1672228147);
				hashValue = hashValue ^ (this.path.GetHashCode() + -605765259);
				// A result of exactly 0 is replaced by TYPE_HASH, because 0 marks an uncomputed
				// hash and would force a recomputation on every call.
				this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
