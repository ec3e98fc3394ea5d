/*
 * Holds an immutable pair of non-null strings, an address and a database, and connects it to a
 * schema runtime in both directions. Values come from create, which rejects nulls, and the set
 * methods return new instances rather than changing the receiver. A traverser reads the two fields
 * by index, while a Constr rebuilds an instance one field at a time. Each nextFieldConstr call
 * finishes the previous field's SimpleConstr before opening the next one. done then finishes the
 * last field, and dispose passes the two collected strings to create. Equality and the cached hash
 * depend only on the two strings.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.config {
	sealed public class OracleJdbcThinDatabaseServerDescriptor : ImmObject {
		public const System.String TYPE_NAME = "OracleJdbcThinDatabaseServerDescriptor";
		const int TYPE_HASH = -372628289;
		public static readonly Schema SCHEMA;
		/// <summary>
		/// Cached hash, where 0 means not computed yet; GetHashCode never stores 0, so later calls
		/// reuse the cached value.
		/// </summary>
		int hash;
		readonly System.String address;
		readonly System.String database;
		OracleJdbcThinDatabaseServerDescriptor(System.String address, System.String database) {
			this.hash = 0;
			this.address = address;
			this.database = database;
		}
		public static OracleJdbcThinDatabaseServerDescriptor create(
				System.String address, System.String database) {
			// Both checks run before construction, so every instance built through create, the
			// setters or Constr.dispose holds non-null strings.
			SchemaException.ensure(address != null);
			SchemaException.ensure(database != null);
			return new OracleJdbcThinDatabaseServerDescriptor(address, database);
		}
		public System.String getAddress() {
			return address;
		}
		public System.String getDatabase() {
			return database;
		}
		/// <summary>
		/// Returns a fresh descriptor with the new address and the current database; the receiver
		/// is unchanged, so existing references and their cached hashes stay valid.
		/// </summary>
		public OracleJdbcThinDatabaseServerDescriptor setAddress(System.String address) {
			SchemaException.ensure(address != null);
			return new OracleJdbcThinDatabaseServerDescriptor(address, database);
		}
		public OracleJdbcThinDatabaseServerDescriptor setDatabase(System.String database) {
			SchemaException.ensure(database != null);
			return new OracleJdbcThinDatabaseServerDescriptor(address, database);
		}
		public override bool Equals(System.Object obj) {
			return obj is OracleJdbcThinDatabaseServerDescriptor && eq((OracleJdbcThinDatabaseServerDescriptor) obj);
		}
		public bool eq(OracleJdbcThinDatabaseServerDescriptor obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			return eqAddress(this, obj) && eqDatabase(this, obj);
		}
		static bool eqAddress(
				OracleJdbcThinDatabaseServerDescriptor o1,
				OracleJdbcThinDatabaseServerDescriptor o2) {
			System.String v1 = o1.getAddress();
			System.String v2 = o2.getAddress();
			// Null-tolerant comparison: two nulls match, a single null does not, and otherwise
			// string equality decides.
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}
		static bool eqDatabase(
				OracleJdbcThinDatabaseServerDescriptor o1,
				OracleJdbcThinDatabaseServerDescriptor o2) {
			System.String v1 = o1.getDatabase();
			System.String v2 = o2.getDatabase();
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}
		public override System.String ToString() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append('{');
			buf.Append("address=");
			buf.Append(getAddress());
			buf.Append(", ");
			buf.Append("database=");
			buf.Append(getDatabase());
			buf.Append('}');
			return buf.ToString();
		}
		/// <summary>
		/// Folds the characters as h = 31*h + c; for "ab" this gives 31*97 + 98 = 3105.
		/// </summary>
		static int stringHash(System.String s) {
			int h = 0;
			for (int i = 0; i < s.Length; i++) {
				h = 31 * h + s[i];
			}
			return h;
		}
		public override int GetHashCode() {
			if (this.hash == 0) {
				int hash = TYPE_HASH;
				// Each field's string hash is offset by its own constant before the XOR, so the
				// two fields contribute differently even when they hold equal strings.
				hash ^= (address != null ? stringHash(address) : 0) + 743603364;
				hash ^= (database != null ? stringHash(database) : 0) + 290080459;
				// A combined result of 0 is replaced by TYPE_HASH, so the cache check does not
				// recompute it on the next call.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return hash;
		}
		/// <returns> a typed accessor for the <link>OracleJdbcThinDatabaseServerDescriptor</link> struct </returns>
		public SchemaTraverser traverser() {
			return new SchemaTraverser(new FieldAccessorP(this));
		}
		sealed class FieldAccessorP : StructTraverser {
			readonly OracleJdbcThinDatabaseServerDescriptor oracleJdbcThinDatabaseServerDescriptor;
			/// <summary>
			/// Index 0 yields the address and index 1 the database, each wrapped as a string value;
			/// any other index throws.
			/// </summary>
			public SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0: {
						return new SchemaTraverser(SimpleVal.createString(oracleJdbcThinDatabaseServerDescriptor.getAddress()));
					}
					case 1: {
						return new SchemaTraverser(SimpleVal.createString(oracleJdbcThinDatabaseServerDescriptor.getDatabase()));
					}
					default: throw SchemaException.err();
				}
			}
			public bool isDefault(int fieldIndex) {
				// No field has a default, so no index reports one.
				return false;
			}
			public FieldAccessorP(OracleJdbcThinDatabaseServerDescriptor oracleJdbcThinDatabaseServerDescriptor) {
				if (oracleJdbcThinDatabaseServerDescriptor == null) throw new NullReferenceException();
				this.oracleJdbcThinDatabaseServerDescriptor = oracleJdbcThinDatabaseServerDescriptor;
			}
		}
		/// <returns> an empty constructor of <link>OracleJdbcThinDatabaseServerDescriptor</link> </returns>
		public static Constr constructor() {
			return new Constr();
		}
		public class Constr {
			int next;
			bool isDone;
			SimpleConstr addressConstrOrNull;
			SimpleConstr databaseConstrOrNull;
			System.String addressVal;
			System.String databaseVal;
			internal Constr() {
				this.next = 0;
				this.isDone = false;
				this.addressConstrOrNull = null;
				this.databaseConstrOrNull = null;
			}
			/// <returns> a constructor that writes to <code>struct</code> </returns>
			public UntypedConstr asUntyped() {
				return new UntypedConstr(new FieldConstructorP(this));
			}
			sealed class FieldConstructorP : StructConstr {
				Constr constr;
				void disposePrevious() {
					// next counts the fields opened so far, so next-1 is the field still open; -1
					// means nothing has been opened and there is nothing to finish.
					switch (constr.next-1) {
						case -1: {
							break;
						}
						case 0: {
							SchemaException.ensure(constr.addressConstrOrNull != null);
							// Converts the finished field builder into the stored string and
							// clears the builder slot once the value is taken.
							constr.addressVal = constr.addressConstrOrNull.dispose().asString();
							constr.addressConstrOrNull = null;
							break;
						}
						case 1: {
							SchemaException.ensure(constr.databaseConstrOrNull != null);
							constr.databaseVal = constr.databaseConstrOrNull.dispose().asString();
							constr.databaseConstrOrNull = null;
							break;
						}
						default: throw SchemaException.err();
					}
				}
				public UntypedConstr nextFieldConstr() {
					disposePrevious();
					// The post-increment hands out field 0 and then field 1; a third call throws,
					// after the previous field has already been finished.
					switch (constr.next++) {
						case 0: {
							constr.addressConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(constr.addressConstrOrNull);
						}
						case 1: {
							constr.databaseConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(constr.databaseConstrOrNull);
						}
						default: throw SchemaException.err();
					}
				}
				public void skipNextOptField() {
					disposePrevious();
					// Both fields are required, so skipping is rejected for every index, after the
					// open field is finished and next has advanced.
					switch (constr.next++) {
						default: throw SchemaException.err();
					}
				}
				public void skipNextDefField() {
					throw SchemaException.err();
				}
				public void done() {
					bool b = true;
					// Rejects a second done call, because with b fixed to true this requires
					// isDone to be false; next must then be 2, and disposePrevious finishes field
					// 1.
					SchemaException.ensure(constr.isDone == !b);
					SchemaException.ensure(constr.next == 2);
					disposePrevious();
					constr.isDone = true;
				}
				public FieldConstructorP(Constr constr) {
					if (constr == null) throw new NullReferenceException();
					this.constr = constr;
				}
			}
			/// <returns> the read instance of <link>OracleJdbcThinDatabaseServerDescriptor</link> </returns>
			public OracleJdbcThinDatabaseServerDescriptor dispose() {
				// Only valid after done; for the sequence open address, open database, done, the
				// two collected strings go to create, which throws if either is null.
				SchemaException.ensure(isDone);
				return OracleJdbcThinDatabaseServerDescriptor.create(addressVal, databaseVal);
			}
		}
		static OracleJdbcThinDatabaseServerDescriptor() {
			// Builds the schema once from the shared catalog when the class is first initialized.
			SCHEMA = new Parser(ConfigTypeCatalog.INSTANCE, 31, 0, 0).next().schema();
		}
	}
}
