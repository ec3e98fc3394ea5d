/*
 * Represents where a currency symbol sits as one of three variants (before, after,
 * unknownVariant), stored as an integer tag with one shared instance per variant. The is methods,
 * ToString, the traverser's variant name and the constructor's name matching all use the same
 * three strings. Constr builds a value by accepting exactly one variant name, then done resolves
 * it to the matching shared instance, and dispose returns it.
 */
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.types;

namespace genrap.fileformat.types.document {

public class CurrencyPos : ImmObject {
    /// <summary>
    /// Registers the three variant names as one simple-content type; they must stay in step with
    /// the name strings used below.
    /// </summary>
    public static readonly Schema SCHEMA = Schema.builder("standalone/tests/macros/mixed/genrap/fileformat/types/document/currencyPos.xsd", "CurrencyPos")
            .addType((Type.Builder)Type.wrap_m(Type.wrap_m(Type.wrap_m(Type.simpleContents(QualifName.create("", "before")), "", "before"), "", "after"), "", "unknownVariant"))
            .build();
    public const string TYPE_NAME = "CurrencyPos";
    private const int TYPE_HASH = -2040484765;
    /// <summary>
    /// 0 is before, 1 is after and 2 is unknownVariant; the is methods and the constructor's switch
    /// rely on this numbering.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Factories return these singletons, so equal values are also the same reference.
    /// </summary>
    private static readonly CurrencyPos CONST_BEFORE = new CurrencyPos(0);

    private static readonly CurrencyPos CONST_AFTER = new CurrencyPos(1);

    private static readonly CurrencyPos CONST_UNKNOWNVARIANT = new CurrencyPos(2);
    private CurrencyPos(int variant) : base() {
        this.variant = variant;
    }

    public static CurrencyPos createBefore() {
        return CONST_BEFORE;
    }

    public static CurrencyPos createAfter() {
        return CONST_AFTER;
    }

    public static CurrencyPos createUnknownVariant() {
        return CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Validates the tag; every known variant falls into an empty branch and only an unexpected tag
    /// throws.
    /// </summary>
    public virtual void match() {
        if (isBefore()) {
        } else if (isAfter()) {
        } else if (isUnknownVariant()) {
        } else {
            throw Err.errM(this);
        }
    }

    public virtual bool isBefore() {
        return variant == 0;
    }

    public virtual bool isAfter() {
        return variant == 1;
    }

    public virtual bool isUnknownVariant() {
        return variant == 2;
    }

    public override string ToString() {
        if (isBefore()) {
            return "before";
        }
        if (isAfter()) {
            return "after";
        }
        if (isUnknownVariant()) {
            return "unknownVariant";
        }
        // Unreachable for instances built here, since only tags 0 to 2 are ever constructed.
        throw SchemaException.err();
    }

    public virtual bool eq(CurrencyPos obj) {
        return obj != null && variant == obj.variant;
    }

    public override bool Equals(object obj) {
        return obj is CurrencyPos && eq((CurrencyPos) obj);
    }

    public override int GetHashCode() {
        // With XOR applied last, before hashes as 1601 XOR TYPE_HASH, after as 1523 XOR TYPE_HASH,
        // unknownVariant as 1447 XOR TYPE_HASH.
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new TraverserImpl(this));
    }

    private class TraverserImpl : VariantTraverser {
        private readonly CurrencyPos that_;
        /// <summary>
        /// No variant carries a payload, so traversal never descends below the variant name.
        /// </summary>
        public virtual SchemaTraverser tryGetValue() {
            return null;
        }

        /// <summary>
        /// Returns the same names that untypedVariantConstr accepts, so traversing and then
        /// rebuilding yields an equal value.
        /// </summary>
        public virtual string getVariantName() {
            if (that_.isBefore()) {
                return "before";
            }
            if (that_.isAfter()) {
                return "after";
            }
            if (that_.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }

        public TraverserImpl(CurrencyPos arg0) : base() {
            that_ = arg0;
        }
    }

    public static Constr constructor() {
        return new Constr();
    }

    public class Constr {
        /// <summary>
        /// Minus one marks that no variant name has been accepted yet.
        /// </summary>
        private int chosen_ = -1;
        private CurrencyPos resultOrNull_ = null;
        public Constr() : base() {
        }

        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new ConstrImpl(this));
        }

        private class ConstrImpl : VariantConstr {
            private readonly CurrencyPos.Constr that_;
            /// <summary>
            /// Always fails, because no variant takes a payload that would need a typed
            /// sub-builder.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(string variantName) {
                throw SchemaException.err();
            }

            public virtual void untypedVariantConstr(string variantName) {
                // Guards against choosing a second variant on the same builder.
                SchemaException.ensure(that_.chosen_ == -1);
                if (StringImpl.equals(variantName, "before")) {
                    that_.chosen_ = 0;
                } else if (StringImpl.equals(variantName, "after")) {
                    that_.chosen_ = 1;
                } else if (StringImpl.equals(variantName, "unknownVariant")) {
                    that_.chosen_ = 2;
                } else {
                    throw SchemaException.err();
                }
            }

            public virtual void done() {
                // done may run once; a builder with no accepted name reaches the default case and
                // throws.
                SchemaException.ensure(that_.resultOrNull_ == null);
                switch (that_.chosen_) {
                    case 0:
                        that_.resultOrNull_ = CurrencyPos.createBefore();
                        break;
                    case 1:
                        that_.resultOrNull_ = CurrencyPos.createAfter();
                        break;
                    case 2:
                        that_.resultOrNull_ = CurrencyPos.createUnknownVariant();
                        break;
                    default:
                        throw SchemaException.err();
                }
            }

            public ConstrImpl(CurrencyPos.Constr arg0) : base() {
                that_ = arg0;
            }
        }

        /// <summary>
        /// Requires done to have produced the result first.
        /// </summary>
        public virtual CurrencyPos dispose() {
            SchemaException.ensure(resultOrNull_ != null);
            return resultOrNull_;
        }
    }
}
}
