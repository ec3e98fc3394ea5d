/*
 * Wraps a single non-null entity name as an immutable value with name-based equality and a cached
 * hash. create and setName both check the name and build a fresh instance. Since the name is the
 * only field, setName never reads the current one.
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
    public class EntWithoutPK : ImmObject
    {
        private const int TYPE_HASH = 1831386168;

        private readonly string name;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private EntWithoutPK(string name)
        {
            this.hash = 0;
            this.name = name;
        }

        public static EntWithoutPK create(string name)
        {
            int num;
            if (name == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new EntWithoutPK(name);
        }

        public virtual string getName()
        {
            return this.name;
        }

        /// <summary>
        /// The new instance is built from the argument alone, because there is no other field to
        /// carry over.
        /// </summary>
        public virtual EntWithoutPK setName(string name)
        {
            int num;
            if (name == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new EntWithoutPK(name);
        }

        public override bool Equals(object obj)
        {
            int num;
            if ((obj is EntWithoutPK) && this.eq((EntWithoutPK) obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        public virtual bool eq(EntWithoutPK obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // After the null and same-reference shortcuts, equality rests on the name only.
            return eqName(this, obj);
        }

        /// <summary>
        /// Two null names count as equal and one null as unequal; otherwise StringImpl.equals
        /// compares the two strings.
        /// </summary>
        private static bool eqName(EntWithoutPK o1, EntWithoutPK o2)
        {
            string name = o1.getName();
            string str2 = o2.getName();
            int num;
            if (name == null)
            {
                if (str2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((str2 != null) && StringImpl.equals(name, str2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("name=");
            // Appends the name string as it is, so the name Order gives {name=Order}.
            buffer.append(this.getName());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Mixes the seed with the name hash plus a fixed offset. If the result is 0, TYPE_HASH is
        /// stored instead, so the marker 0 is never kept as a finished hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = 1831386168;
                num ^= StringImpl.hashCode(this.name) + -605825061;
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
