/*
 * An immutable pair of an entity name and an integer value. create and setName require a non-null
 * name, and both setters return a new entry instead of changing this one. Equality compares the
 * name with Java string equality and the value with ==. The hash is cached on first use.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.geom.clipboard.html.importHtml.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HtmlEntityEntry : ImmObject
    {
        private const int TYPE_HASH = 424581508;
        /// <summary>
        /// Cached hash, where 0 means "not computed". GetHashCode never stores 0.
        /// </summary>
        private int hash;

        private readonly System.String name;
        private readonly int value;

        /// <summary>
        /// There is no check here. Every public path either checks the name or copies an existing,
        /// already-checked name.
        /// </summary>
        private HtmlEntityEntry(System.String name, int value)
        {
            hash = 0;
            this.name = name;
            this.value = value;
        }

        public static HtmlEntityEntry create(System.String name, int value)
        {
            {
                bool result = name != null;
                SchemaException.ensure(result);
            }
            // This condition is a constant true, so any int value is accepted.
            SchemaException.ensure(true);
            return new HtmlEntityEntry(name, value);
        }

        public virtual System.String getName()
        {
            return name;
        }

        public virtual int getValue()
        {
            return value;
        }

        public virtual HtmlEntityEntry setName(System.String name)
        {
            {
                bool result = name != null;
                SchemaException.ensure(result);
            }
            return new HtmlEntityEntry(name, value);
        }

        /// <summary>
        /// Keeps the current name, which was checked when this entry was built, and replaces only
        /// the value.
        /// </summary>
        public virtual HtmlEntityEntry setValue(int value)
        {
            SchemaException.ensure(true);
            return new HtmlEntityEntry(name, value);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is HtmlEntityEntry && eq((HtmlEntityEntry)obj);
        }

        public virtual bool eq(HtmlEntityEntry obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Name is compared first, and the value is compared only when the names match.
            return eqName(this, obj) && eqValue(this, obj);
        }

        private static bool eqName(HtmlEntityEntry o1, HtmlEntityEntry o2)
        {
            System.String v1 = o1.getName();
            System.String v2 = o2.getName();
            bool result;
            // The null case cannot come from the public factories, but it is handled
            // symmetrically.
            if (v1 == null)
                result = v2 == null;
            else
                result = v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
            return result;
        }

        private static bool eqValue(HtmlEntityEntry o1, HtmlEntityEntry o2)
        {
            int v1 = o1.getValue();
            int v2 = o2.getValue();
            return v1 == v2;
        }

        public override System.String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("name=");
            result.append(getName());
            result.append(", ");
            result.append("value=");
            result.append(getValue());
            result.append("}");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // name is non-null for any entry built through create or setName. The name hash
                // and the value are each shifted by their own constant before being XORed in.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
                h ^= value + -1593319903;
                // A computed 0 is replaced by TYPE_HASH to keep the cache valid.
                hash = h == 0 ? TYPE_HASH : h;
            }

            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
