/*
 * Holds an immutable DB2 connection description made of a server address, a database name, a user
 * name and an SQLCommands value. Instances are built only through create, which rejects any null
 * argument. Each set method runs the same check and then copies the other three fields into a new
 * instance, so no field is ever null and the receiver never changes. Equality compares all four
 * fields, with strings compared by content and commands compared through its own eq. The hash is
 * computed on first use and then cached in the instance.
 */
namespace genrap.config {
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using java.lang;
	using java.util;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DB2DatabaseServer : ImmObject {
	
		private const int TYPE_HASH = 901356850;
	
		/// <summary>
		/// Cache for GetHashCode, where 0 means not yet computed; this is why a computed 0 is
		/// replaced by TYPE_HASH.
		/// </summary>
		private int hash = 0;
		private readonly string address;
		private readonly string database;
		private readonly string user;
		private readonly SQLCommands commands;
	
		/// <summary>
		/// Stores the arguments without checking them, because every caller in this class runs the
		/// null checks first.
		/// </summary>
		private DB2DatabaseServer(string address, string database, string user, SQLCommands commands) {
			this.hash = 0;
			this.address = address;
			this.database = database;
			this.user = user;
			this.commands = commands;
		}
	
		public static DB2DatabaseServer create(string address, string database, string user, SQLCommands commands) {
			SchemaException.ensure(address != null);
			SchemaException.ensure(database != null);
			SchemaException.ensure(user != null);
			SchemaException.ensure(commands != null);
			return new DB2DatabaseServer(address, database, user, commands);
		}
	
		public virtual string getAddress() {
			return this.address;
		}
	
		public virtual string getDatabase() {
			return this.database;
		}
	
		public virtual string getUser() {
			return this.user;
		}
	
		public virtual SQLCommands getCommands() {
			return this.commands;
		}
	
		/// <summary>
		/// Returns a copy with only the address replaced; the new instance starts with an empty
		/// hash cache.
		/// </summary>
		public virtual DB2DatabaseServer setAddress(string address) {
			SchemaException.ensure(address != null);
			return new DB2DatabaseServer(address, database, user, commands);
		}
	
		public virtual DB2DatabaseServer setDatabase(string database) {
			SchemaException.ensure(database != null);
			return new DB2DatabaseServer(address, database, user, commands);
		}
	
		public virtual DB2DatabaseServer setUser(string user) {
			SchemaException.ensure(user != null);
			return new DB2DatabaseServer(address, database, user, commands);
		}
	
		public virtual DB2DatabaseServer setCommands(SQLCommands commands) {
			SchemaException.ensure(commands != null);
			return new DB2DatabaseServer(address, database, user, commands);
		}
	
		public override bool Equals(object obj) {
			return obj is DB2DatabaseServer && eq((DB2DatabaseServer)obj);
		}
	
		public virtual bool eq(DB2DatabaseServer obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			if (!eqAddress(this, obj) || !eqDatabase(this, obj) || !eqUser(this, obj) || !eqCommands(this, obj)) return false;
			return true;
		}
	
		private static bool eqAddress(DB2DatabaseServer o1, DB2DatabaseServer o2) {
			string xo1 = o1.getAddress();
			string xo2 = o2.getAddress();
			// Fails when exactly one side is null, or when both are non-null and differ by
			// character content; the null cases cannot arise through create and the setters.
			if (xo1 == null ? xo2 != null : (xo2 == null || !com.ms.vjsharp.lang.StringImpl.equals(xo1, xo2))) return false;
			return true;
		}
	
		private static bool eqDatabase(DB2DatabaseServer o1, DB2DatabaseServer o2) {
			string xo1 = o1.getDatabase();
			string xo2 = o2.getDatabase();
			if (xo1 == null ? xo2 != null : (xo2 == null || !com.ms.vjsharp.lang.StringImpl.equals(xo1, xo2))) return false;
			return true;
		}
	
		private static bool eqUser(DB2DatabaseServer o1, DB2DatabaseServer o2) {
			string xo1 = o1.getUser();
			string xo2 = o2.getUser();
			if (xo1 == null ? xo2 != null : (xo2 == null || !com.ms.vjsharp.lang.StringImpl.equals(xo1, xo2))) return false;
			return true;
		}
	
		private static bool eqCommands(DB2DatabaseServer o1, DB2DatabaseServer o2) {
			SQLCommands xo1 = o1.getCommands();
			SQLCommands xo2 = o2.getCommands();
			// Commands are compared with SQLCommands.eq, not by reference identity.
			if (xo1 == null ? xo2 != null : (xo2 == null || !xo1.eq(xo2))) return false;
			return true;
		}
	
		public override string ToString() {
			// Produces a string such as {address=a, database=d, user=u, commands=…}, with commands
			// rendered by its own ToString.
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("address=");
			b.append(this.getAddress());
			b.append(", ");
			b.append("database=");
			b.append(this.getDatabase());
			b.append(", ");
			b.append("user=");
			b.append(this.getUser());
			b.append(", ");
			b.append("commands=");
			b.append(this.getCommands());
			b.append("}");
			return b.ToString();
		}
	
		public override int GetHashCode() {
			// Each field's hash plus a fixed per-field offset is XORed into TYPE_HASH;
			// commands.GetHashCode needs commands to be non-null, which create and setCommands
			// guarantee.
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.address) + 743603364;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.database) + 290080459;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.user) + -605599461;
				h ^= (commands).GetHashCode() + -2101919784;
				// A result of 0 would look uncomputed and be recalculated on every call, so it is
				// mapped to TYPE_HASH.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// If this call throws, no copy is made; otherwise the result is a shallow copy that
			// shares the same field objects, including the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	
	}
}
