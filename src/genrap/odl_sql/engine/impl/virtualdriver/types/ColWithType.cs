/*
 * Holds an immutable column description made of a name string and its SqlDataType. create and both
 * set* methods require non-null inputs and return a new instance, so an existing value never
 * changes. Equality compares the name with string Equals and the type with SqlDataType.eq. The
 * hash mixes both values and is cached after the first call.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	using com.ms.vjsharp.lang;
	using genrap.odl.intf.types.datatypes;
	using java.lang;
	using java.util;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColWithType : ImmObject {
		private const int TYPE_HASH = 1012526752;
		private int hash;
		private readonly string name;
		private readonly SqlDataType type;

		private ColWithType(string name, SqlDataType type) {
			hash = 0;
			this.name = name;
			this.type = type;
		}

		public static ColWithType create(string name, SqlDataType type) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(type != null);
			return new ColWithType(name, type);
		}

		public virtual string getName() {
			return name;
		}

		public virtual SqlDataType getType() {
			return type;
		}

		/// <summary>
		/// Returns a new instance that keeps the current type and replaces only the name.
		/// </summary>
		public virtual ColWithType setName(string name) {
			SchemaException.ensure(name != null);
			return new ColWithType(name, type);
		}

		public virtual ColWithType setType(SqlDataType type) {
			SchemaException.ensure(type != null);
			return new ColWithType(name, type);
		}

		public override bool Equals(object obj) {
			return obj is ColWithType && eq((ColWithType)obj);
		}

		public virtual bool eq(ColWithType obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return
				eqName(this, obj)
				&& eqType(this, obj);
		}

		/// <summary>
		/// string.Equals here is ordinal and case-sensitive, so "Id" and "id" count as different
		/// names.
		/// </summary>
		private static bool eqName(ColWithType o1, ColWithType o2) {
			string v1 = o1.getName();
			string v2 = o2.getName();
			return
				v1 == null
				? v2 == null
				: (v2 != null && v1.Equals(v2));
		}

		private static bool eqType(ColWithType o1, ColWithType o2) {
			SqlDataType v1 = o1.getType();
			SqlDataType v2 = o2.getType();
			return
				v1 == null
				? v2 == null
				: (v2 != null && v1.eq(v2));
		}

		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("name=");
			// Produces text such as {name=id, type=...}, with the type printed through its own
			// ToString.
			buf.append(getName());
			buf.append(", ");
			buf.append("type=");
			buf.append((object)getType());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Uses the same cache rule as the other types: 0 means not computed, and a mixed result of
		/// 0 is replaced by TYPE_HASH. The name is hashed through StringImpl.hashCode and the type
		/// through its GetHashCode.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int hash = TYPE_HASH;
				hash ^= StringImpl.hashCode(name) + -605825061;
				hash ^= ((object)this.type).GetHashCode() + -605623158;
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
