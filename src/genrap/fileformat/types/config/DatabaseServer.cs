/*
 * Holds an immutable database-server configuration record with five fields (address, database, an
 * optional trusted flag, user and a nested SQLCommands value) and lets schema runtime code read
 * and build it generically. Values are made through create or the set* methods, each returning a
 * new instance, so the cached hash never goes stale. FieldTraverser exposes the fields by index 0
 * to 4 for reading. Constr, through its FieldConstr, builds an instance field by field in that
 * same index order, collecting values and calling create only after done. Only trusted may be
 * null; create and the setters require the other four to be non-null.
 */
namespace genrap.fileformat.types.config {
	using System;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;

	public class DatabaseServer : ImmObject {
		public static readonly Schema SCHEMA = new Schema(typeof(DatabaseServer));

		public const string TYPE_NAME = "DatabaseServer";
		/// <summary>
		/// Seeds GetHashCode and replaces a mixed result of 0, so a stored hash is never 0.
		/// </summary>
		const Int32 TYPE_HASH = 337948862;

		/// <summary>
		/// Lazily computed hash cache; 0 means not yet computed, which GetHashCode relies on.
		/// </summary>
		private Int32 hash;

		// Fields
		readonly String/*⚠Str*/ address;

		readonly String/*⚠Str*/ database;

		/// <summary>
		/// The only optional field: null means absent, and create, setTrusted, FieldTraverser and
		/// Constr all accept that.
		/// </summary>
		readonly java.lang.Boolean/*!Bool*/ trusted;

		readonly String/*⚠Str*/ user;

		readonly SQLCommands/*Struct SQLCommands*/ commands;

		/// <summary>
		/// Stores its arguments without checks, because its callers in this class (create and the
		/// setters) do the null checks; hash starts at 0 so it is computed on first use.
		/// </summary>
		DatabaseServer(
			String/*⚠Str*/ address,
			String/*⚠Str*/ database,
			java.lang.Boolean/*!Bool*/ trusted,
			String/*⚠Str*/ user,
			SQLCommands/*Struct SQLCommands*/ commands
		) {
			this.hash = 0;
			this.address = address;
			this.database = database;
			this.trusted = trusted;
			this.user = user;
			this.commands = commands;
		}

		/// <summary>
		/// <para> Factory method. </para>
		/// </summary>
		/// <returns> New created value. </returns>
		public static DatabaseServer create(
			String/*⚠Str*/ address,
			String/*⚠Str*/ database,
			java.lang.Boolean/*!Bool*/ trustedOrNull,
			String/*⚠Str*/ user,
			SQLCommands/*Struct SQLCommands*/ commands
		) {
			// Every field but trusted must be non-null; trustedOrNull is passed through unchecked.
			SchemaException.ensure(address != null);
			SchemaException.ensure(database != null);
			SchemaException.ensure(user != null);
			SchemaException.ensure(commands != null);

			return new DatabaseServer(
				address,
				database,
				trustedOrNull,
				user,
				commands
			);
		}

		public virtual String/*⚠Str*/ getAddress() {
			return this.address;
		}

		public virtual String/*⚠Str*/ getDatabase() {
			return this.database;
		}

		public virtual java.lang.Boolean/*!Bool*/ tryGetTrusted() {
			return this.trusted;
		}

		public virtual String/*⚠Str*/ getUser() {
			return this.user;
		}

		public virtual SQLCommands/*Struct SQLCommands*/ getCommands() {
			return this.commands;
		}

		/// <summary>
		/// Each setter copies the other four fields into a new instance rather than changing this
		/// one, and applies the same non-null rule as create to its own field.
		/// </summary>
		public virtual DatabaseServer/*⚠ExplicitNamedType DatabaseServer*/ setAddress(String/*⚠Str*/ address) {
			SchemaException.ensure(address != null);

			return new DatabaseServer(
				address,
				this.database,
				this.trusted,
				this.user,
				this.commands
			);
		}

