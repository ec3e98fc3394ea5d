/*
 * Holds an immutable record of an address, a database name and an SQLDotnetLogin, none of which
 * may be null. create and the three setters enforce that rule; setters return a new record with
 * one field replaced. Equality compares the three fields, and the hash is computed lazily and
 * cached. Constr with StructConstrImpl builds a record field by field in the fixed order address,
 * database, login, finalizing each field's constructor when the next one is requested or at done.
 * dispose then passes the collected values through create. StructTraverserImpl exposes the fields
 * by the same indices.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLDotnetDatabaseServer : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(SQLDotnetDatabaseServer));

		public const string TYPE_NAME = "SQLDotnetDatabaseServer";

		/// <summary>
		/// Seed for GetHashCode, also stored in place of a zero result.
		/// </summary>
		private const int TYPE_HASH = -1797247936;

		/// <summary>
		/// Cached hash; zero means not yet computed.
		/// </summary>
		private int hash;

		private readonly string address;

		private readonly string database;

		private readonly SQLDotnetLogin login;

		private SQLDotnetDatabaseServer(string address, string database, SQLDotnetLogin login)
		{
			this.hash = 0;
			this.address = address;
			this.database = database;
			this.login = login;
		}

		/// <summary>
		/// Validated entry point: each part is checked in turn, and the first null stops creation
		/// with a SchemaException. Constr.dispose also ends here, so built records get the same
		/// checks.
		/// </summary>
		public static SQLDotnetDatabaseServer create(string address, string database, SQLDotnetLogin login)
		{
			bool hasAddress;
			if (address == null)
			{
				hasAddress = false;
			}
			else
			{
				hasAddress = true;
			}

			SchemaException.ensure(hasAddress);
			bool hasDatabase;
			if (database == null)
			{
				hasDatabase = false;
			}
			else
			{
				hasDatabase = true;
			}

			SchemaException.ensure(hasDatabase);
			bool hasLogin;
			if (login == null)
			{
				hasLogin = false;
			}
			else
			{
				hasLogin = true;
			}

			SchemaException.ensure(hasLogin);
			return new SQLDotnetDatabaseServer(address, database, login);
		}

		public virtual string getAddress()
		{
			return this.address;
		}

		public virtual string getDatabase()
		{
			return this.database;
		}

		public virtual SQLDotnetLogin getLogin()
		{
			return this.login;
		}

		/// <summary>
		/// Copies the other two fields into a new instance after the null check, so every instance
		/// keeps create's non-null rule. The new instance starts with hash 0 and computes its own
		/// hash on demand.
		/// </summary>
		public virtual SQLDotnetDatabaseServer setAddress(string address)
		{
			bool valid;
			if (address == null)
			{
				valid = false;
			}
			else
			{
				valid = true;
			}

			SchemaException.ensure(valid);
			return new SQLDotnetDatabaseServer(address, this.database, this.login);
		}

		public virtual SQLDotnetDatabaseServer setDatabase(string database)
		{
			bool valid;
			if (database == null)
			{
				valid = false;
			}
			else
			{
				valid = true;
			}

			SchemaException.ensure(valid);
			return new SQLDotnetDatabaseServer(this.address, database, this.login);
		}

		public virtual SQLDotnetDatabaseServer setLogin(SQLDotnetLogin login)
		{
			bool valid;
			if (login == null)
			{
				valid = false;
			}
			else
			{
				valid = true;
			}

			SchemaException.ensure(valid);
			return new SQLDotnetDatabaseServer(this.address, this.database, login);
		}

		public override bool Equals(Object obj)
		{
			bool result;
			if (!(obj is SQLDotnetDatabaseServer) || !this.eq((SQLDotnetDatabaseServer)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Checks identity first, then address, database and login in that order, stopping at the
		/// first mismatch. A null argument is unequal.
		/// </summary>
		public virtual bool eq(SQLDotnetDatabaseServer obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			bool result;
			if (!SQLDotnetDatabaseServer.eqAddress(this, obj) || !SQLDotnetDatabaseServer.eqDatabase(this, obj) || !SQLDotnetDatabaseServer.eqLogin(this, obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Two nulls count as equal and one null as unequal; otherwise StringImpl.equals decides.
		/// eqDatabase follows the same pattern.
		/// </summary>
		private static bool eqAddress(SQLDotnetDatabaseServer o1, SQLDotnetDatabaseServer o2)
		{
			string first = o1.getAddress();
			string second = o2.getAddress();
			bool result;
			if (first == null)
			{
				if (second != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (second == null || !StringImpl.equals(first, (object)second))
			{
				result = false;
			}
			else
			{
				result = true;
			}

			return result;
		}

		private static bool eqDatabase(SQLDotnetDatabaseServer o1, SQLDotnetDatabaseServer o2)
		{
			string first = o1.getDatabase();
			string second = o2.getDatabase();
			bool result;
			if (first == null)
			{
				if (second != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (second == null || !StringImpl.equals(first, (object)second))
			{
				result = false;
			}
			else
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Same null pattern as eqAddress, but the logins are compared with SQLDotnetLogin.eq.
		/// </summary>
		private static bool eqLogin(SQLDotnetDatabaseServer o1, SQLDotnetDatabaseServer o2)
		{
			SQLDotnetLogin first = o1.getLogin();
			SQLDotnetLogin second = o2.getLogin();
			bool result;
			if (first == null)
			{
				if (second != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (second == null || !first.eq(second))
			{
				result = false;
			}
			else
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Produces {address=A, database=D, login=L}, with the login shown through its own string
		/// form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("address=");
			buffer.append(this.getAddress());
			buffer.append(", ");
			buffer.append("database=");
			buffer.append(this.getDatabase());
			buffer.append(", ");
			buffer.append("login=");
			buffer.append((object)this.getLogin());
			buffer.append("}");
			return buffer.ToString();
		}

		/// <summary>
		/// On first call, XORs each field's hash plus a fixed offset into TYPE_HASH. If the XOR
		/// comes out as 0, TYPE_HASH is stored instead, so the zero marker is never cached and the
		/// value is not recomputed on every call. login is non-null by create's checks, so its
		/// GetHashCode is called directly.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = SQLDotnetDatabaseServer.TYPE_HASH;
				result ^= StringImpl.hashCode(this.address) + 743603364;
				result ^= StringImpl.hashCode(this.database) + 290080459;
				result ^= this.login.GetHashCode() + -1602143207;
				this.hash = result != 0 ? result : SQLDotnetDatabaseServer.TYPE_HASH;
			}

			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser)new SQLDotnetDatabaseServer.StructTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static SQLDotnetDatabaseServer.Constr constructor()
		{
			return new SQLDotnetDatabaseServer.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out: 0 address, 1 database, 2 login. 3 means all
			/// three have been requested.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Constructor for a field that has been handed out but not yet finalized. It is reset
			/// to null once its value is extracted.
			/// </summary>
			private SimpleConstr addressConstrOrNull;

			private SimpleConstr databaseConstrOrNull;

			private SQLDotnetLogin.Constr loginConstrOrNull;

			/// <summary>
			/// Finalized field values, filled by disposePrevious and passed to create by dispose.
			/// </summary>
			private string addressVal;

			private string databaseVal;

			private SQLDotnetLogin loginVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.addressConstrOrNull = null;
				this.databaseConstrOrNull = null;
				this.loginConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr)new SQLDotnetDatabaseServer.Constr.StructConstrImpl(this));
			}

			/// <summary>
			/// Requires done. create then repeats the null checks, so a missing value fails here.
			/// </summary>
			public virtual SQLDotnetDatabaseServer dispose()
			{
				SchemaException.ensure(this.isDone);
				return SQLDotnetDatabaseServer.create(this.addressVal, this.databaseVal, this.loginVal);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class StructConstrImpl : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private SQLDotnetDatabaseServer.Constr owner;

				/// <summary>
				/// Finalizes the field handed out by the last nextFieldConstr call, found as next -
				/// 1. For example, with next at 2 the database constructor is disposed into
				/// databaseVal. -1 means nothing was requested yet. The ensure calls require the
				/// field's constructor to still exist, so a field cannot be finalized twice.
				/// </summary>
				private void disposePrevious()
				{
					int previous = this.owner.next - 1;
					switch (previous)
					{
					case -1:
						break;
					case 0:
						{
							bool hasAddress;
							if (this.owner.addressConstrOrNull == null)
							{
								hasAddress = false;
							}
							else
							{
								hasAddress = true;
							}

							SchemaException.ensure(hasAddress);
							this.owner.addressVal = this.owner.addressConstrOrNull.dispose().asString();
							this.owner.addressConstrOrNull = null;
							break;
						}
					case 1:
						{
							bool hasDatabase;
							if (this.owner.databaseConstrOrNull == null)
							{
								hasDatabase = false;
							}
							else
							{
								hasDatabase = true;
							}

							SchemaException.ensure(hasDatabase);
							this.owner.databaseVal = this.owner.databaseConstrOrNull.dispose().asString();
							this.owner.databaseConstrOrNull = null;
							break;
						}
					case 2:
						{
							bool hasLogin;
							if (this.owner.loginConstrOrNull == null)
							{
								hasLogin = false;
							}
							else
							{
								hasLogin = true;
							}

							SchemaException.ensure(hasLogin);
							this.owner.loginVal = this.owner.loginConstrOrNull.dispose();
							this.owner.loginConstrOrNull = null;
							break;
						}
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Fields are handed out strictly in order. The previous field is finalized first,
				/// then next is advanced before the switch. A fourth call therefore finalizes
				/// login, leaves next at 4 and throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					SQLDotnetDatabaseServer.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					int field = this.owner.next;
					this.owner.next = field + 1;
					switch (field)
					{
					case 0:
						this.owner.addressConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.addressConstrOrNull);
					case 1:
						this.owner.databaseConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.databaseConstrOrNull);
					case 2:
						// login is a nested struct, so its own typed Constr is used and later
						// disposed into an SQLDotnetLogin rather than a string.
						this.owner.loginConstrOrNull = SQLDotnetLogin.constructor();
						return this.owner.loginConstrOrNull.asUntyped();
					}

					throw SchemaException.err();
				}

				/// <summary>
				/// No field of this type is optional. After finalizing the previous field and
				/// advancing next, the skip is refused with SchemaException.err().
				/// </summary>
				public virtual void skipNextOptField()
				{
					SQLDotnetDatabaseServer.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					this.owner.next = this.owner.next + 1;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Allowed once, and only after all three fields were requested (next == 3). The
				/// login field is finalized here, since no later nextFieldConstr call does it.
				/// </summary>
				public virtual void done()
				{
					bool flip = true;
					SQLDotnetDatabaseServer.Constr.StructConstrImpl self = this;
					SchemaException.ensure(this.owner.isDone ^ flip);
					SchemaException.ensure(this.owner.next == 3 ? true : false);
					self.disposePrevious();
					this.owner.isDone = true;
				}

				public StructConstrImpl(SQLDotnetDatabaseServer.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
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

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class StructTraverserImpl : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private SQLDotnetDatabaseServer owner;

			/// <summary>
			/// Indices match construction order: 0 address, 1 database, 2 login. String fields are
			/// wrapped in SimpleVal, while login supplies its own traverser. Any other index
			/// throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(this.owner.getAddress()));
				case 1:
					return new SchemaTraverser(SimpleVal.createString(this.owner.getDatabase()));
				case 2:
					return this.owner.getLogin().traverser();
				}

				throw SchemaException.err();
			}

			/// <summary>
			/// No field carries a default value, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public StructTraverserImpl(SQLDotnetDatabaseServer owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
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
}
