/*
 * Holds a strike setting as an immutable value with four fixed variants, each a shared instance
 * handed out by the create methods. Callers test a value with the is methods, while schema code
 * reads it through a Traverser that reports the variant name and builds one through Constr and its
 * Builder. Building must go in this order: constructor(), asUntyped(), one untypedVariantConstr
 * call with a name, done(), then dispose() to take the result. The same four names appear in
 * ToString, getVariantName and untypedVariantConstr, so a new variant needs an entry in each, plus
 * a constant, a create method and an is method.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
using System.ComponentModel;
namespace genrap.fileformat.types.@base
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Strike : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(Strike));
		public const string TYPE_NAME = "Strike";
		private const int TYPE_HASH = -1808118830;
		/// <summary>
		/// Variant number: 0 none, 1 single, 2 double, 3 unknownVariant; it is readonly, so an
		/// instance never changes after construction.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// One shared instance per variant; because the constructor is private, the create methods
		/// can hand out only these four.
		/// </summary>
		private static readonly Strike CONST_NONE = new Strike(0);
		private static readonly Strike CONST_SINGLE = new Strike(1);
		private static readonly Strike CONST_DOUBLE = new Strike(2);
		private static readonly Strike CONST_UNKNOWNVARIANT = new Strike(3);

		private Strike(int variant)
		{
			this.variant = variant;
		}

		public static Strike createNone()
		{
			return CONST_NONE;
		}

		public static Strike createSingle()
		{
			return CONST_SINGLE;
		}

		public static Strike createDouble()
		{
			return CONST_DOUBLE;
		}

		public static Strike createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}


		/// <summary>
		/// Tests each variant in turn and returns at the first hit; only a value matching none of
		/// the four reaches Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
				return;
			}
			if (isSingle())
			{
				return;
			}
			if (isDouble())
			{
				return;
			}
			if (isUnknownVariant())
			{
				return;
			}
			throw Err.errM(this);
		}

		public virtual bool isNone()
		{
			return (variant == 0);
		}

		public virtual bool isSingle()
		{
			return (variant == 1);
		}

		public virtual bool isDouble()
		{
			return (variant == 2);
		}

		public virtual bool isUnknownVariant()
		{
			return (variant == 3);
		}


		/// <summary>
		/// Gives the same lower-case names that Builder.untypedVariantConstr accepts, so a name
		/// written out can be fed back in to rebuild the value.
		/// </summary>
		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isSingle())
			{
				return "single";
			}
			if (isDouble())
			{
				return "double";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares variant numbers rather than references; a null argument gives false.
		/// </summary>
		public virtual bool eq(Strike obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		/// <summary>
		/// Anything that is not a Strike, null included, is unequal, so a SubSup or Underline with
		/// the same variant number never equals a Strike.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj is Strike) && eq((Strike)obj));
		}

		public override int GetHashCode()
		{
			// Mixes the variant number with TYPE_HASH, e.g. single gives 1*(1-79)+1601 = 1523 and
			// none gives 0*(0-79)+1601 = 1601, each then XORed with TYPE_HASH.
			return ((variant * (variant - 79) + 1601) ^ TYPE_HASH);
		}


		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}

		/// <summary>
		/// Read-only view of one Strike for schema code; target is set once in the constructor.
		/// </summary>
		[JavaFlags(32)] [InnerAttribute] [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")] public class Traverser :
			VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)] private Strike target;

			/// <summary>
			/// Strike variants carry no payload, so there is no inner value to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

			public virtual string getVariantName()
			{
				if (target.isNone())
				{
					return "none";
				}
				if (target.isSingle())
				{
					return "single";
				}
				if (target.isDouble())
				{
					return "double";
				}
				if (target.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			public Traverser(Strike target)
			{
				this.target = target;
				if (target == null)
				{
					ObjectImpl.getClass(target);
				}
			}
		}


		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}


		/// <summary>
		/// Single-use building state: chosen stays -1 until a name is given, and resultOrNull stays
		/// null until done() runs.
		/// </summary>
		[JavaFlags(41)] public class Constr
		{
			private int chosen;
			private Strike resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new Builder(this));
			}

			/// <summary>
			/// Needs done() to have set the result first; SchemaException.ensure is given the check
			/// that resultOrNull is not null.
			/// </summary>
			public virtual Strike dispose()
			{
				SchemaException.ensure((resultOrNull != null));
				return resultOrNull;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone()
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
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class Builder : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)] private Constr owner;
				/// <summary>
				/// Always raises an error, since no Strike variant takes a typed payload; only
				/// untypedVariantConstr may be used.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Maps a name to its variant number, e.g. "double" sets chosen to 2; the guard
				/// allows only one name per Constr, and an unknown name raises an error.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure((owner.chosen == -1));
					if (StringImpl.equals(variantName,
					                      "none"))
					{
						owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName,
					                           "single"))
					{
						owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName,
					                           "double"))
					{
						owner.chosen = 2;
					}
					else if (StringImpl.equals(variantName,
					                           "unknownVariant"))
					{
						owner.chosen = 3;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Turns chosen into the shared instance; the guard stops a second done() from
				/// replacing the result, and the default case catches a done() with no name given,
				/// where chosen is still -1.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure((owner.resultOrNull == null));
					switch (owner.chosen)
					{
					    case 0:
						    {
							    owner.resultOrNull = Strike.createNone();
							    break;
						    }
						case 1:
						    {
							    owner.resultOrNull = Strike.createSingle();
							    break;
						    }
						case 2:
						    {
							    owner.resultOrNull = Strike.createDouble();
							    break;
						    }
						case 3:
						    {
							    owner.resultOrNull = Strike.createUnknownVariant();
							    break;
						    }
						default:
						    {
							    throw SchemaException.err();
						    }
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}

				public Builder(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}
			}
		}
	}
}