		public virtual DatabaseServer/*⚠ExplicitNamedType DatabaseServer*/ setDatabase(String/*⚠Str*/ database) {
			SchemaException.ensure(database != null);

			return new DatabaseServer(
				this.address,
				database,
				this.trusted,
				this.user,
				this.commands
			);
		}

		/// <summary>
		/// No check here, since passing null clears the optional trusted flag.
		/// </summary>
		public virtual DatabaseServer/*⚠ExplicitNamedType DatabaseServer*/ setTrusted(java.lang.Boolean/*!Bool*/ trustedOrNull) {
			return new DatabaseServer(
				this.address,
				this.database,
				trustedOrNull,
				this.user,
				this.commands
			);
		}

		public virtual DatabaseServer/*⚠ExplicitNamedType DatabaseServer*/ setUser(String/*⚠Str*/ user) {
			SchemaException.ensure(user != null);

			return new DatabaseServer(
				this.address,
				this.database,
				this.trusted,
				user,
				this.commands
			);
		}

		public virtual DatabaseServer/*⚠ExplicitNamedType DatabaseServer*/ setCommands(SQLCommands/*Struct SQLCommands*/ commands) {
			SchemaException.ensure(commands != null);

			return new DatabaseServer(
				this.address,
				this.database,
				this.trusted,
				this.user,
				commands
			);
		}

		public override bool Equals(Object obj) {
			// The is test also makes a null argument return false before the cast is reached.
			return (obj is DatabaseServer) && this.eq((DatabaseServer)obj);
		}

		public virtual bool eq(DatabaseServer obj) {
			if (obj == null) {
				return false;
			}

			// Reference equality skips the five field comparisons.
			if (this == obj) {
				return true;
			}

			// Fields are compared in declaration order and comparison stops at the first mismatch;
			// strings and the Boolean use Equals, while commands uses SQLCommands.eq.
			if (!eqAddress(this, obj) || !eqDatabase(this, obj) || !eqTrusted(this, obj) || !eqUser(this, obj) || !eqCommands(this, obj)) {
				return false;
			}

			return true;
		}

		static bool eqAddress(DatabaseServer o1, DatabaseServer o2) {
			String/*⚠Str*/ f1 = o1.getAddress();
			String/*⚠Str*/ f2 = o2.getAddress();
			// Two nulls count as equal and one null as unequal; the same pattern repeats in each
			// eq helper.
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			}
			else if (f2 == null || !f1.Equals(f2)) {
				return false;
			}

			return true;
		}

		static bool eqDatabase(DatabaseServer o1, DatabaseServer o2) {
			String/*⚠Str*/ f1 = o1.getDatabase();
			String/*⚠Str*/ f2 = o2.getDatabase();
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			}
			else if (f2 == null || !f1.Equals(f2)) {
				return false;
			}

