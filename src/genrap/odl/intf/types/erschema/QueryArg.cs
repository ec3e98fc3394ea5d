/*
 * Describes a named query argument with an optional string value and a required DataType, as an
 * immutable record. create and the setters reject a null name or type, but the value may be null
 * both in create and in setValue, which is why its getter is tryGetValue. Every setter returns a
 * new QueryArg and leaves the receiver unchanged. eq compares name, value and type in that order,
 * and the hash is computed once and cached.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.erschema {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class QueryArg : schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Cached hash; 0 means it is not computed yet.
		/// </summary>
		private int hash = 0;

		private const int TYPE_HASH = -1102038898;

		public static genrap.odl.intf.types.erschema.QueryArg create(string name, string valueOrNull, genrap.odl.intf.types.datatypes.DataType type) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(type != null);

			return new QueryArg(name, valueOrNull, type);
		}

		private readonly string name;
		/// <summary>
		/// May be null; it is the only field that create leaves unchecked.
		/// </summary>
		private readonly string value;
		private readonly genrap.odl.intf.types.datatypes.DataType type;

		private QueryArg(string name, string value, genrap.odl.intf.types.datatypes.DataType type) {
			this.name = name;
			this.value = value;
			this.type = type;
		}

		public virtual string getName() {
			return this.name;
		}

		public virtual string tryGetValue() {
			return this.value;
		}

		public virtual genrap.odl.intf.types.datatypes.DataType getType() {
			return this.type;
		}

		public virtual genrap.odl.intf.types.erschema.QueryArg setName(string name) {
			SchemaException.ensure(name != null);

			return new QueryArg(name, this.value, this.type);
		}

		/// <summary>
		/// No null check: passing null returns a copy with no value.
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.QueryArg setValue(string valueOrNull) {
			return new QueryArg(this.name, valueOrNull, this.type);
		}

		public virtual genrap.odl.intf.types.erschema.QueryArg setType(genrap.odl.intf.types.datatypes.DataType type) {
			SchemaException.ensure(type != null);

			return new QueryArg(this.name, this.value, type);
		}

		public override bool Equals(object obj) {
			return (obj is QueryArg && this.eq((QueryArg)obj));
		}

		public virtual bool eq(genrap.odl.intf.types.erschema.QueryArg obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;

			return
				eqName(this, obj)
				&& eqValue(this, obj)
				&& eqType(this, obj)
			;
		}

		private static bool eqName(genrap.odl.intf.types.erschema.QueryArg o1, genrap.odl.intf.types.erschema.QueryArg o2) {
			string v1 = o1.getName();
			string v2 = o2.getName();

			return
				(v1 == null)
				? (v2 == null)
				: (v2 != null && StringImpl.equals(v1, v2))
			;
		}

		/// <summary>
		/// Two missing values count as equal, and a missing value never equals a present one. Two
		/// present values are compared with StringImpl.equals.
		/// </summary>
		private static bool eqValue(genrap.odl.intf.types.erschema.QueryArg o1, genrap.odl.intf.types.erschema.QueryArg o2) {
			string v1 = o1.tryGetValue();
			string v2 = o2.tryGetValue();

			return
				(v1 == null)
				? (v2 == null)
				: (v2 != null && StringImpl.equals(v1, v2))
			;
		}

		private static bool eqType(genrap.odl.intf.types.erschema.QueryArg o1, genrap.odl.intf.types.erschema.QueryArg o2) {
			genrap.odl.intf.types.datatypes.DataType v1 = o1.getType();
			genrap.odl.intf.types.datatypes.DataType v2 = o2.getType();

			return
				(v1 == null)
				? (v2 == null)
				: (v2 != null && v1.eq(v2))
			;
		}

		/// <summary>
		/// Produces {name=..., value=..., type=...}, with each field passed to append.
		/// </summary>
		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");

			sb.append("name=");
			sb.append(this.getName());
			sb.append(", ");

			sb.append("value=");
			sb.append(this.tryGetValue());
			sb.append(", ");

			sb.append("type=");
			sb.append((object)(this.getType()));
			sb.append("}");

			return sb.ToString();
		}

		/// <summary>
		/// The name and type each add their hash plus their own constant. A missing value adds only
		/// its constant, so a QueryArg without a value still mixes in a fixed term. The result is
		/// cached in hash, and a 0 result is stored as TYPE_HASH so the cache check stays valid.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int result = TYPE_HASH;

				result ^= (StringImpl.hashCode(this.name) + -605825061);
				result ^= (this.value != null ? StringImpl.hashCode(this.value) + -1593319903 : -1593319903);
				result ^= (this.type.GetHashCode() + -605623158);

				this.hash = (result == 0 ? TYPE_HASH : result);
			}

			return this.hash;
		}

		/// <summary>
		/// Runs ObjectImpl.clone on this, then returns the shallow copy made by
		/// base.MemberwiseClone.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
