/*
 * Maps names to StringDictEntry values over an ObjectRecord, keyed by each entry's own name, and
 * is never changed in place. put and remove return a new StringDict around the record that the
 * matching ObjectRecord call returns. Equality ignores iteration order: sizes must match and each
 * entry must have an eq entry under the same name in the other dictionary. The hash XORs the
 * stored values, which also ignores order, and is cached after the first call.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StringDict : ImmObject
    {
        /// <summary>
        /// Shared empty dictionary, which is also what create returns.
        /// </summary>
        public static readonly StringDict EMPTY = new StringDict();

        private const int TYPE_HASH = 419908487;
        private readonly ObjectRecord map;

        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;

        private StringDict(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        private StringDict() : this(ObjectRecord.ZERO)
        {
        }

        [JavaFlags(25)]
        public static StringDict create()
        {
            return EMPTY;
        }

        /// <summary>
        /// Equal sizes plus a matching same-named entry for each of this dictionary's entries is
        /// enough, because the record has one value per key; for example, {a} and {b} have the same
        /// size but fail on the lookup for a.
        /// </summary>
        public virtual bool eq(StringDict obj)
        {
            StringDict a0 = this;
            if (obj == null) return false;
            if (this == obj) return true;
            if (map.size() != obj.map.size()) return false;
            Iterator it0 = map.iterator();
            for (; it0.hasNext() == true; )
            {
                object _o1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it0.next()).value;
                StringDictEntry e1 = castElem(_o1);
                StringDictEntry e2 = obj.tryGet(a0.getKey(e1));
                // A missing key in obj ends the comparison as unequal.
                if (e2 == null) return false;
                if (!eqElem(e1, e2)) return false;
            }
            return true;
        }

        private static bool eqElem(StringDictEntry o1, StringDictEntry o2)
        {
            return o1 == null ? o2 == null : o1.eq(o2);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is StringDict && this.eq((StringDict)obj);
        }

        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static StringDictEntry castElem(object obj)
        {
            return (StringDictEntry)obj;
        }

        /// <summary>
        /// Returns whatever the record holds for the key, cast to StringDictEntry.
        /// </summary>
        public virtual StringDictEntry tryGet(string key)
        {
            return (StringDictEntry)map.get(key);
        }

        /// <summary>
        /// Copies the values in the record's iteration order into a new array sized by map.size().
        /// </summary>
        public virtual StringDictEntry[] getAll()
        {
            int size = map.size();
            if (size < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            StringDictEntry[] arr = new StringDictEntry[size];
            int idx = 0;
            Iterator it0 = map.iterator();
            for (; it0.hasNext() == true; )
            {
                object _e1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it0.next()).value;
                arr[idx++] = castElem(_e1);
            }
            return arr;
        }

        public virtual int size()
        {
            return map.size();
        }

        /// <summary>
        /// Requires a non-null entry with a non-null name, and uses that name as the record key.
        /// </summary>
        public virtual StringDict put(StringDictEntry elem)
        {
            StringDict a0 = this;
            SchemaException.ensure(elem != null && a0.getKey(elem) != null);
            return new StringDict(map.put(a0.getKey(elem), elem));
        }

        private System.String getKey(StringDictEntry elem)
        {
            return elem.getName();
        }

        /// <summary>
        /// A null key is rejected before removeKey is called.
        /// </summary>
        public virtual StringDict remove(string key)
        {
            SchemaException.ensure(key != null);
            return new StringDict(map.removeKey(key));
        }

        /// <summary>
        /// Lists each entry's own ToString inside brackets, so two entries named a and b give
        /// "[{name=a}, {name=b}]".
        /// </summary>
        public override System.String ToString()
        {
            StringDictEntry[] arr = this.getAll();
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < arr.Length; i++)
            {
                buf.append(arr[i]);
                if (i < this.size() - 1) buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }

        /// <summary>
        /// XOR of the value hashes does not depend on iteration order, which matches eq; an empty
        /// dictionary leaves h at 0 and so stores TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = this.hash;
                Iterator it0 = map.iterator();
                for (; it0.hasNext() == true; )
                {
                    object v1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it0.next()).value;
                    // String values hash through StringImpl.hashCode and any other value through
                    // ObjectImpl.hashCode.
                    h = h ^ (!(v1 is System.String) ? ObjectImpl.hashCode(v1) : StringImpl.hashCode((System.String)v1));
                }
                this.hash = h == 0 ? TYPE_HASH : h;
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
