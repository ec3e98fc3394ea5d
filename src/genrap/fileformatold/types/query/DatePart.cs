/*
 * Models ten date units, from year to milis, as immutable singletons told apart only by an integer
 * variant from 0 to 9. Callers get instances from the create methods, test them with the is
 * methods and print them by name; equality and hashing look only at the variant. TraverserImpl
 * exposes the variant name for generic reading. Constr rebuilds an instance from that name in
 * three steps: untypedVariantConstr records the choice, done maps it to the shared singleton, and
 * dispose hands the singleton back.
 */
namespace genrap.fileformatold.types.query {

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;
using EntityRef = genrap.fileformatold.types.erschema.EntityRef;
using ocean.common;
using SchemaException = schema.runtime.err.SchemaException;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DatePart : ImmObject {

    public static readonly Schema SCHEMA = new Schema(typeof(DatePart));
    public const System.String TYPE_NAME = "DatePart";

    /// <summary>
    /// XORed into every hash code computed by GetHashCode.
    /// </summary>
    private const int TYPE_HASH = 1857266913;

    /// <summary>
    /// Holds a code from 0 to 9, one per unit. The same codes are used by the create methods, the
    /// is tests and Constr.chosen, so they must stay in step.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// The private constructor is called only from these fields, so each unit has exactly one
    /// instance, and the create methods return it without allocating.
    /// </summary>
    private static readonly DatePart CONST_YEAR = new DatePart(0);
    private static readonly DatePart CONST_QUARTER = new DatePart(1);
    private static readonly DatePart CONST_MONTH = new DatePart(2);
    private static readonly DatePart CONST_DAYOFYEAR = new DatePart(3);
    private static readonly DatePart CONST_DAY = new DatePart(4);
    private static readonly DatePart CONST_WEEK = new DatePart(5);
    private static readonly DatePart CONST_HOUR = new DatePart(6);
    private static readonly DatePart CONST_MINUTE = new DatePart(7);
    private static readonly DatePart CONST_SECOND = new DatePart(8);
    private static readonly DatePart CONST_MILIS = new DatePart(9);

    private DatePart(int variant) {
        this.variant = variant;
    }

    public  static DatePart createYear() {
        return CONST_YEAR;
    }

    public  static DatePart createQuarter() {
        return CONST_QUARTER;
    }

    public  static DatePart createMonth() {
        return CONST_MONTH;
    }

    public  static DatePart createDayofyear() {
        return CONST_DAYOFYEAR;
    }

    public  static DatePart createDay() {
        return CONST_DAY;
    }

    public  static DatePart createWeek() {
        return CONST_WEEK;
    }

    public  static DatePart createHour() {
        return CONST_HOUR;
    }

    public  static DatePart createMinute() {
        return CONST_MINUTE;
    }

    public  static DatePart createSecond() {
        return CONST_SECOND;
    }

    public  static DatePart createMilis() {
        return CONST_MILIS;
    }

    /// <summary>
    /// Walks the is tests in order. The empty branches do nothing; Err.errM is thrown only when
    /// variant matches none of the ten codes.
    /// </summary>
    public virtual void  match() {
        if (isYear()) {
        }
        else if (isQuarter()) {
        }
        else if (isMonth()) {
        }
        else if (isDayofyear()) {
        }
        else if (isDay()) {
        }
        else if (isWeek()) {
        }
        else if (isHour()) {
        }
        else if (isMinute()) {
        }
        else if (isSecond()) {
        }
        else if (isMilis()) {
        }
        else {
            throw Err.errM(this);
        }
    }

    /// <summary>
    /// Each is test compares variant to one fixed code; at most one of them is true for a given
    /// instance.
    /// </summary>
    public virtual bool isYear() {
        return variant == 0;
    }

    public virtual bool isQuarter() {
        return variant == 1;
    }

    public virtual bool isMonth() {
        return variant == 2;
    }

    public virtual bool isDayofyear() {
        return variant == 3;
    }

    public virtual bool isDay() {
        return variant == 4;
    }

    public virtual bool isWeek() {
        return variant == 5;
    }

    public virtual bool isHour() {
        return variant == 6;
    }

    public virtual bool isMinute() {
        return variant == 7;
    }

    public virtual bool isSecond() {
        return variant == 8;
    }

    public virtual bool isMilis() {
        return variant == 9;
    }

    /// <summary>
    /// Returns the lowercase unit name. getVariantName returns these same strings and
    /// untypedVariantConstr accepts them, so a printed name can be fed back through Constr.
    /// </summary>
    public override System.String ToString() {
        if (isYear()) {
            return "year";
        }
        else if (isQuarter()) {
            return "quarter";
        }
        else if (isMonth()) {
            return "month";
        }
        else if (isDayofyear()) {
            return "dayofyear";
        }
        else if (isDay()) {
            return "day";
        }
        else if (isWeek()) {
            return "week";
        }
        else if (isHour()) {
            return "hour";
        }
        else if (isMinute()) {
            return "minute";
        }
        else if (isSecond()) {
            return "second";
        }
        else if (isMilis()) {
            return "milis";
        }
        else {
            throw SchemaException.err();
        }
    }

    /// <summary>
    /// A null argument gives false; otherwise only the variant codes are compared. Because every
    /// unit is a singleton, equal values are also the same reference.
    /// </summary>
    public virtual bool eq(DatePart obj) {
        if (obj == null) {
            return false;
        }
        return variant == obj.variant;
    }

    /// <summary>
    /// The is test makes null and non-DatePart arguments return false before eq is reached.
    /// </summary>
    public override System.Boolean Equals(System.Object obj) {
        return obj is DatePart && eq((DatePart)obj);
    }

    /// <summary>
    /// Since + binds tighter than ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH. For month,
    /// variant 2 gives 2*(-77)+1601 = 1447, which is then XORed with TYPE_HASH; for year, variant 0
    /// gives 1601 ^ TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    /// <summary>
    /// Wraps a fresh TraverserImpl view of this instance; no state is copied.
    /// </summary>
    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new TraverserImpl(this));
    }

    [JavaFlags(25)]
    public static DatePart.Constr constructor() {
        return new DatePart.Constr();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [JavaFlags(32)]
    [InnerAttribute]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    public class TraverserImpl : VariantTraverser {

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private readonly DatePart datePart;

        /// <summary>
        /// Returns null because no DatePart variant carries a nested value to traverse.
        /// </summary>
        public virtual SchemaTraverser tryGetValue() {
            return null;
        }

        /// <summary>
        /// Gives the same name for each variant as ToString does.
        /// </summary>
        public virtual System.String getVariantName() {
            if (datePart.isYear()) {
                return "year";
            }
            else if (datePart.isQuarter()) {
                return "quarter";
            }
            else if (datePart.isMonth()) {
                return "month";
            }
            else if (datePart.isDayofyear()) {
                return "dayofyear";
            }
            else if (datePart.isDay()) {
                return "day";
            }
            else if (datePart.isWeek()) {
                return "week";
            }
            else if (datePart.isHour()) {
                return "hour";
            }
            else if (datePart.isMinute()) {
                return "minute";
            }
            else if (datePart.isSecond()) {
                return "second";
            }
            else if (datePart.isMilis()) {
                return "milis";
            }
            else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// The field is assigned first; a null argument then throws NullReferenceException from the
        /// GetType call, so a traverser over null cannot be built.
        /// </summary>
        public TraverserImpl(DatePart a) {
            datePart = a;
            if (a == null) {
                a.GetType();
            }
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override System.String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }

    [JavaFlags(41)]
    public class Constr {

        private int chosen;

        private DatePart resultOrNull;

        [JavaFlags(2)]
        public Constr() {
            chosen = -1;
            resultOrNull = null;
        }

        /// <summary>
        /// Each call makes a new VariantConstrImpl, but all of them share and change this Constr's
        /// chosen and resultOrNull.
        /// </summary>
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new VariantConstrImpl(this));
        }

        /// <summary>
        /// Fails through SchemaException.ensure unless done has already run. After that, repeated
        /// calls return the same singleton.
        /// </summary>
        public virtual DatePart dispose() {
            SchemaException.ensure(resultOrNull != null);
            return resultOrNull;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override System.String ToString() {
            return ObjectImpl.jloToString(this);
        }

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
        public class VariantConstrImpl : VariantConstr {

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private readonly DatePart.Constr constr;

            /// <summary>
            /// Always throws, because no DatePart variant takes a nested value; callers must use
            /// untypedVariantConstr.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(System.String variantName) {
                throw SchemaException.err();
            }

            /// <summary>
            /// The ensure accepts only the first choice, so a second call fails. Names are matched
            /// exactly: for example, "week" sets chosen to 5. An unknown name throws and leaves
            /// chosen at -1.
            /// </summary>
            public virtual void untypedVariantConstr(System.String variantName) {
                SchemaException.ensure(constr.chosen == -1);
                if (StringImpl.equals(variantName, "year")) {
                    constr.chosen = 0;
                }
                else if (StringImpl.equals(variantName, "quarter")) {
                    constr.chosen = 1;
                }
                else if (StringImpl.equals(variantName, "month")) {
                    constr.chosen = 2;
                }
                else if (StringImpl.equals(variantName, "dayofyear")) {
                    constr.chosen = 3;
                }
                else if (StringImpl.equals(variantName, "day")) {
                    constr.chosen = 4;
                }
                else if (StringImpl.equals(variantName, "week")) {
                    constr.chosen = 5;
                }
                else if (StringImpl.equals(variantName, "hour")) {
                    constr.chosen = 6;
                }
                else if (StringImpl.equals(variantName, "minute")) {
                    constr.chosen = 7;
                }
                else if (StringImpl.equals(variantName, "second")) {
                    constr.chosen = 8;
                }
                else if (StringImpl.equals(variantName, "milis")) {
                    constr.chosen = 9;
                }
                else {
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// The ensure makes a second done fail. The recorded code is mapped to its singleton,
            /// so "dayofyear" (3) yields the same instance as createDayofyear. If no name was
            /// chosen, -1 reaches default and throws.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(constr.resultOrNull == null);
                switch (constr.chosen) {
                case 0: 
                    constr.resultOrNull = createYear();
                    break;
                case 1: 
                    constr.resultOrNull = createQuarter();
                    break;
                case 2: 
                    constr.resultOrNull = createMonth();
                    break;
                case 3: 
                    constr.resultOrNull = createDayofyear();
                    break;
                case 4: 
                    constr.resultOrNull = createDay();
                    break;
                case 5: 
                    constr.resultOrNull = createWeek();
                    break;
                case 6: 
                    constr.resultOrNull = createHour();
                    break;
                case 7: 
                    constr.resultOrNull = createMinute();
                    break;
                case 8: 
                    constr.resultOrNull = createSecond();
                    break;
                case 9: 
                    constr.resultOrNull = createMilis();
                    break;
                default: 
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// A null builder throws NullReferenceException from GetType here rather than later,
            /// when chosen is read.
            /// </summary>
            public VariantConstrImpl(DatePart.Constr a) {
                constr = a;
                if (a == null) {
                    a.GetType();
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}}
