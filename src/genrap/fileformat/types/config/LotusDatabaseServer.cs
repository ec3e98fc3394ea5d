/*
 * Holds an immutable pair of strings, a database file name and a server name, and lets a generic
 * schema runtime read and build it field by field. Instances come only from create or the setters.
 * Both reject null and return a new object instead of changing the current one. FieldTraverser
 * exposes the two fields as string values at index 0 and 1. Constr and its FieldConstr rebuild an
 * instance: each field is opened in order by nextFieldConstr and closed by the next call or by
 * done, and dispose then returns the finished object. Equality compares both strings, and the hash
 * is computed once and cached.
 */
using genrap.fileformat.types.config;
using schema.runtime.accessors.constructors;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
using com.ms.vjsharp.lang;
using System;
using java.io;

namespace genrap.fileformat.types.config
{
	/// <summary>
	/// Field order, dbFileName then serverName, is shared by the traverser switch, the constructor
	/// switches and ToString, so all of them must change together.
	/// </summary>
	public class LotusDatabaseServer : schema.runtime.datatypes.ImmObject
	{
		public const System.String TYPE_NAME = "LotusDatabaseServer";
		public static readonly Schema SCHEMA = new Schema(typeof(LotusDatabaseServer));
		private const int TYPE_HASH = 1613659149;
		/// <summary>
		/// Cached hash where 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private System.Int32 hash;
		private readonly System.String dbFileName;
		private readonly System.String serverName;
		/// <summary>
		/// Private, so every instance passes through the null checks in create or a setter.
		/// </summary>
		private LotusDatabaseServer(System.String dbFileName, System.String serverName)
		{
			this.hash = 0;
			this.dbFileName = dbFileName;
			this.serverName = serverName;
		}
		public static LotusDatabaseServer create(System.String dbFileName, System.String serverName)
		{
			// A null name fails this ensure check here, before it can reach hashing or equality.
			SchemaException.ensure(dbFileName!=null);
			SchemaException.ensure(serverName!=null);
			return new LotusDatabaseServer(dbFileName, serverName);
		}
		public virtual System.String getDbFileName()
		{
			return dbFileName;
		}
		public virtual System.String getServerName()
		{
			return serverName;
		}
		/// <summary>
		/// Returns a copy with the new file name; the receiver and its cached hash stay as they
		/// were.
		/// </summary>
		public virtual LotusDatabaseServer setDbFileName(System.String dbFileName)
		{
			SchemaException.ensure(dbFileName!=null);
			return new LotusDatabaseServer(dbFileName, serverName);
		}
		public virtual LotusDatabaseServer setServerName(System.String serverName)
		{
			SchemaException.ensure(serverName!=null);
			return new LotusDatabaseServer(dbFileName, serverName);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			// Anything that is not a LotusDatabaseServer, including null, gives false before the
			// cast.
			return obj is LotusDatabaseServer&&eq((LotusDatabaseServer)obj);
		}
		public virtual System.Boolean eq(LotusDatabaseServer obj)
		{
			if (obj == null) return false;
			// The same reference skips the field comparison.
			if (this == (System.Object)obj) return true;
			return eqDbFileName(this, obj)&&eqServerName(this, obj);
		}
		private static System.Boolean eqDbFileName(LotusDatabaseServer o1, LotusDatabaseServer o2)
		{
			System.String s1 = o1.getDbFileName();
			System.String s2 = o2.getDbFileName();
			// Two nulls count as equal and a single null as unequal; otherwise String.Equals
			// compares by content.
			return s1 == null?s2 == null:s2 != null&&s1.Equals(s2);
		}
		private static System.Boolean eqServerName(LotusDatabaseServer o1, LotusDatabaseServer o2)
		{
			System.String s1 = o1.getServerName();
			System.String s2 = o2.getServerName();
			return s1 == null?s2 == null:s2 != null&&s1.Equals(s2);
		}
		/// <summary>
		/// For file a.nsf on server srv this renders as {dbFileName=a.nsf, serverName=srv}.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("dbFileName=");
			buf.append((System.Object)getDbFileName());
			buf.append(", ");
			buf.append("serverName=");
			buf.append((System.Object)getServerName());
			buf.append("}");
			return buf.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			// Each field's string hash is offset by its own constant before the XOR, so swapping
			// the two values gives a different result in general.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(dbFileName)+-1978926571;
				h ^= StringImpl.hashCode(serverName)+374400446;
				// If the XOR comes out as 0, TYPE_HASH is stored instead, because 0 would mark the
				// cache as empty and force recomputation on every call.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		#region ImmObject implementation
		/// <summary>
		/// Wraps a FieldTraverser so generic runtime code can walk the two fields without knowing
		/// this type.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}
		#endregion
		public static Constr constructor()
		{
			return new Constr();
		}
		public virtual System.Object MemberwiseClone()
		{
			{
				ObjectImpl.clone(this);
			}
			return base.MemberwiseClone();
		}
		#region Constr inner class
		public class Constr
		{
			/// <summary>
			/// Counts the fields opened so far, from 0 to 2; next-1 is the index of the field still
			/// open.
			/// </summary>
			int next;
			/// <summary>
			/// Set by done; dispose refuses to build until it is true.
			/// </summary>
			System.Boolean isDone;
			/// <summary>
			/// Builder for the open field, reset to null once its value has been copied into
			/// dbFileNameVal.
			/// </summary>
			schema.runtime.accessors.constructors.SimpleConstr dbFileNameConstrOrNull;
			schema.runtime.accessors.constructors.SimpleConstr serverNameConstrOrNull;
			
