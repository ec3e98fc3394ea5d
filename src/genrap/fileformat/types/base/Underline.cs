/*
 * Holds an underline style as an immutable value with seven fixed variants: none, single, double,
 * strong, dotted, dashed and unknownVariant. Each variant is one shared instance returned by its
 * create method and tested with its is method. Schema code reads the style through Traverser,
 * which reports the variant name, and builds one through Constr: constructor(), asUntyped(), one
 * untypedVariantConstr call naming the variant, done(), then dispose() to get the value. The
 * number-to-name mapping is spelled out separately in ToString, getVariantName,
 * untypedVariantConstr and done, so adding or renumbering a variant means editing all of them
 * together.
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
	public class Underline : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(Underline));
		public const string TYPE_NAME = "Underline";
		private const int TYPE_HASH = 977004204;
		/// <summary>
		/// Variant number: 0 none, 1 single, 2 double, 3 strong, 4 dotted, 5 dashed, 6
		/// unknownVariant; readonly once set.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Seven shared instances, one per variant; the private constructor keeps callers from
		/// making any others.
		/// </summary>
		private static readonly Underline CONST_NONE = new Underline(0);
		private static readonly Underline CONST_SINGLE = new Underline(1);
		private static readonly Underline CONST_DOUBLE = new Underline(2);
		private static readonly Underline CONST_STRONG = new Underline(3);
		private static readonly Underline CONST_DOTTED = new Underline(4);
		private static readonly Underline CONST_DASHED = new Underline(5);
		private static readonly Underline CONST_UNKNOWNVARIANT = new Underline(6);

		private Underline(int variant)
		{
			this.variant = variant;
		}

		public static Underline createNone()
		{
			return CONST_NONE;
		}

		public static Underline createSingle()
		{
			return CONST_SINGLE;
		}

		public static Underline createDouble()
		{
			return CONST_DOUBLE;
		}

		public static Underline createStrong()
		{
			return CONST_STRONG;
		}

		public static Underline createDotted()
		{
			return CONST_DOTTED;
		}

		public static Underline createDashed()
		{
			return CONST_DASHED;
		}

		public static Underline createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}


		/// <summary>
		/// Tries the seven is tests in order and returns at the first match; only a number outside
		/// 0 to 6 reaches Err.errM.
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
			if (isStrong())
			{
				return;
			}
			if (isDotted())
			{
				return;
			}
			if (isDashed())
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

		public virtual bool isStrong()
		{
			return (variant == 3);
		}

		public virtual bool isDotted()
		{
			return (variant == 4);
		}

		public virtual bool isDashed()
		{
			return (variant == 5);
		}

		public virtual bool isUnknownVariant()
		{
			return (variant == 6);
		}


		/// <summary>
		/// Names match those that Builder.untypedVariantConstr accepts, e.g. a dotted value prints
		/// "dotted", which maps back to variant 4.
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
			if (isStrong())
			{
				return "strong";
			}
			if (isDotted())
			{
				return "dotted";
			}
			if (isDashed())
			{
				return "dashed";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares variant numbers only; a null argument is never equal.
		/// </summary>
		public virtual bool eq(Underline obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		/// <summary>
		/// Non-Underline objects and null are unequal before any variant check.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj is Underline) && eq((Underline)obj));
		}

		public override int GetHashCode()
		{
			// Variant mixed with TYPE_HASH, e.g. dashed gives 5*(5-79)+1601 = 1231 and
			// unknownVariant gives 6*(6-79)+1601 = 1163 before the XOR, so the seven variants get
			// distinct values ahead of it.
			return ((variant * (variant - 79) + 1601) ^ TYPE_HASH);
		}


		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}

		/// <summary>
		/// Read-only schema view of one Underline; target is assigned once in the constructor.
		/// </summary>
		[JavaFlags(32)] [InnerAttribute] [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")] public class Traverser :
			VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)] private Underline target;

			/// <summary>
			/// Underline variants carry no payload, so no inner value is returned.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

			/// <summary>
			/// Must list the same seven names as ToString and untypedVariantConstr, in step with
			/// the variant numbers.
			/// </summary>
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
				if (target.isStrong())
				{
					return "strong";
				}
				if (target.isDotted())
				{
					return "dotted";
				}
				if (target.isDashed())
				{
					return "dashed";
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

			public Traverser(Underline target)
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
		/// One-shot builder state: chosen is -1 until a name arrives, and resultOrNull is null
		/// until done() sets it.
		/// </summary>
		[JavaFlags(41)] public class Constr
		{
			private int chosen;
			private Underline resultOrNull;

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
			/// Call only after done(); SchemaException.ensure is given the check that the result is
			/// present.
			/// </summary>
			public virtual Underline dispose()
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
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)] private Constr owner;
				/// <summary>
				/// Always raises an error, since no Underline style carries a typed payload.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Accepts exactly one name per Constr, checked by the guard; the chain maps names
				/// to 0 to 6, e.g. "strong" gives 3, and an unrecognised name raises an error.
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
					                           "strong"))
					{
						owner.chosen = 3;
					}
					else if (StringImpl.equals(variantName,
					                           "dotted"))
					{
						owner.chosen = 4;
					}
					else if (StringImpl.equals(variantName,
					                           "dashed"))
					{
						owner.chosen = 5;
					}
					else if (StringImpl.equals(variantName,
					                           "unknownVariant"))
					{
						owner.chosen = 6;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Maps chosen to its shared instance; the guard blocks a repeated done(), and the
				/// default case catches a missing name, with chosen still -1.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure((owner.resultOrNull == null));
					switch (owner.chosen)
					{
					    case 0:
						    {
							    owner.resultOrNull = Underline.createNone();
							    break;
						    }
						case 1:
						    {
							    owner.resultOrNull = Underline.createSingle();
							    break;
						    }
						case 2:
						    {
							    owner.resultOrNull = Underline.createDouble();
							    break;
						    }
						case 3:
						    {
							    owner.resultOrNull = Underline.createStrong();
							    break;
						    }
						case 4:
						    {
							    owner.resultOrNull = Underline.createDotted();
							    break;
						    }
						case 5:
						    {
							    owner.resultOrNull = Underline.createDashed();
							    break;
						    }
						case 6:
						    {
							    owner.resultOrNull = Underline.createUnknownVariant();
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
