/*
 * Models the kind of a client-side unary expression as a closed set of thirty variants, each
 * identified by an integer tag from 0 to 29. Twenty-nine of the variants carry no data and are
 * handed out as shared singletons from static fields. The date-part variant carries a
 * ClientSideDatePart payload and is built fresh on each request. Callers get an instance through a
 * create method and then branch on it with the isX tests, which compare only the tag. match and
 * matchUnpack walk the tags in the same order and throw on one they do not recognise, ToString
 * renders the variant name, and eq, Equals and GetHashCode compare and hash by tag plus payload.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types {
    public class ClientSideUnaryExprKind : ImmObject {
        /// <summary>
        /// Seed mixed into the hash when there is no payload, and also substituted whenever the
        /// computed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1696215222;
        /// <summary>
        /// Lazily computed hash cache. Zero means "not yet computed", which is why GetHashCode
        /// never stores zero here.
        /// </summary>
        private int hash;
        /// <summary>
        /// Each payload-free variant is created once here and returned by its factory. Repeated
        /// calls such as createNeg() therefore hand back the same reference, and eq can
        /// short-circuit on identity.
        /// </summary>
        private static readonly ClientSideUnaryExprKind CONST_NEG = new ClientSideUnaryExprKind(0);
        private static readonly ClientSideUnaryExprKind CONST_STRLEN = new ClientSideUnaryExprKind(1);
        private static readonly ClientSideUnaryExprKind CONST_TOSTRING = new ClientSideUnaryExprKind(2);
        private static readonly ClientSideUnaryExprKind CONST_ROUND = new ClientSideUnaryExprKind(3);
        private static readonly ClientSideUnaryExprKind CONST_TODECIMAL = new ClientSideUnaryExprKind(4);
        private static readonly ClientSideUnaryExprKind CONST_TOINTEGER = new ClientSideUnaryExprKind(5);
        /// <summary>
        /// Tag 6 is absent from the constants because the date-part variant needs a payload and is
        /// built by createDatePart instead. That is why the tags jump from 5 to 7 here.
        /// </summary>
        private static readonly ClientSideUnaryExprKind CONST_EXTRACTDATE = new ClientSideUnaryExprKind(7);
        private static readonly ClientSideUnaryExprKind CONST_EXTRACTTIME = new ClientSideUnaryExprKind(8);
        private static readonly ClientSideUnaryExprKind CONST_SQR = new ClientSideUnaryExprKind(9);
        private static readonly ClientSideUnaryExprKind CONST_CUBE = new ClientSideUnaryExprKind(10);
        private static readonly ClientSideUnaryExprKind CONST_EXP = new ClientSideUnaryExprKind(11);
        private static readonly ClientSideUnaryExprKind CONST_ABS = new ClientSideUnaryExprKind(12);
        private static readonly ClientSideUnaryExprKind CONST_LN = new ClientSideUnaryExprKind(13);
        private static readonly ClientSideUnaryExprKind CONST_LOG2 = new ClientSideUnaryExprKind(14);
        private static readonly ClientSideUnaryExprKind CONST_LOG10 = new ClientSideUnaryExprKind(15);
        private static readonly ClientSideUnaryExprKind CONST_SQRT = new ClientSideUnaryExprKind(16);
        private static readonly ClientSideUnaryExprKind CONST_CBRT = new ClientSideUnaryExprKind(17);
        private static readonly ClientSideUnaryExprKind CONST_SIGN = new ClientSideUnaryExprKind(18);
        private static readonly ClientSideUnaryExprKind CONST_SIN = new ClientSideUnaryExprKind(19);
        private static readonly ClientSideUnaryExprKind CONST_COS = new ClientSideUnaryExprKind(20);
        private static readonly ClientSideUnaryExprKind CONST_TAN = new ClientSideUnaryExprKind(21);
        private static readonly ClientSideUnaryExprKind CONST_COT = new ClientSideUnaryExprKind(22);
        private static readonly ClientSideUnaryExprKind CONST_TODEGREES = new ClientSideUnaryExprKind(23);
        private static readonly ClientSideUnaryExprKind CONST_TORADIANS = new ClientSideUnaryExprKind(24);
        private static readonly ClientSideUnaryExprKind CONST_TRIM = new ClientSideUnaryExprKind(25);
        private static readonly ClientSideUnaryExprKind CONST_LOWER = new ClientSideUnaryExprKind(26);
        private static readonly ClientSideUnaryExprKind CONST_UPPER = new ClientSideUnaryExprKind(27);
        private static readonly ClientSideUnaryExprKind CONST_FLOOR = new ClientSideUnaryExprKind(28);
        private static readonly ClientSideUnaryExprKind CONST_CEIL = new ClientSideUnaryExprKind(29);
        /// <summary>
        /// Integer tag that every isX test compares against; it fixes which single variant an
        /// instance is.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload, which is non-null only for the date-part variant. Payload-free variants leave
        /// it null, and both eq and GetHashCode rely on that.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only for the static singletons, so the payload stays null.
        /// </summary>
        private ClientSideUnaryExprKind(int variant) {
            this.variant = variant;
            this.value = null;
        }

        private ClientSideUnaryExprKind(int variant, object value) {
            // Rejects a null payload up front, so asDatePart can cast the stored value without a
            // null check later.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns the shared instance rather than allocating. The same holds for every factory
        /// below except createDatePart.
        /// </summary>
        public static ClientSideUnaryExprKind createNeg() {
            return CONST_NEG;
        }

        public static ClientSideUnaryExprKind createStrLen() {
            return CONST_STRLEN;
        }

        public static ClientSideUnaryExprKind createToString() {
            return CONST_TOSTRING;
        }

        public static ClientSideUnaryExprKind createRound() {
            return CONST_ROUND;
        }

        public static ClientSideUnaryExprKind createToDecimal() {
            return CONST_TODECIMAL;
        }

        public static ClientSideUnaryExprKind createToInteger() {
            return CONST_TOINTEGER;
        }

        /// <summary>
        /// Builds a new instance with tag 6 on each call. Two calls with equal parts give distinct
        /// references that still compare equal through eq.
        /// </summary>
        public static ClientSideUnaryExprKind createDatePart(ClientSideDatePart value) {
            return new ClientSideUnaryExprKind(6, value);
        }

        public static ClientSideUnaryExprKind createExtractDate() {
            return CONST_EXTRACTDATE;
        }

        public static ClientSideUnaryExprKind createExtractTime() {
            return CONST_EXTRACTTIME;
        }

        public static ClientSideUnaryExprKind createSqr() {
            return CONST_SQR;
        }

        public static ClientSideUnaryExprKind createCube() {
            return CONST_CUBE;
        }

        public static ClientSideUnaryExprKind createExp() {
            return CONST_EXP;
        }

        public static ClientSideUnaryExprKind createAbs() {
            return CONST_ABS;
        }

        public static ClientSideUnaryExprKind createLn() {
            return CONST_LN;
        }

        public static ClientSideUnaryExprKind createLog2() {
            return CONST_LOG2;
        }

        public static ClientSideUnaryExprKind createLog10() {
            return CONST_LOG10;
        }

        public static ClientSideUnaryExprKind createSqrt() {
            return CONST_SQRT;
        }

        public static ClientSideUnaryExprKind createCbrt() {
            return CONST_CBRT;
        }

        public static ClientSideUnaryExprKind createSign() {
            return CONST_SIGN;
        }

        public static ClientSideUnaryExprKind createSin() {
            return CONST_SIN;
        }

        public static ClientSideUnaryExprKind createCos() {
            return CONST_COS;
        }

        public static ClientSideUnaryExprKind createTan() {
            return CONST_TAN;
        }

        public static ClientSideUnaryExprKind createCot() {
            return CONST_COT;
        }

        public static ClientSideUnaryExprKind createToDegrees() {
            return CONST_TODEGREES;
        }

        public static ClientSideUnaryExprKind createToRadians() {
            return CONST_TORADIANS;
        }

        public static ClientSideUnaryExprKind createTrim() {
            return CONST_TRIM;
        }

        public static ClientSideUnaryExprKind createLower() {
            return CONST_LOWER;
        }

        public static ClientSideUnaryExprKind createUpper() {
            return CONST_UPPER;
        }

        public static ClientSideUnaryExprKind createFloor() {
            return CONST_FLOOR;
        }

        public static ClientSideUnaryExprKind createCeil() {
            return CONST_CEIL;
        }

        /// <summary>
        /// Each isX test checks the tag only. Because the factories use distinct tags, exactly one
        /// test is true for any instance they build.
        /// </summary>
        public virtual bool isNeg() {
            return variant == 0;
        }

        public virtual bool isStrLen() {
            return variant == 1;
        }

        public virtual bool isToString() {
            return variant == 2;
        }

        public virtual bool isRound() {
            return variant == 3;
        }

        public virtual bool isToDecimal() {
            return variant == 4;
        }

        public virtual bool isToInteger() {
            return variant == 5;
        }

        /// <summary>
        /// This is the only tag whose instances carry a payload, so test it before calling
        /// asDatePart.
        /// </summary>
        public virtual bool isDatePart() {
            return variant == 6;
        }

        /// <summary>
        /// Returns the stored date part. The ensure throws for any other variant, so callers must
        /// test isDatePart first.
        /// </summary>
        public virtual ClientSideDatePart asDatePart() {
            SchemaException.ensure(isDatePart());
            return (ClientSideDatePart)value;
        }

        public virtual bool isExtractDate() {
            return variant == 7;
        }

        public virtual bool isExtractTime() {
            return variant == 8;
        }

        public virtual bool isSqr() {
            return variant == 9;
        }

        public virtual bool isCube() {
            return variant == 10;
        }

        public virtual bool isExp() {
            return variant == 11;
        }

        public virtual bool isAbs() {
            return variant == 12;
        }

        public virtual bool isLn() {
            return variant == 13;
        }

        public virtual bool isLog2() {
            return variant == 14;
        }

        public virtual bool isLog10() {
            return variant == 15;
        }

        public virtual bool isSqrt() {
            return variant == 16;
        }

        public virtual bool isCbrt() {
            return variant == 17;
        }

        public virtual bool isSign() {
            return variant == 18;
        }

        public virtual bool isSin() {
            return variant == 19;
        }

        public virtual bool isCos() {
            return variant == 20;
        }

        public virtual bool isTan() {
            return variant == 21;
        }

        public virtual bool isCot() {
            return variant == 22;
        }

        public virtual bool isToDegrees() {
            return variant == 23;
        }

        public virtual bool isToRadians() {
            return variant == 24;
        }

        public virtual bool isTrim() {
            return variant == 25;
        }

        public virtual bool isLower() {
            return variant == 26;
        }

        public virtual bool isUpper() {
            return variant == 27;
        }

        public virtual bool isFloor() {
            return variant == 28;
        }

        public virtual bool isCeil() {
            return variant == 29;
        }

        /// <summary>
        /// Tests the variants in tag order and returns on the first match, which gives an
        /// exhaustive branch with an empty arm per variant. It throws Err.errM for a tag not
        /// covered.
        /// </summary>
        public virtual void match() {
            if (isNeg()) {
                return;
            }
            if (isStrLen()) {
                return;
            }
            if (isToString()) {
                return;
            }
            if (isRound()) {
                return;
            }
            if (isToDecimal()) {
                return;
            }
            if (isToInteger()) {
                return;
            }
            if (isDatePart()) {
                return;
            }
            if (isExtractDate()) {
                return;
            }
            if (isExtractTime()) {
                return;
            }
            if (isSqr()) {
                return;
            }
            if (isCube()) {
                return;
            }
            if (isExp()) {
                return;
            }
            if (isAbs()) {
                return;
            }
            if (isLn()) {
                return;
            }
            if (isLog2()) {
                return;
            }
            if (isLog10()) {
                return;
            }
            if (isSqrt()) {
                return;
            }
            if (isCbrt()) {
                return;
            }
            if (isSign()) {
                return;
            }
            if (isSin()) {
                return;
            }
            if (isCos()) {
                return;
            }
            if (isTan()) {
                return;
            }
            if (isCot()) {
                return;
            }
            if (isToDegrees()) {
                return;
            }
            if (isToRadians()) {
                return;
            }
            if (isTrim()) {
                return;
            }
            if (isLower()) {
                return;
            }
            if (isUpper()) {
                return;
            }
            if (isFloor()) {
                return;
            }
            if (isCeil()) {
                return;
            }
            // Reached only for a tag outside the thirty tested above.
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Follows the same walk as match, except that for the date-part variant it also reads the
        /// payload through asDatePart. That arm therefore goes through the accessor's ensure and
        /// cast.
        /// </summary>
        public virtual void matchUnpack() {
            if (isNeg()) {
                return;
            }
            if (isStrLen()) {
                return;
            }
            if (isToString()) {
                return;
            }
            if (isRound()) {
                return;
            }
            if (isToDecimal()) {
                return;
            }
            if (isToInteger()) {
                return;
            }
            if (isDatePart()) {
                // The result is discarded; the call runs the payload accessor for this variant.
                asDatePart();
                return;
            }
            if (isExtractDate()) {
                return;
            }
            if (isExtractTime()) {
                return;
            }
            if (isSqr()) {
                return;
            }
            if (isCube()) {
                return;
            }
            if (isExp()) {
                return;
            }
            if (isAbs()) {
                return;
            }
            if (isLn()) {
                return;
            }
            if (isLog2()) {
                return;
            }
            if (isLog10()) {
                return;
            }
            if (isSqrt()) {
                return;
            }
            if (isCbrt()) {
                return;
            }
            if (isSign()) {
                return;
            }
            if (isSin()) {
                return;
            }
            if (isCos()) {
                return;
            }
            if (isTan()) {
                return;
            }
            if (isCot()) {
                return;
            }
            if (isToDegrees()) {
                return;
            }
            if (isToRadians()) {
                return;
            }
            if (isTrim()) {
                return;
            }
            if (isLower()) {
                return;
            }
            if (isUpper()) {
                return;
            }
            if (isFloor()) {
                return;
            }
            if (isCeil()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Maps each tag to its lowercase name; for example, tag 3 gives "round". Only the
        /// date-part variant includes its payload in the text.
        /// </summary>
        public override string ToString() {
            if (isNeg()) {
                return "neg";
            }
            if (isStrLen()) {
                return "strLen";
            }
            if (isToString()) {
                return "toString";
            }
            if (isRound()) {
                return "round";
            }
            if (isToDecimal()) {
                return "toDecimal";
            }
            if (isToInteger()) {
                return "toInteger";
            }
            if (isDatePart()) {
                // Appends the part's own text inside parentheses, giving "datePart(X)" where X is
                // whatever the ClientSideDatePart prints.
                return new System.Text.StringBuilder().Append("datePart(").Append(asDatePart()).Append(')').ToString();
            }
            if (isExtractDate()) {
                return "extractDate";
            }
            if (isExtractTime()) {
                return "extractTime";
            }
            if (isSqr()) {
                return "sqr";
            }
            if (isCube()) {
                return "cube";
            }
            if (isExp()) {
                return "exp";
            }
            if (isAbs()) {
                return "abs";
            }
            if (isLn()) {
                return "ln";
            }
            if (isLog2()) {
                return "log2";
            }
            if (isLog10()) {
                return "log10";
            }
            if (isSqrt()) {
                return "sqrt";
            }
            if (isCbrt()) {
                return "cbrt";
            }
            if (isSign()) {
                return "sign";
            }
            if (isSin()) {
                return "sin";
            }
            if (isCos()) {
                return "cos";
            }
            if (isTan()) {
                return "tan";
            }
            if (isCot()) {
                return "cot";
            }
            if (isToDegrees()) {
                return "toDegrees";
            }
            if (isToRadians()) {
                return "toRadians";
            }
            if (isTrim()) {
                return "trim";
            }
            if (isLower()) {
                return "lower";
            }
            if (isUpper()) {
                return "upper";
            }
            if (isFloor()) {
                return "floor";
            }
            if (isCeil()) {
                return "ceil";
            }
            // An unknown tag throws SchemaException.err() here, unlike match and matchUnpack,
            // which throw Err.errM.
            throw SchemaException.err();
        }

        /// <summary>
        /// A null argument is never equal.
        /// </summary>
        public virtual bool eq(ClientSideUnaryExprKind obj) {
            if (obj == null) {
                return false;
            }
            // Identity short-circuits, so comparing a singleton with itself skips the field
            // checks.
            if (this == obj) {
                return true;
            }
            // The tags must match. Payloads are compared with Equals when both are present, and
            // two nulls count as equal, so createDatePart(p) equals createDatePart(q) whenever
            // p.Equals(q).
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        /// <summary>
        /// Delegates to eq only for objects of this type, so any other type, including null, yields
        /// false.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is ClientSideUnaryExprKind && eq((ClientSideUnaryExprKind)obj);
        }

        /// <summary>
        /// The hash is derived from the same tag and payload that eq compares, so equal kinds get
        /// equal hashes.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // Quadratic spread of the tag. Tag 0 gives 1601, tag 3 gives 3 × (−76) + 1601 =
                // 1373, and tag 6 gives 1163. Since variant × (variant − 79) falls steadily for
                // tags below 40, all thirty tags give distinct values.
                int temp = variant * (variant - 79) + 1601;
                if (value != null) {
                    // Mixes in the date-part payload's hash; a string payload would use the string
                    // hash directly.
                    temp ^= ((value is string) ? ((string)value).GetHashCode() : value.GetHashCode());
                } else {
                    // Payload-free variants mix in the type seed instead.
                    temp ^= TYPE_HASH;
                }
                // A computed zero is swapped for TYPE_HASH so the cache check above never mistakes
                // a real hash for an empty slot.
                hash = temp == 0 ? TYPE_HASH : temp;
            }
            return hash;
        }
    }
}
