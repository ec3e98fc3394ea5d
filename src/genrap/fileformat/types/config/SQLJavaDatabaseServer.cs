/*
 * Holds a database server setting as an immutable record of three strings (address, database and
 * user), each required to be non-null by create and by the set* methods. The set* methods leave
 * the instance untouched and return a new one with one field replaced. Constr builds an instance
 * field by field in the fixed order address, database, user: each nextFieldConstr call turns the
 * previous field's SimpleConstr into its string, and done converts the last one. dispose then
 * hands the three strings to create. StructTraverserImpl reads the same fields back by index 0 to
 * 2.
 */
using System;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.types.config
{
	public class SQLJavaDatabaseServer : ImmObject
	{
		public static readonly Schema SCHEMA = null;
		
		public const System.String TYPE_NAME = "SQLJavaDatabaseServer";
		
		private const int TYPE_HASH = -361880146;
		
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly System.String address;
		
		private readonly System.String database;
		
		private readonly System.String user;
		
		/// <summary>
		/// Performs no null checks; create and the set* methods check their arguments before
		/// calling it.
		/// </summary>
		private SQLJavaDatabaseServer(System.String address, System.String database, System.String user)
			: base()
		{
			this.hash = 0;
			this.address = address;
			this.database = database;
			this.user = user;
		}
		
		/// <summary>
		/// Constr.dispose also builds through here, so strings from the builder pass the same
		/// non-null checks.
		/// </summary>
		public static SQLJavaDatabaseServer create(System.String address, System.String database, System.String user)
		{
			SchemaException.ensure(address != null);
			SchemaException.ensure(database != null);
			SchemaException.ensure(user != null);
			return new SQLJavaDatabaseServer(address, database, user);
		}
		
		public virtual System.String getAddress()
		{
			return this.address;
		}
		
		public virtual System.String getDatabase()
		{
			return this.database;
		}
		
		public virtual System.String getUser()
		{
			return this.user;
		}
		
		/// <summary>
		/// Returns a copy with only the address replaced; the receiver keeps its old value.
		/// </summary>
		public virtual SQLJavaDatabaseServer setAddress(System.String address)
		{
			SchemaException.ensure(address != null);
			return new SQLJavaDatabaseServer(address, this.database, this.user);
		}
		
		public virtual SQLJavaDatabaseServer setDatabase(System.String database)
		{
			SchemaException.ensure(database != null);
			return new SQLJavaDatabaseServer(this.address, database, this.user);
		}
		
		public virtual SQLJavaDatabaseServer setUser(System.String user)
		{
			SchemaException.ensure(user != null);
			return new SQLJavaDatabaseServer(this.address, this.database, user);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is SQLJavaDatabaseServer && eq((SQLJavaDatabaseServer) obj);
		}
		
		public virtual bool eq(SQLJavaDatabaseServer obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Compares the fields in order, and && stops at the first field that differs.
			return eqAddress(this, obj) && eqDatabase(this, obj) && eqUser(this, obj);
		}
		
		private static bool eqAddress(SQLJavaDatabaseServer o1, SQLJavaDatabaseServer o2)
		{
			System.String f1 = o1.getAddress();
			System.String f2 = o2.getAddress();
			// Treats two null fields as equal and exactly one null as unequal before comparing the
			// text.
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 == null)
			{
				return false;
			}
			else
			{
				return com.ms.vjsharp.lang.StringImpl.equals(f1, f2);
			}
		}
		
		private static bool eqDatabase(SQLJavaDatabaseServer o1, SQLJavaDatabaseServer o2)
		{
			System.String f1 = o1.getDatabase();
			System.String f2 = o2.getDatabase();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 == null)
			{
				return false;
			}
			else
			{
				return com.ms.vjsharp.lang.StringImpl.equals(f1, f2);
			}
		}
		
		private static bool eqUser(SQLJavaDatabaseServer o1, SQLJavaDatabaseServer o2)
		{
			System.String f1 = o1.getUser();
			System.String f2 = o2.getUser();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 == null)
			{
				return false;
			}
			else
			{
				return com.ms.vjsharp.lang.StringImpl.equals(f1, f2);
			}
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			// For the values a, d and u this produces {address=a, database=d, user=u}.
			sb.append("address").append("=").append(getAddress()).append(", ");
			sb.append("database").append("=").append(getDatabase()).append(", ");
			sb.append("user").append("=").append(getUser());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int acc = - 361880146;
				// Each field's string hash gets its own offset before being XORed in, so the same
				// string in two fields does not XOR to zero.
				acc ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.address) + 743603364);
				acc ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.database) + 290080459);
				acc ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.user) + - 605599461);
				// 0 is reserved to mean uncomputed, so a zero result is replaced by the starting
				// constant.
				this.hash = acc != 0?acc:- 361880146;
			}
			return this.hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new SQLJavaDatabaseServer.StructTraverserImpl(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open, from 0 to 3; the field opened most recently is next
			/// - 1.
			/// </summary>
			private int next;
			
			/// <summary>
			/// Set by done; dispose refuses to build an instance until then.
			/// </summary>
			private bool isDone;
			
			/// <summary>
			/// Holds the currently open field's SimpleConstr; it is nulled once its string has been
			/// copied into the matching *Val field.
			/// </summary>
			private SimpleConstr addressConstrOrNull;
			
			private SimpleConstr databaseConstrOrNull;
			
			private SimpleConstr userConstrOrNull;
			
			private System.String addressVal;
			
			private System.String databaseVal;
			
			private System.String userVal;
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new Constr.StructConstrImpl(this));
			}
			
			public Constr():base()
			{
				this.next = 0;
				this.isDone = false;
				this.addressConstrOrNull = null;
				this.databaseConstrOrNull = null;
				this.userConstrOrNull = null;
			}
			
			public virtual SQLJavaDatabaseServer dispose()
			{
				SchemaException.ensure(this.isDone);
				return SQLJavaDatabaseServer.create(this.addressVal, this.databaseVal, this.userVal);
			}
			
			public class StructConstrImpl : StructConstr
			{
				private Constr owner;
				
				/// <summary>
				/// Closes the field opened by the last nextFieldConstr call. With next at 0 nothing
				/// is open yet (case -1). After the first call next is 1, so the second call takes
				/// case 0 and stores the address string before the database constructor is created.
				/// </summary>
				private void  disposePrevious()
				{
					switch (this.owner.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0: 
							SchemaException.ensure(this.owner.addressConstrOrNull != null);
							this.owner.addressVal = this.owner.addressConstrOrNull.dispose().asString();
							this.owner.addressConstrOrNull = null;
							break;
						
						case 1: 
							SchemaException.ensure(this.owner.databaseConstrOrNull != null);
							this.owner.databaseVal = this.owner.databaseConstrOrNull.dispose().asString();
							this.owner.databaseConstrOrNull = null;
							break;
						
						case 2: 
							SchemaException.ensure(this.owner.userConstrOrNull != null);
							this.owner.userVal = this.owner.userConstrOrNull.dispose().asString();
							this.owner.userConstrOrNull = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// The post-increment selects the current index and then advances next, so
					// three calls return the address, database and user constructors in that
					// order, and a fourth call fails.
					switch (this.owner.next++)
					{
						
						case 0: 
							this.owner.addressConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.owner.addressConstrOrNull);
						
						case 1: 
							this.owner.databaseConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.owner.databaseConstrOrNull);
						
						case 2: 
							this.owner.userConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.owner.userConstrOrNull);
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					this.owner.next++;
					throw SchemaException.err();
				}
				
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					SchemaException.ensure(!this.owner.isDone);
					// All three fields must have been opened. disposePrevious then converts the
					// user field, because no later nextFieldConstr call would close it.
					SchemaException.ensure(this.owner.next == 3);
					disposePrevious();
					this.owner.isDone = true;
				}
				
				public StructConstrImpl(Constr enclosing_this)
				{
					if (enclosing_this == null)
						throw new System.NullReferenceException();
					this.owner = enclosing_this;
				}
			}
		}
		
		public class StructTraverserImpl : StructTraverser
		{
			private SQLJavaDatabaseServer owner;
			
			/// <summary>
			/// Indexes follow the construction order: 0 is address, 1 is database and 2 is user;
			/// any other index fails.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getAddress()));
					
					case 1: 
						return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getDatabase()));
					
					case 2: 
						return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getUser()));
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public StructTraverserImpl(SQLJavaDatabaseServer enclosing_this)
			{
				if (enclosing_this == null)
					throw new System.NullReferenceException();
				this.owner = enclosing_this;
			}
		}
	}
}
