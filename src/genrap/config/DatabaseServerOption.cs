/*
 * Selects where configuration data comes from, as a tagged value with seven cases: none, a generic
 * SQL server, DB2, an XML file, Oracle, several named data sources, or a Lotus database. The case
 * is an integer variant from 0 to 6, and the payload is held untyped in value, so each asX method
 * checks its isX test before casting. createX wraps a ready payload, while mkX first builds the
 * payload through that type's create and then wraps it. match, matchUnpack and ToString all walk
 * the cases in the same order and fail on any variant outside 0 to 6.
 */
namespace genrap.config {
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using java.lang;
	using java.util;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DatabaseServerOption : ImmObject {
	
		private const int TYPE_HASH = -2114969901;
	
		private int hash = 0;
		/// <summary>
		/// Shared instance for the none case. It is the only one built with the payload-less
		/// constructor, so its value is null.
		/// </summary>
		private static readonly DatabaseServerOption CONST_NONE = new DatabaseServerOption(0);
		private readonly int variant;
		private readonly object value;
	
		private DatabaseServerOption(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
	
		/// <summary>
		/// Used by every case except none; a null payload fails before any field is set.
		/// </summary>
		private DatabaseServerOption(int variant, object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	
		public static DatabaseServerOption createNone() {
			return DatabaseServerOption.CONST_NONE;
		}
	
		public static DatabaseServerOption createServer(DatabaseServer value) {
			return new DatabaseServerOption(1, value);
		}
	
		public static DatabaseServerOption createDb2(DB2DatabaseServer value) {
			return new DatabaseServerOption(2, value);
		}
	
		public static DatabaseServerOption createXml(XMLFile value) {
			return new DatabaseServerOption(3, value);
		}
	
		public static DatabaseServerOption createOracle(OracleDatabaseServer value) {
			return new DatabaseServerOption(4, value);
		}
	
		/// <summary>
		/// The multi case holds a DataSources map; nothing here requires that map to be non-empty.
		/// </summary>
		public static DatabaseServerOption createMulti(DataSources value) {
			return new DatabaseServerOption(5, value);
		}
	
		public static DatabaseServerOption createLotus(LotusDatabaseServer value) {
			return new DatabaseServerOption(6, value);
		}
	
		/// <summary>
		/// The mk helpers differ from the create methods only in building the payload first, so the
		/// argument checks are those of the payload type's create method.
		/// </summary>
		public static DatabaseServerOption mkServer(string address, string database, SQLLogin login, SQLCommands commands) {
			return DatabaseServerOption.createServer(DatabaseServer.create(address, database, login, commands));
		}
	
		public static DatabaseServerOption mkDb2(string address, string database, string user, SQLCommands commands) {
			return DatabaseServerOption.createDb2(DB2DatabaseServer.create(address, database, user, commands));
		}
	
		public static DatabaseServerOption mkXml(string uri, string xsd) {
			return DatabaseServerOption.createXml(XMLFile.create(uri, xsd));
		}
	
		public static DatabaseServerOption mkOracle(OracleDatabaseServerDescriptor descriptor, string user, SQLCommands commands) {
			return DatabaseServerOption.createOracle(OracleDatabaseServer.create(descriptor, user, commands));
		}
	
		public static DatabaseServerOption mkLotus(string dbFileName, string serverName) {
			return DatabaseServerOption.createLotus(LotusDatabaseServer.create(dbFileName, serverName));
		}
	
		public virtual bool isNone() {
			return this.variant == 0;
		}
	
		public virtual bool isServer() {
			return this.variant == 1;
		}
	
		public virtual DatabaseServer asServer() {
			SchemaException.ensure(this.isServer());
			return ((DatabaseServer)this.value);
		}
	
		public virtual bool isDb2() {
			return this.variant == 2;
		}
	
		public virtual DB2DatabaseServer asDb2() {
			SchemaException.ensure(this.isDb2());
			return ((DB2DatabaseServer)this.value);
		}
	
		public virtual bool isXml() {
			return this.variant == 3;
		}
	
		public virtual XMLFile asXml() {
			SchemaException.ensure(this.isXml());
			return ((XMLFile)this.value);
		}
	
		public virtual bool isOracle() {
			return this.variant == 4;
		}
	
		public virtual OracleDatabaseServer asOracle() {
			SchemaException.ensure(this.isOracle());
			return ((OracleDatabaseServer)this.value);
		}
	
		public virtual bool isMulti() {
			return this.variant == 5;
		}
	
		public virtual DataSources asMulti() {
			SchemaException.ensure(this.isMulti());
			return ((DataSources)this.value);
		}
	
		public virtual bool isLotus() {
			return this.variant == 6;
		}
	
		public virtual LotusDatabaseServer asLotus() {
			SchemaException.ensure(this.isLotus());
			return ((LotusDatabaseServer)this.value);
		}
	
		public virtual void match() {
			if (this.isNone()) { }
			else
			if (this.isServer()) { }
			else
			if (this.isDb2()) { }
			else
			if (this.isXml()) { }
			else
			if (this.isOracle()) { }
			else
			if (this.isMulti()) { }
			else
			if (this.isLotus()) { }
			else
			throw Err.errM(this);
		}
	
		/// <summary>
		/// Uses the same case order as match, but each case with a payload also runs its asX
		/// accessor, which rechecks the variant and performs the cast.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isNone()) { }
			else
			if (this.isServer()) asServer();
			else
			if (this.isDb2()) asDb2();
			else
			if (this.isXml()) asXml();
			else
			if (this.isOracle()) asOracle();
			else
			if (this.isMulti()) asMulti();
			else
			if (this.isLotus()) asLotus();
			else
			throw Err.errM(this);
		}
	
		public override string ToString() {
			if (this.isNone()) return "none";
			if (this.isServer()) return new StringBuffer().append("server(").append(this.asServer()).append(")").ToString();
			if (this.isDb2()) return new StringBuffer().append("db2(").append(this.asDb2()).append(")").ToString();
			if (this.isXml()) return new StringBuffer().append("xml(").append(this.asXml()).append(")").ToString();
			if (this.isOracle()) return new StringBuffer().append("oracle(").append(this.asOracle()).append(")").ToString();
			// Prints the DataSources list inside multi(...), for example multi([{name=a,
			// body=odbc(...)}]).
			if (this.isMulti()) return new StringBuffer().append("multi(").append(this.asMulti()).append(")").ToString();
			if (this.isLotus()) return new StringBuffer().append("lotus(").append(this.asLotus()).append(")").ToString();
			throw SchemaException.err();
		}
	
		public virtual bool eq(DatabaseServerOption obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			// Two options are equal only when they have the same variant and payloads equal by
			// Equals, which for DB2DatabaseServer and DataSources delegates to their eq methods.
			if (this.variant == obj.variant && ((this.value == null) ? ((obj.value == null)) : (this.value.Equals(obj.value)))) return true;
			return false;
		}
	
		public override bool Equals(object obj) {
			return obj is DatabaseServerOption && eq((DatabaseServerOption)obj);
		}
	
		public override int GetHashCode() {
			if (hash == 0) {
				// Variant seeds run from 1601 for none down to 6*(6-79)+1601 = 1163 for lotus; for
				// example, server gets 1*(1-79)+1601 = 1523. The payload's hash is then XORed in,
				// while none, having no payload, XORs in TYPE_HASH instead.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
					h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				else
					h ^= TYPE_HASH;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	
	}
}
