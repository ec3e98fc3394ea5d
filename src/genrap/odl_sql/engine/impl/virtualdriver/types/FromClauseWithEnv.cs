/*
 * Attaches a StmtEnv to a FromClause as one immutable value. Both members must be non-null at
 * create and in their setters. Each setter returns a new instance that keeps the other member.
 * Equality delegates to FromClause.eq and StmtEnv.eq. The hash mixes both members' hashes once and
 * caches the result.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FromClauseWithEnv : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -1459560914;
		/// <summary>
		/// Memoized hash; 0 stands for not computed.
		/// </summary>
		private int hash;
		private readonly genrap.odl_sql.sql.types.FromClause fromClause;
		private readonly StmtEnv env;
		private FromClauseWithEnv(genrap.odl_sql.sql.types.FromClause fromClause, StmtEnv env) {
			hash = 0;
			this.fromClause = fromClause;
			this.env = env;
		}
		public static FromClauseWithEnv create(genrap.odl_sql.sql.types.FromClause fromClause, StmtEnv env) {
			schema.runtime.err.SchemaException.ensure(fromClause != null);
			schema.runtime.err.SchemaException.ensure(env != null);
			return new FromClauseWithEnv(fromClause, env);
		}
		public virtual genrap.odl_sql.sql.types.FromClause getFromClause() {
			return fromClause;
		}
		public virtual StmtEnv getEnv() {
			return env;
		}
		//Member Setters
		public virtual FromClauseWithEnv setFromClause(genrap.odl_sql.sql.types.FromClause fromClause) {
			schema.runtime.err.SchemaException.ensure(fromClause != null);
			return new FromClauseWithEnv(fromClause, env);
		}
		/// <summary>
		/// The fromClause reference is shared between this instance and the returned one; only env
		/// differs.
		/// </summary>
		public virtual FromClauseWithEnv setEnv(StmtEnv env) {
			schema.runtime.err.SchemaException.ensure(env != null);
			return new FromClauseWithEnv(fromClause, env);
		}
		//EQUALS
		public override bool Equals(Object obj) {
			return obj is FromClauseWithEnv && eq((FromClauseWithEnv)obj);
		}
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise both the clause and
		/// the environment must match, and the clause is compared first.
		/// </summary>
		public virtual bool eq(FromClauseWithEnv obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqFromClause(this, obj) && eqEnv(this, obj);
		}
		private static bool eqFromClause(FromClauseWithEnv o1, FromClauseWithEnv o2) {
			genrap.odl_sql.sql.types.FromClause first = o1.getFromClause();
			genrap.odl_sql.sql.types.FromClause second = o2.getFromClause();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.eq(second);
			}
		}
		private static bool eqEnv(FromClauseWithEnv o1, FromClauseWithEnv o2) {
			StmtEnv first = o1.getEnv();
			StmtEnv second = o2.getEnv();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.eq(second);
			}
		}
		//toString
		public override String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append('{');
			buf.append("fromClause=");
			buf.append(getFromClause());
			buf.append(", ");
			buf.append("env=");
			buf.append(getEnv());
			buf.append('}');
			return buf.ToString();
		}
		//hashCode
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Both members are dereferenced without a null test; this relies on create and the
				// setters having rejected nulls.
				h ^= fromClause.GetHashCode() + -402404599;
				h ^= env.GetHashCode() + 1227375005;
				// Substituting TYPE_HASH for a zero result keeps a computed hash distinct from the
				// unset 0.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		/// <summary>
		/// Shallow copy from base.MemberwiseClone, taken after ObjectImpl.clone(this); both member
		/// references and the cached hash carry over.
		/// </summary>
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
