/*
 * Lists the seven kinds of many-operand expression that a ClientSideMultiValueExpr can carry:
 * substring, createDate, createTime, infixStrCat, replace, lpad and rpad. Each kind is a single
 * shared instance tagged by an integer from 0 to 6. It is built once in a static field and handed
 * out by its create method, since the constructor is private. The is methods test the tag, match
 * and ToString cover the same seven cases and fail on any other, and equality and hashing use the
 * tag alone.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.odl_sql.sql.types
{
    public class ClientSideMultiExprKind : ImmObject
    {

        private const int TYPE_HASH = 821895872;
        /// <summary>
        /// Numbering: 0 substring, 1 createDate, 2 createTime, 3 infixStrCat, 4 replace, 5 lpad, 6
        /// rpad. The is methods, ToString and GetHashCode hard-code these values, so they must stay
        /// in step.
        /// </summary>
        private readonly int variant;
        private static readonly ClientSideMultiExprKind CONST_SUBSTRING = new ClientSideMultiExprKind(0);
        private static readonly ClientSideMultiExprKind CONST_CREATEDATE = new ClientSideMultiExprKind(1);
        private static readonly ClientSideMultiExprKind CONST_CREATETIME = new ClientSideMultiExprKind(2);
        private static readonly ClientSideMultiExprKind CONST_INFIXSTRCAT = new ClientSideMultiExprKind(3);
        private static readonly ClientSideMultiExprKind CONST_REPLACE = new ClientSideMultiExprKind(4);
        private static readonly ClientSideMultiExprKind CONST_LPAD = new ClientSideMultiExprKind(5);
        private static readonly ClientSideMultiExprKind CONST_RPAD = new ClientSideMultiExprKind(6);

        private ClientSideMultiExprKind(int variant)
        {
            this.variant = variant;
        }

        public static ClientSideMultiExprKind createSubstring()
        {
            return CONST_SUBSTRING;
        }

        public static ClientSideMultiExprKind createCreateDate()
        {
            return CONST_CREATEDATE;
        }

        public static ClientSideMultiExprKind createCreateTime()
        {
            return CONST_CREATETIME;
        }

        public static ClientSideMultiExprKind createInfixStrCat()
        {
            return CONST_INFIXSTRCAT;
        }

        public static ClientSideMultiExprKind createReplace()
        {
            return CONST_REPLACE;
        }

        public static ClientSideMultiExprKind createLpad()
        {
            return CONST_LPAD;
        }

        public static ClientSideMultiExprKind createRpad()
        {
            return CONST_RPAD;
        }

        /// <summary>
        /// Does nothing for a known tag and throws the Err.errM error otherwise. A new kind needs a
        /// branch here as well as in ToString.
        /// </summary>
        public virtual void match()
        {
            if (isSubstring())
            {
            }
            else if (isCreateDate())
            {
            }
            else if (isCreateTime())
            {
            }
            else if (isInfixStrCat())
            {
            }
            else if (isReplace())
            {
            }
            else if (isLpad())
            {
            }
            else if (isRpad())
            {
            }

            else
            {
                throw Err.errM(this);
            }
        }

        public virtual bool isSubstring()
        {
            return variant == 0;
        }

        public virtual bool isCreateDate()
        {
            return variant == 1;
        }

        public virtual bool isCreateTime()
        {
            return variant == 2;
        }

        public virtual bool isInfixStrCat()
        {
            return variant == 3;
        }

        public virtual bool isReplace()
        {
            return variant == 4;
        }

        public virtual bool isLpad()
        {
            return variant == 5;
        }

        public virtual bool isRpad()
        {
            return variant == 6;
        }

        /// <summary>
        /// Returns the kind's name in the same spelling as its create method, for example
        /// infixStrCat for tag 3.
        /// </summary>
        public override string ToString()
        {
            if (isSubstring())
            {
                return "substring";
            }
            if (isCreateDate())
            {
                return "createDate";
            }
            if (isCreateTime())
            {
                return "createTime";
            }
            if (isInfixStrCat())
            {
                return "infixStrCat";
            }
            if (isReplace())
            {
                return "replace";
            }
            if (isLpad())
            {
                return "lpad";
            }
            if (isRpad())
            {
                return "rpad";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares tags, so two objects with the same tag are equal whether or not they are the
        /// same reference.
        /// </summary>
        public virtual bool eq(ClientSideMultiExprKind obj)
        {
            if (obj == null)
            {
                return false;
            }

            return variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            return obj is ClientSideMultiExprKind && eq((ClientSideMultiExprKind)obj);
        }

        public override int GetHashCode()
        {
            // For example, replace (tag 4) gives 4*(4-79)+1601 = 1301 before the XOR with
            // TYPE_HASH. Tags 0 to 6 all map to different values.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }

        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
