/*
 * Holds five connection inputs (server, db, a trusted flag, user, password) as one immutable
 * value. create and each setter check that string arguments are non-null, then build a new
 * instance through the private constructor, which copies the other four fields unchanged. After
 * construction nothing changes except the lazily filled hash. eq compares all five fields by value
 * through the per-field helpers, and GetHashCode mixes the same five fields, so instances that are
 * equal also hash alike.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap;

namespace genrap.ui.appLogic.mgrs.types
{
	/// <summary>
	/// Immutable database connection inputs. The strings must be non-null but may be empty.
	/// </summary>
	public class DBDataSourceInputs : ImmObject 
	{
		/// <summary>
		/// Seeds every hash computation, and also stands in for a computed 0.
		/// </summary>
		private const int TYPE_HASH = -115549364;
		
		/// <summary>
		/// Left non-readonly because GetHashCode fills it in on first use; 0 means not yet
		/// computed.
		/// </summary>
		private int hash;
		private readonly String server;
		private readonly String db;
		private readonly Boolean trusted;
		private readonly String user;
		private readonly String password;
		
		/// <summary>
		/// Performs no checks; create and the setters validate before calling it.
		/// </summary>
		private DBDataSourceInputs(String server, String db, Boolean trusted, String user, String password)
		{
			{
				hash = 0;
			}
			
			this.server = server;
			this.db = db;
			this.trusted = trusted;
			this.user = user;
			this.password = password;
		}
		
		/// <summary>
		/// A null string fails the first ensure it reaches, before any instance exists. Empty
		/// strings pass.
		/// </summary>
		public static DBDataSourceInputs create(String server, String db, Boolean trusted, String user, String password)
		{
			SchemaException.ensure(server != null);
			SchemaException.ensure(db != null);
			// trusted is a value type and cannot be null, so this check always passes; it only
			// keeps the same pattern as the other fields.
			SchemaException.ensure(true);
			SchemaException.ensure(user != null);
			SchemaException.ensure(password != null);
			
			return new DBDataSourceInputs(server, db, trusted, user, password);
		}
		
		public virtual String getServer()
		{
			return server;
		}
		
		public virtual String getDb()
		{
			return db;
		}
		
		public virtual Boolean getTrusted()
		{
			return trusted;
		}
		
		public virtual String getUser()
		{
			return user;
		}
		
		public virtual String getPassword()
		{
			return password;
		}
		
		/// <summary>
		/// Returns a copy with only server replaced; this instance is untouched. Example:
		/// create("a","b",false,"u","p").setServer("c") gives {c,b,false,u,p}. The copy starts with
		/// hash 0 and computes its own.
		/// </summary>
		public virtual DBDataSourceInputs setServer(String server)
		{
			SchemaException.ensure(server != null);
			
			return new DBDataSourceInputs(server, db, trusted, user, password);
		}
		
		public virtual DBDataSourceInputs setDb(String db)
		{
			SchemaException.ensure(db != null);
			
			return new DBDataSourceInputs(server, db, trusted, user, password);
		}
		
		public virtual DBDataSourceInputs setTrusted(Boolean trusted)
		{
			SchemaException.ensure(true);
			
			return new DBDataSourceInputs(server, db, trusted, user, password);
		}
		
		public virtual DBDataSourceInputs setUser(String user)
		{
			SchemaException.ensure(user != null);
			
			return new DBDataSourceInputs(server, db, trusted, user, password);
		}
		
		public virtual DBDataSourceInputs setPassword(String password)
		{
			SchemaException.ensure(password != null);
			
			return new DBDataSourceInputs(server, db, trusted, user, password);
		}
		
		/// <summary>
		/// The `is` test is false for null and for other types, so both return false without
		/// reaching eq.
		/// </summary>
		public override Boolean Equals(Object obj)
		{
			return obj is DBDataSourceInputs && eq((DBDataSourceInputs)obj);
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the &amp;&amp; chain in
		/// the next step stops at the first field that differs.
		/// </summary>
		public virtual Boolean eq(DBDataSourceInputs obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == obj)
			{
				return true;
			}
			
			if (eqServer(this, obj) && eqDb(this, obj) && eqTrusted(this, obj) && eqUser(this, obj) && eqPassword(this, obj))
			{
				return true;
			}
			
			return false;
		}
		
		private static Boolean eqServer(DBDataSourceInputs o1, DBDataSourceInputs o2)
		{
			String v1 = o1.getServer();
			String v2 = o2.getServer();
			// String.Equals here is ordinal and case-sensitive, so "Server" and "server" count as
			// different.
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}
		
		private static Boolean eqDb(DBDataSourceInputs o1, DBDataSourceInputs o2)
		{
			String v1 = o1.getDb();
			String v2 = o2.getDb();
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}
		
		private static Boolean eqTrusted(DBDataSourceInputs o1, DBDataSourceInputs o2)
		{
			Boolean v1 = o1.getTrusted();
			Boolean v2 = o2.getTrusted();
			// Value comparison of two booleans.
			return v1 == v2;
		}
		
		private static Boolean eqUser(DBDataSourceInputs o1, DBDataSourceInputs o2)
		{
			String v1 = o1.getUser();
			String v2 = o2.getUser();
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}
		
		private static Boolean eqPassword(DBDataSourceInputs o1, DBDataSourceInputs o2)
		{
			String v1 = o1.getPassword();
			String v2 = o2.getPassword();
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}

		/// <summary>
		/// The output includes the password as-is, so it appears wherever this string is logged or
		/// shown.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("server=");
			buf.append(getServer());
			buf.append(", ");
			buf.append("db=");
			buf.append(getDb());
			buf.append(", ");
			buf.append("trusted=");
			buf.append(getTrusted());
			buf.append(", ");
			buf.append("user=");
			buf.append(getUser());
			buf.append(", ");
			buf.append("password=");
			buf.append(getPassword());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				// Each field is XORed with its hash plus its own offset, so equal strings in two
				// different fields do not cancel each other out.
				res ^= (server == null ? 0 : server.GetHashCode()) + 2064677011;
				res ^= (db == null ? 0 : db.GetHashCode()) + -1345880626;
				// Two different constants keep true and false apart. They are not bitwise
				// complements: ~842855847 is -842855848, so the pair differs in every bit.
				res ^= trusted ? 842855847 : -842855848;
				res ^= (user == null ? 0 : user.GetHashCode()) + -605599461;
				res ^= (password == null ? 0 : password.GetHashCode()) + -282398741;
				// A zero result becomes TYPE_HASH so the lazy cache check, which treats 0 as
				// empty, still works.
				hash = res != 0 ? res : TYPE_HASH;
			}
			
			return hash;
		}
	}
}
