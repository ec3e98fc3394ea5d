/*
 * Holds an immutable parameter description made of a name string, a DataType and a boolean isList
 * flag. The only way to build one is create, which rejects a null name or type through
 * SchemaException.ensure. Each set method returns a new AddVParamAction with one field replaced
 * and leaves the receiver unchanged. eq compares all three fields, and GetHashCode mixes them into
 * a value that is cached after the first call.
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
	public class AddVParamAction : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1088922094;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly System.String name;
		private readonly genrap.odl.intf.types.datatypes.DataType type;
		/// <summary>
		/// A value-type flag with no null case, so no check in create or setIsList can reject it.
		/// </summary>
		private readonly System.Boolean isList;
		/// <summary>
		/// Private, so every instance passes through create or a set method and their null checks.
		/// </summary>
		private AddVParamAction(System.String name, genrap.odl.intf.types.datatypes.DataType type, System.Boolean isList) {
			this.hash = 0;
			this.name = name;
			this.type = type;
			this.isList = isList;
		}
		public static AddVParamAction create(System.String name, genrap.odl.intf.types.datatypes.DataType type, System.Boolean isList) {
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(type != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new AddVParamAction(name, type, isList);
		}
		public virtual System.String getName() {
			return this.name;
		}
		public virtual genrap.odl.intf.types.datatypes.DataType getType() {
			return this.type;
		}
		public virtual System.Boolean getIsList() {
			return this.isList;
		}
		/// <summary>
		/// Returns a copy with the new name, so callers must use the returned instance.
		/// </summary>
		public virtual AddVParamAction setName(System.String name) {
			schema.runtime.err.SchemaException.ensure(name != null);
			return new AddVParamAction(name, this.type, this.isList);
		}
		public virtual AddVParamAction setType(genrap.odl.intf.types.datatypes.DataType type) {
			schema.runtime.err.SchemaException.ensure(type != null);
			return new AddVParamAction(this.name, type, this.isList);
		}
		public virtual AddVParamAction setIsList(System.Boolean isList) {
			schema.runtime.err.SchemaException.ensure(true);
			return new AddVParamAction(this.name, this.type, isList);
		}
		public override System.Boolean Equals(System.Object obj) {
			return (obj is AddVParamAction) && eq((AddVParamAction)obj);
		}
		/// <summary>
		/// Returns false for null and true for the same reference without comparing fields;
		/// otherwise all three fields must match.
		/// </summary>
		public virtual System.Boolean eq(AddVParamAction obj) {
			if (obj == null) {
				return false;
			} else if ((Object)this == (Object)obj) {
				return true;
			} else {
				return AddVParamAction.eqName(this, obj) && AddVParamAction.eqType(this, obj) && AddVParamAction.eqIsList(this, obj);
			}
		}
		private static System.Boolean eqName(AddVParamAction o1, AddVParamAction o2) {
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			// Two null names are equal and a single null is not; otherwise the strings are
			// compared by content.
			return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
		}
		private static System.Boolean eqType(AddVParamAction o1, AddVParamAction o2) {
			genrap.odl.intf.types.datatypes.DataType v1 = o1.getType();
			genrap.odl.intf.types.datatypes.DataType v2 = o2.getType();
			// Delegates to the DataType's own eq once both sides are known to be non-null.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		private static System.Boolean eqIsList(AddVParamAction o1, AddVParamAction o2) {
			System.Boolean v1 = o1.getIsList();
			System.Boolean v2 = o2.getIsList();
			// Booleans compare directly, with no null handling needed.
			return v1 == v2;
		}
		/// <summary>
		/// Produces text of the form {name=..., type=..., isList=true} or {... isList=false}.
		/// </summary>
		public override System.String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name");
			sb.append("=");
			sb.append(getName());
			sb.append(", ");
			sb.append("type");
			sb.append("=");
			sb.append(getType());
			sb.append(", ");
			sb.append("isList");
			sb.append("=");
			sb.append(getIsList());
			sb.append("}");
			return sb.ToString();
		}
		public override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				int hashValue = TYPE_HASH;
				// The name and type are non-null here because create and the set methods reject
				// null for them.
				hashValue = hashValue ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);
				hashValue = hashValue ^ (this.type.GetHashCode() + -605623158);
				// The two constants are bitwise complements of each other, so true and false
				// always contribute different bits.
				hashValue = hashValue ^ (this.isList ? 1790170680 : -1790170681);
				// A result of exactly 0 is stored as TYPE_HASH, so the cache check above still
				// treats the hash as computed.
				this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
