/*
 * Holds a subscript/superscript setting as an immutable value with four fixed variants: none, sub,
 * sup and unknownVariant. Each variant is one shared instance returned by its create method, and
 * callers test it with isNone, isSub, isSup and isUnknownVariant. Schema code reads a value
 * through Traverser, which gives the variant name, and builds one by calling constructor(),
 * asUntyped(), one untypedVariantConstr with a name, done(), and lastly dispose(). The names in
 * ToString, getVariantName and untypedVariantConstr must stay identical for a written name to be
 * read back.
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
	public class SubSup : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(SubSup));
		public const string TYPE_NAME = "SubSup";
		private const int TYPE_HASH = -1807692786;
		/// <summary>
		/// Variant number: 0 none, 1 sub, 2 sup, 3 unknownVariant; fixed for the life of the
		/// instance.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// The private constructor is called only here, so these four objects are the only SubSup
		/// values the create methods return.
		/// </summary>
		private static readonly SubSup CONST_NONE = new SubSup(0);
		private static readonly SubSup CONST_SUB = new SubSup(1);
		private static readonly SubSup CONST_SUP = new SubSup(2);
		private static readonly SubSup CONST_UNKNOWNVARIANT = new SubSup(3);

		private SubSup(int variant)
		{
			this.variant = variant;
		}

		public static SubSup createNone()
		{
			return CONST_NONE;
		}

		public static SubSup createSub()
		{
			return CONST_SUB;
		}

		public static SubSup createSup()
		{
			return CONST_SUP;
		}

		public static SubSup createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}


		/// <summary>
		/// Returns at the first matching is test; Err.errM is reached only by a variant number
		/// outside 0 to 3.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
				return;
			}
			if (isSub())
			{
				return;
			}
			if (isSup())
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

		public virtual bool isSub()
		{
			return (variant == 1);
		}

		public virtual bool isSup()
		{
			return (variant == 2);
		}

		public virtual bool isUnknownVariant()
		{
			return (variant == 3);
		}


		/// <summary>
		/// Produces the same names the Builder accepts, e.g. a sup value gives "sup", which
		/// untypedVariantConstr maps back to 2.
		/// </summary>
		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isSub())
			{
				return "sub";
			}
			if (isSup())
			{
				return "sup";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Equality rests only on the variant number; null gives false.
		/// </summary>
		public virtual bool eq(SubSup obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		/// <summary>
		/// Rejects null and any non-SubSup object before comparing variants.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj is SubSup) && eq((SubSup)obj));
		}

		public override int GetHashCode()
		{
			// Same formula as the other variant types, told apart by TYPE_HASH: sub gives
			// 1*(1-79)+1601 = 1523 and sup gives 2*(2-79)+1601 = 1447 before the XOR.
			return ((variant * (variant - 79) + 1601) ^ TYPE_HASH);
		}


		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}

		/// <summary>
		/// Lets schema code read a SubSup without knowing its type; target is fixed at
		/// construction.
		/// </summary>
		[JavaFlags(32)] [InnerAttribute] [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")] public class Traverser :
			VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)] private SubSup target;

			/// <summary>
			/// No SubSup variant holds a value, so there is nothing beneath the variant name.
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
				if (target.isSub())
				{
					return "sub";
				}
				if (target.isSup())
				{
					return "sup";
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

			public Traverser(SubSup target)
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
		/// Collects one variant name and yields one SubSup; chosen -1 means no name yet, and
		/// resultOrNull null means done() has not run.
		/// </summary>
		[JavaFlags(41)] public class Constr
		{
			private int chosen;
			private SubSup resultOrNull;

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
			/// Valid only after done(); SchemaException.ensure is given the check that a result
			/// exists.
			/// </summary>
			public virtual SubSup dispose()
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
				/// Always an error, because every SubSup variant is untyped and has no payload.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// The guard rejects a second name for the same Constr; "none", "sub", "sup" and
				/// "unknownVariant" map to 0 to 3, and any other string raises an error.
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
					                           "sub"))
					{
						owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName,
					                           "sup"))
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
				/// Converts chosen into its shared instance; done() may run once, and chosen still
				/// at -1, meaning no name was given, falls to the default error.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure((owner.resultOrNull == null));
					switch (owner.chosen)
					{
					    case 0:
						    {
							    owner.resultOrNull = SubSup.createNone();
							    break;
						    }
						case 1:
						    {
							    owner.resultOrNull = SubSup.createSub();
							    break;
						    }
						case 2:
						    {
							    owner.resultOrNull = SubSup.createSup();
							    break;
						    }
						case 3:
						    {
							    owner.resultOrNull = SubSup.createUnknownVariant();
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
