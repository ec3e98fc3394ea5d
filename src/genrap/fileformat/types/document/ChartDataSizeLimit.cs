/*
 * Represents a chart data size limit as one of three variants: nolimit, a limit carrying an int,
 * or unknownVariant. Values are immutable; nolimit and unknownVariant are shared instances, while
 * each limit value is a new object holding a boxed Integer. Equality and a lazily cached hash
 * combine the tag with the payload. The traverser and Constr map between these values and variant
 * names, and Constr delegates reading the int payload to a SimpleConstr handed out when the limit
 * variant is chosen.
 */
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.types;

namespace genrap.fileformat.types.document {

public class ChartDataSizeLimit : ImmObject {
    public static readonly Schema SCHEMA = Schema.builder("standalone/tests/macros/mixed/genrap/fileformat/types/document/chartDataSizeLimit.xsd", "ChartDataSizeLimit")
            .addType((Type.Builder)Type.wrap_m(Type.wrap_m(ElementType.create(QualifName.create("", "nolimit"), 1, 0), "", "nolimit"), "", "unknownVariant").addMember(QualifName.create("", "limit"), (Type.Builder)Type.wrap_m(Type.wrap_m(Type.simpleContents(QualifName.create("http://www.w3.org/2001/XMLSchema", "int"), Type.FINAL_ATTR_RESTRICTION), "", "limit"), "", "limit")))
            .build();
    public const string TYPE_NAME = "ChartDataSizeLimit";
    /// <summary>
    /// Caches the hash code; zero means not computed yet, which is why a computed zero is stored as
    /// TYPE_HASH instead.
    /// </summary>
    private int hash_;
    private const int TYPE_HASH = -331755374;
    private readonly int variant;
    /// <summary>
    /// Holds the boxed limit for tag 1 and is null for the other two tags; eq and GetHashCode
    /// branch on that null.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Only payload-free variants get shared instances; tag 1 is skipped because each limit carries
    /// its own value.
    /// </summary>
    private static readonly ChartDataSizeLimit CONST_NOLIMIT = new ChartDataSizeLimit(0);

    private static readonly ChartDataSizeLimit CONST_UNKNOWNVARIANT = new ChartDataSizeLimit(2);
    private ChartDataSizeLimit(int variant) : base() {
        hash_ = 0;
        this.variant = variant;
        value = null;
    }

    /// <summary>
    /// Rejects a null payload, so a tag-1 instance always has a value for asLimit to unbox.
    /// </summary>
    private ChartDataSizeLimit(int variant, object value) : base() {
        hash_ = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static ChartDataSizeLimit createNolimit() {
        return CONST_NOLIMIT;
    }

    /// <summary>
    /// Boxes the int so it fits the shared object field; createLimit(500) yields a fresh instance
    /// with tag 1 and Integer 500.
    /// </summary>
    public static ChartDataSizeLimit createLimit(int value) {
        return new ChartDataSizeLimit(1, new Integer(value));
    }

    public static ChartDataSizeLimit createUnknownVariant() {
        return CONST_UNKNOWNVARIANT;
    }

    public virtual bool isNolimit() {
        return variant == 0;
    }

    public virtual bool isLimit() {
        return variant == 1;
    }

    /// <summary>
    /// Throws for nolimit and unknownVariant rather than returning a default, so callers test
    /// isLimit first.
    /// </summary>
    public virtual int asLimit() {
        SchemaException.ensure(isLimit());
        return ((Integer) value).intValue();
    }

    public virtual bool isUnknownVariant() {
        return variant == 2;
    }

    public virtual void match() {
        if (isNolimit()) {
        } else if (isLimit()) {
        } else if (isUnknownVariant()) {
        } else {
            throw Err.errM(this);
        }
    }

    /// <summary>
    /// Like match but also unpacks the limit payload, so a wrong-typed value field would fail here.
    /// </summary>
    public virtual void matchUnpack() {
        if (isNolimit()) {
        } else if (isLimit()) {
            asLimit();
        } else if (isUnknownVariant()) {
        } else {
            throw Err.errM(this);
        }
    }

    public override string ToString() {
        if (isNolimit()) {
            return "nolimit";
        }
        if (isLimit()) {
            // For example, createLimit(500) prints as limit(500).
            return new StringBuffer().append("limit(").append(asLimit()).append(")").ToString();
        }
        if (isUnknownVariant()) {
            return "unknownVariant";
        }
        throw SchemaException.err();
    }

    public virtual bool eq(ChartDataSizeLimit obj) {
        // Same reference short-circuits to true; otherwise tags must match and payloads must both
        // be null or compare equal, so two separate limit(500) objects are equal.
        return obj != null && ((object) this == (object) obj || variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
    }

    public override bool Equals(object obj) {
        return obj is ChartDataSizeLimit && eq((ChartDataSizeLimit) obj);
    }

    /// <summary>
    /// Starts from the tag polynomial (1601, 1523 or 1447 for tags 0, 1, 2); with a payload it XORs
    /// in the payload's hash, otherwise it XORs in TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
        if (hash_ == 0) {
            int hash = variant * (variant - 79) + 1601;
            if (value != null) {
                object o = value;
                hash = hash ^ (o is string ? StringImpl.hashCode((string) o) : ObjectImpl.hashCode(o));
            } else {
                hash ^= TYPE_HASH;
            }

            // Keeps zero free as the not-computed marker, so an unlucky zero hash is still cached.
            hash_ = hash == 0 ? TYPE_HASH : hash;
        }

        return hash_;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new TraverserImpl(this));
    }

