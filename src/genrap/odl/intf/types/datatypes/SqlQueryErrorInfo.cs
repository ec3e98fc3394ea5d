/*
 * Holds an immutable triple of an error location, an error message and the SQL text it refers to.
 * create and each setX method check their new argument for null and build a fresh object that
 * copies the other two fields, so every instance keeps all three non-null. Equality compares the
 * three fields in turn, and the hash is computed once and cached.
 */
using System;

using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf.types.fixer;

namespace genrap.odl.intf.types.datatypes
{
	public class SqlQueryErrorInfo : ImmObject
	{
		private const int TYPE_HASH = 1925929020;

		private int hash;

		private readonly ErrorLocation loc;
		private readonly string err;
		private readonly string sql;

		/// <summary>
		/// Does no checking itself; it is called only from create and the setters, which validate
		/// their arguments.
		/// </summary>
		private SqlQueryErrorInfo(ErrorLocation loc, string err, string sql)
		{
			this.loc = loc;
			this.err = err;
			this.sql = sql;
		}

		public static SqlQueryErrorInfo create(ErrorLocation loc, string err, string sql)
		{
			schema.runtime.err.SchemaException.ensure(loc != null);
			schema.runtime.err.SchemaException.ensure(err != null);
			schema.runtime.err.SchemaException.ensure(sql != null);
			return new SqlQueryErrorInfo(loc, err, sql);
		}


		public virtual ErrorLocation getLoc()
		{
			return loc;
		}

		public virtual string getErr()
		{
			return err;
		}

		public virtual string getSql()
		{
			return sql;
		}

		/// <summary>
		/// Returns a copy with loc replaced and leaves this instance unchanged, as setErr and
		/// setSql also do.
		/// </summary>
		public virtual SqlQueryErrorInfo setLoc(ErrorLocation loc)
		{
			schema.runtime.err.SchemaException.ensure(loc != null);
			return new SqlQueryErrorInfo(loc, err, sql);
		}

		public virtual SqlQueryErrorInfo setErr(string err)
		{
			schema.runtime.err.SchemaException.ensure(err != null);
			return new SqlQueryErrorInfo(loc, err, sql);
		}

		public virtual SqlQueryErrorInfo setSql(string sql)
		{
			schema.runtime.err.SchemaException.ensure(sql != null);
			return new SqlQueryErrorInfo(loc, err, sql);
		}

        public override bool Equals(object obj)
        {
			return (obj is SqlQueryErrorInfo && eq((SqlQueryErrorInfo) obj));
		}

		public virtual bool eq(SqlQueryErrorInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared with short-circuit AND: loc first using ErrorLocation.eq, then
			// the two strings by value.
			return eqLoc(this, obj) && eqErr(this, obj) && eqSql(this, obj);
		}

		private static bool eqLoc(SqlQueryErrorInfo o1, SqlQueryErrorInfo o2)
		{
			ErrorLocation v1 = o1.getLoc();
			ErrorLocation v2 = o2.getLoc();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqErr(SqlQueryErrorInfo o1, SqlQueryErrorInfo o2)
		{
			string v1 = o1.getErr();
			string v2 = o2.getErr();
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}

		private static bool eqSql(SqlQueryErrorInfo o1, SqlQueryErrorInfo o2)
		{
			string v1 = o1.getSql();
			string v2 = o2.getSql();
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}

        /// <summary>
        /// Produces text of the form {loc=..., err=..., sql=...}, with each part taken from the
        /// field's own ToString.
        /// </summary>
        public override string ToString()
        {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder();
			__sb.Append("{");
			__sb.Append("loc=");
			__sb.Append(getLoc());
			__sb.Append(", ");
			__sb.Append("err=");
			__sb.Append(getErr());
			__sb.Append(", ");
			__sb.Append("sql=");
			__sb.Append(getSql());
			__sb.Append("}");
			return __sb.ToString();
		}

        /// <summary>
        /// Each field's hash plus its own offset is XORed into TYPE_HASH; a 0 result is stored as
        /// TYPE_HASH so the hash == 0 test keeps meaning not yet computed.
        /// </summary>
        public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= loc.GetHashCode() + 1227381744;
				h ^= StringImpl.hashCode(err) + 1227375125;
				h ^= StringImpl.hashCode(sql) + 1227388542;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
