/*
 * An immutable record of six values: address, database, an optional trusted flag, user, an
 * optional password and a nested SQLCommands. Instances come from create, which rejects null for
 * the four required values. Each set method builds a new instance through create instead of
 * changing this one, so the hash cached by GetHashCode can't go stale. Equality compares the six
 * values pairwise, and two nulls count as equal. Generic schema code reads the values through
 * traverser by field index 0 to 5, and Constr with its FieldConstr rebuilds an instance by
 * visiting the same indices in order, then calling done and dispose.
 */
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.types.ufn
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DatabaseServer : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DatabaseServer));
		public const System.String TYPE_NAME = "DatabaseServer";

		/// <summary>
		/// Seed for GetHashCode, and also its fallback result when the mixed value comes out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = unchecked((int) (337948862));

		/// <summary>
		/// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
		/// </summary>
		private int hash = 0;

		private readonly System.String address;
		private readonly System.String database;
		private readonly java.lang.Boolean trusted;
		private readonly System.String user;
		private readonly System.String password;
		private readonly SQLCommands commands;

		/// <summary>
		/// Only create calls this, so every instance has passed its null checks.
		/// </summary>
		private DatabaseServer(System.String address, System.String database, java.lang.Boolean trusted, System.String user, System.String password, SQLCommands commands)
		{
			this.address = address;
			this.database = database;
			this.trusted = trusted;
			this.user = user;
			this.password = password;
			this.commands = commands;
		}

		/// <summary>
		/// Trusted and password may be null and are stored as given; a null in any of the other
		/// four values fails SchemaException.ensure before any instance exists.
		/// </summary>
		public static DatabaseServer create(System.String address, System.String database, java.lang.Boolean trustedOrNull, System.String user, System.String passwordOrNull, SQLCommands commands)
		{
			schema.runtime.err.SchemaException.ensure(address != null);
			schema.runtime.err.SchemaException.ensure(database != null);
			schema.runtime.err.SchemaException.ensure(user != null);
			schema.runtime.err.SchemaException.ensure(commands != null);
			return new DatabaseServer(address, database, trustedOrNull, user, passwordOrNull, commands);
		}

        public virtual string getAddress()
		{
			return address;
		}
		
		public virtual string getDatabase()
		{
			return database;
		}

        public virtual java.lang.Boolean tryGetTrusted()
		{
			return trusted;
		}
		
		public virtual System.String getUser()
		{
			return user;
		}

        public virtual System.String tryGetPassword()
		{
			return password;
		}
		
		public virtual SQLCommands getCommands()
		{
			return commands;
		}

        /// <summary>
        /// Checks address before create checks it again, then copies every other field unchanged;
        /// the receiver itself is not modified, and the same holds for the other set methods.
        /// </summary>
        public virtual DatabaseServer setAddress(System.String address)
		{
			schema.runtime.err.SchemaException.ensure(address != null);
			return create(address, database, trusted, user, password, commands);
		}

        public virtual DatabaseServer setDatabase(System.String database)
		{
			schema.runtime.err.SchemaException.ensure(database != null);
			return create(address, database, trusted, user, password, commands);
		}

        /// <summary>
        /// Passing null clears the flag, so no check is made for this optional field.
        /// </summary>
        public virtual DatabaseServer setTrusted(java.lang.Boolean trustedOrNull)
		{
			return create(address, database, trustedOrNull, user, password, commands);
		}

        public virtual DatabaseServer setUser(System.String user)
		{
			schema.runtime.err.SchemaException.ensure(user != null);
			return create(address, database, trusted, user, password, commands);
		}

        public virtual DatabaseServer setPassword(System.String passwordOrNull)
		{
			return create(address, database, trusted, user, passwordOrNull, commands);
		}

        public virtual DatabaseServer setCommands(SQLCommands commands)
		{
			schema.runtime.err.SchemaException.ensure(commands != null);
			return create(address, database, trusted, user, password, commands);
		}

		
        /// <summary>
        /// The as test rejects null and other types before the cast, so the cast cannot throw.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
		{
			return (obj as DatabaseServer) != null && eq((DatabaseServer) obj);
		}

        /// <summary>
        /// Reference identity skips the six field comparisons, which stop at the first mismatch.
        /// </summary>
        public virtual System.Boolean eq(DatabaseServer obj)
		{
			if (obj == null)
			{
				return false;
			}
			DatabaseServer o1 = this, o2 = obj;
			if ((object) o1 == (object) o2)
			{
				return true;
			}
			return eqAddress(o1, o2) && eqDatabase(o1, o2) && eqTrusted(o1, o2) && eqUser(o1, o2) && eqPassword(o1, o2) && eqCommands(o1, o2);
		}

		private static bool eqAddress(DatabaseServer o1, DatabaseServer o2)
		{
			System.String x1 = o1.getAddress();
			System.String x2 = o2.getAddress();
			// Null-aware comparison: both null is equal, exactly one null is unequal, and
			// otherwise the string contents decide; the helpers below follow the same pattern.
			return x1 == null ? x2 == null : x2 != null && StringImpl.equals(x1, (object) x2);
		}

		private static bool eqDatabase(DatabaseServer o1, DatabaseServer o2)
		{
			System.String x1 = o1.getDatabase();
			System.String x2 = o2.getDatabase();
			return x1 == null ? x2 == null : x2 != null && StringImpl.equals(x1, (object) x2);
		}

		private static bool eqTrusted(DatabaseServer o1, DatabaseServer o2)
		{
			java.lang.Boolean x1 = o1.tryGetTrusted();
			java.lang.Boolean x2 = o2.tryGetTrusted();
			// Casting to object makes the null tests compare references.
			return (object) x1 == null ? (object) x2 == null : (object) x2 != null && x1.Equals((object) x2);
		}

		private static bool eqUser(DatabaseServer o1, DatabaseServer o2)
		{
			System.String x1 = o1.getUser();
			System.String x2 = o2.getUser();
			return x1 == null ? x2 == null : x2 != null && StringImpl.equals(x1, (object) x2);
		}

		private static bool eqPassword(DatabaseServer o1, DatabaseServer o2)
		{
			System.String x1 = o1.tryGetPassword();
			System.String x2 = o2.tryGetPassword();
			return x1 == null ? x2 == null : x2 != null && StringImpl.equals(x1, (object) x2);
		}

		private static bool eqCommands(DatabaseServer o1, DatabaseServer o2)
		{
			SQLCommands x1 = o1.getCommands();
			SQLCommands x2 = o2.getCommands();
			// Delegates to SQLCommands.eq, so nested equality follows that type's rules.
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}
		
        /// <summary>
        /// Writes the six values as name=value pairs inside braces, in field order, separated by
        /// commas.
        /// </summary>
        public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("address=");
			sb.append(getAddress());
			sb.append(", ");
			sb.append("database=");
			sb.append(getDatabase());
			sb.append(", ");
			sb.append("trusted=");
			sb.append((object) tryGetTrusted());
			sb.append(", ");
			sb.append("user=");
			sb.append(getUser());
			sb.append(", ");
			sb.append("password=");
			sb.append(tryGetPassword());
			sb.append(", ");
			sb.append("commands=");
			sb.append((object) getCommands());
			sb.append("}");
			return sb.ToString();
		}

        /// <summary>
        /// Computed on the first call and then cached, which holds because every field is readonly.
        /// </summary>
        public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash plus its own constant is XORed in; an absent optional field
				// contributes only its constant, so null and present values usually mix
				// differently.
				h = h ^ (StringImpl.hashCode(address) + unchecked((int) (743603364)));
				h = h ^ (StringImpl.hashCode(database) + unchecked((int) (290080459)));
				h = h ^ ((object) trusted != null ? trusted.GetHashCode() + unchecked((int) (842855847)) : unchecked((int) (842855847)));
				h = h ^ (StringImpl.hashCode(user) + unchecked((int) (-605599461)));
				h = h ^ (password != null ? StringImpl.hashCode(password) + unchecked((int) (-282398741)) : unchecked((int) (-282398741)));
				// No null test is needed here because create guarantees that commands is non-null.
				h = h ^ (commands.GetHashCode() + unchecked((int) (-2101919784)));
				// A result of 0 is replaced by TYPE_HASH, since 0 marks the cache as empty and
				// would force a recomputation on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Wraps a FieldTraverser over this instance so schema code can read its fields by
			// index.
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser) new FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			/// <summary>
			/// Indices match the construction order: 0 address, 1 database, 2 trusted, 3 user, 4
			/// password, 5 commands. An absent optional field returns null instead of a traverser,
			/// and any index outside 0 to 5 falls through to the throw.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(server.getAddress()));
					
					case 1:
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(server.getDatabase()));
					
					case 2:
						if ((object) server.tryGetTrusted() == null)
						{
							return null;
						}
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(server.tryGetTrusted().booleanValue()));
					
					case 3:
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(server.getUser()));
					
					case 4:
						if (server.tryGetPassword() == null)
						{
							return null;
						}
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(server.tryGetPassword()));
					
					// The nested record supplies its own traverser instead of being wrapped in a
					// SimpleVal.
					case 5:
						return server.getCommands().traverser();
					
				}
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// No field of this type has a default, so this returns false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(DatabaseServer server)
			{
				this.server = server;
			}

			/// <summary>
			/// The record being read, fixed at construction.
			/// </summary>
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private DatabaseServer server;
		}

		/// <summary>
		/// Each call returns a new, empty builder.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Collects field values through FieldConstr and yields a DatabaseServer from dispose once
		/// done has run.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr) new FieldConstr(this));
			}

			/// <summary>
			/// Refuses to build until FieldConstr.done has set isDone; create then repeats the null
			/// checks on the collected values.
			/// </summary>
			public virtual DatabaseServer dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return DatabaseServer.create(addressVal, databaseVal, trustedVal, userVal, passwordVal, commandsVal);
			}

			/// <summary>
			/// Index of the next field to start; disposePrevious uses next - 1 to find the field it
			/// must finish.
			/// </summary>
			private int next = 0;

			private bool isDone = false;

			/// <summary>
			/// Per-field builders, held only while that field is current; disposePrevious turns
			/// each one into its Val field and then clears it.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr addressConstrOrNull = null;
			private schema.runtime.accessors.constructors.SimpleConstr databaseConstrOrNull = null;
			private schema.runtime.accessors.constructors.SimpleConstr trustedConstrOrNull = null;
			private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull = null;
			private schema.runtime.accessors.constructors.SimpleConstr passwordConstrOrNull = null;
			private SQLCommands.Constr commandsConstrOrNull = null;

			private System.String addressVal;
			private System.String databaseVal;
			private java.lang.Boolean trustedVal;
			private System.String userVal;
			private System.String passwordVal;
			private SQLCommands commandsVal;

			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				/// <summary>
				/// Finishes the field started last, at index next - 1, where case -1 is the state
				/// before any field. For optional fields 2 and 4, a null builder means the field
				/// was skipped, so nothing is read; for required fields, a null builder fails
				/// ensure. For example, after three nextFieldConstr calls next is 3, so this
				/// finishes trusted.
				/// </summary>
				private void  disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1: break;
						case 0: schema.runtime.err.SchemaException.ensure(owner.addressConstrOrNull != null); owner.addressVal = owner.addressConstrOrNull.dispose().asString(); owner.addressConstrOrNull = null; break;
						case 1: schema.runtime.err.SchemaException.ensure(owner.databaseConstrOrNull != null); owner.databaseVal = owner.databaseConstrOrNull.dispose().asString(); owner.databaseConstrOrNull = null; break;
						// Wraps the primitive bool in java.lang.Boolean because the stored field
						// is nullable.
						case 2: if (owner.trustedConstrOrNull != null) { owner.trustedVal = new java.lang.Boolean(owner.trustedConstrOrNull.dispose().asBool()); owner.trustedConstrOrNull = null; } break;
						case 3: schema.runtime.err.SchemaException.ensure(owner.userConstrOrNull != null); owner.userVal = owner.userConstrOrNull.dispose().asString(); owner.userConstrOrNull = null; break;
						case 4: if (owner.passwordConstrOrNull != null) { owner.passwordVal = owner.passwordConstrOrNull.dispose().asString(); owner.passwordConstrOrNull = null; } break;
						case 5: schema.runtime.err.SchemaException.ensure(owner.commandsConstrOrNull != null); owner.commandsVal = owner.commandsConstrOrNull.dispose(); owner.commandsConstrOrNull = null; break;
						
						default: throw schema.runtime.err.SchemaException.err();
						
					}
				}

				/// <summary>
				/// Finishes the previous field first, then post-increments next and creates the
				/// builder for the field at the old index. A seventh call, at index 6, finishes
				/// commands and then throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0: owner.addressConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create(); return new schema.runtime.accessors.constructors.UntypedConstr(owner.addressConstrOrNull);
						
						case 1: owner.databaseConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create(); return new schema.runtime.accessors.constructors.UntypedConstr(owner.databaseConstrOrNull);
						
						case 2: owner.trustedConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create(); return new schema.runtime.accessors.constructors.UntypedConstr(owner.trustedConstrOrNull);
						
						case 3: owner.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create(); return new schema.runtime.accessors.constructors.UntypedConstr(owner.userConstrOrNull);
						
						case 4: owner.passwordConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create(); return new schema.runtime.accessors.constructors.UntypedConstr(owner.passwordConstrOrNull);
						
						case 5: owner.commandsConstrOrNull = SQLCommands.constructor(); return owner.commandsConstrOrNull.asUntyped();
						
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Only indices 2 and 4 are optional; their values are set to null, and any other
				/// index throws.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 2: owner.trustedVal = null; break;
						case 4: owner.passwordVal = null; break;
						
						default: throw schema.runtime.err.SchemaException.err();
						
					}
				}

				/// <summary>
				/// Throws on every call, because no field has a default.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Requires all six fields to have been started or skipped (next == 6) and done not
				/// to have run yet. It then finishes the last field, commands, before marking the
				/// builder complete.
				/// </summary>
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					schema.runtime.err.SchemaException.ensure(owner.next == 6);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(Constr owner)
				{
					this.owner = owner;
				}

				/// <summary>
				/// The builder whose state this field-by-field interface reads and writes.
				/// </summary>
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private DatabaseServer.Constr owner;
			}
		}
	}
}
