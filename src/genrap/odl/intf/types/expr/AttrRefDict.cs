/*
 * An immutable dictionary of AttrRef values indexed by each value's own key and stored in an
 * ObjectRecord. put and remove return a new dictionary over the record that the ObjectRecord call
 * returns, and create hands out the shared EMPTY instance as the starting point. Lookups go
 * through tryGet and hasKey, and getAll copies the values into an array in the record's iteration
 * order. Equality and hashing depend only on the key-value content, not on that order.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.expr
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrRefDict : ImmObject
    {
        /// <summary>
        /// Shared empty dictionary, set once in the static constructor.
        /// </summary>
        public static readonly AttrRefDict EMPTY;

        private const int TYPE_HASH = -1804125288;

        private readonly ObjectRecord map;

        private int hash;
		
        static AttrRefDict()
        {
            EMPTY = new AttrRefDict(ObjectRecord.ZERO);
        }

        private AttrRefDict(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        private AttrRefDict()
            : this(ObjectRecord.ZERO)
        {
        }

        [JavaFlags(25)]
        public static AttrRefDict create()
        {
            return EMPTY;
        }

        /// <summary>
        /// Equal sizes, plus every entry of this found by key in obj with an equal AttrRef, means
        /// both hold the same entries. For {a} and {b} the sizes match, but the lookup of a in the
        /// other returns nothing, giving false.
        /// </summary>
        public virtual bool eq(AttrRefDict obj)
        {
            AttrRefDict @this = this;
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            if (this.map.size() != obj.map.size())
                return false;
            Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                System.Object elem = ((ObjectRecord.Entry) iter.next()).value;
                AttrRef thiselem = castElem(elem);
                // A null from tryGet is treated as the key being absent from obj.
                AttrRef objelem = obj.tryGet(@this.getKey(thiselem));
                if (objelem == null)
                    return false;
                if (!eqElem(thiselem, objelem))
                    return false;
            }
            return true;
        }

        private static bool eqElem(AttrRef o1, AttrRef o2)
        {
            if (o1 == null)
                return o2 == null;
            return o2 != null && o1.eq(o2);
        }

        public override bool Equals( System.Object obj)
        {
            return obj is AttrRefDict && eq((AttrRefDict) obj);
        }

        public virtual bool hasKey(System.String key)
        {
            return this.map.hasField(key);
        }

        private static AttrRef castElem(System.Object obj)
        {
            return (AttrRef) obj;
        }

        /// <summary>
        /// The cast assumes every stored value is an AttrRef, which put ensures for entries added
        /// through it.
        /// </summary>
        public virtual AttrRef tryGet(System.String key)
        {
            return (AttrRef) this.map.get(key);
        }

        public virtual AttrRef[] getAll()
        {
            int size = this.map.size();
            if (size < 0)
                throw new NegativeArraySizeException();
			AttrRef[] res = new AttrRef[size];
            int i = 0;
            Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                System.Object elem = ((ObjectRecord.Entry) iter.next()).value;
                res[i++] = castElem(elem);
            }
            return res;
        }

        public virtual int size()
        {
            return this.map.size();
        }

        /// <summary>
        /// Rejects a null element or one whose key is null, then stores elem under its own key, so
        /// tryGet(elem.getKey()) finds it in the returned dictionary.
        /// </summary>
        public virtual AttrRefDict put(AttrRef elem)
        {
            AttrRefDict @this = this;
            SchemaException.ensure(elem != null && @this.getKey(elem) != null);
            return new AttrRefDict(this.map.put(@this.getKey(elem), elem));
        }

        private System.String getKey(AttrRef elem)
        {
            return elem.getKey();
        }

        /// <summary>
        /// Returns a new dictionary without the key; the receiver still holds it.
        /// </summary>
        public virtual AttrRefDict remove(System.String key)
        {
            SchemaException.ensure(key != null);
            return new AttrRefDict(this.map.removeKey(key));
        }

        public override System.String ToString()
        {
            AttrRef[] elems = getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < elems.Length; i++)
            {
                buf.append((object) elems[i]);
                if (i < size() - 1)
                    buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Begins at 0 and XORs in every value's hash; XOR does not depend on order, so
                // dictionaries equal under eq hash alike whatever their iteration order.
                int code = this.hash;
                Iterator iter = this.map.iterator();
                while (iter.hasNext())
                {
                    System.Object leaf = ((ObjectRecord.Entry) iter.next()).value;
                    code = code ^ (leaf is System.String ? StringImpl.hashCode((System.String) leaf) : ObjectImpl.hashCode(leaf));
                }
                // An XOR result of 0, as for the empty dictionary, is stored as TYPE_HASH so the
                // hash is not recomputed on each call.
                this.hash = code != 0 ? code : TYPE_HASH;
            }
            return this.hash;
        }

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
