/*
 * Represents one unary operation as a number from 0 to 32 plus, for datePart only, a DatePart
 * payload, and converts it to and from the generic schema form. Payload-free kinds are shared
 * static instances handed out by the create methods, while createDatePart builds a new object
 * around its value; the is methods compare the number, and ToString, match, matchUnpack and
 * KindTraverser are chains of those tests in ascending order. Constr runs the opposite direction:
 * a caller picks one name through ConstrVariant, fills the nested DatePart builder when that name
 * is datePart, calls done, and then dispose. KindTraverser supplies the name and any nested
 * traverser that Constr needs to rebuild an equal kind.
 */
using System;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.expr
{
    /// <summary>
    /// An immutable tagged union of the unary operations. The integer variant selects the
    /// operation, 0 through 32, and only datePart (7) carries a payload. The numbers, names and
    /// branch order below must be kept consistent across the is methods, ToString, Constr and
    /// KindTraverser.
    /// </summary>
    public class UnaryExprKind : ImmObject
    {
        /// <summary>
        /// Initialized once, during type initialization, from this class's runtime type, so every
        /// caller that asks for the schema of this type gets the same object.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(UnaryExprKind));
        public const string TYPE_NAME = "UnaryExprKind";
        /// <summary>
        /// Being a const, it is compiled into GetHashCode at each use, so changing it changes the
        /// hash of every kind without touching any instance.
        /// </summary>
        private const int TYPE_HASH = 1487967576;
        /// <summary>
        /// Not readonly, because GetHashCode fills it in after construction. Both constructors
        /// start it at 0, the value that means the hash has not been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// Each payload-free variant has exactly one instance, created at type initialization with
        /// the payload-free constructor. Because the create methods return these, two payload-free
        /// kinds with the same number obtained through them are always the same reference.
        /// </summary>
        private static readonly UnaryExprKind CONST_NEG = new UnaryExprKind(0);
        private static readonly UnaryExprKind CONST_NOT = new UnaryExprKind(1);
        private static readonly UnaryExprKind CONST_STRLEN = new UnaryExprKind(2);
        private static readonly UnaryExprKind CONST_TOSTRING = new UnaryExprKind(3);
        private static readonly UnaryExprKind CONST_ROUND = new UnaryExprKind(4);
        private static readonly UnaryExprKind CONST_TODECIMAL = new UnaryExprKind(5);
        private static readonly UnaryExprKind CONST_TOINTEGER = new UnaryExprKind(6);
        /// <summary>
        /// Number 7 is skipped in this list. datePart carries a value, so it has no shared
        /// instance, and createDatePart allocates one on each call instead.
        /// </summary>
        private static readonly UnaryExprKind CONST_ISNULL = new UnaryExprKind(8);
        private static readonly UnaryExprKind CONST_EXTRACTDATE = new UnaryExprKind(9);
        private static readonly UnaryExprKind CONST_EXTRACTTIME = new UnaryExprKind(10);
        private static readonly UnaryExprKind CONST_SQR = new UnaryExprKind(11);
        private static readonly UnaryExprKind CONST_CUBE = new UnaryExprKind(12);
        private static readonly UnaryExprKind CONST_EXP = new UnaryExprKind(13);
        private static readonly UnaryExprKind CONST_ABS = new UnaryExprKind(14);
        private static readonly UnaryExprKind CONST_LN = new UnaryExprKind(15);
        private static readonly UnaryExprKind CONST_LOG2 = new UnaryExprKind(16);
        private static readonly UnaryExprKind CONST_LOG10 = new UnaryExprKind(17);
        private static readonly UnaryExprKind CONST_SQRT = new UnaryExprKind(18);
        private static readonly UnaryExprKind CONST_CBRT = new UnaryExprKind(19);
        private static readonly UnaryExprKind CONST_SIGN = new UnaryExprKind(20);
        private static readonly UnaryExprKind CONST_SIN = new UnaryExprKind(21);
        private static readonly UnaryExprKind CONST_COS = new UnaryExprKind(22);
        private static readonly UnaryExprKind CONST_TAN = new UnaryExprKind(23);
        private static readonly UnaryExprKind CONST_COT = new UnaryExprKind(24);
        private static readonly UnaryExprKind CONST_TODEGREES = new UnaryExprKind(25);
        private static readonly UnaryExprKind CONST_TORADIANS = new UnaryExprKind(26);
        private static readonly UnaryExprKind CONST_TRIM = new UnaryExprKind(27);
        private static readonly UnaryExprKind CONST_LOWER = new UnaryExprKind(28);
        private static readonly UnaryExprKind CONST_UPPER = new UnaryExprKind(29);
        private static readonly UnaryExprKind CONST_FLOOR = new UnaryExprKind(30);
        /// <summary>
        /// After the gap at 7 the numbers run consecutively up to 31. Each number maps to one
        /// create method, one is method, one printed name and one case in done, and all four must
        /// change together.
        /// </summary>
        private static readonly UnaryExprKind CONST_CEIL = new UnaryExprKind(31);
        /// <summary>
        /// unknownVariant is an ordinary member with number 32. It is matched, printed and
        /// constructed like any other kind.
        /// </summary>
        private static readonly UnaryExprKind CONST_UNKNOWNVARIANT = new UnaryExprKind(32);
        /// <summary>
        /// The operation number that every is method compares against. It is readonly and set only
        /// in the two private constructors, so a kind never changes its operation after it is
        /// built.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Typed as object so that a single field can hold the payload. Only createDatePart passes
        /// a value, and asDatePart casts it back; for every other variant it stays null.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Only the static instances use this constructor. The create methods for payload-free
        /// variants hand out those shared instances instead of allocating.
        /// </summary>
        private UnaryExprKind(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            // A null value is what eq and GetHashCode read as the payload-free case, so this
            // constructor must never be used for datePart.
            this.value = null;
        }

        /// <summary>
        /// The payload constructor rejects null, so value is null only for the payload-free
        /// variants built by the other constructor.
        /// </summary>
        private UnaryExprKind(int variant, object value)
        {
            this.hash = 0;
            // The check runs before variant and value are assigned, so a null payload aborts
            // construction and no half-built instance is ever returned.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns the shared instance, so repeated calls give the same reference and allocate
        /// nothing. Every payload-free create method below follows this same pattern.
        /// </summary>
        public static UnaryExprKind createNeg()
        {
            return CONST_NEG;
        }

        public static UnaryExprKind createNot()
        {
            return CONST_NOT;
        }

        public static UnaryExprKind createStrLen()
        {
            return CONST_STRLEN;
        }

        public static UnaryExprKind createToString()
        {
            return CONST_TOSTRING;
        }

        public static UnaryExprKind createRound()
        {
            return CONST_ROUND;
        }

        public static UnaryExprKind createToDecimal()
        {
            return CONST_TODECIMAL;
        }

        public static UnaryExprKind createToInteger()
        {
            return CONST_TOINTEGER;
        }

        /// <summary>
        /// This is the only variant that allocates a new instance each time, because it carries a
        /// DatePart value. Variant number 7 must stay in step with isDatePart, the 7 in Constr and
        /// the datePart branch of done.
        /// </summary>
        public static UnaryExprKind createDatePart(DatePart value)
        {
            // A null DatePart is rejected by the payload constructor's ensure check.
            return new UnaryExprKind(7, value);
        }

        public static UnaryExprKind createIsNull()
        {
            return CONST_ISNULL;
        }

        public static UnaryExprKind createExtractDate()
        {
            return CONST_EXTRACTDATE;
        }

        public static UnaryExprKind createExtractTime()
        {
            return CONST_EXTRACTTIME;
        }

        public static UnaryExprKind createSqr()
        {
            return CONST_SQR;
        }

        public static UnaryExprKind createCube()
        {
            return CONST_CUBE;
        }

        public static UnaryExprKind createExp()
        {
            return CONST_EXP;
        }

        public static UnaryExprKind createAbs()
        {
            return CONST_ABS;
        }

        public static UnaryExprKind createLn()
        {
            return CONST_LN;
        }

        public static UnaryExprKind createLog2()
        {
            return CONST_LOG2;
        }

        public static UnaryExprKind createLog10()
        {
            return CONST_LOG10;
        }

        public static UnaryExprKind createSqrt()
        {
            return CONST_SQRT;
        }

        public static UnaryExprKind createCbrt()
        {
            return CONST_CBRT;
        }

        public static UnaryExprKind createSign()
        {
            return CONST_SIGN;
        }

        public static UnaryExprKind createSin()
        {
            return CONST_SIN;
        }

        public static UnaryExprKind createCos()
        {
            return CONST_COS;
        }

        public static UnaryExprKind createTan()
        {
            return CONST_TAN;
        }

        public static UnaryExprKind createCot()
        {
            return CONST_COT;
        }

        public static UnaryExprKind createToDegrees()
        {
            return CONST_TODEGREES;
        }

        public static UnaryExprKind createToRadians()
        {
            return CONST_TORADIANS;
        }

        public static UnaryExprKind createTrim()
        {
            return CONST_TRIM;
        }

        public static UnaryExprKind createLower()
        {
            return CONST_LOWER;
        }

        public static UnaryExprKind createUpper()
        {
            return CONST_UPPER;
        }

        public static UnaryExprKind createFloor()
        {
            return CONST_FLOOR;
        }

        public static UnaryExprKind createCeil()
        {
            return CONST_CEIL;
        }

        public static UnaryExprKind createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Each is method is a single integer comparison. For any number from 0 to 32 exactly one
        /// of them is true, and for any other number all of them are false.
        /// </summary>
        public virtual bool isNeg()
        {
            return (variant == 0);
        }

        public virtual bool isNot()
        {
            return (variant == 1);
        }

        public virtual bool isStrLen()
        {
            return (variant == 2);
        }

        public virtual bool isToString()
        {
            return (variant == 3);
        }

        public virtual bool isRound()
        {
            return (variant == 4);
        }

        public virtual bool isToDecimal()
        {
            return (variant == 5);
        }

        public virtual bool isToInteger()
        {
            return (variant == 6);
        }

        /// <summary>
        /// True for every instance built by createDatePart, whatever DatePart it carries. The
        /// payload is checked separately only when asDatePart runs.
        /// </summary>
        public virtual bool isDatePart()
        {
            return (variant == 7);
        }

        /// <summary>
        /// Calling this on any variant other than datePart fails the ensure check rather than
        /// returning null.
        /// </summary>
        public virtual DatePart asDatePart()
        {
            SchemaException.ensure(isDatePart());
            // The cast holds because the only path that sets variant 7 with a value is
            // createDatePart, which takes a DatePart.
            return (DatePart)value;
        }

        public virtual bool isIsNull()
        {
            return (variant == 8);
        }

        public virtual bool isExtractDate()
        {
            return (variant == 9);
        }

        public virtual bool isExtractTime()
        {
            return (variant == 10);
        }

        public virtual bool isSqr()
        {
            return (variant == 11);
        }

        public virtual bool isCube()
        {
            return (variant == 12);
        }

        public virtual bool isExp()
        {
            return (variant == 13);
        }

        public virtual bool isAbs()
        {
            return (variant == 14);
        }

        public virtual bool isLn()
        {
            return (variant == 15);
        }

        public virtual bool isLog2()
        {
            return (variant == 16);
        }

        public virtual bool isLog10()
        {
            return (variant == 17);
        }

        public virtual bool isSqrt()
        {
            return (variant == 18);
        }

        public virtual bool isCbrt()
        {
            return (variant == 19);
        }

        public virtual bool isSign()
        {
            return (variant == 20);
        }

        public virtual bool isSin()
        {
            return (variant == 21);
        }

        public virtual bool isCos()
        {
            return (variant == 22);
        }

        public virtual bool isTan()
        {
            return (variant == 23);
        }

        public virtual bool isCot()
        {
            return (variant == 24);
        }

        public virtual bool isToDegrees()
        {
            return (variant == 25);
        }

        public virtual bool isToRadians()
        {
            return (variant == 26);
        }

        public virtual bool isTrim()
        {
            return (variant == 27);
        }

        public virtual bool isLower()
        {
            return (variant == 28);
        }

        public virtual bool isUpper()
        {
            return (variant == 29);
        }

        public virtual bool isFloor()
        {
            return (variant == 30);
        }

        public virtual bool isCeil()
        {
            return (variant == 31);
        }

        /// <summary>
        /// 32 is the highest number in use. A number above it, or below 0, makes every is method
        /// false, which is the condition the throwing branches test for.
        /// </summary>
        public virtual bool isUnknownVariant()
        {
            return (variant == 32);
        }

        /// <summary>
        /// Returns normally for every valid kind and has no other effect, so calling it works as a
        /// check that the number is in range.
        /// </summary>
        public virtual void match()
        {
            // This accepts exactly the 33 variant numbers 0 to 32 and throws for anything else. A
            // new variant has to be added to this chain as well as to the is methods.
            bool known = this.isNeg() || this.isNot() || this.isStrLen() || this.isToString()
                || this.isRound() || this.isToDecimal() || this.isToInteger() || this.isDatePart()
                || this.isIsNull() || this.isExtractDate() || this.isExtractTime() || this.isSqr()
                || this.isCube() || this.isExp() || this.isAbs() || this.isLn()
                || this.isLog2() || this.isLog10() || this.isSqrt() || this.isCbrt()
                || this.isSign() || this.isSin() || this.isCos() || this.isTan()
                || this.isCot() || this.isToDegrees() || this.isToRadians() || this.isTrim()
                || this.isLower() || this.isUpper() || this.isFloor() || this.isCeil()
                || this.isUnknownVariant();
            // known is false only when variant lies outside 0 to 32. The shown constructors are
            // reached only with numbers in that range, so for kinds built here this branch does
            // not run. Err.errM is given the instance itself.
            if (!known)
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// This works like match but also reads the datePart payload through asDatePart. That
        /// checks that the variant and its value agree before returning.
        /// </summary>
        public virtual void matchUnpack()
        {
            // Variants 0 to 6 carry no payload, so there is nothing to unpack and the method
            // returns at once.
            if (this.isNeg() || this.isNot() || this.isStrLen() || this.isToString()
                || this.isRound() || this.isToDecimal() || this.isToInteger())
            {
                return;
            }
            // Tested on its own, between the two payload-free groups, because datePart is the only
            // variant whose payload is read.
            if (this.isDatePart())
            {
                // The result is discarded. The call exists only for its ensure check on the
                // variant.
                this.asDatePart();
                return;
            }
            // The remaining numbers, 8 to 32, are payload-free like 0 to 6. Splitting them into
            // two groups keeps the tests in ascending order around datePart at 7.
            bool known = this.isIsNull() || this.isExtractDate() || this.isExtractTime() || this.isSqr()
                || this.isCube() || this.isExp() || this.isAbs() || this.isLn()
                || this.isLog2() || this.isLog10() || this.isSqrt() || this.isCbrt()
                || this.isSign() || this.isSin() || this.isCos() || this.isTan()
                || this.isCot() || this.isToDegrees() || this.isToRadians() || this.isTrim()
                || this.isLower() || this.isUpper() || this.isFloor() || this.isCeil()
                || this.isUnknownVariant();
            if (!known)
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// The names here are the same strings that Constr accepts and that KindTraverser reports.
        /// Changing one name means changing all three places, or round-tripping by name breaks.
        /// </summary>
        public override string ToString()
        {
            // Tests run in ascending variant order. Since exactly one is method can be true, the
            // order does not change the result, only how many comparisons run: ceil (31), for
            // example, is found on the 32nd test.
            if (this.isNeg())
            {
                return "neg";
            }
            else if (this.isNot())
            {
                return "not";
            }
            else if (this.isStrLen())
            {
                return "strLen";
            }
            else if (this.isToString())
            {
                return "toString";
            }
            else if (this.isRound())
            {
                return "round";
            }
            else if (this.isToDecimal())
            {
                return "toDecimal";
            }
            else if (this.isToInteger())
            {
                return "toInteger";
            }
            else if (this.isDatePart())
            {
                // The DatePart is appended as an object, so its own ToString supplies the text
                // between the parentheses, for example "datePart(...)".
                return new StringBuffer().append("datePart(").append((object)this.asDatePart()).append(")").ToString();
            }
            else if (this.isIsNull())
            {
                return "isNull";
            }
            else if (this.isExtractDate())
            {
                return "extractDate";
            }
            else if (this.isExtractTime())
            {
                return "extractTime";
            }
            else if (this.isSqr())
            {
                return "sqr";
            }
            else if (this.isCube())
            {
                return "cube";
            }
            else if (this.isExp())
            {
                return "exp";
            }
            else if (this.isAbs())
            {
                return "abs";
            }
            else if (this.isLn())
            {
                return "ln";
            }
            else if (this.isLog2())
            {
                return "log2";
            }
            else if (this.isLog10())
            {
                return "log10";
            }
            else if (this.isSqrt())
            {
                return "sqrt";
            }
            else if (this.isCbrt())
            {
                return "cbrt";
            }
            else if (this.isSign())
            {
                return "sign";
            }
            else if (this.isSin())
            {
                return "sin";
            }
            else if (this.isCos())
            {
                return "cos";
            }
            else if (this.isTan())
            {
                return "tan";
            }
            else if (this.isCot())
            {
                return "cot";
            }
            else if (this.isToDegrees())
            {
                return "toDegrees";
            }
            else if (this.isToRadians())
            {
                return "toRadians";
            }
            else if (this.isTrim())
            {
                return "trim";
            }
            else if (this.isLower())
            {
                return "lower";
            }
            else if (this.isUpper())
            {
                return "upper";
            }
            else if (this.isFloor())
            {
                return "floor";
            }
            else if (this.isCeil())
            {
                return "ceil";
            }
            else if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            else
            {
                // This is reached only if variant falls outside 0 to 32, which the shown
                // constructors and create methods never produce.
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// The typed comparison that Equals delegates to. Callers that already hold a UnaryExprKind
        /// can call it directly and skip the type test.
        /// </summary>
        public virtual bool eq(UnaryExprKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            else if (this.variant != obj.variant)
            {
                return false;
            }
            else if (this.value == null)
            {
                // Only datePart carries a value, so after the variant check this branch covers all
                // payload-free variants.
                return (obj.value == null);
            }
            else
            {
                // Payloads are compared with Equals, so two datePart kinds made from separate but
                // equal DatePart values compare equal. Every other variant is a shared singleton
                // with no payload.
                return (obj.value != null) && this.value.Equals(obj.value);
            }
        }

        public override bool Equals(object obj)
        {
            // A null argument fails the type test and returns false here, so Equals never passes
            // null into eq.
            if (!(obj is UnaryExprKind))
            {
                return false;
            }
            else
            {
                return this.eq((UnaryExprKind)obj);
            }
        }

        /// <summary>
        /// The result is built only from variant and value, the same two fields that eq compares,
        /// so it can never depend on anything eq ignores.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is computed lazily and cached in a non-volatile field. Two threads may both
            // compute it, but they store the same value because the object is immutable.
            if (this.hash != 0)
            {
                // The cached value is returned without recomputation. It is never 0 once stored,
                // because of the replacement made at the end of the else branch.
                return this.hash;
            }
            else
            {
                // The quadratic mixes the variant number into a base value. For example, variant 0
                // gives 0 * (0 - 79) + 1601 = 1601, and variant 7 (datePart) gives 7 * (7 - 79) +
                // 1601 = 1097.
                int result = (this.variant * (this.variant - 79)) + 1601;
                // Only datePart reaches this branch, because only the payload constructor sets
                // value.
                if (this.value != null)
                {
                    // The payload's own hash takes the place of the TYPE_HASH mask, so a datePart
                    // hash depends on both its base value 1097 and the DatePart it carries.
                    object current = this.value;
                    // String payloads are hashed with the J# string hash rather than the .NET one,
                    // so the result matches the Java-side string hash.
                    result = result ^ ((!(current is string)) ? current.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)current));
                }
                else
                {
                    // Variants with no payload are XORed with TYPE_HASH instead, which keeps their
                    // hashes apart from payload-carrying values that happen to hash to zero.
                    result = result ^ UnaryExprKind.TYPE_HASH;
                }
                // Zero marks the hash as not yet computed, so a computed result of zero is
                // replaced by TYPE_HASH. Otherwise that value would be recomputed on every call
                // instead of being cached.
                this.hash = (result != 0) ? result : UnaryExprKind.TYPE_HASH;
                return this.hash;
            }
        }

        public virtual SchemaTraverser traverser()
        {
            // Each call wraps this instance in a new traverser. The traverser only reads from the
            // instance.
            return new SchemaTraverser(new KindTraverser(this));
        }

        /// <summary>
        /// Returns a new builder on each call. A builder can hold only one selection and one
        /// result, so each kind that is read needs its own builder.
        /// </summary>
        public static UnaryExprKind.Constr constructor()
        {
            return new UnaryExprKind.Constr();
        }

        /// <summary>
        /// A one-shot builder used by generic schema code. Pick exactly one variant by name, call
        /// done on the variant object once, and then call dispose to get the result.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Set only when datePart is selected, and read only by case 7 of done. It stays null
            /// for every payload-free choice.
            /// </summary>
            private DatePart.Constr datePartConstr;
            /// <summary>
            /// The selected variant number, or -1 before any selection. A selection attempt with an
            /// unknown name throws before assigning, so chosen stays -1 and another name can still
            /// be tried.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Non-null only after done succeeds. done requires it to be null and dispose requires
            /// it to be non-null, which fixes the order as done first, then dispose.
            /// </summary>
            private UnaryExprKind resultOrNull;

            public Constr()
            {
                this.datePartConstr = null;
                // -1 means no variant has been chosen yet. Both selection methods require this
                // value, so a second selection fails.
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /// <summary>
            /// Each call wraps this same builder, so selections made through any of these wrappers
            /// are stored here and seen by all the others.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ConstrVariant(this));
            }

            /// <summary>
            /// This fails if done has not yet produced a result. Calling it again returns the same
            /// instance.
            /// </summary>
            public virtual UnaryExprKind dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                // For payload-free variants the stored result is itself the shared static
                // instance, so dispose returns the same reference that the matching create method
                // returns.
                return this.resultOrNull;
            }

            /// <summary>
            /// The adapter that generic schema code drives. It keeps no state of its own and writes
            /// each choice into its owner builder.
            /// </summary>
            public class ConstrVariant : VariantConstr
            {
                private UnaryExprKind.Constr owner;

                /// <summary>
                /// Only datePart takes a nested value, so it is the only name accepted here.
                /// Payload-free names must go through untypedVariantConstr, and any other name
                /// throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    // A second selection fails here whether the first one went through this method
                    // or through untypedVariantConstr, since both of them set chosen.
                    SchemaException.ensure(this.owner.chosen == -1);
                    // The static String.Equals is ordinal and case-sensitive, so "DatePart", or a
                    // null name, compares unequal and ends in the throw below.
                    if (global::System.String.Equals(variantName, "datePart"))
                    {
                        // The only place that sets chosen to 7. It also assigns datePartConstr in
                        // the same call, which case 7 of done then reads.
                        this.owner.chosen = 7;
                        // The nested DatePart builder is returned to the caller to fill in. It has
                        // to be completed before done, because done reads its result through
                        // dispose.
                        this.owner.datePartConstr = DatePart.constructor();
                        // The caller fills the nested DatePart through this untyped view and
                        // finishes it before calling done on this variant object.
                        return this.owner.datePartConstr.asUntyped();
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// This accepts every payload-free variant name and maps it to its variant number.
                /// "datePart" is not accepted here and throws, because it needs a value.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    // The same guard as in typedVariantConstr, allowing at most one selection per
                    // builder.
                    SchemaException.ensure(this.owner.chosen == -1);
                    // Names are matched exactly, in variant order, so "sqr" cannot match "sqrt".
                    // For example, "sqrt" matches on the 18th comparison and sets chosen to 18.
                    if (global::System.String.Equals(variantName, "neg"))
                    {
                        this.owner.chosen = 0;
                    }
                    else if (global::System.String.Equals(variantName, "not"))
                    {
                        this.owner.chosen = 1;
                    }
                    else if (global::System.String.Equals(variantName, "strLen"))
                    {
                        this.owner.chosen = 2;
                    }
                    else if (global::System.String.Equals(variantName, "toString"))
                    {
                        this.owner.chosen = 3;
                    }
                    else if (global::System.String.Equals(variantName, "round"))
                    {
                        this.owner.chosen = 4;
                    }
                    else if (global::System.String.Equals(variantName, "toDecimal"))
                    {
                        this.owner.chosen = 5;
                    }
                    else if (global::System.String.Equals(variantName, "toInteger"))
                    {
                        this.owner.chosen = 6;
                    }
                    else if (global::System.String.Equals(variantName, "isNull"))
                    {
                        // Up to toInteger each number is one less than the name's place in this
                        // chain. From isNull onward the number equals the place, because
                        // datePart's 7 is handled by typedVariantConstr.
                        this.owner.chosen = 8;
                    }
                    else if (global::System.String.Equals(variantName, "extractDate"))
                    {
                        this.owner.chosen = 9;
                    }
                    else if (global::System.String.Equals(variantName, "extractTime"))
                    {
                        this.owner.chosen = 10;
                    }
                    else if (global::System.String.Equals(variantName, "sqr"))
                    {
                        this.owner.chosen = 11;
                    }
                    else if (global::System.String.Equals(variantName, "cube"))
                    {
                        this.owner.chosen = 12;
                    }
                    else if (global::System.String.Equals(variantName, "exp"))
                    {
                        this.owner.chosen = 13;
                    }
                    else if (global::System.String.Equals(variantName, "abs"))
                    {
                        this.owner.chosen = 14;
                    }
                    else if (global::System.String.Equals(variantName, "ln"))
                    {
                        this.owner.chosen = 15;
                    }
                    else if (global::System.String.Equals(variantName, "log2"))
                    {
                        this.owner.chosen = 16;
                    }
                    else if (global::System.String.Equals(variantName, "log10"))
                    {
                        this.owner.chosen = 17;
                    }
                    else if (global::System.String.Equals(variantName, "sqrt"))
                    {
                        this.owner.chosen = 18;
                    }
                    else if (global::System.String.Equals(variantName, "cbrt"))
                    {
                        this.owner.chosen = 19;
                    }
                    else if (global::System.String.Equals(variantName, "sign"))
                    {
                        this.owner.chosen = 20;
                    }
                    else if (global::System.String.Equals(variantName, "sin"))
                    {
                        this.owner.chosen = 21;
                    }
                    else if (global::System.String.Equals(variantName, "cos"))
                    {
                        this.owner.chosen = 22;
                    }
                    else if (global::System.String.Equals(variantName, "tan"))
                    {
                        this.owner.chosen = 23;
                    }
                    else if (global::System.String.Equals(variantName, "cot"))
                    {
                        this.owner.chosen = 24;
                    }
                    else if (global::System.String.Equals(variantName, "toDegrees"))
                    {
                        this.owner.chosen = 25;
                    }
                    else if (global::System.String.Equals(variantName, "toRadians"))
                    {
                        this.owner.chosen = 26;
                    }
                    else if (global::System.String.Equals(variantName, "trim"))
                    {
                        this.owner.chosen = 27;
                    }
                    else if (global::System.String.Equals(variantName, "lower"))
                    {
                        this.owner.chosen = 28;
                    }
                    else if (global::System.String.Equals(variantName, "upper"))
                    {
                        this.owner.chosen = 29;
                    }
                    else if (global::System.String.Equals(variantName, "floor"))
                    {
                        this.owner.chosen = 30;
                    }
                    else if (global::System.String.Equals(variantName, "ceil"))
                    {
                        this.owner.chosen = 31;
                    }
                    else if (global::System.String.Equals(variantName, "unknownVariant"))
                    {
                        this.owner.chosen = 32;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// This builds the result from the chosen number. It fails if done has already run,
                /// and it throws when nothing was chosen (-1). The case numbers must match those
                /// set in the two selection methods.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    // The result is assigned only inside a case that succeeds, so when the switch
                    // throws, resultOrNull stays null and dispose keeps failing.
                    switch (this.owner.chosen)
                    {
                    case 0:
                        this.owner.resultOrNull = UnaryExprKind.createNeg();
                        break;
                    case 1:
                        this.owner.resultOrNull = UnaryExprKind.createNot();
                        break;
                    case 2:
                        this.owner.resultOrNull = UnaryExprKind.createStrLen();
                        break;
                    case 3:
                        this.owner.resultOrNull = UnaryExprKind.createToString();
                        break;
                    case 4:
                        this.owner.resultOrNull = UnaryExprKind.createRound();
                        break;
                    case 5:
                        this.owner.resultOrNull = UnaryExprKind.createToDecimal();
                        break;
                    case 6:
                        this.owner.resultOrNull = UnaryExprKind.createToInteger();
                        break;
                    // The DatePart that the nested builder produces is passed through
                    // createDatePart, whose constructor rejects a null payload, so a null result
                    // cannot become a datePart kind.
                    case 7:
                        // This case fails here if the nested DatePart builder was never finished.
                        this.owner.resultOrNull = UnaryExprKind.createDatePart(this.owner.datePartConstr.dispose());
                        break;
                    case 8:
                        this.owner.resultOrNull = UnaryExprKind.createIsNull();
                        break;
                    case 9:
                        this.owner.resultOrNull = UnaryExprKind.createExtractDate();
                        break;
                    case 10:
                        this.owner.resultOrNull = UnaryExprKind.createExtractTime();
                        break;
                    case 11:
                        this.owner.resultOrNull = UnaryExprKind.createSqr();
                        break;
                    case 12:
                        this.owner.resultOrNull = UnaryExprKind.createCube();
                        break;
                    case 13:
                        this.owner.resultOrNull = UnaryExprKind.createExp();
                        break;
                    case 14:
                        this.owner.resultOrNull = UnaryExprKind.createAbs();
                        break;
                    case 15:
                        this.owner.resultOrNull = UnaryExprKind.createLn();
                        break;
                    case 16:
                        this.owner.resultOrNull = UnaryExprKind.createLog2();
                        break;
                    case 17:
                        this.owner.resultOrNull = UnaryExprKind.createLog10();
                        break;
                    // Worked path: the name "sqrt" sets chosen to 18, this case stores CONST_SQRT,
                    // and so two separate builders both given "sqrt" dispose to the very same
                    // reference.
                    case 18:
                        this.owner.resultOrNull = UnaryExprKind.createSqrt();
                        break;
                    case 19:
                        this.owner.resultOrNull = UnaryExprKind.createCbrt();
                        break;
                    case 20:
                        this.owner.resultOrNull = UnaryExprKind.createSign();
                        break;
                    case 21:
                        this.owner.resultOrNull = UnaryExprKind.createSin();
                        break;
                    case 22:
                        this.owner.resultOrNull = UnaryExprKind.createCos();
                        break;
                    case 23:
                        this.owner.resultOrNull = UnaryExprKind.createTan();
                        break;
                    case 24:
                        this.owner.resultOrNull = UnaryExprKind.createCot();
                        break;
                    case 25:
                        this.owner.resultOrNull = UnaryExprKind.createToDegrees();
                        break;
                    case 26:
                        this.owner.resultOrNull = UnaryExprKind.createToRadians();
                        break;
                    case 27:
                        this.owner.resultOrNull = UnaryExprKind.createTrim();
                        break;
                    case 28:
                        this.owner.resultOrNull = UnaryExprKind.createLower();
                        break;
                    case 29:
                        this.owner.resultOrNull = UnaryExprKind.createUpper();
                        break;
                    case 30:
                        this.owner.resultOrNull = UnaryExprKind.createFloor();
                        break;
                    case 31:
                        this.owner.resultOrNull = UnaryExprKind.createCeil();
                        break;
                    case 32:
                        this.owner.resultOrNull = UnaryExprKind.createUnknownVariant();
                        break;
                    // Reached for -1, which means nothing was selected, and for any number that
                    // neither selection method assigns.
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Stores the owner it is given. Every method above reads and writes the selection
                /// state only through this reference.
                /// </summary>
                public ConstrVariant(UnaryExprKind.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        /// <summary>
        /// Exposes a kind to generic traversal code as a variant name plus an optional nested
        /// value.
        /// </summary>
        public class KindTraverser : VariantTraverser
        {
            /// <summary>
            /// The kind being described. The traverser only reads it, through its is methods and
            /// asDatePart, and never changes it.
            /// </summary>
            private UnaryExprKind owner;

            /// <summary>
            /// This returns null for every payload-free variant. Only datePart yields a traverser,
            /// the one over its DatePart.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                // The branches test variants in ascending order, like ToString. A null result
                // tells the walker that there is no nested value to visit.
                if (this.owner.isNeg())
                {
                    return null;
                }
                else if (this.owner.isNot())
                {
                    return null;
                }
                else if (this.owner.isStrLen())
                {
                    return null;
                }
                else if (this.owner.isToString())
                {
                    return null;
                }
                else if (this.owner.isRound())
                {
                    return null;
                }
                else if (this.owner.isToDecimal())
                {
                    return null;
                }
                else if (this.owner.isToInteger())
                {
                    return null;
                }
                else if (this.owner.isDatePart())
                {
                    // asDatePart checks the variant again before the cast, and the DatePart then
                    // supplies its own traverser for the nested value.
                    return this.owner.asDatePart().traverser();
                }
                else if (this.owner.isIsNull())
                {
                    return null;
                }
                else if (this.owner.isExtractDate())
                {
                    return null;
                }
                else if (this.owner.isExtractTime())
                {
                    return null;
                }
                else if (this.owner.isSqr())
                {
                    return null;
                }
                else if (this.owner.isCube())
                {
                    return null;
                }
                else if (this.owner.isExp())
                {
                    return null;
                }
                else if (this.owner.isAbs())
                {
                    return null;
                }
                else if (this.owner.isLn())
                {
                    return null;
                }
                else if (this.owner.isLog2())
                {
                    return null;
                }
                else if (this.owner.isLog10())
                {
                    return null;
                }
                else if (this.owner.isSqrt())
                {
                    return null;
                }
                else if (this.owner.isCbrt())
                {
                    return null;
                }
                else if (this.owner.isSign())
                {
                    return null;
                }
                else if (this.owner.isSin())
                {
                    return null;
                }
                else if (this.owner.isCos())
                {
                    return null;
                }
                else if (this.owner.isTan())
                {
                    return null;
                }
                else if (this.owner.isCot())
                {
                    return null;
                }
                else if (this.owner.isToDegrees())
                {
                    return null;
                }
                else if (this.owner.isToRadians())
                {
                    return null;
                }
                else if (this.owner.isTrim())
                {
                    return null;
                }
                else if (this.owner.isLower())
                {
                    return null;
                }
                else if (this.owner.isUpper())
                {
                    return null;
                }
                else if (this.owner.isFloor())
                {
                    return null;
                }
                else if (this.owner.isCeil())
                {
                    return null;
                }
                else if (this.owner.isUnknownVariant())
                {
                    return null;
                }
                else
                {
                    // Reached only for a number outside 0 to 32, the same condition as the final
                    // else in ToString and getVariantName.
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// These names must match the names accepted by Constr, so a walked value can be
            /// rebuilt by name.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this.owner.isNeg())
                {
                    return "neg";
                }
                else if (this.owner.isNot())
                {
                    return "not";
                }
                else if (this.owner.isStrLen())
                {
                    return "strLen";
                }
                else if (this.owner.isToString())
                {
                    return "toString";
                }
                else if (this.owner.isRound())
                {
                    return "round";
                }
                else if (this.owner.isToDecimal())
                {
                    return "toDecimal";
                }
                else if (this.owner.isToInteger())
                {
                    return "toInteger";
                }
                else if (this.owner.isDatePart())
                {
                    // Only the bare name is reported here, and typedVariantConstr accepts exactly
                    // this name to start the nested builder. The DatePart itself is reached
                    // through tryGetValue.
                    return "datePart";
                }
                else if (this.owner.isIsNull())
                {
                    return "isNull";
                }
                else if (this.owner.isExtractDate())
                {
                    return "extractDate";
                }
                else if (this.owner.isExtractTime())
                {
                    return "extractTime";
                }
                else if (this.owner.isSqr())
                {
                    return "sqr";
                }
                else if (this.owner.isCube())
                {
                    return "cube";
                }
                else if (this.owner.isExp())
                {
                    return "exp";
                }
                else if (this.owner.isAbs())
                {
                    return "abs";
                }
                else if (this.owner.isLn())
                {
                    return "ln";
                }
                else if (this.owner.isLog2())
                {
                    return "log2";
                }
                else if (this.owner.isLog10())
                {
                    return "log10";
                }
                else if (this.owner.isSqrt())
                {
                    return "sqrt";
                }
                else if (this.owner.isCbrt())
                {
                    return "cbrt";
                }
                else if (this.owner.isSign())
                {
                    return "sign";
                }
                else if (this.owner.isSin())
                {
                    return "sin";
                }
                else if (this.owner.isCos())
                {
                    return "cos";
                }
                else if (this.owner.isTan())
                {
                    return "tan";
                }
                else if (this.owner.isCot())
                {
                    return "cot";
                }
                else if (this.owner.isToDegrees())
                {
                    return "toDegrees";
                }
                else if (this.owner.isToRadians())
                {
                    return "toRadians";
                }
                else if (this.owner.isTrim())
                {
                    return "trim";
                }
                else if (this.owner.isLower())
                {
                    return "lower";
                }
                else if (this.owner.isUpper())
                {
                    return "upper";
                }
                else if (this.owner.isFloor())
                {
                    return "floor";
                }
                else if (this.owner.isCeil())
                {
                    return "ceil";
                }
                else if (this.owner.isUnknownVariant())
                {
                    // untypedVariantConstr maps this name back to 32, so an unknownVariant kind
                    // can be walked and rebuilt like any other kind.
                    return "unknownVariant";
                }
                else
                {
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// traverser() passes the kind itself, so for instances created there, owner is the
            /// kind that traverser() was called on.
            /// </summary>
            public KindTraverser(UnaryExprKind owner)
            {
                this.owner = owner;
            }
        }
    }
}
