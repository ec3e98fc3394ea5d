/*
 * Holds the message kind for a normal header as one of three variants. Two of them,
 * firstStepAddMsg and secondStepMsg, carry no value, and their factories return one shared static
 * instance each. The third, firstStepEditMsg, carries a non-null string that a new instance is
 * built for on every call. Value stays null for the two payload-less variants. That null is what
 * eq and GetHashCode branch on.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    public class UnionNormalHeader : ImmObject
    {
        /// <summary>
        /// Used as the hash term for the payload-less variants and as the replacement for a zero
        /// hash.
        /// </summary>
        private const int TYPE_HASH = -88592733;

        private const int FIRSTSTEPADDMSG = 0;
        private const int FIRSTSTEPEDITMSG = 1;
        private const int SECONDSTEPMSG = 2;

        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private  int HashCode;

        /// <summary>
        /// Shared instances returned by createFirstStepAddMsg and createSecondStepMsg. Each of
        /// those calls therefore yields the same reference, and eq's identity check settles most
        /// comparisons between them.
        /// </summary>
        private static readonly UnionNormalHeader CONST_FIRSTSTEPADDMSG = new UnionNormalHeader(FIRSTSTEPADDMSG);

        private static readonly UnionNormalHeader CONST_SECONDSTEPMSG = new UnionNormalHeader(SECONDSTEPMSG);

        private readonly int Variant;
        private readonly object Value;

        /// <summary>
        /// Payload-less constructor, called only by the two static instances above.
        /// </summary>
        private UnionNormalHeader(int Variant)
        {
            this.HashCode = 0;
            this.Variant = Variant;
            this.Value = null;
        }

        /// <summary>
        /// Used for firstStepEditMsg. The ensure means the edit message string can never be null.
        /// </summary>
        private UnionNormalHeader(int Variant, object Value)
        {
            this.HashCode = 0;
            SchemaException.ensure(Value != null);
            this.Variant = Variant;
            this.Value = Value;
        }

        public static UnionNormalHeader createFirstStepAddMsg()
        {
            return CONST_FIRSTSTEPADDMSG;
        }

        public static UnionNormalHeader createFirstStepEditMsg(string Value)
        {
            return new UnionNormalHeader(FIRSTSTEPEDITMSG, Value);
        }

        public static UnionNormalHeader createSecondStepMsg()
        {
            return CONST_SECONDSTEPMSG;
        }

        public virtual bool isFirstStepAddMsg()
        {
            return (this.Variant == FIRSTSTEPADDMSG);
        }

        public virtual bool isFirstStepEditMsg()
        {
            return (this.Variant == FIRSTSTEPEDITMSG);
        }

        /// <summary>
        /// The ensure blocks reading the string from the two payload-less variants, whose Value is
        /// null.
        /// </summary>
        public virtual string asFirstStepEditMsg()
        {
            SchemaException.ensure(isFirstStepEditMsg());
            return (string)Value;
        }

        public virtual bool isSecondStepMsg()
        {
            return (this.Variant == SECONDSTEPMSG);
        }

        public virtual void match()
        {
            if (isFirstStepAddMsg())
            {
                return;
            }
            else if (isFirstStepEditMsg())
            {
                return;
            }
            else if (isSecondStepMsg())
            {
                return;
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// The empty branches are the payload-less variants, which have no accessor to call. Only
        /// firstStepEditMsg unpacks, through its checked accessor.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isFirstStepAddMsg())
            {
            }
            else if (isFirstStepEditMsg())
            {
                asFirstStepEditMsg();
            }
            else if (isSecondStepMsg())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (isFirstStepAddMsg())
            {
                return "firstStepAddMsg";
            }
            if (isFirstStepEditMsg())
            {
                // For example, an edit message "x" prints as firstStepEditMsg(x).
                return "firstStepEditMsg(" + asFirstStepEditMsg() + ")";
            }
            if (isSecondStepMsg())
            {
                return "secondStepMsg";
            }

            throw SchemaException.err();
        }

        public virtual bool eq(UnionNormalHeader Obj)
        {
            if (Obj == null)
            {
                return false;
            }
            if (this == Obj)
            {
                return true;
            }
            // When Value is null on both sides, only the tags are compared. Two payload-less
            // instances with the same tag are therefore equal even if they are not the shared
            // static one.
            if (((this.Variant == Obj.Variant) && ((this.Value == null) ? (Obj.Value == null) : ((Obj.Value != null) && this.Value.Equals(Obj.Value)))))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object Obj)
        {
            return ((Obj is UnionNormalHeader) && this.eq((UnionNormalHeader)(Obj)));
        }

        public override int GetHashCode()
        {
            if (this.HashCode == 0)
            {
                object HashedValue = this.Value;
                // Seeds per tag: 1601 for firstStepAddMsg, 1523 for firstStepEditMsg, and
                // 2*(2-79)+1601 = 1447 for secondStepMsg.
                int Hash = ((this.Variant * (this.Variant - 79)) + 1601);
                if (this.Value != null)
                {
                    if ((HashedValue is string))
                    {
                        Hash = (Hash ^ com.ms.vjsharp.lang.StringImpl.hashCode((string)HashedValue));
                    }
                    else
                    {
                        Hash = (Hash ^ (HashedValue).GetHashCode());
                    }
                }
                else
                {
                    // Payload-less variants XOR their seed with TYPE_HASH. The two null-valued
                    // variants still differ because their seeds differ, 1601 against 1447.
                    Hash = (Hash ^ TYPE_HASH);
                }
                // A zero result is swapped for TYPE_HASH so the cache test stays meaningful.
                this.HashCode = ((Hash != 0) ? Hash : TYPE_HASH);
            }
            return this.HashCode;
        }

    }

}
