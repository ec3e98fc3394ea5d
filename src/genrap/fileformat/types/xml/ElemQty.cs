/*
 * ElemQty is a choice among four variants that carry no value: one, oneOrNone, many and
 * unknownVariant, held as the ints 0 to 3. The create methods hand out shared instances. Constr
 * and its ChoiceConstr view build an instance from a variant name in a fixed order:
 * untypedVariantConstr, then done, then dispose. VariantNameTraverser reports the current variant
 * by name. ToString, getVariantName and untypedVariantConstr all use the same four spellings, so a
 * name written by one can be read back by the others.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.fileformat.types.xml
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ElemQty : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ElemQty));
		
		public const String TYPE_NAME = "ElemQty";
		
		/// <summary>
		/// Folded into every hash by GetHashCode, so the hashes of this type differ from a bare
		/// formula over the variant number.
		/// </summary>
		private const int TYPE_HASH = 1797255;
		
		/// <summary>
		/// The create methods return these shared objects instead of allocating, so the same
		/// variant is usually the same reference; eq still compares by number, so a separately
		/// built copy is equal too.
		/// </summary>
		private static readonly ElemQty CONST_ONE = new ElemQty(0);
		
		private static readonly ElemQty CONST_ONEORNONE = new ElemQty(1);
		
		private static readonly ElemQty CONST_MANY = new ElemQty(2);
		
		private static readonly ElemQty CONST_UNKNOWNVARIANT = new ElemQty(3);
		
		/// <summary>
		/// Kept between 0 and 3 by the constructions shown; each is* test compares against one of
		/// these numbers, and the else branches in match, ToString and getVariantName throw for
		/// anything else.
		/// </summary>
		private readonly int variant;
		
		private ElemQty(int variant)
		{
			this.variant = variant;
		}
		
		public static ElemQty createOne()
		{
			return CONST_ONE;
		}
		
		public static ElemQty createOneOrNone()
		{
			return CONST_ONEORNONE;
		}
		
		public static ElemQty createMany()
		{
			return CONST_MANY;
		}
		
		public static ElemQty createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		
		/// <summary>
		/// Dispatch skeleton listing every variant in order; it throws only when variant is outside
		/// 0 to 3.
		/// </summary>
		public virtual void  match()
		{
			if (isOne())
			{
			}
			else if (isOneOrNone())
			{
			}
			else if (isMany())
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
		
		public virtual bool isOne()
		{
			return ((variant == 0)?true:false);
		}
		
		public virtual bool isOneOrNone()
		{
			// The int round-trip is just the test variant == 1; isMany and isUnknownVariant follow
			// the same pattern.
			return ((variant == 1?1:0) != 0);
		}
		
		public virtual bool isMany()
		{
			return ((variant == 2?1:0) != 0);
		}
		
		public virtual bool isUnknownVariant()
		{
			return ((variant == 3?1:0) != 0);
		}
		
		public override String ToString()
		{
			if (isOne())
			{
				return "one";
			}
			else if (isOneOrNone())
			{
				return "oneOrNone";
			}
			else if (isMany())
			{
				return "many";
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
		
		/// <summary>
		/// Equality compares only the variant number, so it holds even if two instances carry the
		/// same variant.
		/// </summary>
		public virtual bool eq(ElemQty obj)
		{
			if (obj == null)
				return false;
			return ((variant == obj.variant?1:0) != 0);
		}
		
		public override bool Equals(Object obj)
		{
			// A null or an object of another type fails the is test, so eq never sees it.
			return ((obj is ElemQty) && eq((ElemQty) obj))?true:false;
		}
		
		public override int GetHashCode()
		{
			// Parsed as ((variant * (variant - 79)) + 1601) ^ TYPE_HASH; for variant 2 that is (2
			// * -77 + 1601) ^ TYPE_HASH = 1447 ^ TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantNameTraverser(this));
		}
		
		[JavaFlags(0x0019)]
		public new static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual Object MemberwiseClone()
		{
			// Runs the J# clone check first, then makes the shallow .NET copy.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x0029)]
		public class Constr
		{
			/// <summary>
			/// -1 until untypedVariantConstr stores a variant number; done reads it to choose which
			/// shared instance to return.
			/// </summary>
			private int chosen;
			
			/// <summary>
			/// Stays null until done succeeds; done uses it to refuse a second call and dispose to
			/// refuse an early one.
			/// </summary>
			private ElemQty resultOrNull;
			
			[JavaFlags(0x0002)]
			public Constr()
			{
				chosen = - 1;
				resultOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				// Each call wraps this same Constr, so every untyped view shares chosen and
				// resultOrNull, and a variant chosen through one view blocks the others.
				return new UntypedConstr(new ElemQty.Constr.ChoiceConstr(this));
			}

            /// <summary>
            /// Fails unless done() has produced a result.
            /// </summary>
            public virtual ElemQty dispose()
            {
                SchemaException.ensure(((resultOrNull != null) ? 1 : 0) != 0);
                return resultOrNull;
            }

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(0x408005)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[InnerAttribute()]
			[JavaFlags(0x0020)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class ChoiceConstr : VariantConstr
			{
				[JavaFlags(0x8002)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private ElemQty.Constr owner;
				
				/// <summary>
				/// No variant carries a value, so asking for a typed variant always fails.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Accepts one variant name only once; the names must match those that ToString and
				/// getVariantName produce.
				/// </summary>
				public virtual void  untypedVariantConstr(String variantName)
				{
					// A second call fails even when it repeats the same name.
					SchemaException.ensure((owner.chosen == - 1?1:0) != 0);

					// For example, "many" sets chosen to 2, and done later stores createMany(). An
					// unknown name throws before any assignment, so chosen stays -1 and a later
					// call can still choose.
					if(StringImpl.equals(variantName, "one"))
						owner.chosen = 0;
					else if (StringImpl.equals(variantName, "oneOrNone"))
						owner.chosen = 1;
					else if (StringImpl.equals(variantName, "many"))
						owner.chosen = 2;
					else if (StringImpl.equals(variantName, "unknownVariant"))
						owner.chosen = 3;
					else
						throw SchemaException.err();
				}
				
				/// <summary>
				/// Fails if called twice, or if no valid name was chosen first (chosen still -1
				/// falls to default).
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(((owner.resultOrNull == null) ? 1 : 0) != 0);

                    // Each case stores the shared instance and returns at once. The default branch
                    // throws and leaves resultOrNull null, so dispose keeps failing.
                    switch (owner.chosen)
					{
						
						case 0: 
							owner.resultOrNull = ElemQty.createOne();
							return ;
						
						case 1: 
							owner.resultOrNull = ElemQty.createOneOrNone();
							return ;
						
						case 2: 
							owner.resultOrNull = ElemQty.createMany();
							return ;
						
						case 3: 
							owner.resultOrNull = ElemQty.createUnknownVariant();
							return ;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public ChoiceConstr(ElemQty.Constr a)
				{
					// The owner is stored before the null test, so the only way to reach the
					// shared builder is through this field.
					owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}
				
				[JavaFlags(0x408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(0x408001)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		[InnerAttribute()]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(0x0020)]
		public class VariantNameTraverser : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(0x8002)]
			private ElemQty owner;
			
			/// <summary>
			/// Variants carry no payload, so there is never a value to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}
			
			public virtual String getVariantName()
			{
				// Tests run in the same order as in ToString and give the same strings, so the
				// traversed name matches the printed form.
				if (owner.isOne())
				{
					return "one";
				}
				else if (owner.isOneOrNone())
				{
					return "oneOrNone";
				}
				else if (owner.isMany())
				{
					return "many";
				}
				else if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw SchemaException.err();
				}
			}
			
			public VariantNameTraverser(ElemQty a)
			{
				owner = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
