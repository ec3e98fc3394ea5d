/*
 * Describes a database connection target with four fields: an address, a database name, an
 * SQLLogin and an SQLCommands. create and each set method check that their argument is non-null
 * and return a new instance that copies the other three fields, so changing one field never alters
 * the receiver. eq compares the two strings with StringImpl.equals and the login and commands
 * through their own eq, stopping at the first difference. The hash is computed once from all four
 * fields and then cached.
 */
using genrap.ufn.intf.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.ufn.intf.types {

public class DatabaseServer : ImmObject {

	public static DatabaseServer create(string address, string database, SQLLogin login, SQLCommands commands) {
		SchemaException.ensure(address != null);
		SchemaException.ensure(database != null);
		SchemaException.ensure(login != null);
		SchemaException.ensure(commands != null);
		return new  DatabaseServer(address, database, login, commands);
	}

	/// <summary>
	/// Only create and the set methods call this, and they have already checked their arguments, so
	/// all four fields are non-null.
	/// </summary>
	private  DatabaseServer(string address, string database, SQLLogin login, SQLCommands commands) {
		hash = 0;
		this.address = address;
		this.database = database;
		this.login = login;
		this.commands = commands;
	}

	private const int TYPE_HASH = 337948862;

	/// <summary>
	/// Zero marks the hash as not yet computed.
	/// </summary>
	private int hash;

	public virtual string getAddress() {
		return address;
	}

	private readonly string address;

	public virtual string getDatabase() {
		return database;
	}

	private readonly string database;

	public virtual SQLLogin getLogin() {
		return login;
	}

	private readonly SQLLogin login;

	public virtual SQLCommands getCommands() {
		return commands;
	}

	private readonly SQLCommands commands;

	/// <summary>
	/// Returns a copy that differs only in address; the receiver keeps its old value.
	/// </summary>
	public virtual DatabaseServer setAddress(string address) {
		SchemaException.ensure(address != null);
		return new DatabaseServer(address, database, login, commands);
	}

	public virtual DatabaseServer setDatabase(string database) {
		SchemaException.ensure(database != null);
		return new DatabaseServer(address, database, login, commands);
	}

	public virtual DatabaseServer setLogin(SQLLogin login) {
		SchemaException.ensure(login != null);
		return new DatabaseServer(address, database, login, commands);
	}

	public virtual DatabaseServer setCommands(SQLCommands commands) {
		SchemaException.ensure(commands != null);
		return new DatabaseServer(address, database, login, commands);
	}

	public override bool Equals(object obj) {
		return obj is DatabaseServer && eq((DatabaseServer)obj);
	}

	public virtual bool eq(DatabaseServer obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		// Fields are compared in declaration order, and the chain stops at the first mismatch, so
		// the later helpers are skipped.
		return
			eqAddress(this, obj) &&
			eqDatabase(this, obj) &&
			eqLogin(this, obj) &&
			eqCommands(this, obj);
	}

	/// <summary>
	/// Null on both sides counts as equal; null on only one side counts as unequal.
	/// </summary>
	private static bool eqAddress(DatabaseServer o1, DatabaseServer o2) {
		string a = o1.getAddress();
		string b = o2.getAddress();
		if ((object)(a) == null) {
			if ((object)(b) != null) {
				return false;
			}
		} else {
			if ((object)(b) == null || !StringImpl.equals(a, b)) {
				return false;
			}
		}
		return true;
	}

	private static bool eqDatabase(DatabaseServer o1, DatabaseServer o2) {
		string a = o1.getDatabase();
		string b = o2.getDatabase();
		if ((object)(a) == null) {
			if ((object)(b) != null) {
				return false;
			}
		} else {
			if ((object)(b) == null || !StringImpl.equals(a, b)) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Once both sides are non-null, the comparison is delegated to SQLLogin.eq.
	/// </summary>
	private static bool eqLogin(DatabaseServer o1, DatabaseServer o2) {
		SQLLogin a = o1.getLogin();
		SQLLogin b = o2.getLogin();
		if ((object)(a) == null) {
			if ((object)(b) != null) {
				return false;
			}
		} else {
			if ((object)(b) == null || !(a.eq(b))) {
				return false;
			}
		}
		return true;
	}

	private static bool eqCommands(DatabaseServer o1, DatabaseServer o2) {
		SQLCommands a = o1.getCommands();
		SQLCommands b = o2.getCommands();
		if ((object)(a) == null) {
			if ((object)(b) != null) {
				return false;
			}
		} else {
			if ((object)(b) == null || !(a.eq(b))) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The output has the form {address=..., database=..., login=..., commands=...}, with login and
	/// commands rendered by their own ToString.
	/// </summary>
	public override string ToString() {
		StringBuffer b = new StringBuffer();
		b.append("{");
		b.append("address=");
		b.append(getAddress());
		b.append(", ");
		b.append("database=");
		b.append(getDatabase());
		b.append(", ");
		b.append("login=");
		b.append((object)getLogin());
		b.append(", ");
		b.append("commands=");
		b.append((object)getCommands());
		b.append("}");
		return b.ToString();
	}

	/// <summary>
	/// Each field hash gets its own offset before being XORed into the TYPE_HASH seed, so swapping
	/// the address and database values generally changes the result. A zero outcome is stored as
	/// TYPE_HASH.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			h ^= StringImpl.hashCode((string)address) + 743603364;
			h ^= StringImpl.hashCode((string)database) + 290080459;
			h ^= (login).GetHashCode() + -1602143207;
			h ^= (commands).GetHashCode() + -2101919784;
			hash = ((h) != 0 ? (h) : TYPE_HASH);
		}
		return hash;
	}

	/// <summary>
	/// The returned object is a shallow field copy from base.MemberwiseClone, including the cached
	/// hash; the result of ObjectImpl.clone is not used.
	/// </summary>
	public new virtual object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}

}
