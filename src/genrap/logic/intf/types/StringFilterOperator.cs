/*
 * Eleven-case enumeration of string comparison operators: equal, startsWith, endsWith, contains,
 * gt, gtEqual, lt, ltEqual, notEqual, isNull and isNotNull. Each case is one shared instance held
 * in a static field, and the create methods hand out those instances without allocating. An
 * integer variant from 0 to 10 identifies the case: the is methods, match and ToString test it, eq
 * compares it, and GetHashCode derives a value from it. Nothing here applies an operator to a
 * string; the class only names and compares the cases.
 */
using System;

namespace genrap.logic.intf.types
{
    public class StringFilterOperator : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// XORed into every hash after the part that is derived from the variant.
        /// </summary>
        private const int TYPE_HASH = -1749954867;
        private static readonly StringFilterOperator CONST_EQUAL = new StringFilterOperator(0);
        private static readonly StringFilterOperator CONST_STARTSWITH = new StringFilterOperator(1);
        private static readonly StringFilterOperator CONST_ENDSWITH = new StringFilterOperator(2);
        private static readonly StringFilterOperator CONST_CONTAINS = new StringFilterOperator(3);
        private static readonly StringFilterOperator CONST_GT = new StringFilterOperator(4);
        private static readonly StringFilterOperator CONST_GTEQUAL = new StringFilterOperator(5);
        private static readonly StringFilterOperator CONST_LT = new StringFilterOperator(6);
        private static readonly StringFilterOperator CONST_LTEQUAL = new StringFilterOperator(7);
        private static readonly StringFilterOperator CONST_NOTEQUAL = new StringFilterOperator(8);
        private static readonly StringFilterOperator CONST_ISNULL = new StringFilterOperator(9);
        private static readonly StringFilterOperator CONST_ISNOTNULL = new StringFilterOperator(10);

        /// <summary>
        /// Case tag, from 0 (equal) to 10 (isNotNull), in the order of the static fields above.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Private: the eleven static fields are the only instances, each with a distinct tag, so
        /// reference comparison of two operators agrees with eq.
        /// </summary>
        private StringFilterOperator(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared instance, so repeated calls return the same object.
        /// </summary>
        public static StringFilterOperator createEqual()
        {
            return CONST_EQUAL;
        }

        public static StringFilterOperator createStartsWith()
        {
            return CONST_STARTSWITH;
        }

        public static StringFilterOperator createEndsWith()
        {
            return CONST_ENDSWITH;
        }

        public static StringFilterOperator createContains()
        {
            return CONST_CONTAINS;
        }

        public static StringFilterOperator createGt()
        {
            return CONST_GT;
        }

        public static StringFilterOperator createGtEqual()
        {
            return CONST_GTEQUAL;
        }

        public static StringFilterOperator createLt()
        {
            return CONST_LT;
        }

        public static StringFilterOperator createLtEqual()
        {
            return CONST_LTEQUAL;
        }

        public static StringFilterOperator createNotEqual()
        {
            return CONST_NOTEQUAL;
        }

        public static StringFilterOperator createIsNull()
        {
            return CONST_ISNULL;
        }

        public static StringFilterOperator createIsNotNull()
        {
            return CONST_ISNOTNULL;
        }

        /// <summary>
        /// Walks the cases in tag order and returns on the first hit; every instance has a tag from
        /// 0 to 10, so the final throw is reached only for a tag outside that range.
        /// </summary>
        public virtual void match()
        {
            if (isEqual())
            {
                return;
            } //fi
            if (isStartsWith())
            {
                return;
            } //fi
            if (isEndsWith())
            {
                return;
            } //fi
            if (isContains())
            {
                return;
            } //fi
            if (isGt())
            {
                return;
            } //fi
            if (isGtEqual())
            {
                return;
            } //fi
            if (isLt())
            {
                return;
            } //fi
            if (isLtEqual())
            {
                return;
            } //fi
            if (isNotEqual())
            {
                return;
            } //fi
            if (isIsNull())
            {
                return;
            } //fi
            if (isIsNotNull())
            {
                return;
            } //fi
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// One test per tag value; exactly one of these eleven methods is true for any instance.
        /// </summary>
        public virtual bool isEqual()
        {
            return (variant == 0) ? true : false;
        }

        public virtual bool isStartsWith()
        {
            return (variant == 1) ? true : false;
        }

        public virtual bool isEndsWith()
        {
            return (variant == 2) ? true : false;
        }

        public virtual bool isContains()
        {
            return (variant == 3) ? true : false;
        }

        public virtual bool isGt()
        {
            return (variant == 4) ? true : false;
        }

        public virtual bool isGtEqual()
        {
            return (variant == 5) ? true : false;
        }

        public virtual bool isLt()
        {
            return (variant == 6) ? true : false;
        }

        public virtual bool isLtEqual()
        {
            return (variant == 7) ? true : false;
        }

        public virtual bool isNotEqual()
        {
            return (variant == 8) ? true : false;
        }

        public virtual bool isIsNull()
        {
            return (variant == 9) ? true : false;
        }

        public virtual bool isIsNotNull()
        {
            return (variant == 10) ? true : false;
        }

        /// <summary>
        /// The returned names follow the create and is method names in lower camel case; for
        /// example, tag 5 gives gtEqual and tag 9 gives isNull.
        /// </summary>
        public override String ToString()
        {
            if (isEqual())
            {
                return "equal";
            } //fi
            if (isStartsWith())
            {
                return "startsWith";
            } //fi
            if (isEndsWith())
            {
                return "endsWith";
            } //fi
            if (isContains())
            {
                return "contains";
            } //fi
            if (isGt())
            {
                return "gt";
            } //fi
            if (isGtEqual())
            {
                return "gtEqual";
            } //fi
            if (isLt())
            {
                return "lt";
            } //fi
            if (isLtEqual())
            {
                return "ltEqual";
            } //fi
            if (isNotEqual())
            {
                return "notEqual";
            } //fi
            if (isIsNull())
            {
                return "isNull";
            } //fi
            if (isIsNotNull())
            {
                return "isNotNull";
            } //fi
            // No instance built by this class reaches this throw, because all eleven tags are
            // handled above.
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Compares tags only, and a null argument is unequal.
        /// </summary>
        public virtual bool eq(StringFilterOperator obj)
        {
            if (obj == null)
            {
                return false;
            } //fi
            return (variant == obj.variant) ? true : false;
        }

        /// <summary>
        /// Arguments that are not operators, including null, fail the is test and give false before
        /// eq runs.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is StringFilterOperator) && eq((StringFilterOperator)obj) ? true : false;
        }

        public override int GetHashCode()
        {
            // Because + binds tighter than ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH.
            // Example: tag 0 gives 1601, tag 4 gives 4*(-75)+1601 = 1301 and tag 10 gives
            // 10*(-69)+1601 = 911, each then XORed with TYPE_HASH. The hash is computed on every
            // call, with no cache field, because it reads only the tag.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
    } //class StringFilterOperator
}
