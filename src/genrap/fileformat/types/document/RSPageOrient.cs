using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using ocean.common;
using System.Runtime.CompilerServices;
namespace genrap.fileformat.types.document{
	/// <summary>
	/// Portrait/Landscape
	/// </summary>
	// JGF interfaces
	// 1. schema.runtime.datatypes.ImmObject


	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public  class RSPageOrient : ImmObject
	{
		// schema


		/// <summary>
		/// schema for the type RSPageOrient
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(RSPageOrient));

		/// <summary>
		/// the TYPE_NAME
		/// </summary>
		public const string TYPE_NAME = "RSPageOrient";

		/// <summary>
		/// XORed into the variant term in GetHashCode.
		/// </summary>
		private const int TYPE_HASH = 2040748245;

		// constants

			private static readonly RSPageOrient CONST_PORTRAIT = new RSPageOrient(0);

			private static readonly RSPageOrient CONST_LANDSCAPE = new RSPageOrient(1);

			/// <summary>
			/// One shared instance per variant; the create methods return these, so no new
			/// instances are ever made.
			/// </summary>
			private static readonly RSPageOrient CONST_UNKNOWNVARIANT = new RSPageOrient(2);

		// attributes

			private readonly int variant;

		// internal constructor

		private RSPageOrient(int variant)
		{
			this.variant = variant;
		}

		// public constructors

		/// <summary>
		/// portrait constructor
		/// </summary>
		public static RSPageOrient createPortrait()
		{
			return RSPageOrient.CONST_PORTRAIT;
		}

		/// <summary>
		/// landscape constructor
		/// </summary>
		public static RSPageOrient createLandscape()
		{
			return RSPageOrient.CONST_LANDSCAPE;
		}

		/// <summary>
		/// unknownVariant constructor
		/// </summary>
		public static RSPageOrient createUnknownVariant()
		{
			return RSPageOrient.CONST_UNKNOWNVARIANT;
		}

		// match method

		/// <summary>
		/// the match method
		/// </summary>
		public virtual void match()
		{
			// Throws only when variant is none of 0, 1 or 2.
			if (this.isPortrait() || this.isLandscape() || this.isUnknownVariant())
			{
				return;
			}
			throw Err.errM(this);
		}

		// getters

		/// <summary>
		/// getter: isPortrait
		/// </summary>
		public virtual bool isPortrait()
		{
			// Variant codes: 0 portrait, 1 landscape, 2 unknownVariant.
			return variant == 0;
		}

		/// <summary>
		/// getter: isLandscape
		/// </summary>
		public virtual bool isLandscape()
		{
			return variant == 1;
		}

		/// <summary>
		/// getter: isUnknownVariant
		/// </summary>
		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}

		// toString method

		/// <summary>
		/// toString method
		/// </summary>
		public override String ToString()
		{
			if (isPortrait())
			{
				return "portrait";
			}
			if (isLandscape())
			{
				return "landscape";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			// Reached only if variant is outside 0..2.
			throw SchemaException.err();
		}

		/// <summary>
		/// typed equality method
		/// </summary>
		public virtual bool eq(RSPageOrient obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Equality is by variant code alone, so no identity test is needed.
			return variant == obj.variant;
		}

		/// <summary>
		/// equals method
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is RSPageOrient && eq((RSPageOrient) obj);
		}

		/// <summary>
		/// hashCode method
		/// </summary>
		public override int GetHashCode()
		{
			// Multiplication binds before addition and XOR: variant 1 gives 1*(1-79)+1601 = 1523,
			// which is then XORed with TYPE_HASH.
			return variant*(variant - 79) + 1601 ^ TYPE_HASH;
		}

		/// <summary>
		/// traverser method
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		/// <summary>
		/// public inner type VariantTraverserImpl
		/// </summary>
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class VariantTraverserImpl: VariantTraverser
		{
			// constructor outer reference
		
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] // Java modifiers were 32770
			[JavaFlags(32770)]
			private RSPageOrient owner;
		
			// methods implementing the interface VariantTraverser

			public virtual SchemaTraverser tryGetValue()
			{
				// No variant carries a value, so there is never anything to walk beneath the name.
				return null;
			}
		
			/// <summary>
			/// Names match ToString and the names accepted by untypedVariantConstr.
			/// </summary>
			public virtual string getVariantName()
			{
				if (owner.isPortrait())
				{
					return "portrait";
				}
				if (owner.isLandscape())
				{
					return "landscape";
				}
				if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
		
			// constructor that gets the outer refrences
		
			 public VariantTraverserImpl(RSPageOrient owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}
		
			// methods forwarded to Object
		
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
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
		/// the constructor method
		/// </summary>
		[JavaFlags(25)]
		 public static RSPageOrient.Constr constructor()
		{
			return new RSPageOrient.Constr();
		}

		// methods forwarded to Object

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		 public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// public inner type Constr
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			// internal attributes
		
			private int chosen;
		
			/// <summary>
			/// Set only by done; dispose throws until then.
			/// </summary>
			private RSPageOrient resultOrNull;
		
			// public constructor
		
 			[JavaFlags(2)]
		 	public Constr()
			{
				// -1 means no variant chosen yet.
				chosen = -1;
				resultOrNull = null;
			}

			// public methods

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual RSPageOrient dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			// methods forwarded to Object
		
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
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

			/// <summary>
			/// public inner type VariantConstrImpl
			/// </summary>
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			[JavaFlags(32)]
			public class VariantConstrImpl: VariantConstr
			{
				// constructor outer reference
			
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] // Java modifiers were 32770
				[JavaFlags(32770)]
				private RSPageOrient.Constr owner;
			
				// methods implementing the interface VariantConstr

				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					// No variant carries a value, so asking for a typed variant is always an
					// error.
					throw SchemaException.err();
				}
			
				public virtual void untypedVariantConstr(string variantName)
				{
					// A variant may be chosen only once; unknown names are rejected.
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "portrait"))
					{
						owner.chosen = 0;
					}
					else
					{
						if (StringImpl.equals(variantName, "landscape"))
						{
							owner.chosen = 1;
						}
						else
						{
							if (StringImpl.equals(variantName, "unknownVariant"))
							{
								owner.chosen = 2;
							}
							else
							{
								throw SchemaException.err();
							}
						}
					}
				}
			
				public virtual void done()
				{
					// Refuses a second call; throws as well if no variant was chosen.
					SchemaException.ensure(owner.resultOrNull == null);
			
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = RSPageOrient.createPortrait(); break;
						case 1:
							owner.resultOrNull = RSPageOrient.createLandscape(); break;
						case 2:
							owner.resultOrNull = RSPageOrient.createUnknownVariant(); break;
						default :
							throw SchemaException.err();
						}
				}
			
				// constructor that gets the outer refrences
			
				 public VariantConstrImpl(RSPageOrient.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}
			
				// methods forwarded to Object
			
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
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
	}
}
