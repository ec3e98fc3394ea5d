/*
 * Holds a user name and a password as an immutable pair. create and both setters check their
 * string with SchemaException.ensure before building an object, so values built this way never
 * hold null. The set methods leave the receiver unchanged and return a new object with one field
 * replaced, so callers must keep the returned value. Equality compares both strings by content,
 * and the hash is computed on first request and then cached in the only field that can change.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSourcePasswdConnectResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1363768036;

		private int hash;

		private readonly string user;

		private readonly string password;

		/// <summary>
		/// Does no null checks of its own and relies on its callers for them; hash starts at 0,
		/// which GetHashCode reads as not yet computed.
		/// </summary>
		private DataSourcePasswdConnectResult(string user, string password) : base()
		{
			this.hash = 0;
			this.user = user;
			this.password = password;
		}

		public static genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult create(string user, string password)
		{
			schema.runtime.err.SchemaException.ensure(user != null);
			schema.runtime.err.SchemaException.ensure(password != null);
			return new genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult(user, password);
		}

		public virtual string getUser()
		{
			return this.user;
		}

		public virtual string getPassword()
		{
			return this.password;
		}

		/// <summary>
		/// For example, r.setUser("u2") leaves r as it was and returns a new object holding "u2"
		/// and r's password.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult setUser(string user)
		{
			schema.runtime.err.SchemaException.ensure(user != null);
			return new genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult(user, this.password);
		}

		public virtual genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult setPassword(string password)
		{
			schema.runtime.err.SchemaException.ensure(password != null);
			return new genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult(this.user, password);
		}

		public override bool Equals(object obj)
		{
			return obj is genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult ? this.eq((genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult)obj) : false;
		}

		/// <summary>
		/// Returns false for null and true for the same reference, and otherwise compares the user,
		/// then the password, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult.eqUser(this, obj) && genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult.eqPassword(this, obj);
		}

		private static bool eqUser(genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult o1, genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult o2)
		{
			string b = o1.getUser();
			string o = o2.getUser();
			// Two nulls count as equal and one null as unequal; otherwise the strings are compared
			// by content.
			return b == null ? o == null : o != null && com.ms.vjsharp.lang.StringImpl.equals(b, o);
		}

		private static bool eqPassword(genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult o1, genrap.ui.appLogic.mgrs.types.DataSourcePasswdConnectResult o2)
		{
			string b = o1.getPassword();
			string o = o2.getPassword();
			return b == null ? o == null : o != null && com.ms.vjsharp.lang.StringImpl.equals(b, o);
		}

		public override string ToString()
		{
			// Gives text like "{user=u, password=p}", with both fields written as stored.
			return new java.lang.StringBuffer().append("{").append("user=").append(this.getUser()).append(", ").append("password=").append(this.getPassword()).append("}").ToString();
		}

		public override int GetHashCode()
		{
			// Zero marks the cache as empty, so the hash is only worked out when hash is still 0.
			if (this.hash == 0)
			{
				int num = TYPE_HASH;
				num ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.user) + -605599461;
				num ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.password) + -282398741;
				// If the mixed result happens to be 0, TYPE_HASH is stored instead, so the cache
				// is never left at 0 and the hash is not recomputed on every call.
				this.hash = ((num != 0) ? num : TYPE_HASH);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Works as in the header type: ObjectImpl.clone runs first, and then a shallow copy is
			// returned that shares both strings and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
