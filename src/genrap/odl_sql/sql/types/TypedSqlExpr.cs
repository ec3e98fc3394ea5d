/*
 * Holds an SQL expression paired with its SQL data type as a value object. create and the set
 * methods build a new instance rather than changing fields, Equals and eq compare both parts, and
 * GetHashCode caches a hash mixed from both. Both parts are non-null for any instance made through
 * create, setExpr or setType, since those are the only callers of the private constructor.
 */
namespace genrap.odl_sql.sql.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TypedSqlExpr : schema.runtime.datatypes.ImmObject {

		private const int TYPE_HASH = - 955941575;
		/// <summary>
		/// Cached hash; 0 means not yet computed. It is the only field written after construction.
		/// </summary>
		private int hash;
		private readonly SqlExpr expr;
		private readonly genrap.odl.intf.types.datatypes.SqlDataType type;

		private TypedSqlExpr(SqlExpr expr, genrap.odl.intf.types.datatypes.SqlDataType type) {
			this.hash = 0;
			this.expr = expr;
			this.type = type;
		}

		public static TypedSqlExpr create(SqlExpr expr, genrap.odl.intf.types.datatypes.SqlDataType type) {
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(type != null);
			return new TypedSqlExpr(expr, type);
		}

		public virtual SqlExpr getExpr() {
			return expr;
		}

		public virtual genrap.odl.intf.types.datatypes.SqlDataType getType() {
			return type;
		}

		/// <summary>
		/// Returns a new instance with expr replaced and the same type; this object keeps its
		/// readonly fields as they were.
		/// </summary>
		public virtual TypedSqlExpr setExpr(SqlExpr expr) {
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new TypedSqlExpr(expr, type);
		}

		public virtual TypedSqlExpr setType(genrap.odl.intf.types.datatypes.SqlDataType type) {
			schema.runtime.err.SchemaException.ensure(type != null);
			return new TypedSqlExpr(expr, type);
		}

        public override bool Equals(object obj) {
			return obj is TypedSqlExpr && eq(((TypedSqlExpr) obj));
		}

        /// <summary>
        /// Reference identity short-circuits before the field comparisons; expr and type are
        /// compared with their own eq methods, not Equals.
        /// </summary>
        public virtual bool eq(TypedSqlExpr obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqExpr(this, obj) && eqType(this, obj);
		}

		private static bool eqExpr(TypedSqlExpr o1, TypedSqlExpr o2) {
			SqlExpr a = o1.getExpr();
			SqlExpr b = o2.getExpr();
			// Two nulls count as equal and a single null as unequal; eqType below follows the same
			// pattern.
			if (a == null) {
				if (b != null) {
					return false;
				}
			} else if (b == null || !a.eq(b)) {
				return false;
			}
			return true;
		}

		private static bool eqType(TypedSqlExpr o1, TypedSqlExpr o2) {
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

        public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append('{');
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

        public override int GetHashCode() {
			// Computed on the first call. If the mix comes out 0, TYPE_HASH is stored, so the
			// cached value is never 0 and the work is not repeated.
			if (hash == 0) {
				int a = TYPE_HASH;
				a ^= this.expr.GetHashCode() + -606070971;
				a ^= this.type.GetHashCode() + -605623158;
				hash = (a != 0 ? a : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Shallow copy: the clone shares expr and type with this instance and carries over any
		/// cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