			return true;
		}

		static bool eqTrusted(DatabaseServer o1, DatabaseServer o2) {
			java.lang.Boolean/*!Bool*/ f1 = o1.tryGetTrusted();
			java.lang.Boolean/*!Bool*/ f2 = o2.tryGetTrusted();
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			}
			else if (f2 == null || !f1.Equals(f2)) {
				return false;
			}

			return true;
		}

		static bool eqUser(DatabaseServer o1, DatabaseServer o2) {
			String/*⚠Str*/ f1 = o1.getUser();
			String/*⚠Str*/ f2 = o2.getUser();
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			}
			else if (f2 == null || !f1.Equals(f2)) {
				return false;
			}

			return true;
		}

		static bool eqCommands(DatabaseServer o1, DatabaseServer o2) {
			SQLCommands/*Struct SQLCommands*/ f1 = o1.getCommands();
			SQLCommands/*Struct SQLCommands*/ f2 = o2.getCommands();
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			}
			else if (f2 == null || !f1.eq(f2)) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes the fields in declaration order as {address=..., database=..., trusted=...,
		/// user=..., commands=...}.
		/// </summary>
		public override String ToString() {
			java.lang.StringBuffer buf = new java.lang.StringBuffer();

			buf.append("{");

			buf.append("address="); buf.append(this.getAddress()); buf.append(", ");
			buf.append("database="); buf.append(this.getDatabase()); buf.append(", ");
			buf.append("trusted="); buf.append((object)this.tryGetTrusted()); buf.append(", ");
			buf.append("user="); buf.append(this.getUser()); buf.append(", ");
			buf.append("commands="); buf.append((object)this.getCommands()); 
			
			buf.append("}");

			return buf.ToString();
		}

		public override int GetHashCode() { 
			// Computes the hash once and caches it; because every field is readonly, the cached
			// value stays valid for the life of the instance.
			if (this.hash == 0) {
				int h = TYPE_HASH;

				unchecked {
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.address)) + 743603364;
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.database)) + 290080459;
				// A null trusted contributes only its constant, which avoids calling GetHashCode
				// on null.
				h ^= ((this.trusted != null) ? this.trusted.GetHashCode() + 842855847 : 842855847);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.user)) + -605599461;
				h ^= (this.commands.GetHashCode()) + -2101919784;
				}

				// If the XOR chain happens to yield 0, TYPE_HASH is stored instead, since a stored
				// 0 would look uncomputed and be recomputed on every call.
				this.hash = (h == 0) ? TYPE_HASH : h;
			}

			return this.hash;
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// Returns a fresh builder; each Constr yields one value, because done may be called only
		/// once.
		/// </summary>
		public static Constr constructor() {
			return new Constr();
		}

		public class FieldTraverser : StructTraverser {
			readonly DatabaseServer root;

			public FieldTraverser(DatabaseServer root) {
				this.root = root;
			}

			/// <summary>
			/// Index order 0 to 4 matches the field declaration order and Constr's order. For
			/// trusted, null is returned when the flag is absent, so callers see a missing optional
			/// field rather than a value. Commands hands off to the nested SQLCommands traverser,
			/// and any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0: /* address */
						return new SchemaTraverser(SimpleVal.createString(this.root.getAddress()));
					case 1: /* database */
						return new SchemaTraverser(SimpleVal.createString(this.root.getDatabase()));
					case 2: /* trusted */
						if (this.root.tryGetTrusted() == null) {
							return null;
						} else {
							return new SchemaTraverser(SimpleVal.createBool(this.root.tryGetTrusted().booleanValue()));
						}
					case 3: /* user */
						return new SchemaTraverser(SimpleVal.createString(this.root.getUser()));
					case 4: /* commands */
						return this.root.getCommands().traverser();
				}

				throw SchemaException.err();
			}

			/// <summary>
			/// No field of this type has a default value, which matches skipNextDefField always
			/// throwing.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				return false;
			}
		}

		public class Constr {
			/// <summary>
			/// next is the index of the field that the next nextFieldConstr or skipNextOptField
			/// call will start; isDone is set once by done and is required by dispose.
			/// </summary>
			int next = 0;
			bool isDone = false;

			// Field constructors
			SimpleConstr/*⚠Str*/ addressConstrOrNull = null;
			SimpleConstr/*⚠Str*/ databaseConstrOrNull = null;
			SimpleConstr/*⚠Bool*/ trustedConstrOrNull = null;
			SimpleConstr/*⚠Str*/ userConstrOrNull = null;
			SQLCommands.Constr/*Struct SQLCommands*/ commandsConstrOrNull = null;

			/// <summary>
			/// Finished field values, filled in by disposePrevious as the builder moves past each
			/// field and passed to create by dispose.
			/// </summary>
			String/*⚠Str*/ addressVal;
			String/*⚠Str*/ databaseVal;
			java.lang.Boolean/*!Bool*/ trustedVal;
			String/*⚠Str*/ userVal;
			SQLCommands/*Struct SQLCommands*/ commandsVal;

			/// <summary>
			/// Each call wraps the same Constr state, so every untyped view shares its progress.
			/// </summary>
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new FieldConstr(this));
			}

			public class FieldConstr : StructConstr {
				readonly Constr cgs;

				public FieldConstr(Constr cgs) {
					this.cgs = cgs;
				}

				/// <summary>
				/// Finishes the field started by the previous call, found as next - 1, where -1
				/// means no field has started yet. Trusted is the only case without a non-null
				/// check, because skipNextOptField leaves its sub-constructor null and sets
				/// trustedVal itself.
				/// </summary>
				void disposePrevious() {
					switch(this.cgs.next - 1) {
						case -1: {
							break;
						}

						case 0: /* address */ {
							SchemaException.ensure(this.cgs.addressConstrOrNull != null);
							this.cgs.addressVal = this.cgs.addressConstrOrNull.dispose().asString();
							this.cgs.addressConstrOrNull = null;
							break;
						}

						case 1: /* database */ {
							SchemaException.ensure(this.cgs.databaseConstrOrNull != null);
							this.cgs.databaseVal = this.cgs.databaseConstrOrNull.dispose().asString();
							this.cgs.databaseConstrOrNull = null;
							break;
						}

						case 2: /* trusted */ {
							if (this.cgs.trustedConstrOrNull != null) {
								this.cgs.trustedVal = new java.lang.Boolean(this.cgs.trustedConstrOrNull.dispose().asBool());
								this.cgs.trustedConstrOrNull = null;
							}

							break;
						}

						case 3: /* user */ {
							SchemaException.ensure(this.cgs.userConstrOrNull != null);
							this.cgs.userVal = this.cgs.userConstrOrNull.dispose().asString();
							this.cgs.userConstrOrNull = null;
							break;
						}

						case 4: /* commands */ {
							SchemaException.ensure(this.cgs.commandsConstrOrNull != null);
							this.cgs.commandsVal = this.cgs.commandsConstrOrNull.dispose();
							this.cgs.commandsConstrOrNull = null;
							break;
						}

						default: {
							throw SchemaException.err();
						}
					}
				}

				public virtual UntypedConstr nextFieldConstr() {
					this.disposePrevious();
					// Post-increment: the field at the old value of next is started, and next then
					// points at the following field. Example: after address and database were
					// started, next is 2, so this call first disposes database, then starts
					// trusted and leaves next at 3.
					switch(this.cgs.next++) {
						case 0: /* address */ {
							this.cgs.addressConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.cgs.addressConstrOrNull);
						}

						case 1: /* database */ {
							this.cgs.databaseConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.cgs.databaseConstrOrNull);
						}

						case 2: /* trusted */ {
							this.cgs.trustedConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.cgs.trustedConstrOrNull);
						}

						case 3: /* user */ {
							this.cgs.userConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.cgs.userConstrOrNull);
						}

						case 4: /* commands */ {
							this.cgs.commandsConstrOrNull = SQLCommands.constructor();
							return this.cgs.commandsConstrOrNull.asUntyped();
						}
					}

					throw SchemaException.err();
				}

				/// <summary>
				/// Only index 2, trusted, is optional, so skipping at any other position throws.
				/// </summary>
				public virtual void skipNextOptField() {
					this.disposePrevious();
					switch (this.cgs.next++) {
						case 2: /* trusted */ {
							this.cgs.trustedVal = null;
							break;
						}

						default: {
							throw SchemaException.err();
						}
					}
				}

				public virtual void skipNextDefField() {
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires that all five fields were started (next == 5) and that done was not
				/// already called, then disposes the last field, commands, so every *Val is filled
				/// before dispose.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(! this.cgs.isDone);
					SchemaException.ensure(this.cgs.next == 5);
					this.disposePrevious();
					this.cgs.isDone = true;
				}
			}

			/// <summary>
			/// Valid only after done; create then applies its non-null checks to the collected
			/// values.
			/// </summary>
			public virtual DatabaseServer dispose() {
				SchemaException.ensure(this.isDone);
				return DatabaseServer.create(
					this.addressVal,
					this.databaseVal,
					this.trustedVal,
					this.userVal,
					this.commandsVal
				);
			}
		}
	}
}
