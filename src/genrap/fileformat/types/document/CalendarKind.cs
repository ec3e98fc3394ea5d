/*
 * Models a calendar choice as one of three fixed variants (gregorian, persian, unknownVariant)
 * held as an integer tag, with one shared instance per variant handed out by the create methods.
 * Callers query the tag through the is methods, and ToString, the traverser and the constructor
 * all map between the tag and the same three variant names. Building a value through Constr is a
 * fixed sequence: asUntyped, then exactly one variant choice by name, then done, then dispose to
 * read the result.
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

public class CalendarKind : ImmObject {
    /// <summary>
    /// The schema lists the three variant names on one simple-content type; these names match the
    /// strings used by ToString, the traverser and the constructor.
    /// </summary>
    public static readonly Schema SCHEMA = Schema.builder("standalone/tests/macros/mixed/genrap/fileformat/types/document/calendarKind.xsd", "CalendarKind")
            .addType((Type.Builder)Type.wrap_m(Type.wrap_m(Type.wrap_m(Type.simpleContents(QualifName.create("", "gregorian")), "", "gregorian"), "", "persian"), "", "unknownVariant"))
            .build();
    public const string TYPE_NAME = "CalendarKind";
    /// <summary>
    /// Mixed into every hash code so that equal tags in different variant types tend to hash
    /// differently.
    /// </summary>
    private const int TYPE_HASH = -188600302;
    /// <summary>
    /// Tag values are 0 for gregorian, 1 for persian and 2 for unknownVariant; every is method and
    /// the constructor's switch depend on this numbering.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Each variant has one shared instance, so two gregorian values obtained from the factories
    /// are the same object as well as equal.
    /// </summary>
    private static readonly CalendarKind CONST_GREGORIAN = new CalendarKind(0);

    private static readonly CalendarKind CONST_PERSIAN = new CalendarKind(1);

    private static readonly CalendarKind CONST_UNKNOWNVARIANT = new CalendarKind(2);
    private CalendarKind(int variant) : base() {
        this.variant = variant;
    }

    public static CalendarKind createGregorian() {
        return CONST_GREGORIAN;
    }

    public static CalendarKind createPersian() {
        return CONST_PERSIAN;
    }

    public static CalendarKind createUnknownVariant() {
        return CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Checks that the tag is one of the known variants; the branches are empty and only an
    /// unrecognised tag reaches the error.
    /// </summary>
    public virtual void match() {
        if (isGregorian()) {
        } else if (isPersian()) {
        } else if (isUnknownVariant()) {
        } else {
            throw Err.errM(this);
        }
    }

    public virtual bool isGregorian() {
        return variant == 0;
    }

    public virtual bool isPersian() {
        return variant == 1;
    }

    public virtual bool isUnknownVariant() {
        return variant == 2;
    }

    public override string ToString() {
        if (isGregorian()) {
            return "gregorian";
        }
        if (isPersian()) {
            return "persian";
        }
        if (isUnknownVariant()) {
            return "unknownVariant";
        }
        // Reached only if the tag is outside 0 to 2, which the private constructor and the three
        // constants do not produce.
        throw SchemaException.err();
    }

    public virtual bool eq(CalendarKind obj) {
        return obj != null && variant == obj.variant;
    }

    public override bool Equals(object obj) {
        return obj is CalendarKind && eq((CalendarKind) obj);
    }

    public override int GetHashCode() {
        // XOR binds looser than plus, so gregorian hashes as 0*(0-79)+1601 = 1601 XOR TYPE_HASH,
        // persian as 1*(-78)+1601 = 1523 XOR TYPE_HASH.
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new TraverserImpl(this));
    }

    /// <summary>
    /// Exposes the value to generic traversal as a bare variant name; tryGetValue is null because
    /// no variant carries a payload.
    /// </summary>
    private class TraverserImpl : VariantTraverser {
        private readonly CalendarKind that_;
        public virtual SchemaTraverser tryGetValue() {
            return null;
        }

        public virtual string getVariantName() {
            if (that_.isGregorian()) {
                return "gregorian";
            }
            if (that_.isPersian()) {
                return "persian";
            }
            if (that_.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }

        public TraverserImpl(CalendarKind arg0) : base() {
            that_ = arg0;
        }
    }

    public static Constr constructor() {
        return new Constr();
    }

    public class Constr {
        /// <summary>
        /// Minus one means no variant has been chosen yet; 0 to 2 follow the tag numbering.
        /// </summary>
        private int chosen_ = -1;
        private CalendarKind resultOrNull_ = null;
        public Constr() : base() {
        }

        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new ConstrImpl(this));
        }

        private class ConstrImpl : VariantConstr {
            private readonly CalendarKind.Constr that_;
            public virtual UntypedConstr typedVariantConstr(string variantName) {
                throw SchemaException.err();
            }

            public virtual void untypedVariantConstr(string variantName) {
                // A second variant choice on the same Constr fails here, so each builder accepts
                // exactly one name.
                SchemaException.ensure(that_.chosen_ == -1);
                if (StringImpl.equals(variantName, "gregorian")) {
                    that_.chosen_ = 0;
                } else if (StringImpl.equals(variantName, "persian")) {
                    that_.chosen_ = 1;
                } else if (StringImpl.equals(variantName, "unknownVariant")) {
                    that_.chosen_ = 2;
                } else {
                    throw SchemaException.err();
                }
            }

            public virtual void done() {
                // Calling done twice fails; an unknown name was already rejected, so the default
                // case means no variant was chosen.
                SchemaException.ensure(that_.resultOrNull_ == null);
                switch (that_.chosen_) {
                    case 0:
                        that_.resultOrNull_ = CalendarKind.createGregorian();
                        break;
                    case 1:
                        that_.resultOrNull_ = CalendarKind.createPersian();
                        break;
                    case 2:
                        that_.resultOrNull_ = CalendarKind.createUnknownVariant();
                        break;
                    default:
                        throw SchemaException.err();
                }
            }

            public ConstrImpl(CalendarKind.Constr arg0) : base() {
                that_ = arg0;
            }
        }

        /// <summary>
        /// Fails unless done has run, so dispose must come last in the build sequence.
        /// </summary>
        public virtual CalendarKind dispose() {
            SchemaException.ensure(resultOrNull_ != null);
            return resultOrNull_;
        }
    }
}
}