    private class TraverserImpl : VariantTraverser {
        private readonly ChartDataSizeLimit that_;
        /// <summary>
        /// Only the limit variant yields a child traverser, wrapping the int as a simple value; the
        /// others return null.
        /// </summary>
        public virtual SchemaTraverser tryGetValue() {
            if (that_.isNolimit()) {
                return null;
            }
            if (that_.isLimit()) {
                return new SchemaTraverser(SimpleVal.createInt(that_.asLimit()));
            }
            if (that_.isUnknownVariant()) {
                return null;
            }
            throw SchemaException.err();
        }

        public virtual string getVariantName() {
            if (that_.isNolimit()) {
                return "nolimit";
            }
            if (that_.isLimit()) {
                return "limit";
            }
            if (that_.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }

        public TraverserImpl(ChartDataSizeLimit arg0) : base() {
            that_ = arg0;
        }
    }

    public static Constr constructor() {
        return new Constr();
    }

    public class Constr {
        /// <summary>
        /// Set only when the limit variant is chosen; done reads the int from it, so it stays null
        /// for the other variants.
        /// </summary>
        private SimpleConstr limitConstr_ = null;
        private int chosen_ = -1;
        private ChartDataSizeLimit resultOrNull_ = null;
        public Constr() : base() {
        }

        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new ConstrImpl(this));
        }

        private class ConstrImpl : VariantConstr {
            private readonly ChartDataSizeLimit.Constr that_;
            /// <summary>
            /// Only limit has a payload; choosing it returns a builder for the int, which the
            /// caller must fill before calling done.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(string variantName) {
                SchemaException.ensure(that_.chosen_ == -1);
                if (StringImpl.equals(variantName, "limit")) {
                    that_.chosen_ = 1;
                    that_.limitConstr_ = SimpleConstr.create();
                    return new UntypedConstr(that_.limitConstr_);
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Handles the payload-free names; passing limit here fails, as it must go through
            /// typedVariantConstr.
            /// </summary>
            public virtual void untypedVariantConstr(string variantName) {
                SchemaException.ensure(that_.chosen_ == -1);
                if (StringImpl.equals(variantName, "nolimit")) {
                    that_.chosen_ = 0;
                } else if (StringImpl.equals(variantName, "unknownVariant")) {
                    that_.chosen_ = 2;
                } else {
                    throw SchemaException.err();
                }
            }

            public virtual void done() {
                SchemaException.ensure(that_.resultOrNull_ == null);
                switch (that_.chosen_) {
                    case 0:
                        that_.resultOrNull_ = ChartDataSizeLimit.createNolimit();
                        break;
                    case 1:
                        // Disposes the SimpleConstr and reads it as an int, so the payload builder
                        // must be complete before done runs.
                        that_.resultOrNull_ = ChartDataSizeLimit.createLimit(that_.limitConstr_.dispose().asInt());
                        break;
                    case 2:
                        that_.resultOrNull_ = ChartDataSizeLimit.createUnknownVariant();
                        break;
                    default:
                        throw SchemaException.err();
                }
            }

            public ConstrImpl(ChartDataSizeLimit.Constr arg0) : base() {
                that_ = arg0;
            }
        }

        /// <summary>
        /// Fails unless done has run; the result is either a shared constant or a new limit
        /// instance.
        /// </summary>
        public virtual ChartDataSizeLimit dispose() {
            SchemaException.ensure(resultOrNull_ != null);
            return resultOrNull_;
        }
    }
}
}
