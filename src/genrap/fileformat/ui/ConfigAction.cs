/*
 * Models a closed set of six configuration actions as immutable shared values, each holding only
 * an integer variant from 0 to 5. The static constructor builds one instance per variant, and the
 * create methods hand those instances out. The is methods, ToString and equality all read the
 * variant. Constr rebuilds a value from a variant name: asUntyped wraps it in ConstrImpl,
 * untypedVariantConstr records the name's index, done picks the matching shared instance and
 * dispose returns it. TraverserImpl goes the other way, reporting a value's variant name and no
 * payload.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using schema.runtime.types;
using ocean.common;
using System.ComponentModel;

namespace genrap.fileformat.ui
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ConfigAction : ImmObject
	{
		/// <summary>
		/// Lists the variant names in index order. That order must match the numbers used in the is
		/// methods, ToString, getVariantName and untypedVariantConstr, or a name would map to a
		/// different variant.
		/// </summary>
		public static readonly Schema SCHEMA;
		public const System.String TYPE_NAME = "ConfigAction";
		/// <summary>
		/// XORed into every value that GetHashCode returns.
		/// </summary>
		private const System.Int32 TYPE_HASH = -166967240;
		/// <summary>
		/// Shared instances, one per variant, created once by the static constructor. The create
		/// methods and Constr return these, so normal use never makes a second object for a
		/// variant.
		/// </summary>
		private static readonly ConfigAction CONST_OPEN;
		private static readonly ConfigAction CONST_RESET;
		private static readonly ConfigAction CONST_SAVE;
		private static readonly ConfigAction CONST_SETSAVEONEXIT;
		private static readonly ConfigAction CONST_EDIT;
		private static readonly ConfigAction CONST_UNKNOWNVARIANT;
		/// <summary>
		/// Index 0 to 5 in SCHEMA order; it is the only state, and the only thing equality and
		/// hashing read.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Private so that outside code cannot build variants with other numbers; only the static
		/// constructor calls it.
		/// </summary>
		private ConfigAction(int variant) : base()
		{
			this.variant = variant;
		}
		
		/// <summary>
		/// Returns the shared instance rather than a new one, so repeated calls give the same
		/// reference.
		/// </summary>
		public static ConfigAction createOpen()
		{
			return CONST_OPEN;
		}
		
		public static ConfigAction createReset()
		{
			return CONST_RESET;
		}
		
		public static ConfigAction createSave()
		{
			return CONST_SAVE;
		}
		
		public static ConfigAction createSetSaveOnExit()
		{
			return CONST_SETSAVEONEXIT;
		}
		
		public static ConfigAction createEdit()
		{
			return CONST_EDIT;
		}
		
		public static ConfigAction createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		
		/// <summary>
		/// Tests the variants in order from 0 to 5 and takes no action for any of them; a variant
		/// outside that range ends in the exception that Err.errM builds from this value.
		/// </summary>
		public virtual void  match()
		{
			if (isOpen())
			{
			}
			else if (isReset())
			{
			}
			else if (isSave())
			{
			}
			else if (isSetSaveOnExit())
			{
			}
			else if (isEdit())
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
		
		public virtual bool isOpen()
		{
			return variant == 0;
		}
		
		public virtual bool isReset()
		{
			return variant == 1;
		}
		
		public virtual bool isSave()
		{
			return variant == 2;
		}
		
		public virtual bool isSetSaveOnExit()
		{
			return variant == 3;
		}
		
		public virtual bool isEdit()
		{
			return variant == 4;
		}
		
		public virtual bool isUnknownVariant()
		{
			return variant == 5;
		}
		
		/// <summary>
		/// Returns the name that SCHEMA lists at the variant's index, e.g. variant 3 gives
		/// "setSaveOnExit"; a variant outside 0 to 5 throws.
		/// </summary>
		public override System.String ToString()
		{
			if (isOpen())
			{
				return "open";
			}
			else if (isReset())
			{
				return "reset";
			}
			else if (isSave())
			{
				return "save";
			}
			else if (isSetSaveOnExit())
			{
				return "setSaveOnExit";
			}
			else if (isEdit())
			{
				return "edit";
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
		/// Compares variant numbers rather than references, so a copy made by MemberwiseClone still
		/// equals the shared instance; null gives false.
		/// </summary>
		public virtual bool eq(ConfigAction obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}
		
		/// <summary>
		/// The type test rejects null and other types before the cast, so eq only sees ConfigAction
		/// values.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (obj is ConfigAction) && eq((ConfigAction) obj);
		}
		
		public override int GetHashCode()
		{
			// Because + binds tighter than ^, this is (variant * (variant - 79) + 1601) XOR
			// TYPE_HASH. For variant 2 the left part is 2 * -77 + 1601 = 1447. Equal variants give
			// equal hashes, which keeps it consistent with Equals.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		/// <summary>
		/// Wraps a fresh TraverserImpl over this value so generic schema code can read its variant
		/// name.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new TraverserImpl(this));
		}
		
		[JavaFlags(0x19)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		static ConfigAction()
		{
			// SCHEMA is assigned before the instances, and each instance gets the index of its
			// name in this array.
			SCHEMA = new Schema(new System.String[]{"open", "reset", "save", "setSaveOnExit", "edit", "unknownVariant"});
			CONST_OPEN = new ConfigAction(0);
			CONST_RESET = new ConfigAction(1);
			CONST_SAVE = new ConfigAction(2);
			CONST_SETSAVEONEXIT = new ConfigAction(3);
			CONST_EDIT = new ConfigAction(4);
			CONST_UNKNOWNVARIANT = new ConfigAction(5);
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual System.Object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is discarded. The returned copy comes from
			// object.MemberwiseClone, a shallow copy with the same variant.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x29)]
		public class Constr
		{
			/// <summary>
			/// -1 means no variant name has been given yet; otherwise it holds the index set by
			/// untypedVariantConstr.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Stays null until done succeeds, and dispose requires it to be set.
			/// </summary>
			private ConfigAction resultOrNull;
			
			[JavaFlags(0x2)]
			public Constr() : base()
			{
				chosen = - 1;
				resultOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new ConstrImpl(this));
			}
			
			/// <summary>
			/// Returns the value chosen by done; calling it before done fails the ensure check.
			/// </summary>
			public virtual ConfigAction dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			/// <summary>
			/// Adapter that lets generic schema code drive the owning Constr by writing the owner's
			/// chosen and resultOrNull fields directly.
			/// </summary>
			[JavaFlags(0x20)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute()]
			public class ConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				[JavaFlags(0x8002)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;
				
				/// <summary>
				/// Always throws, because no variant of this type carries a value that a nested
				/// builder could fill.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Accepts one name per builder; a second call fails the check on chosen. E.g.
				/// "save" sets chosen to 2, while a name not in the list throws and leaves chosen
				/// at -1.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(owner.chosen == - 1);
					if (StringImpl.equals(variantName, "open"))
					{
						owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName, "reset"))
					{
						owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName, "save"))
					{
						owner.chosen = 2;
					}
					else if (StringImpl.equals(variantName, "setSaveOnExit"))
					{
						owner.chosen = 3;
					}
					else if (StringImpl.equals(variantName, "edit"))
					{
						owner.chosen = 4;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 5;
					}
					else
					{
						throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Works once: the first call sets resultOrNull, so a second call fails the ensure.
				/// If no name was given, chosen is still -1 and the default case throws.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						
						case 0: 
							owner.resultOrNull = createOpen();
							break;
						
						case 1: 
							owner.resultOrNull = createReset();
							break;
						
						case 2: 
							owner.resultOrNull = createSave();
							break;
						
						case 3: 
							owner.resultOrNull = createSetSaveOnExit();
							break;
						
						case 4: 
							owner.resultOrNull = createEdit();
							break;
						
						case 5: 
							owner.resultOrNull = createUnknownVariant();
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public ConstrImpl(Constr owner)
				{
					this.owner = owner;
					if (owner == null) ObjectImpl.getClass(owner);
				}
				
				[JavaFlags(0x408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		
		/// <summary>
		/// Read-only view of one ConfigAction for generic schema traversal.
		/// </summary>
		[JavaFlags(0x20)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[InnerAttribute()]
		public class TraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{
			[JavaFlags(0x8002)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ConfigAction target;
			
			/// <summary>
			/// Returns null because variants hold no payload; only the name describes the value.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				return null;
			}
			
			/// <summary>
			/// Mirrors ToString and returns the SCHEMA name for the target's variant, throwing for
			/// any variant outside 0 to 5.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (target.isOpen())
				{
					return "open";
				}
				else if (target.isReset())
				{
					return "reset";
				}
				else if (target.isSave())
				{
					return "save";
				}
				else if (target.isSetSaveOnExit())
				{
					return "setSaveOnExit";
				}
				else if (target.isEdit())
				{
					return "edit";
				}
				else if (target.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw SchemaException.err();
				}
			}
			
			public TraverserImpl(ConfigAction target)
			{
				this.target = target;
				if (target == null) ObjectImpl.getClass(target);
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
