/*
 * Holds an immutable pair of address and database strings, with value equality, a cached hash and
 * a text form. Instances come from create, which rejects nulls, or from the setters, each of which
 * returns a new object and leaves this one unchanged. Constr builds an instance field by field:
 * nextFieldConstr is called once per field in order (address, then database), done closes the last
 * field, and only after that may dispose produce the value. StructTraverserImpl reads the same two
 * fields back by index in that same order, so the constructor indexes and traverser indexes must
 * stay aligned.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using com.ms.vjsharp.lang;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.fileformat.types.ufn;
using schema.runtime.accessors.types;
using java.lang;
namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleJdbcThinDatabaseServerDescriptor:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(OracleJdbcThinDatabaseServerDescriptor));
		/**
		 * @hidden
		 */
		public new const System.String TYPE_NAME = "OracleJdbcThinDatabaseServerDescriptor";
		/// <summary>
		/// Seed for GetHashCode, and also the stored value when the mixed hash comes out as exactly
		/// zero, because zero marks a hash that has not been computed yet.
		/// </summary>
		private const int TYPE_HASH = -372628289;
		/// <summary>
		/// Lazily computed hash cache, where 0 means not computed yet (see GetHashCode).
		/// </summary>
		private int hash;
		
		private readonly System.String address;
		private readonly System.String database;
		
		private OracleJdbcThinDatabaseServerDescriptor(System.String address, System.String database)
		{
			hash = 0;
			this.address = address;
			this.database = database;
		}
		
		/// <summary>
		/// Public factory for direct construction: both arguments must be non-null, or the
		/// SchemaException.ensure checks fail before any object is made.
		/// </summary>
		public static OracleJdbcThinDatabaseServerDescriptor create(System.String address, System.String database)
		{
			SchemaException.ensure(address != null);
			SchemaException.ensure(database != null);
			return new OracleJdbcThinDatabaseServerDescriptor(address, database);
		}
		
		public virtual System.String getAddress()
		{
			return address;
		}
		
		public virtual System.String getDatabase()
		{
			return database;
		}
		
		/// <summary>
		/// Copy-on-write setter that returns a new descriptor with the given address and this
		/// instance's database, leaving this instance as it is.
		/// </summary>
		public virtual OracleJdbcThinDatabaseServerDescriptor setAddress(System.String address)
		{
			SchemaException.ensure(address != null);
			return new OracleJdbcThinDatabaseServerDescriptor(address, database);
		}
		
		public virtual OracleJdbcThinDatabaseServerDescriptor setDatabase(System.String database)
		{
			SchemaException.ensure(database != null);
			return new OracleJdbcThinDatabaseServerDescriptor(address, database);
		}
		
		public override bool Equals(System.Object obj)
		{
			// The type test is also false for null, so eq is reached only with a non-null
			// descriptor.
			return (obj is OracleJdbcThinDatabaseServerDescriptor) && eq((OracleJdbcThinDatabaseServerDescriptor) obj);
		}
		
		public virtual bool eq(OracleJdbcThinDatabaseServerDescriptor obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqAddress(this, obj) && eqDatabase(this, obj);
		}
		
		/// <summary>
		/// Null-tolerant field comparison: two nulls match, a single null does not, and otherwise
		/// ordinal, case-sensitive string equality decides.
		/// </summary>
		private static bool eqAddress(OracleJdbcThinDatabaseServerDescriptor o1, OracleJdbcThinDatabaseServerDescriptor o2)
		{
			System.String fld1 = o1.getAddress();
			System.String fld2 = o2.getAddress();
			if (fld1 == null) {
				if (fld2 != null)
					return false;
			}
			else {
				if (fld2 == null || !fld1.Equals(fld2))
					return false;
			}
			return true;
		}
		
		private static bool eqDatabase(OracleJdbcThinDatabaseServerDescriptor o1, OracleJdbcThinDatabaseServerDescriptor o2)
		{
			System.String fld1 = o1.getDatabase();
			System.String fld2 = o2.getDatabase();
			if (fld1 == null) {
				if (fld2 != null)
					return false;
			}
			else {
				if (fld2 == null || !fld1.Equals(fld2))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Produces text shaped like {address=a, database=b}, with fields in declaration order.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer res = new StringBuffer();
			res.append("{");
			res.append("address=");
			res.append(getAddress());
			res.append(", ");
			res.append("database=");
			res.append(getDatabase());
			res.append("}");
			return res.ToString();
		}
		
		/// <summary>
		/// Each field hash is first added to its own offset and then XORed in, because + binds
		/// tighter than ^. The result is cached, and a result of exactly 0 is replaced by TYPE_HASH
		/// so that the cache never stays at its uncomputed value and is not recomputed on every
		/// call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0) {
				int result = TYPE_HASH;
				result = result ^ com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364;
				result = result ^ com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459;
				hash = result == 0 ? TYPE_HASH : result;
			}
			return hash;
		}
		
		/// <summary>
		/// Exposes the two fields by index to generic schema code through StructTraverserImpl.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}
		
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr
		{
			
			/// <summary>
			/// Number of fields opened so far, so next - 1 is the index of the field whose builder
			/// may still be open.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Builder for the address field while it is in progress. It is set by nextFieldConstr
			/// and reset to null once disposePrevious has moved its string into addressVal.
			/// </summary>
			private SimpleConstr addressConstrOrNull;
			private SimpleConstr databaseConstrOrNull;
			private System.String addressVal;
			private System.String databaseVal;
			
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				addressConstrOrNull = null;
				databaseConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}
			
			/// <summary>
			/// Usable only after done() has run, and create then checks again that both collected
			/// strings are non-null.
			/// </summary>
			public virtual OracleJdbcThinDatabaseServerDescriptor dispose()
			{
				SchemaException.ensure(isDone);
				return OracleJdbcThinDatabaseServerDescriptor.create(addressVal, databaseVal);
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;
				private void disposePrevious()
				{
					// Finishes the field that was opened last. For example, after two
					// nextFieldConstr calls next is 2, so case 1 reads the database string and
					// clears its builder. With next at 0 nothing is open yet, which is case -1.
					switch (owner.next - 1)
					{
						case -1:
							break;
						case 0:
							SchemaException.ensure(owner.addressConstrOrNull != null);
							owner.addressVal = owner.addressConstrOrNull.dispose().asString();
							owner.addressConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(owner.databaseConstrOrNull != null);
							owner.databaseVal = owner.databaseConstrOrNull.dispose().asString();
							owner.databaseConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Closes the previous field before opening the next one, so at most one field
				/// builder is open at a time. A third call arrives with next at 2, increments it
				/// and then throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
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
				
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Neither field has a default value, so this request fails every time.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Order matters here: done may run only once, and only after both fields were
				/// opened (next == 2). disposePrevious then finishes the database field before
				/// isDone lets dispose() build the result.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				
				public StructConstrImpl(Constr outer)
				{
					owner = outer;
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) outer);
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private OracleJdbcThinDatabaseServerDescriptor owner;
			/// <summary>
			/// Indexes follow the constructor order, where 0 is address and 1 is database. Any
			/// other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:  return new SchemaTraverser(SimpleVal.createString(owner.getAddress()));
					case 1:  return new SchemaTraverser(SimpleVal.createString(owner.getDatabase()));
				}
				throw SchemaException.err();
			}
			
			/// <summary>
			/// No field has a default value, so this returns false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public StructTraverserImpl(OracleJdbcThinDatabaseServerDescriptor outer)
			{
				owner = outer;
				com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) outer);
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
