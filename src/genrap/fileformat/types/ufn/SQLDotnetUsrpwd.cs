/*
 * Holds an immutable pair of a required user string and an optional password string, used as the
 * payload of the usrpwd login variant. create and the set* methods each return a new instance and
 * reject a null user. Equality compares both fields with null-aware string comparison, and the
 * hash is cached after first use. StructTraverserImpl exposes the two fields by index to the
 * schema runtime. Constr rebuilds an instance field by field: supply or skip each field in order
 * (user, then password), call done, then dispose.
 */
using java.lang;
namespace genrap.fileformat.types.ufn
{
	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using schema.runtime.err;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLDotnetUsrpwd : System.Object, schema.runtime.datatypes.ImmObject
	{		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SQLDotnetUsrpwd));
		
		public const System.String TYPE_NAME = "SQLDotnetUsrpwd";
		
		private const int TYPE_HASH = -184672565;
		
		/// <summary>
		/// Cached hash, where 0 marks not yet computed.
		/// </summary>
		private int hash;
		
		private readonly System.String user;
		
		/// <summary>
		/// May be null when no password was given.
		/// </summary>
		private readonly System.String password;
		
		/// <summary>
		/// Does no checking itself; create and setUser enforce a non-null user before calling it.
		/// </summary>
		private SQLDotnetUsrpwd(System.String user, System.String password)
		{
			this.hash = 0;
			this.user = user;
			this.password = password;
		}
		
		public static genrap.fileformat.types.ufn.SQLDotnetUsrpwd create(System.String user, System.String passwordOrNull)
		{
			SchemaException.ensure(user != null);
			return new genrap.fileformat.types.ufn.SQLDotnetUsrpwd(user, passwordOrNull);
		}
		
		public virtual System.String getUser()
		{
			return this.user;
		}
		
		public virtual System.String tryGetPassword()
		{
			return this.password;
		}
		
		/// <summary>
		/// Returns a copy with the new user and the same password, leaving this instance unchanged.
		/// </summary>
		public virtual genrap.fileformat.types.ufn.SQLDotnetUsrpwd setUser(System.String user)
		{
			SchemaException.ensure(user != null);
			return new genrap.fileformat.types.ufn.SQLDotnetUsrpwd(user, this.password);
		}
		
		public virtual genrap.fileformat.types.ufn.SQLDotnetUsrpwd setPassword(System.String passwordOrNull)
		{
			return new genrap.fileformat.types.ufn.SQLDotnetUsrpwd(this.user, passwordOrNull);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (bool) (obj is genrap.fileformat.types.ufn.SQLDotnetUsrpwd && this.eq((genrap.fileformat.types.ufn.SQLDotnetUsrpwd) obj));
		}
		
		public virtual bool eq(genrap.fileformat.types.ufn.SQLDotnetUsrpwd obj)
		{
			return (bool) (obj != null && ((System.Object) this == (System.Object) obj || (genrap.fileformat.types.ufn.SQLDotnetUsrpwd.eqUser(this, obj) && genrap.fileformat.types.ufn.SQLDotnetUsrpwd.eqPassword(this, obj))));
		}
		
		private static bool eqUser(genrap.fileformat.types.ufn.SQLDotnetUsrpwd o1, genrap.fileformat.types.ufn.SQLDotnetUsrpwd o2)
		{
			System.String v1 = o1.getUser();
			System.String v2 = o2.getUser();
			// Null-aware comparison: two nulls are equal, a null and a non-null are not, and
			// otherwise string Equals decides.
			return (bool) (v1 == null && v2 == null || v1 != null && v2 != null && v1.Equals(v2));
		}
		
		private static bool eqPassword(genrap.fileformat.types.ufn.SQLDotnetUsrpwd o1, genrap.fileformat.types.ufn.SQLDotnetUsrpwd o2)
		{
			System.String v1 = o1.tryGetPassword();
			System.String v2 = o2.tryGetPassword();
			return (bool) (v1 == null && v2 == null || v1 != null && v2 != null && v1.Equals(v2));
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("user=");
			// Null fields print as the word null, for example {user=u, password=null}.
			sb.Append(this.getUser() ?? "null");
			sb.Append(", ");
			sb.Append("password=");
			sb.Append(this.tryGetPassword() ?? "null");
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = -184672565;
				// The user's string hash is shifted by its own constant before being XORed in; no
				// null check is needed because create and setUser reject a null user.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.user) + -605599461;
				// An absent password contributes only its constant.
				h ^= (this.password != null?com.ms.vjsharp.lang.StringImpl.hashCode(this.password) + -282398741:-282398741);
				// A zero result becomes the type constant so it never collides with the
				// not-yet-computed marker.
				this.hash = h != 0?h:-184672565;
			}
			return this.hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
		}
		
		[JavaFlags(25)]
		public static genrap.fileformat.types.ufn.SQLDotnetUsrpwd.Constr constructor()
		{
			return new genrap.fileformat.types.ufn.SQLDotnetUsrpwd.Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr
		{						
			/// <summary>
			/// Index of the next field to hand out or skip: 0 for user, 1 for password, 2 once both
			/// are handled.
			/// </summary>
			private int next = 0;
			
			private bool isDone = false;
			
			/// <summary>
			/// Pending builder for the user field, held until the next step disposes it into
			/// userVal.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull = null;
			
			/// <summary>
			/// Pending builder for the password; stays null when the password is skipped.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr passwordConstrOrNull = null;
			
			private System.String userVal;
			
			private System.String passwordVal;

			[JavaFlags(2)]
			public Constr()
			{
				
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
			}
			
			public virtual genrap.fileformat.types.ufn.SQLDotnetUsrpwd dispose()
			{
				// dispose() before done() fails, and create then checks again that a user value
				// was supplied.
				SchemaException.ensure(isDone);
				return genrap.fileformat.types.ufn.SQLDotnetUsrpwd.create(this.userVal, this.passwordVal);
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public  override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{								private void  disposePrevious()
				{
					// Looks at the field handled by the previous step, one below next, where -1
					// means nothing has been handed out yet. For example, after nextFieldConstr
					// gave out the user builder, next is 1, so case 0 turns that builder into
					// userVal.
					switch (this.outer.next - 1)
					{						
						case -1: 
							break;						
						case 0: 
							SchemaException.ensure(this.outer.userConstrOrNull != null);
							this.outer.userVal = this.outer.userConstrOrNull.dispose().asString();
							this.outer.userConstrOrNull = null;
							break;						
						case 1: 
							// The password builder is absent when skipNextOptField was used, and
							// passwordVal then stays null.
							if (this.outer.passwordConstrOrNull != null)
							{
								this.outer.passwordVal = this.outer.passwordConstrOrNull.dispose().asString();
								this.outer.passwordConstrOrNull = null;
							}
							break;						
						default: 
							throw SchemaException.err();
						
					}
				}
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]
				private genrap.fileformat.types.ufn.SQLDotnetUsrpwd.Constr outer;
				
				/// <summary>
				/// Each call first stores the value of the previously handed-out field, then
				/// advances next and returns a fresh builder; a third call fails.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (outer.next++)
					{						
						case 0: 
							outer.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(outer.userConstrOrNull);
						
						case 1: 
							outer.passwordConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(outer.passwordConstrOrNull);
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Only the password (index 1) is optional; skipping while next is 0 fails, so the
				/// user must always be supplied.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch (outer.next++)
					{
						case 1: 
							outer.passwordVal = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field has a default, which matches isDefault always returning false.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Trace: nextFieldConstr hands out the user builder and moves next from 0 to 1;
				/// skipNextOptField stores userVal, moves next from 1 to 2 and leaves the password
				/// null; done then finds next is 2, disposePrevious sees case 1 with no password
				/// builder, and only isDone changes.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!(outer.isDone));
					// Both fields must have been handed out or skipped before done.
					SchemaException.ensure(outer.next == 2);
					this.disposePrevious();
					outer.isDone = true;
				}
				
				public StructConstrImpl(genrap.fileformat.types.ufn.SQLDotnetUsrpwd.Constr a)
				{
					if (a == null)
					{
						throw new java.lang.NullPointerException();
					}
					this.outer = a;
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public  override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{			
			[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]
			private genrap.fileformat.types.ufn.SQLDotnetUsrpwd outer;
			
			/// <summary>
			/// Index 0 always yields the user; index 1 yields null when no password is set, which
			/// marks the optional field as absent.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{					
					case 0: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.outer.getUser()));
					
					case 1: 
						if (this.outer.tryGetPassword() == null)
						{
							return null;
						}
						else
						{
							return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.outer.tryGetPassword()));
						}
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// No field of this struct has a default value.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public StructTraverserImpl(genrap.fileformat.types.ufn.SQLDotnetUsrpwd a)
			{
				if (a == null)
				{
					throw new java.lang.NullPointerException();
				}
				this.outer = a;
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public  override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
