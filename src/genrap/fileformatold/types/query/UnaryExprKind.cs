/*
 * Holds the kind of a unary expression as an immutable tagged value: an integer variant tag from 0
 * to 10, plus a payload that only the datePart variant (tag 7) carries. Variants without a payload
 * are shared static instances returned by their create methods, while createDatePart allocates a
 * new instance on each call. The is-methods test the tag, and ToString, equality, hashing and the
 * traverser helper all branch on those tests. The nested Constr builds a value step by step:
 * choose a variant by name through the untyped helper, fill the datePart payload if that variant
 * was chosen, call done, then call dispose for the result.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.fileformatold.types.query {
    public class UnaryExprKind : ImmObject {
        public const String TYPE_NAME = "UnaryExprKind";
        /// <summary>
        /// Used by GetHashCode in two ways: it is XORed in for variants without a payload, and it
        /// replaces a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = 1487967576;

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UnaryExprKind));

        /// <summary>
        /// Zero means the hash has not been computed yet; GetHashCode fills it on the first call
        /// and never stores zero.
        /// </summary>
        private int hash; // lazy hash
        /// <summary>
        /// The tag numbers follow the order of the create methods below. The is-methods, the done
        /// switch in Constr and the name mapping in untypedVariantConstr all rely on these same
        /// numbers, so a change must be made in every place at once.
        /// </summary>
        private readonly Int32 variant;
        /// <summary>
        /// Null for every variant except datePart, where it holds the DatePart that asDatePart
        /// returns.
        /// </summary>
        private readonly System.Object value;

        /// <summary>
        /// Builds a variant without a payload; it is called only from the static field initialisers
        /// below.
        /// </summary>
        private UnaryExprKind(Int32 variant) {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Rejecting a null payload means that asDatePart never hands back null for a datePart
        /// value.
        /// </summary>
        private UnaryExprKind(Int32 variant, System.Object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Each payload-free variant exists as exactly one instance, because both constructors are
        /// private and the create method returns this field.
        /// </summary>
        private static readonly UnaryExprKind CONST_NEG = new UnaryExprKind(0);

        public static UnaryExprKind createNeg() {
            return CONST_NEG;
        }

        private static readonly UnaryExprKind CONST_NOT = new UnaryExprKind(1);

        public static UnaryExprKind createNot() {
            return CONST_NOT;
        }

        private static readonly UnaryExprKind CONST_STRLEN = new UnaryExprKind(2);

        public static UnaryExprKind createStrLen() {
            return CONST_STRLEN;
        }

        private static readonly UnaryExprKind CONST_TOSTRING = new UnaryExprKind(3);

        public static UnaryExprKind createToString() {
            return CONST_TOSTRING;
        }

        private static readonly UnaryExprKind CONST_ROUND = new UnaryExprKind(4);

        public static UnaryExprKind createRound() {
            return CONST_ROUND;
        }

        private static readonly UnaryExprKind CONST_TODECIMAL = new UnaryExprKind(5);

        public static UnaryExprKind createToDecimal() {
            return CONST_TODECIMAL;
        }

        private static readonly UnaryExprKind CONST_TOINTEGER = new UnaryExprKind(6);

        public static UnaryExprKind createToInteger() {
            return CONST_TOINTEGER;
        }

        /// <summary>
        /// Two datePart kinds built by separate calls are different objects, but eq treats them as
        /// equal when their payloads' Equals returns true.
        /// </summary>
        public static UnaryExprKind createDatePart(DatePart value) {
            return new UnaryExprKind(7, value);
        }

        private static readonly UnaryExprKind CONST_ISNULL = new UnaryExprKind(8);

        public static UnaryExprKind createIsNull() {
            return CONST_ISNULL;
        }

        private static readonly UnaryExprKind CONST_EXTRACTDATE = new UnaryExprKind(9);

        public static UnaryExprKind createExtractDate() {
            return CONST_EXTRACTDATE;
        }

        private static readonly UnaryExprKind CONST_EXTRACTTIME = new UnaryExprKind(10);

        public static UnaryExprKind createExtractTime() {
            return CONST_EXTRACTTIME;
        }


        public virtual Boolean isNeg() {
            return variant == 0;
        }

        public virtual Boolean isNot() {
            return variant == 1;
        }

        public virtual Boolean isStrLen() {
            return variant == 2;
        }

        public virtual Boolean isToString() {
            return variant == 3;
        }

        public virtual Boolean isRound() {
            return variant == 4;
        }

        public virtual Boolean isToDecimal() {
            return variant == 5;
        }

        public virtual Boolean isToInteger() {
            return variant == 6;
        }

        public virtual Boolean isDatePart() {
            return variant == 7;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when the tag is not 7, so callers should test
        /// isDatePart first.
        /// </summary>
        public virtual DatePart asDatePart() {
            SchemaException.ensure(isDatePart());
            return (DatePart) value;
        }

        public virtual Boolean isIsNull() {
            return variant == 8;
        }

        public virtual Boolean isExtractDate() {
            return variant == 9;
        }

        public virtual Boolean isExtractTime() {
            return variant == 10;
        }


        /// <summary>
        /// Walks the tag tests in order and throws Err.errM when the tag matches none of the eleven
        /// known variants.
        /// </summary>
        public virtual void match() {
            if (isNeg()) {
            } else if (isNot()) {
            } else if (isStrLen()) {
            } else if (isToString()) {
            } else if (isRound()) {
            } else if (isToDecimal()) {
            } else if (isToInteger()) {
            } else if (isDatePart()) {
            } else if (isIsNull()) {
            } else if (isExtractDate()) {
            } else if (isExtractTime()) {
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Works like match, but for datePart it also reads the payload through asDatePart.
        /// </summary>
        public virtual void matchUnpack() {
            if (isNeg()) {
            } else if (isNot()) {
            } else if (isStrLen()) {
            } else if (isToString()) {
            } else if (isRound()) {
            } else if (isToDecimal()) {
            } else if (isToInteger()) {
            } else if (isDatePart()) {
                asDatePart();
            } else if (isIsNull()) {
            } else if (isExtractDate()) {
            } else if (isExtractTime()) {
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Each name matches getVariantName and the names accepted by the untyped constructor. The
        /// exception is datePart, which also appends its payload, giving for example "datePart("
        /// followed by the payload's text and ")".
        /// </summary>
        public override String ToString() {
            if (isNeg()) return "neg";
            else if (isNot()) return "not";
            else if (isStrLen()) return "strLen";
            else if (isToString()) return "toString";
            else if (isRound()) return "round";
            else if (isToDecimal()) return "toDecimal";
            else if (isToInteger()) return "toInteger";
            else if (isDatePart()) return new java.lang.StringBuffer().append("datePart(").append(asDatePart()).append(")").ToString();
            else if (isIsNull()) return "isNull";
            else if (isExtractDate()) return "extractDate";
            else if (isExtractTime()) return "extractTime";
            else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Compares the tag first and then the payload, allowing for null. The reference check
        /// short-circuits for the shared payload-free instances.
        /// </summary>
        public virtual Boolean eq(UnaryExprKind obj) {
            if (obj == null) return false;
            if (this == obj) return true;

            return variant == obj.variant
                && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override Boolean Equals(System.Object obj) {
            return obj is UnaryExprKind && eq((UnaryExprKind)obj);
        }

        /// <summary>
        /// The tag is mixed in as variant*(variant-79)+1601. For example, neg (0) gives 1601 and
        /// strLen (2) gives 2*(-77)+1601 = 1447, each then XORed with TYPE_HASH. A datePart (7)
        /// gives 7*(-72)+1601 = 1097, which is then XORed with the payload's hash instead.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // This local variable hides the cached field until the final assignment below.
                int hash = variant * (variant - 79) + 1601 ;
                if(value != null) {
                    hash ^= value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                }else {
                    hash ^= TYPE_HASH;
                }
                // A result of zero is swapped for TYPE_HASH so that a cached value can never look
                // like "not computed".
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// The traverser exposes the variant name and, for datePart only, the payload's own
        /// traverser.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new TraverseHelper(this));
        }

        public class TraverseHelper : schema.runtime.accessors.traversers.VariantTraverser {

            private UnaryExprKind obj;

            /// <summary>
            /// Returns null for the ten payload-free variants and the DatePart traverser for
            /// datePart. An unknown tag throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {

                if (obj.isNeg()) return null;
                if (obj.isNot()) return null;
                if (obj.isStrLen()) return null;
                if (obj.isToString()) return null;
                if (obj.isRound()) return null;
                if (obj.isToDecimal()) return null;
                if (obj.isToInteger()) return null;
                if (obj.isDatePart()) return obj.asDatePart().traverser();
                if (obj.isIsNull()) return null;
                if (obj.isExtractDate()) return null;
                if (obj.isExtractTime()) return null;
                throw SchemaException.err();
            }

            /// <summary>
            /// These names must stay the same as those in ToString and untypedVariantConstr,
            /// because the constructor maps names back to tags.
            /// </summary>
            public virtual String getVariantName() {

                if (obj.isNeg())
                    return "neg";
                if (obj.isNot())
                    return "not";
                if (obj.isStrLen())
                    return "strLen";
                if (obj.isToString())
                    return "toString";
                if (obj.isRound())
                    return "round";
                if (obj.isToDecimal())
                    return "toDecimal";
                if (obj.isToInteger())
                    return "toInteger";
                if (obj.isDatePart())
                    return "datePart";
                if (obj.isIsNull())
                    return "isNull";
                if (obj.isExtractDate())
                    return "extractDate";
                if (obj.isExtractTime())
                    return "extractTime";
                throw SchemaException.err();
            }

            public TraverseHelper(UnaryExprKind obj) {
                this.obj = obj;
            }
        }

        public static Constr constructor() {
            return new Constr();
        }

        /// <summary>
        /// Mutable builder state: chosen is -1 until a variant is picked, and resultOrNull stays
        /// null until done builds the value.
        /// </summary>
        public class Constr {

            /// <summary>
            /// Set only when datePart is chosen. done later calls its dispose to obtain the
            /// payload.
            /// </summary>
            private DatePart.Constr datePartConstr = null;
            private Int32 chosen = -1;
            private UnaryExprKind resultOrNull = null;

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new UntypedConstrHelper(this));
            }

            public class UntypedConstrHelper : schema.runtime.accessors.constructors.VariantConstr {

                private Constr constr;

                /// <summary>
                /// Only "datePart" carries a payload, so it is the only name accepted here, and a
                /// nested DatePart constructor is returned for the caller to fill. The check on
                /// chosen allows a variant to be picked only once per builder.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName) {

                    SchemaException.ensure(constr.chosen == -1);

                    if (variantName.Equals("datePart")) {
                        constr.chosen = 7;
                        constr.datePartConstr = DatePart.constructor();
                        return constr.datePartConstr.asUntyped();
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Maps every payload-free name to its tag. "datePart" is not listed here and
                /// throws, so tag 7 can only be set through typedVariantConstr.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName) {

                    SchemaException.ensure(constr.chosen == -1);

                    if (variantName.Equals("neg"))
                        constr.chosen = 0;
                    else if (variantName.Equals("not"))
                        constr.chosen = 1;
                    else if (variantName.Equals("strLen"))
                        constr.chosen = 2;
                    else if (variantName.Equals("toString"))
                        constr.chosen = 3;
                    else if (variantName.Equals("round"))
                        constr.chosen = 4;
                    else if (variantName.Equals("toDecimal"))
                        constr.chosen = 5;
                    else if (variantName.Equals("toInteger"))
                        constr.chosen = 6;
                    else if (variantName.Equals("isNull"))
                        constr.chosen = 8;
                    else if (variantName.Equals("extractDate"))
                        constr.chosen = 9;
                    else if (variantName.Equals("extractTime"))
                        constr.chosen = 10;
                    else {
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// May run only once per builder. If no variant was chosen, chosen is still -1,
                /// falls to default and throws.
                /// </summary>
                public virtual void done() {

                    SchemaException.ensure(constr.resultOrNull == null);

                    switch (constr.chosen) {
                    case 0:
                        constr.resultOrNull = createNeg();
                        break;
                    case 1:
                        constr.resultOrNull = createNot();
                        break;
                    case 2:
                        constr.resultOrNull = createStrLen();
                        break;
                    case 3:
                        constr.resultOrNull = createToString();
                        break;
                    case 4:
                        constr.resultOrNull = createRound();
                        break;
                    case 5:
                        constr.resultOrNull = createToDecimal();
                        break;
                    case 6:
                        constr.resultOrNull = createToInteger();
                        break;
                    case 7:
                        // Disposing the nested DatePart constructor here means the caller must
                        // finish filling the payload before calling done.
                        constr.resultOrNull = createDatePart(constr.datePartConstr.dispose());
                        break;
                    case 8:
                        constr.resultOrNull = createIsNull();
                        break;
                    case 9:
                        constr.resultOrNull = createExtractDate();
                        break;
                    case 10:
                        constr.resultOrNull = createExtractTime();
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                public UntypedConstrHelper(Constr constr) {
                    this.constr = constr;
                }
            }

            /// <summary>
            /// Valid only after done has stored a result; calling it earlier fails the ensure
            /// check.
            /// </summary>
            public virtual UnaryExprKind dispose() {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }

            public Constr() {
            }
        }
    }
}
