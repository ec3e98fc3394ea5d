/*
 * Describes an attribute's type as an immutable pair: a non-null DataType and an optional flag.
 * create and setType check the DataType. The flag is a bool and cannot be null, so the ensure call
 * made for it always receives true. Equality compares the DataType through DataType.eq and the
 * flag by value, and the hash mixes both into a field cached on first use.
 */
namespace genrap.odl.intf.types.erschema
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using java.lang;
    using java.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;


    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FieldAttrType : ImmObject
    {
        private readonly bool optional;

        private readonly DataType type;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private const int TYPE_HASH = 1015158725;

        private FieldAttrType(DataType type, bool optional)
        {
            this.hash = 0;
            this.type = type;
            this.optional = optional;
        }

        public static FieldAttrType create(DataType type, bool optional)
        {
            int num;
            if (type == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            // A bool argument cannot be null, so this check is passed a constant true and always
            // holds.
            SchemaException.ensure(true);
            return new FieldAttrType(type, optional);
        }

        public virtual DataType getType()
        {
            return this.type;
        }

        public virtual bool getOptional()
        {
            return this.optional;
        }

        /// <summary>
        /// Returns a copy with the new DataType and the same flag; a null type makes the ensure
        /// check fail.
        /// </summary>
        public virtual FieldAttrType setType(DataType type)
        {
            int num;
            if (type == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new FieldAttrType(type, this.optional);
        }

        /// <summary>
        /// Only the flag changes here, and the DataType is shared by reference with the receiver.
        /// </summary>
        public virtual FieldAttrType setOptional(bool optional)
        {
            SchemaException.ensure(true);
            return new FieldAttrType(this.type, optional);
        }

        public override bool Equals(object obj)
        {
            int num;
            if ((obj is FieldAttrType) && this.eq((FieldAttrType) obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// The types are compared before the flags, and the flag comparison runs only when the
        /// types match.
        /// </summary>
        public virtual bool eq(FieldAttrType obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            int num;
            if (eqType(this, obj) && eqOptional(this, obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        private static bool eqType(FieldAttrType o1, FieldAttrType o2)
        {
            DataType type = o1.getType();
            DataType type2 = o2.getType();
            int num;
            if (type == null)
            {
                if (type2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((type2 != null) && type.eq(type2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// Maps each flag to 0 or 1 and compares the numbers, so the result is true exactly when
        /// both flags are true or both are false.
        /// </summary>
        private static bool eqOptional(FieldAttrType o1, FieldAttrType o2)
        {
            bool optional = o1.getOptional();
            bool flag2 = o2.getOptional();
            return (((optional ? 1 : 0) == (flag2 ? 1 : 0)) ? 1 : 0) != 0;
        }

        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("type=");
            buffer.append((object) this.getType());
            buffer.append(", ");
            buffer.append("optional=");
            // The bool goes through StringBuffer.append(bool), which gives for example {type=...,
            // optional=true}.
            buffer.append(this.getOptional());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// XORs the type hash plus an offset, then one of two different constants chosen by the
        /// flag, so flipping only the flag changes the result. A zero result is replaced by
        /// TYPE_HASH before it is cached.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                num ^= this.type.GetHashCode() + -605623158;
                num ^= this.optional ? -1578401616 : 1578401615;
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