			System.String dbFileNameVal;
			System.String serverNameVal;
			#region constructors
			public Constr() : base()
			{
				this.next = 0;
				this.isDone = false;
				this.dbFileNameConstrOrNull = null;
				this.serverNameConstrOrNull = null;
			}
			#endregion
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			/// <summary>
			/// Builds through create, so a constructed object gets the same null checks as one made
			/// directly.
			/// </summary>
			public virtual LotusDatabaseServer dispose()
			{
				SchemaException.ensure(isDone);
				return LotusDatabaseServer.create(dbFileNameVal, serverNameVal);
			}
			public virtual System.Object MemberwiseClone()
			{
				{
					ObjectImpl.clone(this);
				}
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			#region StructConstr inner class
			[com.ms.vjsharp.cor.InnerAttribute]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr outerThis;
				/// <summary>
				/// Closes the field opened by the last nextFieldConstr. An index of 0 or 1 stores
				/// that field's finished string and drops its builder, -1 means nothing has been
				/// opened yet, and any other index fails.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.outerThis.next-1)
					{
						case 0X0: 
						{
							SchemaException.ensure(this.outerThis.dbFileNameConstrOrNull!=null);
							this.outerThis.dbFileNameVal = this.outerThis.dbFileNameConstrOrNull.dispose().asString();
							this.outerThis.dbFileNameConstrOrNull = null;
							break;
						}
						case 0X1: 
						{
							SchemaException.ensure(this.outerThis.serverNameConstrOrNull!=null);
							this.outerThis.serverNameVal = this.outerThis.serverNameConstrOrNull.dispose().asString();
							this.outerThis.serverNameConstrOrNull = null;
							break;
						}
						case -1:
						{
							break;
						}

						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				#region StructConstr Members
				/// <summary>
				/// Trace from a fresh Constr: the first call sees next-1 = -1, opens dbFileName and
				/// sets next to 1. The second call closes dbFileName into dbFileNameVal, opens
				/// serverName and sets next to 2. A third call closes serverName and then fails at
				/// index 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (this.outerThis.next++)
					{
						case 0X0: 
						{
							this.outerThis.dbFileNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outerThis.dbFileNameConstrOrNull);
						}
						
						case 0X1: 
						{
							this.outerThis.serverNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outerThis.serverNameConstrOrNull);
						}
						
						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// There are no optional fields, so every call closes the previous field, advances
				/// next and then fails in the default branch.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (this.outerThis.next++)
					{
						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// No field has a default value, so this always fails.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					bool flip = true;
					// XOR with true inverts isDone, so done may not have run before.
					SchemaException.ensure(((this.outerThis.isDone?1:0)^((flip?1:0)))!=0);
					// Both fields must have been opened; the last one, serverName, is closed by
					// the disposePrevious call below.
					SchemaException.ensure(((this.outerThis.next==2?1:0))!=0);
					disposePrevious();
					this.outerThis.isDone = true;
				}
				#endregion
				public FieldConstr(Constr enclosing_instance)
				{
					this.outerThis = enclosing_instance;
					if (enclosing_instance == null)
					{
						ObjectImpl.getClass(enclosing_instance);
					}
				}
				public virtual System.Object MemberwiseClone()
				{
					{
						ObjectImpl.clone(this);
					}
					return base.MemberwiseClone();
				}
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			
			#endregion
		}
		#endregion
		#region StructTraverser inner class
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private LotusDatabaseServer outerThis;
			#region StructTraverser Members
			/// <summary>
			/// Index 0 returns dbFileName and index 1 returns serverName, each wrapped as a string
			/// value; any other index fails.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0X0: 
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.outerThis.getDbFileName()));
					}
					case 0X1: 
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.outerThis.getServerName()));
					}
					default: 
					{
						throw SchemaException.err();
					}
					
				}
			}
			/// <summary>
			/// No field has a default, so every index reports false.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}
			#endregion
			public FieldTraverser(LotusDatabaseServer enclosing_instance)
			{
				this.outerThis = enclosing_instance;
				if (enclosing_instance == null)
				{
					ObjectImpl.getClass(enclosing_instance);
				}
			}
			public virtual System.Object MemberwiseClone()
			{
				{
					ObjectImpl.clone(this);
				}
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		#endregion
	}
}
