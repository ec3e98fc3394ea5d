/*
 * Describes an SQL function as a value object: its name, its TypedSqlFuncArgs argument list and an
 * SQLFunctKind. It is built by create, and new versions come only from the set methods, each of
 * which requires a non-null input and returns a new UserFunction. Equality compares name, args and
 * kind in that order, with args compared through the list's array equality. GetHashCode caches a
 * mixed hash of all three.
 */
using System;

namespace genrap.odl_sql.sql.types {

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserFunction : schema.runtime.datatypes.ImmObject {

		private const int TYPE_HASH = 777329891;
		/// <summary>
		/// Cached hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		private readonly string name;
		private readonly TypedSqlFuncArgs args;
		private readonly SQLFunctKind kind;

		private UserFunction(string name, TypedSqlFuncArgs args, SQLFunctKind kind) {
			this.hash = 0;
			this.name = name;
			this.args = args;
			this.kind = kind;
		}

		/// <summary>
		/// The args list may be empty, such as TypedSqlFuncArgs.EMPTY; only null is rejected.
		/// </summary>
		public static UserFunction create(string name, TypedSqlFuncArgs args, SQLFunctKind kind) {
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(args != null);
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new UserFunction(name, args, kind);
		}

		public virtual string getName() {
			return name;
		}

		public virtual TypedSqlFuncArgs getArgs() {
			return args;
		}

		public virtual SQLFunctKind getKind() {
			return kind;
		}

		public virtual UserFunction setName(string name) {
			schema.runtime.err.SchemaException.ensure(name != null);
			return new UserFunction(name, args, kind);
		}

		public virtual UserFunction setArgs(TypedSqlFuncArgs args) {
			schema.runtime.err.SchemaException.ensure(args != null);
			return new UserFunction(name, args, kind);
		}

		public virtual UserFunction setKind(SQLFunctKind kind) {
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new UserFunction(name, args, kind);
		}

        public override bool Equals(object obj) {
			return obj is UserFunction && eq(((UserFunction) obj));
		}

        /// <summary>
        /// Returns false for null and true for the same reference; otherwise it returns the result
        /// of the three field comparisons, which stop at the first mismatch.
        /// </summary>
        public virtual bool eq(UserFunction obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqName(this, obj) && eqArgs(this, obj) && eqKind(this, obj);
		}

		/// <summary>
		/// Ordinal, case-sensitive comparison, so two functions whose names differ only in case are
		/// unequal.
		/// </summary>
		private static bool eqName(UserFunction o1, UserFunction o2) {
			string a = o1.getName();
			string b = o2.getName();
			if (a == null) {
				if (b != null) {
					return false;
				}
			} else if (b == null || !a.Equals(b)) {
				return false;
			}
			return true;
		}

		private static bool eqArgs(UserFunction o1, UserFunction o2) {
			TypedSqlFuncArgs a = o1.getArgs();
			TypedSqlFuncArgs b = o2.getArgs();
			if (a == null) {
				if (b != null) {
					return false;
				}
			} else if (b == null || !a.eq(b)) {
				return false;
			}
			return true;
		}

		private static bool eqKind(UserFunction o1, UserFunction o2) {
			SQLFunctKind a = o1.getKind();
			SQLFunctKind b = o2.getKind();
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
        /// Nested output: args print through TypedSqlFuncArgs and TypedSqlFuncArg, giving for
        /// example {name=f, args=[{name=x, expr=e, type=t}], kind=k}.
        /// </summary>
        public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append('{');
			sb.Append("name");
			sb.Append('=');
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("args");
			sb.Append('=');
			sb.Append(getArgs());
			sb.Append(", ");
			sb.Append("kind");
			sb.Append('=');
			sb.Append(getKind());
			sb.Append('}');
			return sb.ToString();
		}

        /// <summary>
        /// The name term uses StringImpl.hashCode, and the others use each part's GetHashCode. If
        /// the XOR comes to 0, TYPE_HASH is kept so the cache stays non-zero.
        /// </summary>
        public override int GetHashCode() {
			if (hash == 0) {
				int a = TYPE_HASH;
				a ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;
				a ^= this.args.GetHashCode() + -606196179;
				a ^= this.kind.GetHashCode() + -605906716;
				hash = (a != 0 ? a : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// The copy shares name, args and kind and keeps any cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
