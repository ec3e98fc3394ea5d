/*
 * Describes one typed argument of an SQL function as a value object made of a name, an SQL
 * expression and its SQL data type. create and the set methods are the only callers of the private
 * constructor, and each requires non-null inputs, so every field is set. Every set method returns
 * a new instance rather than changing this one. Equality compares all three fields in order, and
 * GetHashCode caches a hash mixed from all three.
 */
using System;

namespace genrap.odl_sql.sql.types {

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TypedSqlFuncArg : schema.runtime.datatypes.ImmObject {

		private const int TYPE_HASH = - 2022899922;
		/// <summary>
		/// Lazily filled hash cache; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly string name;
		private readonly SqlExpr expr;
		private readonly genrap.odl.intf.types.datatypes.SqlDataType type;

		private TypedSqlFuncArg(string name, SqlExpr expr, genrap.odl.intf.types.datatypes.SqlDataType type) {
			this.hash = 0;
			this.name = name;
			this.expr = expr;
			this.type = type;
		}

		public static TypedSqlFuncArg create(string name, SqlExpr expr, genrap.odl.intf.types.datatypes.SqlDataType type) {
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(type != null);
			return new TypedSqlFuncArg(name, expr, type);
		}

		public virtual string getName() {
			return name;
		}

		public virtual SqlExpr getExpr() {
			return expr;
		}

		public virtual genrap.odl.intf.types.datatypes.SqlDataType getType() {
			return type;
		}

		public virtual TypedSqlFuncArg setName(string name) {
			schema.runtime.err.SchemaException.ensure(name != null);
			return new TypedSqlFuncArg(name, expr, type);
		}

		public virtual TypedSqlFuncArg setExpr(SqlExpr expr) {
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new TypedSqlFuncArg(name, expr, type);
		}

		public virtual TypedSqlFuncArg setType(genrap.odl.intf.types.datatypes.SqlDataType type) {
			schema.runtime.err.SchemaException.ensure(type != null);
			return new TypedSqlFuncArg(name, expr, type);
		}

        public override bool Equals(object obj) {
			return obj is TypedSqlFuncArg && eq(((TypedSqlFuncArg) obj));
		}

        /// <summary>
        /// Checks name, then expr, then type, stopping at the first mismatch; the name uses
        /// ordinal, case-sensitive string equality.
        /// </summary>
        public virtual bool eq(TypedSqlFuncArg obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqName(this, obj) && eqExpr(this, obj) && eqType(this, obj);
		}

		private static bool eqName(TypedSqlFuncArg o1, TypedSqlFuncArg o2) {
			string a = o1.getName();
			string b = o2.getName();
			// Two nulls count as equal and a single null as unequal; the same pattern is used for
			// expr and type.
			if (a == null) {
				if (b != null) {
					return false;
				}
			} else if (b == null || !a.Equals(b)) {
				return false;
			}
			return true;
		}

		private static bool eqExpr(TypedSqlFuncArg o1, TypedSqlFuncArg o2) {
			SqlExpr a = o1.getExpr();
			SqlExpr b = o2.getExpr();
			if (a == null) {
				if (b != null) {
					return false;
				}
			} else if (b == null || !a.eq(b)) {
				return false;
			}
			return true;
		}

		private static bool eqType(TypedSqlFuncArg o1, TypedSqlFuncArg o2) {
			genrap.odl.intf.types.datatypes.SqlDataType a = o1.getType();
			genrap.odl.intf.types.datatypes.SqlDataType b = o2.getType();
			if (a == null) {
				if (b != null) {
					return false;
				}
			} else if (b == null || !a.eq(b)) {
				return false;
			}
			return true;
		}

        /// <summary>
        /// Prints as {name=n, expr=e, type=t}.
        /// </summary>
        public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append('{');
			sb.Append("name");
			sb.Append('=');
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("expr");
			sb.Append('=');
			sb.Append(getExpr());
			sb.Append(", ");
			sb.Append("type");
			sb.Append('=');
			sb.Append(getType());
			sb.Append('}');
			return sb.ToString();
		}

        /// <summary>
        /// The name is hashed with StringImpl.hashCode rather than string.GetHashCode. Each field
        /// term is XORed into TYPE_HASH, and a zero result is replaced by TYPE_HASH so the cache
        /// slot never holds 0.
        /// </summary>
        public override int GetHashCode() {
			if (hash == 0) {
				int a = TYPE_HASH;
				a ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;
				a ^= this.expr.GetHashCode() + -606070971;
				a ^= this.type.GetHashCode() + -605623158;
				hash = (a != 0 ? a : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// The copy shares name, expr and type with this instance and keeps any cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
