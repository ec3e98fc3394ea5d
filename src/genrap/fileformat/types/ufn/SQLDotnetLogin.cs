/*
 * Models a login choice as an immutable tagged value with three variants held in an int. Variant 0
 * (named trusted) and variant 2 (named unknownVariant) carry no payload and are shared singletons.
 * Variant 1 (named usrpwd) wraps a SQLDotnetUsrpwd. The is* tests and asUsrpwd read the tag, and
 * ToString, equality and hashing all branch on it. A traverser exposes the variant name and
 * payload to the schema runtime, while the nested Constr builds a value the other way: pick one
 * variant by name, fill the nested constructor if usrpwd was picked, call done, then dispose to
 * get the result.
 */
using java.lang;
namespace genrap.fileformat.types.ufn
{
	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using ocean.common;
	using schema.runtime.err;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLDotnetLogin : System.Object, schema.runtime.datatypes.ImmObject
	{		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SQLDotnetLogin));
		
		public const System.String TYPE_NAME = "SQLDotnetLogin";
		
		private const int TYPE_HASH = -291493497;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed, so GetHashCode never stores 0 as a
		/// real result.
		/// </summary>
		private int hash;
		
		private static readonly genrap.fileformat.types.ufn.SQLDotnetLogin CONST_TRUSTED;
		
		private static readonly genrap.fileformat.types.ufn.SQLDotnetLogin CONST_UNKNOWNVARIANT;
		
		/// <summary>
		/// Tag read by every is* test: 0 for trusted, 1 for usrpwd, 2 for unknownVariant.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Payload of the usrpwd variant; null for the two payload-less variants.
		/// </summary>
		private readonly System.Object value;

		/// <summary>
		/// Used only by the static initializer for the payload-less variants, which keep value
		/// null.
		/// </summary>
		private SQLDotnetLogin(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// A payload-carrying variant must supply a value; a null one fails the ensure check before
		/// the tag or value is stored.
		/// </summary>
		private SQLDotnetLogin(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// Returns the shared instance rather than a new one, so every trusted value is the same
		/// object and eq succeeds on its reference check.
		/// </summary>
		public static genrap.fileformat.types.ufn.SQLDotnetLogin createTrusted()
		{
			return CONST_TRUSTED;
		}
		
		public static genrap.fileformat.types.ufn.SQLDotnetLogin createUsrpwd(genrap.fileformat.types.ufn.SQLDotnetUsrpwd value)
		{
			return new genrap.fileformat.types.ufn.SQLDotnetLogin(1, value);
		}
		
		public static genrap.fileformat.types.ufn.SQLDotnetLogin createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		
		/// <summary>
		/// Convenience path that builds the user/password struct (user must be non-null, password
		/// may be null) and wraps it as variant 1.
		/// </summary>
		public static genrap.fileformat.types.ufn.SQLDotnetLogin mkUsrpwd(System.String user, System.String passwordOrNull)
		{
			return genrap.fileformat.types.ufn.SQLDotnetLogin.createUsrpwd(genrap.fileformat.types.ufn.SQLDotnetUsrpwd.create(user, passwordOrNull));
		}
		
		public virtual bool isTrusted()
		{
			return (bool) (this.variant == 0);
		}
		
		public virtual bool isUsrpwd()
		{
			return (bool) (this.variant == 1);
		}
		
		/// <summary>
		/// Fails with a SchemaException unless the tag is 1, so callers test isUsrpwd first.
		/// </summary>
		public virtual genrap.fileformat.types.ufn.SQLDotnetUsrpwd asUsrpwd()
		{
			SchemaException.ensure(isUsrpwd());
			return (genrap.fileformat.types.ufn.SQLDotnetUsrpwd) value;
		}
		
		public virtual bool isUnknownVariant()
		{
			return (bool) (this.variant == 2);
		}
		
		public virtual void  match()
		{
			if (isTrusted())
			{
			}
			else if (isUsrpwd())
			{
			}
			else if (isUnknownVariant())
			{
            }
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isTrusted())
			{
			}
			else if (isUsrpwd())
			{
				// Called only for its variant check; the unpacked payload is discarded.
				this.asUsrpwd();
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isTrusted())
			{
				return "trusted";
			}
			else if (isUsrpwd())
			{
				// The nested text comes from SQLDotnetUsrpwd.ToString, giving for example
				// usrpwd({user=u, password=null}).
				return "usrpwd(" + this.asUsrpwd() + ")";
			}
			else if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(genrap.fileformat.types.ufn.SQLDotnetLogin obj)
		{
			// Two values are equal when they are the same object, or when their tags match and
			// their payloads are both null or equal by Equals; a null argument gives false.
			return (bool) (obj != null && ((System.Object) this == (System.Object) obj || (this.variant == obj.variant && (this.value == null && obj.value == null || this.value != null && obj.value != null && this.value.Equals(obj.value)))));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (bool) (obj is genrap.fileformat.types.ufn.SQLDotnetLogin && this.eq((genrap.fileformat.types.ufn.SQLDotnetLogin) obj));
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed depends only on the tag: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and
				// 2 gives 2*(-77)+1601 = 1447.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					// String payloads hash through the string helper, and any other payload
					// through the object helper.
					h ^= (!(this.value is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value));
				}
				else
				{
					// Payload-less variants mix in the same constant as TYPE_HASH.
					h ^= -291493497;
				}
				// A zero result is replaced by TYPE_HASH so it cannot be mistaken for the
				// not-yet-computed marker.
				this.hash = h != 0?h:-291493497;
			}
			return this.hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
		}
		
		[JavaFlags(25)]
		public static genrap.fileformat.types.ufn.SQLDotnetLogin.Constr constructor()
		{
			return new genrap.fileformat.types.ufn.SQLDotnetLogin.Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[InnerAttribute]
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{			
			[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]
			private genrap.fileformat.types.ufn.SQLDotnetLogin outer;
			
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				// Payload-less variants expose no inner value, so null is returned for them;
				// usrpwd returns the struct's own traverser.
				if (this.outer.isTrusted())
				{
					return null;
				}
				else if (this.outer.isUsrpwd())
				{
					return this.outer.asUsrpwd().traverser();
				}
				else if (this.outer.isUnknownVariant())
				{
					return null;
				}
				else
				{
					throw SchemaException.err();
				}
			}
			
			/// <summary>
			/// These names match the ones accepted by Constr's variant methods and printed by
			/// ToString.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (this.outer.isTrusted())
				{
					return "trusted";
				}
				else if (this.outer.isUsrpwd())
				{
					return "usrpwd";
				}
				else if (this.outer.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw SchemaException.err();
				}
			}

			
			public VariantTraverserImpl(genrap.fileformat.types.ufn.SQLDotnetLogin a)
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
		
		[JavaFlags(41)]
		public class Constr
		{						
			/// <summary>
			/// Nested builder, created only when usrpwd is chosen; done() disposes it to obtain the
			/// payload.
			/// </summary>
			private genrap.fileformat.types.ufn.SQLDotnetUsrpwd.Constr usrpwdConstr = null;
			
			/// <summary>
			/// Holds -1 until a variant is chosen, then the same tags as the value class: 0, 1 or
			/// 2.
			/// </summary>
			private int chosen = -1;
			
			/// <summary>
			/// Set once by done(); dispose() fails while it is still null.
			/// </summary>
			private genrap.fileformat.types.ufn.SQLDotnetLogin resultOrNull = null;

			[JavaFlags(2)]
			public Constr()
			{
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}
			
			/// <summary>
			/// After done, this can be called repeatedly and returns the same instance each time.
			/// </summary>
			public virtual genrap.fileformat.types.ufn.SQLDotnetLogin dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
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
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{				
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]
				private genrap.fileformat.types.ufn.SQLDotnetLogin.Constr outer;
				
				/// <summary>
				/// Only usrpwd has a payload, so it is the only name accepted here; it records tag
				/// 1 and hands back the nested struct constructor, which the caller must fill
				/// before done().
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					// A variant may be chosen only once per Constr.
					SchemaException.ensure(this.outer.chosen == -1);
					if (variantName.Equals("usrpwd"))
					{
						this.outer.chosen = 1;
						this.outer.usrpwdConstr = genrap.fileformat.types.ufn.SQLDotnetUsrpwd.constructor();
						return this.outer.usrpwdConstr.asUntyped();
					}
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Accepts only the two payload-less names; passing usrpwd here fails because that
				/// variant needs typedVariantConstr.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(this.outer.chosen == -1);
					if (variantName.Equals("trusted"))
					{
						this.outer.chosen = 0;
					}
					else if (variantName.Equals("unknownVariant"))
					{
						this.outer.chosen = 2;
					}
					else
					{
						throw SchemaException.err();
					}
				}
				
				public virtual void  done()
				{
					// done() may run only once per Constr.
					SchemaException.ensure(this.outer.resultOrNull == null);
					switch (this.outer.chosen)
					{						
						case 0: 
							this.outer.resultOrNull = genrap.fileformat.types.ufn.SQLDotnetLogin.createTrusted();
							break;						
						case 1: 
							// The nested constructor must itself have reached done, or its dispose
							// fails.
							this.outer.resultOrNull = genrap.fileformat.types.ufn.SQLDotnetLogin.createUsrpwd(this.outer.usrpwdConstr.dispose());
							break;						
						case 2: 
							this.outer.resultOrNull = genrap.fileformat.types.ufn.SQLDotnetLogin.createUnknownVariant();
							break;
						default: 
							// Reached when no variant was chosen, that is, when chosen is still
							// -1.
							throw SchemaException.err();
					}
				}
				
				public VariantConstrImpl(genrap.fileformat.types.ufn.SQLDotnetLogin.Constr a)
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
		
		static SQLDotnetLogin()
		{ 
			// Shared instances returned by createTrusted and createUnknownVariant.
			CONST_TRUSTED = new genrap.fileformat.types.ufn.SQLDotnetLogin(0);
			CONST_UNKNOWNVARIANT = new genrap.fileformat.types.ufn.SQLDotnetLogin(2);
		}
	}
}
