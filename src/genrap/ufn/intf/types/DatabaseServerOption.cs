/*
 * Represents a choice between no server and six kinds of data source, stored as a variant number
 * with one payload. The numbers run 0 none, 1 DatabaseServer, 2 DB2DatabaseServer, 3 XMLFile, 4
 * OracleDatabaseServer, 5 DataSources and 6 LotusDatabaseServer. The create methods wrap an
 * existing payload, the mk methods first build one with that type's create, and the as methods
 * check the variant before casting. match, matchUnpack and ToString test the variants in that
 * order and throw for any other number, while equality and hashing use the variant plus the
 * payload's own Equals and hash.
 */
using genrap.ufn.intf.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.ufn.intf.types {

public class DatabaseServerOption : ImmObject {

	/// <summary>
	/// The single none value, with a null payload; createNone always returns it.
	/// </summary>
	private static readonly DatabaseServerOption CONST_NONE = new  DatabaseServerOption(0);

	private readonly int variant;

	private readonly object value;

	/// <summary>
	/// Used only for the none variant, so the payload stays null.
	/// </summary>
	private  DatabaseServerOption(int variant) {
		hash = 0;
		this.variant = variant;
		this.value = null;
	}

	/// <summary>
	/// Used for variants 1 to 6; value must be non-null.
	/// </summary>
	private  DatabaseServerOption(int variant, object value) {
		hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static DatabaseServerOption createNone() {
		return CONST_NONE;
	}

	public static DatabaseServerOption createServer(DatabaseServer value) {
		return new  DatabaseServerOption(1, value);
	}

	public static DatabaseServerOption createDb2(DB2DatabaseServer value) {
		return new  DatabaseServerOption(2, value);
	}

	public static DatabaseServerOption createXml(XMLFile value) {
		return new  DatabaseServerOption(3, value);
	}

	public static DatabaseServerOption createOracle(OracleDatabaseServer value) {
		return new  DatabaseServerOption(4, value);
	}

	public static DatabaseServerOption createMulti(DataSources value) {
		return new  DatabaseServerOption(5, value);
	}

	public static DatabaseServerOption createLotus(LotusDatabaseServer value) {
		return new  DatabaseServerOption(6, value);
	}

	public static DatabaseServerOption mkServer(string address, string database, SQLLogin login, SQLCommands commands) {
		DatabaseServer value = DatabaseServer.create(address, database, login, commands);
		return createServer(value);
	}

	/// <summary>
	/// passwordOrNull is passed to DB2DatabaseServer.create unchanged.
	/// </summary>
	public static DatabaseServerOption mkDb2(string address, string database, string user, string passwordOrNull, SQLCommands commands) {
		DB2DatabaseServer value = DB2DatabaseServer.create(address, database, user, passwordOrNull, commands);
		return createDb2(value);
	}

	public static DatabaseServerOption mkXml(FileLocator xml, FileLocator xsd) {
		XMLFile value = XMLFile.create(xml, xsd);
		return createXml(value);
	}

	public static DatabaseServerOption mkOracle(OracleDatabaseServerDescriptor descriptor, string user, string passwordOrNull, SQLCommands commands) {
		OracleDatabaseServer value = OracleDatabaseServer.create(descriptor, user, passwordOrNull, commands);
		return createOracle(value);
	}

	public static DatabaseServerOption mkLotus(string dbFileName, string serverName) {
		LotusDatabaseServer value = LotusDatabaseServer.create(dbFileName, serverName);
		return createLotus(value);
	}

	public virtual bool isNone() {
		return variant == 0;
	}

	public virtual bool isServer() {
		return variant == 1;
	}

	/// <summary>
	/// The variant check runs before the cast, and each as method below follows the same pattern.
	/// </summary>
	public virtual DatabaseServer asServer() {
		SchemaException.ensure(isServer());
		return (DatabaseServer)value;
	}

	public virtual bool isDb2() {
		return variant == 2;
	}

	public virtual DB2DatabaseServer asDb2() {
		SchemaException.ensure(isDb2());
		return (DB2DatabaseServer)value;
	}

	public virtual bool isXml() {
		return variant == 3;
	}

	public virtual XMLFile asXml() {
		SchemaException.ensure(isXml());
		return (XMLFile)value;
	}

	public virtual bool isOracle() {
		return variant == 4;
	}

	public virtual OracleDatabaseServer asOracle() {
		SchemaException.ensure(isOracle());
		return (OracleDatabaseServer)value;
	}

	public virtual bool isMulti() {
		return variant == 5;
	}

	public virtual DataSources asMulti() {
		SchemaException.ensure(isMulti());
		return (DataSources)value;
	}

	public virtual bool isLotus() {
		return variant == 6;
	}

	public virtual LotusDatabaseServer asLotus() {
		SchemaException.ensure(isLotus());
		return (LotusDatabaseServer)value;
	}

	/// <summary>
	/// Accepts variants 0 to 6 and does nothing for them; any other number goes to Err.errM.
	/// </summary>
	public virtual void match() {
		if (isNone()) {
		} else if (isServer()) {
		} else if (isDb2()) {
		} else if (isXml()) {
		} else if (isOracle()) {
		} else if (isMulti()) {
		} else {
			if (isLotus()) {
			} else {
				throw Err.errM(this);
			}
		}
	}

	/// <summary>
	/// Like match, but also calls the as method for the matched variant, which re-checks it and
	/// casts the payload. None has nothing to unpack.
	/// </summary>
	public virtual void matchUnpack() {
		if (isNone()) {
		} else if (isServer()) {
			asServer();
		} else if (isDb2()) {
			asDb2();
		} else if (isXml()) {
			asXml();
		} else if (isOracle()) {
			asOracle();
		} else if (isMulti()) {
			asMulti();
		} else {
			if (isLotus()) {
				asLotus();
			} else {
				throw Err.errM(this);
			}
		}
	}

	/// <summary>
	/// Each text is the variant's tag with the payload's own text in parentheses, as in xml(...);
	/// none prints just none.
	/// </summary>
	public override string ToString() {
		if (isNone()) {
			return "none";
		} else if (isServer()) {
			return new StringBuffer().append("server(").append((object)asServer()).append(")").ToString();
		} else if (isDb2()) {
			return new StringBuffer().append("db2(").append((object)asDb2()).append(")").ToString();
		} else if (isXml()) {
			return new StringBuffer().append("xml(").append((object)asXml()).append(")").ToString();
		} else if (isOracle()) {
			return new StringBuffer().append("oracle(").append((object)asOracle()).append(")").ToString();
		} else if (isMulti()) {
			return new StringBuffer().append("multi(").append((object)asMulti()).append(")").ToString();
		} else {
			if (isLotus()) {
				return new StringBuffer().append("lotus(").append((object)asLotus()).append(")").ToString();
			} else {
				throw SchemaException.err();
			}
		}
	}

	public virtual bool eq(DatabaseServerOption obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		// Two none values both have null payloads and so compare equal. For other variants the
		// payloads are compared with their Equals once the variant numbers agree.
		return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
	}

	public override bool Equals(object obj) {
		return obj is DatabaseServerOption && eq((DatabaseServerOption)obj);
	}

	public override int GetHashCode() {
		if (hash == 0) {
			// The seed depends on the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 5
			// gives 5*(5-79)+1601 = 1231. None has no payload, so TYPE_HASH is XORed in instead.
			int h = variant * (variant - 79) + 1601;
			if ((value != null)) {
				h ^= (value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
			} else {
				h ^= TYPE_HASH;
			}
			hash = ((h) != 0 ? (h) : TYPE_HASH);
		}
		return hash;
	}

	private const int TYPE_HASH = -2114969901;

	private int hash;

	/// <summary>
	/// The copy is a shallow one from base.MemberwiseClone, sharing the payload and the cached
	/// hash; the result of ObjectImpl.clone is not used.
	/// </summary>
	public new virtual object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}

}
