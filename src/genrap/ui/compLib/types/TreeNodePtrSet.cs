/*
 * Holds an immutable set of TreeNodePtrSetElem values in an ObjectRecord keyed by each element's
 * own getKey(), so lookup, removal and membership all go by key string. put and remove return new
 * sets wrapping the record that the ObjectRecord call returns, starting from EMPTY, which create()
 * also returns. Each element carries a child TreeNodePtrSet, so eq and GetHashCode recurse through
 * TreeNodePtrSetElem down the whole tree. The hash is computed lazily and cached per instance.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.compLib.types
{
    /// <summary>
    /// Definicja maja postac : type A = {[elem]}.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeNodePtrSet : schema.runtime.datatypes.ImmObject
    {
        // Zero constant.
        public static readonly TreeNodePtrSet EMPTY = new TreeNodePtrSet();

        // Tag do przechowywania hasha przypisywanego typowi.
        private const int TYPE_HASH = -731725420 /* dec.value of type.md5-hash-int */;

        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so once set it
        /// is not recomputed.
        /// </summary>
        private int hash;

        private TreeNodePtrSet(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            hash = 0;
            this.map = map;
        }

        private TreeNodePtrSet()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static TreeNodePtrSet create()
        {
            return EMPTY;
        }

        /// <summary>
        /// Equal when sizes match and every element of this finds an element under the same key in
        /// obj that is eq to it. E.g. {a} against {b}: both sizes are 1, but tryGet("a") on obj
        /// gives null, so the result is false.
        /// </summary>
        public virtual bool eq(TreeNodePtrSet obj)
        {
            TreeNodePtrSet This = this;
            if (obj == null) return false;
            if (this == obj) return true;
            if (map.size() != obj.map.size()) return false;
            java.util.Iterator it = map.iterator();
            while (it.hasNext())
            {
                Object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                TreeNodePtrSetElem o1 = castElem(v);
                TreeNodePtrSetElem o2 = obj.tryGet(This.getKey(o1));
                if (o2 == null) return false;
                if (!eqElem(o1, o2))
                    return false;
            }
            return true;
        }

        private static bool eqElem(TreeNodePtrSetElem o1, TreeNodePtrSetElem o2)
        {
            return (o1 == null ? o2 == null : (o2 != null && o1.eq(o2)));
        }

        override public bool Equals(Object obj)
        {
            return obj is TreeNodePtrSet && eq((TreeNodePtrSet) obj);
        }

        public virtual bool hasKey(String key)
        {
            return map.hasField(key);
        }

        private static TreeNodePtrSetElem castElem(Object obj)
        {
            return (TreeNodePtrSetElem) obj;
        }

        /// <summary>
        /// Returns null when the key is absent; eq relies on that null to detect a missing element.
        /// </summary>
        public virtual TreeNodePtrSetElem tryGet(String key)
        {
            return (TreeNodePtrSetElem) map.get(key);
        }

        /// <summary>
        /// Copies the elements into a new array in the record's iteration order; the array is sized
        /// from map.size() before iterating.
        /// </summary>
        public virtual TreeNodePtrSetElem[] getAll()
        {
            int sz = map.size();
            if (sz < 0) throw new java.lang.NegativeArraySizeException();
            TreeNodePtrSetElem[] res = new TreeNodePtrSetElem[sz];
            int i = 0;
            java.util.Iterator it = map.iterator();
            while (it.hasNext())
            {
                Object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                res[i++] = castElem(v);
            }
            return res;
        }

        public virtual int size()
        {
            return map.size();
        }

        /// <summary>
        /// Both the element and its key must be non-null. The element is stored under
        /// elem.getKey(), so callers never pass the key separately.
        /// </summary>
        public virtual TreeNodePtrSet put(TreeNodePtrSetElem elem)
        {
            TreeNodePtrSet This = this;
            SchemaException.ensure(elem != null && This.getKey(elem) != null);
            return new TreeNodePtrSet(map.put(This.getKey(elem), elem));
        }

        private String getKey(TreeNodePtrSetElem elem)
        {
            return elem.getKey();
        }

        /// <summary>
        /// A null key is refused; removal goes through ObjectRecord.removeKey and yields a new set.
        /// </summary>
        public virtual TreeNodePtrSet remove(String key)
        {
            SchemaException.ensure(key != null);
            return new TreeNodePtrSet(map.removeKey(key));
        }

        override public String ToString()
        {
            TreeNodePtrSetElem[] xs = getAll();
            var sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < xs.Length; i++)
            {
                sb.append(xs[i]);
                if (i < size() - 1) sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Combines element hashes with XOR, so the result does not depend on iteration order. An
        /// empty set leaves arg at 0, which maps to TYPE_HASH, and a zero XOR from non-empty
        /// contents maps the same way.
        /// </summary>
        override public int GetHashCode()
        {
            if (hash == 0)
            {
                int arg = hash;
                java.util.Iterator it = map.iterator();
                while (it.hasNext())
                {
                    Object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                    int v1 = arg;
                    Object v2 = v;
                    // String values are hashed with StringImpl.hashCode and all other values with
                    // ObjectImpl.hashCode.
                    arg = v1 ^ (!(v is String) ? ObjectImpl.hashCode(v2) : StringImpl.hashCode((String) v2));
                }
                hash = (arg != 0 ? arg : TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
