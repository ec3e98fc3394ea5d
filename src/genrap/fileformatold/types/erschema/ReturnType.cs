/*
 * Represents an immutable return type that is one of three variants: a simple type carrying a
 * DataType payload, a table, or unknown. The integer variant code (0, 1, 2) selects the variant,
 * and value holds the payload only for simple. Table and unknown are shared singletons, while
 * every simple value is a new instance. Constr builds a value step by step through
 * VariantConstrImpl: a variant name is picked once, then done() produces the result and dispose()
 * hands it out. VariantTraverserImpl exposes the variant name and, for simple, the payload's own
 * traverser.
 */
namespace genrap.fileformatold.types.erschema {


[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ReturnType : schema.runtime.datatypes.ImmObject {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ReturnType));
    public const string TYPE_NAME = "ReturnType";
    /// <summary>
    /// Mixed into the hash when there is no payload, and used in place of a zero hash.
    /// </summary>
    private const int TYPE_HASH = -964295510;
    /// <summary>
    /// Cached hash code, where 0 means not computed yet.
    /// </summary>
    private int hash;
    /// <summary>
    /// createTable and createUnknown return these same objects, so all table values are one
    /// reference and all unknown values are another.
    /// </summary>
    private static readonly ReturnType CONST_TABLE = new ReturnType(1);
    private static readonly ReturnType CONST_UNKNOWN = new ReturnType(2);
    /// <summary>
    /// Variant code: 0 is simple, 1 is table and 2 is unknown; the isSimple, isTable and isUnknown
    /// tests compare against these numbers.
    /// </summary>
    private readonly int variant;
    private readonly object value;

    /// <summary>
    /// Builds an instance with no payload; it is used only for the two singletons.
    /// </summary>
    private ReturnType(int variant) {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }

    /// <summary>
    /// Requires a non-null payload, so a simple instance built through createSimple holds a
    /// DataType.
    /// </summary>
    private ReturnType(int variant, object value) {
        this.hash = 0;
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    /// <summary>
    /// Each call allocates a new instance, so two simple values with equal DataTypes are equal
    /// through eq but are not the same reference.
    /// </summary>
    public static ReturnType createSimple(genrap.fileformatold.types.datatypes.DataType value) {
        return new ReturnType(0, value);
    }

    public static ReturnType createTable() {
        return CONST_TABLE;
    }

    public static ReturnType createUnknown() {
        return CONST_UNKNOWN;
    }

    public virtual bool isSimple() {
        return this.variant == 0;
    }

    /// <summary>
    /// Fails through ensure for table or unknown; otherwise the cast holds because only
    /// createSimple stores a payload.
    /// </summary>
    public virtual genrap.fileformatold.types.datatypes.DataType asSimple() {
        schema.runtime.err.SchemaException.ensure(isSimple());
        return (genrap.fileformatold.types.datatypes.DataType) this.value;
    }

    public virtual bool isTable() {
        return this.variant == 1;
    }

    public virtual bool isUnknown() {
        return this.variant == 2;
    }

    /// <summary>
    /// Dispatches on the variant with empty branches; a code outside 0 to 2 ends in the error from
    /// Err.errM.
    /// </summary>
    public virtual void match() {
        if (isSimple()) {
        } else if (isTable()) {
        } else if (isUnknown()) {
        } else {
            throw ocean.common.Err.errM(this);
        }
    }

    public virtual void matchUnpack() {
        if (isSimple()) {
            // The result is discarded; the call only repeats the variant check that asSimple
            // performs.
            asSimple();
        } else if (isTable()) {
        } else if (isUnknown()) {
        } else {
            throw ocean.common.Err.errM(this);
        }
    }

    public override string ToString() {
        if (isSimple()) {
            // Produces "simple(" followed by the DataType's text and then ")".
            return new java.lang.StringBuffer().append("simple(").append((object) asSimple()).append(")").ToString();
        } else if (isTable()) {
            return "table";
        } else if (isUnknown()) {
            return "unknown";
        } else {
            throw schema.runtime.err.SchemaException.err();
        }
    }

    public virtual bool eq(ReturnType obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // For table and unknown both payloads are null, so the variant code alone decides; for
        // simple the DataTypes are compared with Equals.
        return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
        return obj is ReturnType && eq((ReturnType) obj);
    }

    public override int GetHashCode() {
        if (this.hash == 0) {
            // The base depends only on the variant: 0 gives 0*(-79)+1601 = 1601, 1 gives
            // 1*(-78)+1601 = 1523, and 2 gives 2*(-77)+1601 = 1447.
            int result = this.variant * (this.variant - 79) + 1601;
            if (this.value != null) {
                // A string payload is hashed with StringImpl.hashCode instead of the .NET string
                // hash; a DataType payload uses its own GetHashCode.
                result = result ^ (this.value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value) : this.value.GetHashCode());
            } else {
                result = result ^ TYPE_HASH;
            }
            // A computed zero is replaced so the cache field never stays at its "not computed"
            // value.
            this.hash = result == 0 ? TYPE_HASH : result;
        }
        return this.hash;
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
    }

