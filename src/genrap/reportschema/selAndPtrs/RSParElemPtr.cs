using System;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using static ocean.common.Err;

namespace genrap.reportschema.selAndPtrs
{
    public class RSParElemPtr : ImmObject
    {
        const int TYPE_HASH = -2075149793;
        int hash;
        readonly int variant;
        readonly object value;

        RSParElemPtr(int variant, object value)
        {
            hash = 0;
            // Rejects a null payload, so createTextPos(null) or createOther(null) throws here.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSParElemPtr createTextPos(RSParTextPtr value)
        {
            return new RSParElemPtr(0, value);
        }

        public static RSParElemPtr createOther(Side value)
        {
            return new RSParElemPtr(1, value);
        }

        public static RSParElemPtr mkTextPos(int charPos, Side side)
        {
            // Builds the text-position payload through RSParTextPtr.create, which also rejects a
            // null side.
            return createTextPos(RSParTextPtr.create(charPos, side));
        }

        public virtual bool isTextPos()
        {
            return variant == 0;
        }

        public virtual RSParTextPtr asTextPos()
        {
            SchemaException.ensure(this.isTextPos());
            // The cast matches the payload type that the tag 0 factory stores.
            return (RSParTextPtr)value;
        }

        public virtual bool isOther()
        {
            return variant == 1;
        }

        public virtual Side asOther()
        {
            SchemaException.ensure(this.isOther());
            return (Side)value;
        }

        public virtual void match()
        {
            if (this.isTextPos())
            {
            }
            else if (this.isOther())
            {
            }
            else
            {
                throw errM(this);
            }
        }

        /// <summary>
        /// Runs the matching accessor only for its checks and throws the returned value away.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isTextPos())
            {
                this.asTextPos();
            }
            else if (this.isOther())
            {
                this.asOther();
            }
            else
            {
                throw errM(this);
            }

        }

        public override string ToString()
        {
            if (this.isTextPos())
            {
                // For example, textPos({charPos=4, side=...}), using RSParTextPtr's own format for
                // the payload.
                return new StringBuffer().append("textPos(").append((object)this.asTextPos()).append(")").ToString();
            }
            if (this.isOther())
            {
                return new StringBuffer().append("other(").append((object)this.asOther()).append(")").ToString();
            }

            throw SchemaException.err();
        }

        public virtual bool eq(RSParElemPtr obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            // The tag is compared first, so a text position and an other case never match even if
            // their payloads were equal.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(object obj)
        {
            return obj is RSParElemPtr && this.eq((RSParElemPtr)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Tag 0 starts at 1601 and tag 1 at 1523 before the payload hash is XORed in; a
                // zero result is swapped for TYPE_HASH.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    h ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }

                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
