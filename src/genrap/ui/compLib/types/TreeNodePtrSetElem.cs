/*
 * Stores an immutable tree node record: a key string, a containsThis flag and a child
 * TreeNodePtrSet, so this type and TreeNodePtrSet together form a recursive tree. create and the
 * setters check the key and children for null and build a new instance, never changing this one.
 * eq compares the three fields in order and recurses into the children set. GetHashCode mixes the
 * three field hashes and caches the result. TreeNodePtrSet indexes elements by getKey(), so the
 * key identifies a node among its siblings.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.compLib.types
{
    /// <summary>
    /// Definicja typu ma postac : type A = {key : string, containsThis : bool, children : B}.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeNodePtrSetElem : schema.runtime.datatypes.ImmObject
    {
        // Tag do przechowywania hasha przypisywanego typowi.
        private const int TYPE_HASH = 2069944131 /* dec.value of type.md5-hash-int */;

        /// <summary>
        /// Cached hash, where 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly String key;
        private readonly bool containsThis;
        private readonly TreeNodePtrSet children;

        private TreeNodePtrSetElem(String key, bool containsThis, TreeNodePtrSet children)
        {
            hash = 0;
            this.key = key;
            this.containsThis = containsThis;
            this.children = children;
        }

        /// <summary>
        /// Key and children must be non-null; the flag check always passes because a bool has no
        /// invalid value.
        /// </summary>
        public static TreeNodePtrSetElem create(String key, bool containsThis, TreeNodePtrSet children)
        {
            SchemaException.ensure(key != null);
            SchemaException.ensure(true);
            SchemaException.ensure(children != null);
            return new TreeNodePtrSetElem(key, containsThis, children);
        }

        public virtual String getKey()
        {
            return key;
        }


        public virtual bool getContainsThis()
        {
            return containsThis;
        }

        public virtual TreeNodePtrSet getChildren()
        {
            return children;
        }

        /// <summary>
        /// Returns a copy with the new key. A TreeNodePtrSet that holds this element keeps it under
        /// the old key until the copy is put into it.
        /// </summary>
        public virtual TreeNodePtrSetElem setKey(String key)
        {
            SchemaException.ensure(key != null);
            return new TreeNodePtrSetElem(key, containsThis, children);
        }

        public virtual TreeNodePtrSetElem setContainsThis(bool containsThis)
        {
            SchemaException.ensure(true);
            return new TreeNodePtrSetElem(key, containsThis, children);
        }

        public virtual TreeNodePtrSetElem setChildren(TreeNodePtrSet children)
        {
            SchemaException.ensure(children != null);
            return new TreeNodePtrSetElem(key, containsThis, children);
        }

        override public bool Equals(Object obj)
        {
            return (obj is TreeNodePtrSetElem) && eq((TreeNodePtrSetElem) obj);
        }

        /// <summary>
        /// The same reference short-circuits to true. Otherwise key, flag and children are compared
        /// in that order, stopping at the first mismatch, so the recursive children comparison runs
        /// last.
        /// </summary>
        public virtual bool eq(TreeNodePtrSetElem obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqKey(this, obj) && eqContainsThis(this, obj) && eqChildren(this, obj);
        }

        private static bool eqKey(TreeNodePtrSetElem o1, TreeNodePtrSetElem o2)
        {
            String v1 = o1.getKey();
            String v2 = o2.getKey();
            // Keys compare by string content through StringImpl.equals, not by reference.
            return (v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, v2)));
        }

        private static bool eqContainsThis(TreeNodePtrSetElem o1, TreeNodePtrSetElem o2)
        {
            bool v1 = o1.getContainsThis();
            bool v2 = o2.getContainsThis();
            return v1 == v2;
        }

        private static bool eqChildren(TreeNodePtrSetElem o1, TreeNodePtrSetElem o2)
        {
            TreeNodePtrSet v1 = o1.getChildren();
            TreeNodePtrSet v2 = o2.getChildren();
            // Recurses into TreeNodePtrSet.eq, which compares each child element with eq again,
            // all the way down to the leaves.
            return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
        }

        override public String ToString()
        {
            var result = new java.lang.StringBuffer();
            result.append("{");
            result.append("key=");
            result.append(getKey());
            result.append(", ");
            result.append("containsThis=");
            result.append(getContainsThis());
            result.append(", ");
            result.append("children=");
            result.append(getChildren());
            result.append("}");
            return result.ToString();
        }

        /// <summary>
        /// Worked form: TYPE_HASH ^ (hash(key) + 1227380495) ^ (574284114 when containsThis is
        /// false, else -574284115) ^ (children hash + 160142159). A result of 0 is replaced by
        /// TYPE_HASH, so the cache check still sees it as computed.
        /// </summary>
        override public int GetHashCode()
        {
            if (hash == 0)
            {
                int arg0 = TYPE_HASH;
                arg0 ^= StringImpl.hashCode(key) + 1227380495;
                arg0 ^= !containsThis ? 574284114 : -574284115;
                // children.GetHashCode walks the child set, which hashes its own elements in turn,
                // so the first call on a root hashes the whole subtree and later calls reuse each
                // cache.
                arg0 ^= children.GetHashCode() + 160142159;
                hash = arg0 != 0 ? arg0 : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
