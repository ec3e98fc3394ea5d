/*
 * Represents which binary operation an expression applies, as a tagged value: an integer variant
 * from 0 to 20 plus an optional payload. Variants without a payload come from shared static
 * instances, so createAdd and its siblings return the same object on every call. cmp (7), dateDiff
 * (11) and dateAdd (12) instead build a new instance around a CmpExprKind or DatePart. Callers
 * test the tag with the isX methods and read the payload with the matching asX method, which
 * checks the tag first; equality compares tag and payload, and the hash is cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.expr
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BinaryExprKind : ImmObject
    {
        /// <summary>
        /// XORed into the hash when there is no payload, and substituted when the mix comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 907743850;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared instance for each payload-free variant. The numbers skip 7, 11 and 12 because
        /// those variants carry a payload and are built on demand.
        /// </summary>
        private static readonly BinaryExprKind CONST_ADD = new BinaryExprKind(0);
        private static readonly BinaryExprKind CONST_SUB = new BinaryExprKind(1);
        private static readonly BinaryExprKind CONST_MUL = new BinaryExprKind(2);
        private static readonly BinaryExprKind CONST_DIV = new BinaryExprKind(3);
        private static readonly BinaryExprKind CONST_AND = new BinaryExprKind(4);
        private static readonly BinaryExprKind CONST_OR = new BinaryExprKind(5);
        private static readonly BinaryExprKind CONST_NVL = new BinaryExprKind(6);
        private static readonly BinaryExprKind CONST_STRPREFIX = new BinaryExprKind(8);
        private static readonly BinaryExprKind CONST_STRSUFFIX = new BinaryExprKind(9);
        private static readonly BinaryExprKind CONST_STRPOS = new BinaryExprKind(10);
        private static readonly BinaryExprKind CONST_POW = new BinaryExprKind(13);
        private static readonly BinaryExprKind CONST_LOG = new BinaryExprKind(14);
        private static readonly BinaryExprKind CONST_ROOT = new BinaryExprKind(15);
        private static readonly BinaryExprKind CONST_MOD = new BinaryExprKind(16);
        private static readonly BinaryExprKind CONST_DIVIDE = new BinaryExprKind(17);
        private static readonly BinaryExprKind CONST_MINIMUM = new BinaryExprKind(18);
        private static readonly BinaryExprKind CONST_MAXIMUM = new BinaryExprKind(19);
        private static readonly BinaryExprKind CONST_EXTRACT = new BinaryExprKind(20);
        /// <summary>
        /// Tag selecting the operation; each isX method tests for exactly one value.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for cmp, dateDiff and dateAdd, and null for every other variant.
        /// </summary>
        private readonly Object value;
        /// <summary>
        /// Used only by the payload-free constants, so value stays null.
        /// </summary>
        private BinaryExprKind(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Used by the payload variants. A null payload fails the SchemaException.ensure check, so
        /// these variants always carry a value.
        /// </summary>
        private BinaryExprKind(int variant, Object value)
        {
            this.hash = 0;
            {
                SchemaException.ensure(value != null);
            }
            ;
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Returns the shared instance rather than a new one, so repeated calls give the same
        /// reference and eq succeeds on its identity test.
        /// </summary>
        public static BinaryExprKind createAdd()
        {
            return CONST_ADD;
        }
        public static BinaryExprKind createSub()
        {
            return CONST_SUB;
        }
        public static BinaryExprKind createMul()
        {
            return CONST_MUL;
        }
        public static BinaryExprKind createDiv()
        {
            return CONST_DIV;
        }
        public static BinaryExprKind createAnd()
        {
            return CONST_AND;
        }
        public static BinaryExprKind createOr()
        {
            return CONST_OR;
        }
        public static BinaryExprKind createNvl()
        {
            return CONST_NVL;
        }
        /// <summary>
        /// Builds a new instance on each call. Two results wrapping equal CmpExprKind values are
        /// different objects but still compare equal, because eq uses the payload's Equals.
        /// </summary>
        public static BinaryExprKind createCmp(CmpExprKind value)
        {
            return new BinaryExprKind(7, value);
        }
        public static BinaryExprKind createStrPrefix()
        {
            return CONST_STRPREFIX;
        }
        public static BinaryExprKind createStrSuffix()
        {
            return CONST_STRSUFFIX;
        }
        public static BinaryExprKind createStrPos()
        {
            return CONST_STRPOS;
        }
        /// <summary>
        /// Wraps the DatePart under variant 11, while createDateAdd uses 12 with the same payload
        /// type. The same DatePart therefore gives unequal kinds for dateDiff and dateAdd.
        /// </summary>
        public static BinaryExprKind createDateDiff(DatePart value)
        {
            return new BinaryExprKind(11, value);
        }
        public static BinaryExprKind createDateAdd(DatePart value)
        {
            return new BinaryExprKind(12, value);
        }
        public static BinaryExprKind createPow()
        {
            return CONST_POW;
        }
        public static BinaryExprKind createLog()
        {
            return CONST_LOG;
        }
        public static BinaryExprKind createRoot()
        {
            return CONST_ROOT;
        }
        public static BinaryExprKind createMod()
        {
            return CONST_MOD;
        }
        public static BinaryExprKind createDivide()
        {
            return CONST_DIVIDE;
        }
        public static BinaryExprKind createMinimum()
        {
            return CONST_MINIMUM;
        }
        public static BinaryExprKind createMaximum()
        {
            return CONST_MAXIMUM;
        }
        public static BinaryExprKind createExtract()
        {
            return CONST_EXTRACT;
        }
        public virtual bool isAdd()
        {
            return this.variant == 0;
        }
        public virtual bool isSub()
        {
            return this.variant == 1;
        }
        public virtual bool isMul()
        {
            return this.variant == 2;
        }
        public virtual bool isDiv()
        {
            return this.variant == 3;
        }
        public virtual bool isAnd()
        {
            return this.variant == 4;
        }
        public virtual bool isOr()
        {
            return this.variant == 5;
        }
        public virtual bool isNvl()
        {
            return this.variant == 6;
        }
        public virtual bool isCmp()
        {
            return this.variant == 7;
        }
        /// <summary>
        /// Checks the tag before casting, so calling this on, for example, an add kind fails the
        /// ensure check instead of returning a null payload.
        /// </summary>
        public virtual CmpExprKind asCmp()
        {
            SchemaException.ensure(this.isCmp());
            return (CmpExprKind)this.value;
        }
        public virtual bool isStrPrefix()
        {
            return this.variant == 8;
        }
        public virtual bool isStrSuffix()
        {
            return this.variant == 9;
        }
        public virtual bool isStrPos()
        {
            return this.variant == 10;
        }
        public virtual bool isDateDiff()
        {
            return this.variant == 11;
        }
        public virtual DatePart asDateDiff()
        {
            SchemaException.ensure(this.isDateDiff());
            return (DatePart)this.value;
        }
        public virtual bool isDateAdd()
        {
            return this.variant == 12;
        }
        public virtual DatePart asDateAdd()
        {
            SchemaException.ensure(this.isDateAdd());
            return (DatePart)this.value;
        }
        public virtual bool isPow()
        {
            return this.variant == 13;
        }
        public virtual bool isLog()
        {
            return this.variant == 14;
        }
        public virtual bool isRoot()
        {
            return this.variant == 15;
        }
        public virtual bool isMod()
        {
            return this.variant == 16;
        }
        public virtual bool isDivide()
        {
            return this.variant == 17;
        }
        public virtual bool isMinimum()
        {
            return this.variant == 18;
        }
        public virtual bool isMaximum()
        {
            return this.variant == 19;
        }
        public virtual bool isExtract()
        {
            return this.variant == 20;
        }
        /// <summary>
        /// Visits the variants in declaration order. Every known variant lands in an empty branch,
        /// and only a tag outside 0 to 20 reaches the last branch.
        /// </summary>
        public virtual void match()
        {
            if (this.isAdd())
            {
            }
            else if (this.isSub())
            {
            }
            else if (this.isMul())
            {
            }
            else if (this.isDiv())
            {
            }
            else if (this.isAnd())
            {
            }
            else if (this.isOr())
            {
            }
            else if (this.isNvl())
            {
            }
            else if (this.isCmp())
            {
            }
            else if (this.isStrPrefix())
            {
            }
            else if (this.isStrSuffix())
            {
            }
            else if (this.isStrPos())
            {
            }
            else if (this.isDateDiff())
            {
            }
            else if (this.isDateAdd())
            {
            }
            else if (this.isPow())
            {
            }
            else if (this.isLog())
            {
            }
            else if (this.isRoot())
            {
            }
            else if (this.isMod())
            {
            }
            else if (this.isDivide())
            {
            }
            else if (this.isMinimum())
            {
            }
            else if (this.isMaximum())
            {
            }
            else if (this.isExtract())
            {
            }
            else
            {
                // Reached only when the tag matches none of the 21 known values; throws the error
                // built by Err.errM.
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Same walk as match, but for cmp, dateDiff and dateAdd it reads the payload through the
        /// asX accessor, so that accessor's tag check runs too.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isAdd())
            {
            }
            else if (this.isSub())
            {
            }
            else if (this.isMul())
            {
            }
            else if (this.isDiv())
            {
            }
            else if (this.isAnd())
            {
            }
            else if (this.isOr())
            {
            }
            else if (this.isNvl())
            {
            }
            else if (this.isCmp())
            {
                // The returned CmpExprKind is not kept; the call's only effect is the accessor's
                // tag check.
                this.asCmp();
            }
            else if (this.isStrPrefix())
            {
            }
            else if (this.isStrSuffix())
            {
            }
            else if (this.isStrPos())
            {
            }
            else if (this.isDateDiff())
            {
                this.asDateDiff();
            }
            else if (this.isDateAdd())
            {
                this.asDateAdd();
            }
            else if (this.isPow())
            {
            }
            else if (this.isLog())
            {
            }
            else if (this.isRoot())
            {
            }
            else if (this.isMod())
            {
            }
            else if (this.isDivide())
            {
            }
            else if (this.isMinimum())
            {
            }
            else if (this.isMaximum())
            {
            }
            else if (this.isExtract())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Gives the lowercase operation name. Payload variants add the payload's string form in
        /// parentheses, such as cmp(X) where X is the CmpExprKind text. A tag outside the known
        /// range throws from SchemaException.err.
        /// </summary>
        public override String ToString()
        {
            if (this.isAdd())
            {
                return "add";
            }
            else if (this.isSub())
            {
                return "sub";
            }
            else if (this.isMul())
            {
                return "mul";
            }
            else if (this.isDiv())
            {
                return "div";
            }
            else if (this.isAnd())
            {
                return "and";
            }
            else if (this.isOr())
            {
                return "or";
            }
            else if (this.isNvl())
            {
                return "nvl";
            }
            else if (this.isCmp())
            {
                return "cmp(" + this.asCmp() + ")";
            }
            else if (this.isStrPrefix())
            {
                return "strPrefix";
            }
            else if (this.isStrSuffix())
            {
                return "strSuffix";
            }
            else if (this.isStrPos())
            {
                return "strPos";
            }
            else if (this.isDateDiff())
            {
                return "dateDiff(" + this.asDateDiff() + ")";
            }
            else if (this.isDateAdd())
            {
                return "dateAdd(" + this.asDateAdd() + ")";
            }
            else if (this.isPow())
            {
                return "pow";
            }
            else if (this.isLog())
            {
                return "log";
            }
            else if (this.isRoot())
            {
                return "root";
            }
            else if (this.isMod())
            {
                return "mod";
            }
            else if (this.isDivide())
            {
                return "divide";
            }
            else if (this.isMinimum())
            {
                return "minimum";
            }
            else if (this.isMaximum())
            {
                return "maximum";
            }
            else if (this.isExtract())
            {
                return "extract";
            }
            else
            {
                throw SchemaException.err();
            }
        }
        /// <summary>
        /// Kinds match when the tags are equal and the payloads are either both null or equal by
        /// Equals. The identity test settles comparisons between shared constants at once.
        /// </summary>
        public virtual bool eq(BinaryExprKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }
        /// <summary>
        /// Any object that is not a BinaryExprKind, including null, compares unequal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is BinaryExprKind && this.eq((BinaryExprKind)obj);
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The base comes from a quadratic in the tag. For add (0) it is 1601, for cmp (7)
                // it is 7 * -72 + 1601 = 1097, and for extract (20) it is 20 * -59 + 1601 = 421.
                int v = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int w1 = v;
                    Object w2 = this.value;
                    // The payload's hash is XORed in, using StringImpl.hashCode for strings and
                    // ObjectImpl.hashCode for anything else.
                    v = w1 ^ (!(w2 is String) ? ObjectImpl.hashCode(w2) : StringImpl.hashCode((String)w2));
                }
                else
                {
                    // Without a payload the base is XORed with TYPE_HASH instead, so add gets 1601
                    // ^ TYPE_HASH.
                    v ^= TYPE_HASH;
                }
                // A zero result would read as not computed, so TYPE_HASH is stored in its place.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // The copy shares the tag, the payload reference and any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