    public static Constr constructor() {
        return new Constr();
    }
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
        private genrap.fileformatold.types.datatypes.DataType.Constr simpleConstr;
        /// <summary>
        /// -1 until a variant is chosen; both choice methods require it to still be -1.
        /// </summary>
        private int chosen;
        /// <summary>
        /// Stays null until done() runs; dispose() refuses to return while it is null.
        /// </summary>
        private ReturnType resultOrNull;
        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr() {
            this.simpleConstr = null;
            this.chosen = -1;
            this.resultOrNull = null;
        }
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
        }
        /// <summary>
        /// Can be called repeatedly after done() and returns the same instance each time.
        /// </summary>
        public virtual ReturnType dispose() {
            schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
            return this.resultOrNull;
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private Constr owner;
            public VariantConstrImpl(Constr owner) {
                this.owner = owner;
            }
            /// <summary>
            /// Only "simple" carries a payload, so it is the only name accepted here. The caller
            /// must fill the returned DataType builder before calling done().
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName) {
                schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                if (variantName.Equals("simple")) {
                    this.owner.chosen = 0;
                    this.owner.simpleConstr = genrap.fileformatold.types.datatypes.DataType.constructor();
                    return this.owner.simpleConstr.asUntyped();
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// Accepts only the payload-free names "table" and "unknown"; any other name, including
            /// "simple", throws.
            /// </summary>
            public virtual void untypedVariantConstr(System.String variantName) {
                schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                if (variantName.Equals("table")) {
                    this.owner.chosen = 1;
                } else if (variantName.Equals("unknown")) {
                    this.owner.chosen = 2;
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// Can run only once. If no variant was chosen, chosen is still -1 and the default
            /// branch throws.
            /// </summary>
            public virtual void done() {
                schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
                switch (this.owner.chosen) {
                case 0: {
                    // Disposing the nested DataType builder applies that builder's own
                    // completeness checks.
                    this.owner.resultOrNull = ReturnType.createSimple(this.owner.simpleConstr.dispose());
                    break;
                }
                case 1: {
                    this.owner.resultOrNull = ReturnType.createTable();
                    break;
                }
                case 2: {
                    this.owner.resultOrNull = ReturnType.createUnknown();
                    break;
                }
                default: {
                    throw schema.runtime.err.SchemaException.err();
                }
                }
            }
        }

    }

    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private ReturnType owner;
        public VariantTraverserImpl(ReturnType owner) {
            this.owner = owner;
        }
        /// <summary>
        /// Returns null for table and unknown because those variants have no payload to traverse.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
            if (this.owner.isSimple()) {
                return this.owner.asSimple().traverser();
            } else if (this.owner.isTable()) {
                return null;
            } else if (this.owner.isUnknown()) {
                return null;
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
        public virtual System.String getVariantName() {
            if (this.owner.isSimple()) {
                return "simple";
            } else if (this.owner.isTable()) {
                return "table";
            } else if (this.owner.isUnknown()) {
                return "unknown";
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
    }

}
}
