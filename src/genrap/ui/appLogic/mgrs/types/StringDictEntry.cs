/*
 * Holds one named item for StringDict, where the name also serves as the dictionary key. The name
 * is required when the entry is created and when it is renamed through setName, which returns a
 * new entry. Equality compares names with StringImpl.equals, and the hash is derived from the name
 * and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StringDictEntry : ImmObject
    {
        private const int TYPE_HASH = 1496181035;

        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly string name;

        private StringDictEntry(string name)
        {
            this.hash = 0;
            this.name = name;
        }

        public static StringDictEntry create(string name)
        {
            SchemaException.ensure(name != null);
            return new StringDictEntry(name);
        }

        public virtual string getName()
        {
            return name;
        }

        /// <summary>
        /// Returns a new entry; an entry already stored in a StringDict remains under its old key.
        /// </summary>
        public virtual StringDictEntry setName(string name)
        {
            SchemaException.ensure(name != null);
            return new StringDictEntry(name);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is StringDictEntry && this.eq((StringDictEntry)obj);
        }

        public virtual bool eq(StringDictEntry obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqName(this, obj);
        }

        private static bool eqName(StringDictEntry o1, StringDictEntry o2)
        {
            string f1 = o1.getName();
            string f2 = o2.getName();
            // With a null f1 only a null f2 matches; otherwise f2 must be non-null and equal under
            // StringImpl.equals.
            return f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2);
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(getName());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// TYPE_HASH XOR (name hash plus a fixed offset); a zero result is stored as TYPE_HASH so
        /// the cache test does not fire again.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int _h = TYPE_HASH;
                _h = _h ^ (StringImpl.hashCode(name) + -605825061);
                this.hash = _h == 0 ? TYPE_HASH : _h;
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
