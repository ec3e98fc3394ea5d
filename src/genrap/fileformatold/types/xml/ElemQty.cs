/*
 * An immutable three-way enumeration whose only state is a variant index, with one shared instance
 * per variant returned by createOne, createOneOrNone and createMany. Constr builds one through
 * ChoiceConstr: the caller names a variant with untypedVariantConstr, calls done to turn the
 * recorded index into the shared instance, then calls dispose to receive it. ChoiceTraverser reads
 * an instance back as its variant name. It uses the same three names that construction accepts and
 * ToString prints, so a value survives a round trip through its name. Equality and hashing depend
 * only on the variant index.
 */
namespace genrap.fileformatold.types.xml;

using System.ComponentModel;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;
using schema.runtime.types;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

/// <summary>
/// Three-way choice whose variant is 0 for one, 1 for oneOrNone and 2 for many.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ElemQty : ImmObject
{
    [JavaFlags(41)]
    public class Constr
    {
        /// <summary>
        /// -1 until a variant name is accepted; a second choice raises a SchemaException.
        /// </summary>
        private int chosen;
        /// <summary>
        /// This stays null until done succeeds, which is how dispose and done tell whether done has
        /// already run.
        /// </summary>
        private ElemQty resultOrNull;

		[JavaFlags(2)]
		public Constr()
		{
			chosen = -1;
			resultOrNull = null;
		}

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new Constr.ChoiceConstr(this));
        }

        /// <summary>
        /// After done, each call returns the same shared instance.
        /// </summary>
        public virtual ElemQty dispose()
        {
            SchemaException.ensure(resultOrNull != null);
            return resultOrNull;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
        
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
        [JavaFlags(32)]
        public class ChoiceConstr : VariantConstr
        {
            /// <summary>
            /// No variant carries a value, so a typed variant builder is never available.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(string variantName)
            {
                throw SchemaException.err();
            }

            public virtual void untypedVariantConstr(string variantName)
            {
                // A variant can be named only once per builder, so a second call raises even with
                // the same name. A null variantName fails on the Equals call below rather than
                // with a SchemaException.
                SchemaException.ensure(outer.chosen == -1);
                // Names are matched exactly and case-sensitively; any other name raises.
                if(variantName.Equals("one"))
                {
                    outer.chosen = 0;
                }
                else if(variantName.Equals("oneOrNone"))
                {
                    outer.chosen = 1;
                }
                else if(variantName.Equals("many"))
                {
                    outer.chosen = 2;
                }
                else
                {
                    // An unknown name raises before chosen is set, so chosen stays -1 and the
                    // builder can still accept a valid name.
                    throw SchemaException.err();
                }
            }

            public virtual void done()
            {
                // done() may run only once; with no variant chosen, chosen stays -1 and the
                // default branch raises.
                SchemaException.ensure(outer.resultOrNull == null);
                // Maps the recorded index to the shared instance, so built values are the same
                // objects the create methods return.
                switch(outer.chosen)
                {
                case 0:
                    outer.resultOrNull = ElemQty.createOne();
                    break;

                case 1:
                    outer.resultOrNull = ElemQty.createOneOrNone();
                    break;

                case 2:
                    outer.resultOrNull = ElemQty.createMany();
                    break;

                default:
                    throw SchemaException.err();
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ElemQty.Constr outer;
            public ChoiceConstr(ElemQty.Constr a)
            {
                outer = a;
                if(a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }

	public static readonly Schema SCHEMA = Schema.create(ElemQty.constructor().asUntyped());
	public const string TYPE_NAME = "ElemQty";
	/// <summary>
	/// Mixed into every result of GetHashCode.
	/// </summary>
	private const int TYPE_HASH = 1797255;
	/// <summary>
	/// Shared instances returned by the create methods, so each variant has exactly one instance
	/// from those methods.
	/// </summary>
	private static readonly ElemQty CONST_ONE = new ElemQty(0);
	private static readonly ElemQty CONST_ONEORNONE = new ElemQty(1);
	private static readonly ElemQty CONST_MANY = new ElemQty(2);
	/// <summary>
	/// The constructor is private and is called only for the three shared instances, so variant is
	/// always 0, 1 or 2.
	/// </summary>
	private readonly int variant;

	private ElemQty(int variant) {
		this.variant = variant;
	}

	public static ElemQty createOne() {
		return CONST_ONE;
	}

	public static ElemQty createOneOrNone() {
		return CONST_ONEORNONE;
	}

	public static ElemQty createMany() {
		return CONST_MANY;
	}

	/// <summary>
	/// Checks that the variant is one of the three known values and raises otherwise.
	/// </summary>
	public virtual void match() {
		if(isOne()) {}
		else
		if(isOneOrNone()) {}
		else
		if(isMany()) {}
		else {
			throw Err.errM(this);
		}
	}

	public virtual bool isOne() {
		int flag;
		if(variant != 0) {
			flag = 0;
		} else {
			flag = 1;
		}
		return flag != 0;
	}

	public virtual bool isOneOrNone() {
		return variant == 1;
	}

	public virtual bool isMany() {
		return variant == 2;
	}

	/// <summary>
	/// For example, createOneOrNone().ToString() gives oneOrNone, and passing that name to
	/// untypedVariantConstr rebuilds the same instance.
	/// </summary>
	public override string ToString() {
		if(isOne()) {
			return "one";
		}
		if(isOneOrNone()) {
			return "oneOrNone";
		}
		if(isMany()) {
			return "many";
		}
		else {
			throw SchemaException.err();
		}
	}

	/// <summary>
	/// Compares variant indexes rather than references; a null obj gives false.
	/// </summary>
	public virtual bool eq(ElemQty obj) {
		if(obj == null) {
			return false;
		}
		return variant == obj.variant;
	}

	/// <summary>
	/// A null obj fails the type test, so it gives false before eq runs.
	/// </summary>
	public override bool Equals(object obj) {
		int flag;
		if(!(obj is ElemQty)|| !eq((ElemQty)obj)) {
			flag = 0;
		} else {
			flag = 1;
		}
		return flag != 0;
	}

	public override int GetHashCode() {
		// Variant 0 gives 1601 ^ TYPE_HASH, 1 gives 1523 ^ TYPE_HASH and 2 gives 1447 ^ TYPE_HASH,
		// so the three hashes differ.
		return (variant * (variant - 79) + 1601 ^ TYPE_HASH);
	}

	/// <summary>
	/// Each call wraps this instance in a new ChoiceTraverser.
	/// </summary>
	public virtual SchemaTraverser traverser() {
		return new SchemaTraverser(new ChoiceTraverser(this));
	}

	[JavaFlags(25)]
    public static ElemQty.Constr constructor() {
        return new ElemQty.Constr();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [InnerAttribute]
	[JavaFlags(32)]
	[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	public class ChoiceTraverser : VariantTraverser
	{
		public virtual SchemaTraverser tryGetValue() {
			// Variants carry no payload, so there is no value to traverse.
			return null;
		}

		/// <summary>
		/// Returns the same strings as ToString and raises in the same case.
		/// </summary>
		public virtual string getVariantName() {
			if(outer.isOne()) {
				return "one";
			}
			if(outer.isOneOrNone()) {
				return "oneOrNone";
			}
			if(outer.isMany()) {
				return "many";
			} else {
				throw SchemaException.err();
			}
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private ElemQty outer;
		public ChoiceTraverser(ElemQty a)
		{
			outer = a;
			if(a == null)
			{
				ObjectImpl.getClass(a);
			}
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        [JavaFlags(4227073)]
        public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}
}
