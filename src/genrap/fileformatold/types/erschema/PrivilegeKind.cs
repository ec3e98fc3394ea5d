/*
 * PrivilegeKind is an immutable value with two variants: variant 0, "positive", carries a
 * Privileges value, and variant 1, "negative", carries nothing. The factory methods build
 * instances, and isPositive, isNegative and asPositive read them back. Equality compares the
 * variant and the payload, and the hash code is computed once and cached. Constr builds an
 * instance step by step through VariantConstrImpl: a variant name is chosen exactly once, a
 * positive choice must have its returned Privileges constructor completed, then done runs, and
 * dispose hands out the result. VariantTraverserImpl reports the variant name and a traverser over
 * any payload for generic walkers.
 */
using System;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;
using ocean.common;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;

namespace genrap.fileformatold.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public partial class PrivilegeKind : ImmObject
	{
		
		public static readonly Schema SCHEMA = new Schema(typeof(PrivilegeKind));
		
		public const System.String TYPE_NAME = "PrivilegeKind";
		
		private const int TYPE_HASH = -653191739;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so the
		/// cache is filled at most once.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// createNegative returns this single shared instance, so every negative made through the
		/// factory is the same reference.
		/// </summary>
		private static readonly PrivilegeKind CONST_NEGATIVE = new PrivilegeKind(1);
		
		/// <summary>
		/// 0 means positive and 1 means negative; match, matchUnpack, ToString and the traverser
		/// throw for any other value.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Null for the negative variant; for the positive variant the second constructor requires
		/// it to be non-null.
		/// </summary>
		private readonly System.Object value;
		
		private PrivilegeKind(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private PrivilegeKind(int variant, System.Object value)
		{
			hash = 0;
			// Rejects a null payload, so createPositive(null) fails here instead of building a
			// positive with nothing in it.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PrivilegeKind createPositive(Privileges value)
		{
			return new PrivilegeKind(0, (System.Object) value);
		}
		
		public static PrivilegeKind createNegative()
		{
			return CONST_NEGATIVE;
		}
		
		/// <summary>
		/// Privileges.create rejects null entities or functions before any PrivilegeKind is built.
		/// </summary>
		public static PrivilegeKind mkPositive(Entities entities, FunctionRefs functions)
		{
			return createPositive(Privileges.create(entities, functions));
		}
		
		public virtual bool isPositive()
		{
			return variant == 0;
		}
		
		public virtual Privileges asPositive()
		{
			// Calling asPositive on a negative fails this check instead of returning null.
			SchemaException.ensure(isPositive());
			return (Privileges) this.value;
		}
		
		public virtual bool isNegative()
		{
			return variant == 1;
		}
		
		public virtual void  match()
		{
			if (isPositive())
			{
				// do nothing, it's all right
			}
			else if (isNegative())
			{
				// do nothing, it's all right
			}
			else
			{
				// can't happen
				throw Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isPositive())
			{
				asPositive();
				// value not used
			}
			else if (isNegative())
			{
				// value not used
			}
			else
			{
				// can't happen
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isPositive())
			{
				// The result looks like "positive({entities=..., functions=...})", using
				// Privileges.ToString for the inner part.
				return new System.Text.StringBuilder().Append("positive(").Append(asPositive()).Append(")").ToString();
			}
			else if (isNegative())
			{
				return "negative";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(PrivilegeKind obj)
		{
			// Same reference is equal at once; otherwise the variants must match and the payloads
			// must both be null or be Equals.
			return (obj != null) && 
				((object) this == (object) obj || 
				(this.variant == obj.variant && 
				(this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))));
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is PrivilegeKind) && eq((PrivilegeKind) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Variant 0 gives 0*(-79)+1601 = 1601 and variant 1 gives 1*(-78)+1601 = 1523. A
				// negative then XORs TYPE_HASH, because its value is null, and a positive XORs the
				// hash of its Privileges.
				int res = variant * (variant - 79) + 1601;
				if (this.value != null)
				{
					res ^= (this.value is System.String) ? StringImpl.hashCode((System.String) this.value) : ObjectImpl.hashCode(this.value);
				}
				else
				{
					res ^= TYPE_HASH;
				}
				// A result of 0 is replaced by TYPE_HASH so that 0 keeps meaning "not computed".
				hash = (res != 0)?res:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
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
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Set only when "positive" is chosen; done disposes it to get the payload.
			/// </summary>
			private Privileges.Constr positiveConstr;
			
			/// <summary>
			/// -1 until a variant is chosen, then 0 for positive or 1 for negative.
			/// </summary>
			private int chosen;
			
			private PrivilegeKind resultOrNull;
			
			[JavaFlags(2)]
			public Constr()
			{
				positiveConstr = null;
				chosen = - 1;
				resultOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new PrivilegeKind.Constr.VariantConstrImpl(this));
			}
			
			/// <summary>
			/// Valid only after done has set the result; if called earlier, the check fails.
			/// </summary>
			public virtual PrivilegeKind dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(32)]
			public class VariantConstrImpl : VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;
				
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					// A variant can be chosen only once per Constr; a second choice fails this
					// check.
					SchemaException.ensure(owner.chosen == - 1);
					// Only "positive" has a value to build, so only it is accepted here;
					// "negative" must go through untypedVariantConstr.
					if (StringImpl.equals(variantName, "positive"))
					{
						owner.chosen = 0;
						owner.positiveConstr = Privileges.constructor();
						return owner.positiveConstr.asUntyped();
					}
					else
					{
						throw SchemaException.err();
					}
				}
				
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(owner.chosen == - 1);
					if (StringImpl.equals(variantName, "negative"))
					{
						owner.chosen = 1;
					}
					else
					{
						throw SchemaException.err();
					}
				}
				
				public virtual void  done()
				{
					// done may run only once, because a second call finds the result already set.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						
						// The caller must have finished the returned Privileges constructor, or
						// its dispose fails.
						case 0:  owner.resultOrNull = PrivilegeKind.createPositive(owner.positiveConstr.dispose()); break;
					
						case 1:  owner.resultOrNull = PrivilegeKind.createNegative(); break;
					
						// This is reached when done is called before any variant was chosen.
						default:  throw SchemaException.err();
					
					}
				}
				
				public VariantConstrImpl(Constr a)
				{
					owner = a;
					if (a == null)
						ObjectImpl.getClass(a);
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class VariantTraverserImpl : VariantTraverser
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private PrivilegeKind owner;
			
			public virtual SchemaTraverser tryGetValue()
			{
				if (owner.isPositive())
				{
					// A positive hands back its payload's traverser; a negative returns null
					// because it carries nothing.
					return owner.asPositive().traverser();
				}
				else if (owner.isNegative())
				{
					return null;
				}
				else
				{
					throw SchemaException.err();
				}
			}
			
			public virtual System.String getVariantName()
			{
				if (owner.isPositive())
				{
					return "positive";
				}
				else if (owner.isNegative())
				{
					return "negative";
				}
				else
				{
					throw SchemaException.err();
				}
			}
			
			public VariantTraverserImpl(PrivilegeKind a)
			{
				owner = a;
				if (a == null)
					ObjectImpl.getClass(a);
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
