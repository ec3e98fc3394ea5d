/*
 * Holds an immutable pair of non-null strings, address and database, and lets the schema runtime
 * both build and read it. Direct construction goes through create. A step-by-step build starts at
 * constructor(): its Constr's FieldConstr opens one SimpleConstr for address and then one for
 * database, turns each into a string when the next is requested or when done() runs, and lets
 * Constr.dispose() build the result through create. FieldTraverser reads the two fields back as
 * string values by index. Setters return new instances, and equality, hashing and ToString use
 * both fields.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleJdbcThinDatabaseServerDescriptor : ImmObject
	{
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open: 0 at the start, 1 once address is open, 2 once
			/// database is open. next - 1 names the field still waiting to be finalized.
			/// </summary>
			private int next;

			/// <summary>
			/// Becomes true only in FieldConstr.done(), which dispose() requires.
			/// </summary>
			private bool isDone;

			/// <summary>
			/// Open builder for address, set back to null after disposePrevious moves its result
			/// into addressVal.
			/// </summary>
			private SimpleConstr addressConstrOrNull;

			private SimpleConstr databaseConstrOrNull;

			/// <summary>
			/// Finished values, filled in by disposePrevious and passed to create by dispose().
			/// </summary>
			private string addressVal;

			private string databaseVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				addressConstrOrNull = null;
				databaseConstrOrNull = null;
			}

			/// <summary>
			/// The wrapper shares this Constr, so the field order and values recorded through it
			/// are what dispose() later reads.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Throws unless done() has completed; create then rejects a null address or database.
			/// </summary>
			public virtual OracleJdbcThinDatabaseServerDescriptor dispose()
			{
				SchemaException.ensure(isDone);
				return OracleJdbcThinDatabaseServerDescriptor.create(addressVal, databaseVal);
			}

			/// <summary>
			/// Shallow copy, so a copy taken during a build shares any open SimpleConstr.
			/// </summary>
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32), InnerAttribute()]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Converts the field opened last. next = 0 means none is open yet. next = 1 moves
				/// the address builder's string into addressVal, and next = 2 does the same for
				/// database; each builder is then dropped. Any other value throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure((object)owner.addressConstrOrNull != null);
						owner.addressVal = owner.addressConstrOrNull.dispose().asString();
						owner.addressConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure((object)owner.databaseConstrOrNull != null);
						owner.databaseVal = owner.databaseConstrOrNull.dispose().asString();
						owner.databaseConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Fields open in order, address then database. Trace: at next 0 the call opens
				/// address and leaves next at 1. At next 1 it finalizes address, opens database and
				/// leaves next at 2. At next 2 it finalizes database and throws, since index 2 has
				/// no field.
				/// </summary>
				[JavaFlags(0)]
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int next;
					// The old index goes to the switch; owner.next is already incremented.
					owner.next = (next = owner.next) + 1;
					switch (next)
					{
					case 0:
						owner.addressConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.addressConstrOrNull);
					case 1:
						owner.databaseConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.databaseConstrOrNull);
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Both fields are required; this finalizes the pending field and advances next,
				/// then throws.
				/// </summary>
				[JavaFlags(0)]
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next = owner.next + 1;
					throw SchemaException.err();
				}

				/// <summary>
				/// isDefault reports false for every field, so there is no default field to skip,
				/// and this throws.
				/// </summary>
				[JavaFlags(0)]
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Must run once, after both fields are open (next == 2). It finalizes database,
				/// the field still pending, and then marks the build finished so dispose() can run.
				/// </summary>
				[JavaFlags(0)]
				public virtual void done()
				{
					bool flag = true;
					// XOR with true negates isDone, so calling done() twice fails here.
					SchemaException.ensure(owner.isDone ^ flag);
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(Constr constr)
				{
					owner = constr;
					if (constr == null)
					{
						ObjectImpl.getClass(constr);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private OracleJdbcThinDatabaseServerDescriptor descriptor;

			/// <summary>
			/// Index 0 reads address and 1 reads database, matching the build order; other indexes
			/// throw.
			/// </summary>
			[JavaFlags(0)]
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int num = fieldIndex;
				switch (num)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(descriptor.getAddress()));
				case 1:
					return new SchemaTraverser(SimpleVal.createString(descriptor.getDatabase()));
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default value.
			/// </summary>
			[JavaFlags(0)]
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(OracleJdbcThinDatabaseServerDescriptor value)
			{
				descriptor = value;
				if (value == null)
				{
					ObjectImpl.getClass(value);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// Schema descriptor for this type, built once when the class is initialized.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(OracleJdbcThinDatabaseServerDescriptor));

		public const string TYPE_NAME = "OracleJdbcThinDatabaseServerDescriptor";

		private const int TYPE_HASH = -372628289;

		/// <summary>
		/// Lazily computed hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;

		private readonly string address;

		private readonly string database;

		/// <summary>
		/// Skips null checks; every caller in this class checks both values first.
		/// </summary>
		[JavaFlags(2)]
		private OracleJdbcThinDatabaseServerDescriptor(string address, string database)
		{
			hash = 0;
			this.address = address;
			this.database = database;
		}

		/// <summary>
		/// Fails through SchemaException.ensure if either argument is null.
		/// </summary>
		public static OracleJdbcThinDatabaseServerDescriptor create(string address, string database)
		{
			SchemaException.ensure(address != null);
			SchemaException.ensure(database != null);
			return new OracleJdbcThinDatabaseServerDescriptor(address, database);
		}

		public virtual string getAddress()
		{
			return address;
		}

		public virtual string getDatabase()
		{
			return database;
		}

		/// <summary>
		/// Builds a new instance with address replaced, leaving this one unchanged.
		/// </summary>
		public virtual OracleJdbcThinDatabaseServerDescriptor setAddress(string address)
		{
			SchemaException.ensure(address != null);
			return new OracleJdbcThinDatabaseServerDescriptor(address, database);
		}

		public virtual OracleJdbcThinDatabaseServerDescriptor setDatabase(string database)
		{
			SchemaException.ensure(database != null);
			return new OracleJdbcThinDatabaseServerDescriptor(address, database);
		}

		public override bool Equals(object obj)
		{
			// Null and other types are unequal; only this type reaches eq.
			return obj is OracleJdbcThinDatabaseServerDescriptor && eq((OracleJdbcThinDatabaseServerDescriptor)obj);
		}

		/// <summary>
		/// The same reference is equal at once; otherwise address and database must both match by
		/// StringImpl.equals.
		/// </summary>
		public virtual bool eq(OracleJdbcThinDatabaseServerDescriptor obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqAddress(this, obj) && eqDatabase(this, obj);
		}

		private static bool eqAddress(OracleJdbcThinDatabaseServerDescriptor o1, OracleJdbcThinDatabaseServerDescriptor o2)
		{
			string address = o1.getAddress();
			string address2 = o2.getAddress();
			if (address == null)
			{
				return address2 == null;
			}
			if (address2 == null)
			{
				return false;
			}
			return StringImpl.equals(address, address2);
		}

		private static bool eqDatabase(OracleJdbcThinDatabaseServerDescriptor o1, OracleJdbcThinDatabaseServerDescriptor o2)
		{
			string database = o1.getDatabase();
			string database2 = o2.getDatabase();
			if (database == null)
			{
				return database2 == null;
			}
			if (database2 == null)
			{
				return false;
			}
			return StringImpl.equals(database, database2);
		}

		/// <summary>
		/// For address A and database B this gives {address=A, database=B}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("address=");
			buffer.append(getAddress());
			buffer.append(", ");
			buffer.append("database=");
			buffer.append(getDatabase());
			buffer.append("}");
			return buffer.ToString();
		}

		/// <summary>
		/// TYPE_HASH is XORed with each field's string hash plus a fixed offset for that field, and
		/// the result is cached. A result of 0 is replaced by TYPE_HASH, because 0 is the value
		/// meaning not yet computed and would never stay cached.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= StringImpl.hashCode(address) + 743603364;
				num ^= StringImpl.hashCode(database) + 290080459;
				hash = ((num != 0) ? num : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Each call returns a new traverser reading this instance's fields.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// Entry point for a step-by-step build through Constr.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Shallow copy of an immutable value; the copy compares equal and keeps the cached hash.
		/// </summary>
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
