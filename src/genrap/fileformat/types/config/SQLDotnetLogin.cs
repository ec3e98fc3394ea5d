/*
 * Represents a login choice as an immutable tagged value with three variants: variant 0
 * ("trusted"), variant 1 ("user") carrying a string, and variant 2 ("unknownVariant"). The two
 * payload-less variants are shared single instances, while createUser builds a new object per
 * call. The nested Constr builds an instance step by step: the caller wraps it with asUntyped,
 * picks one variant by name, fills the user string if that variant was picked, calls done, and
 * then reads the result with dispose. VariantTraverserImpl reads an existing instance back out as
 * a variant name plus an optional string value.
 */
using System;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.types.config
{
	public class SQLDotnetLogin : ImmObject
	{
		public static readonly Schema SCHEMA = null;
		
		public const System.String TYPE_NAME = "SQLDotnetLogin";
		
		private const int TYPE_HASH = -291493497;
		
		/// <summary>
		/// Cached hash code; 0 means not yet computed, so GetHashCode never stores 0 as a result.
		/// </summary>
		private int hash;
		
		private static readonly SQLDotnetLogin CONST_TRUSTED = new SQLDotnetLogin(0);
		
		private static readonly SQLDotnetLogin CONST_UNKNOWNVARIANT = new SQLDotnetLogin(2);
		
		/// <summary>
		/// Holds 0, 1 or 2; the is* methods compare against these numbers and the other methods
		/// branch on them.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Holds the user string for variant 1 and null for the other two variants, which eq and
		/// GetHashCode rely on.
		/// </summary>
		private readonly System.Object value;
		
		private SQLDotnetLogin(int variant)
			: base()
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Rejects a null payload, so createUser(null) fails here and a variant-1 instance always
		/// carries a value.
		/// </summary>
		private SQLDotnetLogin(int variant, System.Object value)
			: base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// Returns the shared instance, so every call yields the same object and eq can return
		/// early on reference identity.
		/// </summary>
		public static SQLDotnetLogin createTrusted()
		{
			return genrap.fileformat.types.config.SQLDotnetLogin.CONST_TRUSTED;
		}
		
		public static SQLDotnetLogin createUser(System.String value)
		{
			return new SQLDotnetLogin(1, value);
		}
		
		public static SQLDotnetLogin createUnknownVariant()
		{
			return genrap.fileformat.types.config.SQLDotnetLogin.CONST_UNKNOWNVARIANT;
		}
		
		public virtual bool isTrusted()
		{
			return variant == 0;
		}
		
		public virtual bool isUser()
		{
			return variant == 1;
		}
		
		/// <summary>
		/// Only valid on variant 1; any other variant fails the ensure check before the cast is
		/// reached.
		/// </summary>
		public virtual System.String asUser()
		{
			SchemaException.ensure(this.isUser());
			return com.ms.vjsharp.lang.VerifierFix.genCastToString (value);
		}
		
		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}
		
		public virtual void  match()
		{
			if (this.isTrusted())
				return ;
			if (this.isUser())
				return ;
			if (this.isUnknownVariant())
				return ;
			throw Err.errM(this);
		}
		
		/// <summary>
		/// Works like match, but for variant 1 it also reads the payload through asUser, which
		/// re-checks the variant and casts the value to a string.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (this.isTrusted())
				return ;
			if (this.isUser())
			{
				this.asUser();
				return ;
			}
			if (this.isUnknownVariant())
				return ;
			throw Err.errM(this);
		}
		
		public override System.String ToString()
		{
			if (this.isTrusted())
				return "trusted" ;
			if (this.isUser())
				return new java.lang.StringBuffer().append("user(").append(this.asUser()).append(")").ToString();
			if (this.isUnknownVariant())
				return "unknownVariant" ;
			throw SchemaException.err();
		}
		
		public virtual bool eq(SQLDotnetLogin obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Different variants never compare equal, even when both payloads are null.
			if (this.variant != obj.variant)
			{
				return false;
			}
			// Null on both sides covers the payload-less variants; otherwise the payloads are
			// compared with Equals.
			if (this.value == null)
			{
				return obj.value == null;
			}
			return obj.value != null && this.value.Equals(obj.value);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is SQLDotnetLogin && eq((SQLDotnetLogin) obj);
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds the hash from the variant alone: 0 gives 1601, 1 gives 1*(-78)+1601 =
				// 1523, and 2 gives 2*(-77)+1601 = 1447.
				int key = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					System.Object boxedValue = this.value;
					key ^= boxedValue is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String)boxedValue):ObjectImpl.hashCode(boxedValue);
				}
				else
				{
					// Payload-less variants mix in the same constant as TYPE_HASH in place of a
					// value hash.
					key ^= -291493497;
				}
				// A key of 0 would look uncomputed on the next call, so it is replaced by that
				// constant.
				this.hash = key != 0?key:-291493497;
			}
			return this.hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new SQLDotnetLogin.VariantTraverserImpl(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>
		/// Builder state: chosen stays -1 until a variant is picked, and resultOrNull stays null
		/// until done runs.
		/// </summary>
		public class Constr
		{
			private SimpleConstr userConstr;
			
			private int chosen;
			
			private SQLDotnetLogin resultOrNull;
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new Constr.VariantConstrImpl(this));
			}
			
			public Constr():base()
			{
				this.userConstr = null;
				this.chosen = - 1;
				this.resultOrNull = null;
			}
			
			public virtual SQLDotnetLogin dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			
			public class VariantConstrImpl : VariantConstr
			{
				private Constr owner;
				
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					// A Constr accepts exactly one variant choice; a second call of either variant
					// method fails this check.
					SchemaException.ensure(this.owner.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "user"))
					{
						this.owner.chosen = 1;
						// The caller fills this SimpleConstr with the user string, and done later
						// reads it back through dispose().
						this.owner.userConstr = SimpleConstr.create();
						return new UntypedConstr(this.owner.userConstr);
					}
					throw SchemaException.err();
				}
				
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(this.owner.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "trusted"))
					{
						this.owner.chosen = 0;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
					{
						this.owner.chosen = 2;
					}
					else
					{
						throw SchemaException.err();
					}
				}
				
				public virtual void  done()
				{
					// done may run only once per Constr; if no variant was chosen, chosen is still
					// -1, so the default case fails.
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						
						case 0: 
							this.owner.resultOrNull = SQLDotnetLogin.createTrusted();
							break;
						
						case 1: 
							this.owner.resultOrNull = SQLDotnetLogin.createUser(this.owner.userConstr.dispose().asString());
							break;
						
						case 2: 
							this.owner.resultOrNull = SQLDotnetLogin.createUnknownVariant();
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public VariantConstrImpl(Constr enclosing_this)
				{
					if (enclosing_this == null)
						throw new System.NullReferenceException();
					this.owner = enclosing_this;
				}
			}
		}
		
		public class VariantTraverserImpl : VariantTraverser
		{
			private SQLDotnetLogin owner;
			
			/// <summary>
			/// Returns null for the variants without a payload, and the user string wrapped for
			/// traversal for variant 1.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.owner.isTrusted())
					return null;
				if (this.owner.isUser())
					return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.asUser()));
				if (this.owner.isUnknownVariant())
					return null;
				throw SchemaException.err();
			}
			
			public virtual System.String getVariantName()
			{
				if (this.owner.isTrusted())
					return "trusted";
				if (this.owner.isUser())
					return "user";
				if (this.owner.isUnknownVariant())
					return "unknownVariant";
				throw SchemaException.err();
			}
			
			public VariantTraverserImpl(SQLDotnetLogin enclosing_this)
			{
				if (enclosing_this == null)
					throw new System.NullReferenceException();
				this.owner = enclosing_this;
			}
		}
	}
}
