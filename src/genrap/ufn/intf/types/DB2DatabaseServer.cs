/*
 * Holds the connection settings for a database server (address, database name, user and an
 * optional password) together with its SQL command set, as one immutable value. Instances come
 * only from create, which rejects null for every field except the password. Each set method
 * returns a new instance with one field replaced, so an existing instance never changes. Equality
 * compares all five fields, the password included, while ToString masks the password. The hash is
 * computed on first use and then cached in the instance.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{
	// STRUCT
	public class DB2DatabaseServer : ImmObject {
	     
		// HASHING
		private const int TYPE_HASH = 901356850;
		/// <summary>
		/// Cached hash code; zero means not yet computed, so GetHashCode fills it in on its first
		/// call.
		/// </summary>
		private int hash;

		private readonly string address;

		private readonly string database;

		private readonly string user;

		/// <summary>
		/// May be null: this is the one field that neither create nor its set method checks.
		/// </summary>
		private readonly string password;

		private readonly SQLCommands commands;

		
		// MAIN CONSTRUCTOR.

		/**
		 * Local constructor.
		 */
		private DB2DatabaseServer(string address,
				string database,
				string user,
				string password,
				SQLCommands commands) {
			this.hash = 0;
			this.address = address;
			this.database = database;
			this.user = user;
			this.password = password;
			this.commands = commands;
		}
		
		/**
		 * Factory method.
		 * <br>
		 * <br>
		 * FIELDS' CONSTRAINTS:
		 * <br>
		 * <ul>
		 * <li> address != null
		 * <li> database != null
		 * <li> user != null
		 * <li> commands != null
		 * </ul>
		 */
		public static DB2DatabaseServer
		create(string address,
				string database,
				string user,
				string passwordOrNull,
				SQLCommands commands) {
			// The checks run before construction, so an invalid call throws from
			// SchemaException.ensure and builds nothing; passwordOrNull goes through unchecked.
			SchemaException.ensure(address!=null);
			SchemaException.ensure(database!=null);
			SchemaException.ensure(user!=null);
			SchemaException.ensure(commands!=null);		
			return new DB2DatabaseServer(
						address,
						database,
						user,
						passwordOrNull,
						commands
					);
		}

	     
		// ACCESSORS
		
		public virtual string
		getAddress() {
			return address;
		}

		public virtual string
		getDatabase() {
			return database;
		}

		public virtual string
		getUser() {
			return user;
		}

		public virtual string
		tryGetPassword() {
			return password;
		}

		public virtual SQLCommands
		getCommands() {
			return commands;
		}
		
	     
		// WITHER ("FUNCTIONAL SETTERS")
		
		/**
		 * Constraints: <br>
		 * c1 = (address != null)
		 */
		public virtual DB2DatabaseServer
		setAddress(string address) {
			SchemaException.ensure(address!=null);
			// Builds a fresh instance instead of mutating this one; the copy starts with hash 0
			// and computes its own hash when first asked.
			return new DB2DatabaseServer(
						address: address,
						database: database,
						user: user,
						password: password,
						commands: commands
					);
		}

		/**
		 * Constraints: <br>
		 * c1 = (database != null)
		 */
		public virtual DB2DatabaseServer
		setDatabase(string database) {
			SchemaException.ensure(database!=null);
			return new DB2DatabaseServer(
						address: address,
						database: database,
						user: user,
						password: password,
						commands: commands
					);
		}

		/**
		 * Constraints: <br>
		 * c1 = (user != null)
		 */
		public virtual DB2DatabaseServer
		setUser(string user) {
			SchemaException.ensure(user!=null);
			return new DB2DatabaseServer(
						address: address,
						database: database,
						user: user,
						password: password,
						commands: commands
					);
		}

		/// <summary>
		/// Accepts null to clear the password, so no check comes before the copy.
		/// </summary>
		public virtual DB2DatabaseServer
		setPassword(string passwordOrNull) {
			return new DB2DatabaseServer(
						address: address,
						database: database,
						user: user,
						password: passwordOrNull,
						commands: commands
					);
		}

		/**
		 * Constraints: <br>
		 * c1 = (commands != null)
		 */
		public virtual DB2DatabaseServer
		setCommands(SQLCommands commands) {
			SchemaException.ensure(commands!=null);
			return new DB2DatabaseServer(
						address: address,
						database: database,
						user: user,
						password: password,
						commands: commands
					);
		}
		
	     
		// EQUALITY
		
		public override bool Equals(object obj) {
			return obj is DB2DatabaseServer
				&& eq((DB2DatabaseServer) obj);
		}
		
		public virtual bool eq(DB2DatabaseServer obj) {
			if (obj==null) return false;
			// Reference identity short-circuits before any field comparison.
			if ((object)this==(object)obj) return true;
			// Fields are compared in declaration order and && stops at the first mismatch; strings
			// are compared with Equals, the commands with their own eq.
			return
				eqAddress(this, obj)
				&& eqDatabase(this, obj)
				&& eqUser(this, obj)
				&& eqPassword(this, obj)
				&& eqCommands(this, obj)
				;
		}

		/**
		 * Aux function for method #eq().
		 */
		private static bool
		eqAddress(DB2DatabaseServer o1, DB2DatabaseServer o2) {
			string v1 = o1.getAddress();
			string v2 = o2.getAddress();
			return
				v1==null? v2==null : v2!=null && v1.Equals(v2);
		}

		/**
		 * Aux function for method #eq().
		 */
		private static bool
		eqDatabase(DB2DatabaseServer o1, DB2DatabaseServer o2) {
			string v1 = o1.getDatabase();
			string v2 = o2.getDatabase();
			return
				v1==null? v2==null : v2!=null && v1.Equals(v2);
		}

		/**
		 * Aux function for method #eq().
		 */
		private static bool
		eqUser(DB2DatabaseServer o1, DB2DatabaseServer o2) {
			string v1 = o1.getUser();
			string v2 = o2.getUser();
			return
				v1==null? v2==null : v2!=null && v1.Equals(v2);
		}

		/**
		 * Aux function for method #eq().
		 */
		private static bool
		eqPassword(DB2DatabaseServer o1, DB2DatabaseServer o2) {
			// Two null passwords count as equal, but one null and one set password do not.
			string v1 = o1.tryGetPassword();
			string v2 = o2.tryGetPassword();
			return
				v1==null? v2==null : v2!=null && v1.Equals(v2);
		}

		/**
		 * Aux function for method #eq().
		 */
		private static bool
		eqCommands(DB2DatabaseServer o1, DB2DatabaseServer o2) {
			SQLCommands v1 = o1.getCommands();
			SQLCommands v2 = o2.getCommands();
			return
				v1==null? v2==null : v2!=null && v1.eq(v2);
		}
		
	     
		// TOSTRING
		
		public override string
		ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("address="); buf.append(getAddress());
			buf.append(", ");
			buf.append("database="); buf.append(getDatabase());
			buf.append(", ");
			buf.append("user="); buf.append(getUser());
			buf.append(", ");
			// Prints **** when a password is set, so its text never appears in the output.
			buf.append("password="); buf.append(tryGetPassword()!=null? "****" : null);
			buf.append(", ");
			buf.append("commands="); buf.append((object)getCommands());
			buf.append("}");
			return buf.ToString();
		}

	     
		// HASHING LOGIC
		
		public override int
		GetHashCode() {
			if (hash==0) {
				int h = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR, so the same
				// string held in different fields contributes different bits.
				h ^= 743603364 + StringImpl.hashCode(address);
				h ^= 290080459 + StringImpl.hashCode(database);
				h ^= -605599461 + StringImpl.hashCode(user);
				// A null password contributes only its offset, as if its hash were 0.
				h ^= -282398741 + (password!=null?StringImpl.hashCode(password):0);
				h ^= -2101919784 + commands.GetHashCode();
				// A result of 0 is replaced by TYPE_HASH, because 0 marks the cache as empty and
				// would force a recomputation on every call.
				hash = h!=0? h : TYPE_HASH;
			}
			return hash;
		}

	     
		// CLONE
		
		public new virtual object
		MemberwiseClone() {
			// The copy is shallow: the clone shares the field references and the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
