/*
 * An immutable dictionary of ValueParamChanges, keyed by each entry's name and stored in an
 * ObjectRecord. put derives the key from the element through getKey, and remove drops a key; both
 * return a new dictionary and leave this one unchanged. create returns the shared EMPTY instance.
 * eq and GetHashCode walk the record's entries, so both depend on the contents and not on the
 * order of iteration.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValueParamChangesDict : ImmObject
    {
        [JavaFlags(25)]
        public static ValueParamChangesDict create()
        {
            return EMPTY;
        }

        public virtual bool eq(ValueParamChangesDict obj)
        {
            ValueParamChangesDict o1 = this;
            if (obj == null)
                return false;
            if (this == ((System.Object) obj))
                return true;
            // Keys are unique, so equal sizes plus every entry of this being found in obj with an
            // equal value is enough. No reverse pass over obj is needed.
            if (map.size() != obj.map.size())
                return false;
            java.util.Iterator i1 = map.iterator();
            while (i1.hasNext())
            {
                System.Object val1 = ((ObjectRecord.Entry) ((System.Object) i1.next())).value;
                ValueParamChanges e1 = castElem(val1);
                // Looks the entry up in obj by this entry's name. A null result is taken to mean
                // obj has no such key.
                ValueParamChanges e2 = obj.tryGet(o1.getKey(e1));
                if (e2 == null)
                    return false;
                if (!eqElem(e1, e2))
                    return false;
            }

            return true;
        }

        private static bool eqElem(ValueParamChanges o1, ValueParamChanges o2)
        {
            if (o1 == null)
                return o2 == null;
            return o2 != null && o1.eq(o2);
        }

        public override bool Equals(System.Object obj)
        {
            return (obj is ValueParamChangesDict) && eq((ValueParamChangesDict) ((System.Object) obj));
        }

        private const int TYPE_HASH = 870093245;
        private readonly ObjectRecord map;
        private int hash;
        
        private ValueParamChangesDict(ObjectRecord map)
        {
            hash = 0;
            this.map = map;
        }
        
        private ValueParamChangesDict() : this(ObjectRecord.ZERO)
        {
        }
        
        /// <summary>
        /// Shared empty dictionary over ObjectRecord.ZERO, returned by create and used as the
        /// starting point for put.
        /// </summary>
        public static readonly ValueParamChangesDict EMPTY = new ValueParamChangesDict();
        
        public virtual bool hasKey(System.String key)
        {
            return map.hasField(key);
        }
        
        private static ValueParamChanges castElem(System.Object obj)
        {
            return (ValueParamChanges) obj;
        }
        
        public virtual ValueParamChanges tryGet(System.String key)
        {
            return castElem(map.get(key));
        }
        
        public virtual ValueParamChanges[] getAll()
        {
            int size = map.size();
            if (size < 0)
                throw new java.lang.NegativeArraySizeException();
            ValueParamChanges[] arr = new ValueParamChanges[size];
            int i = 0;
            // Array order follows the ObjectRecord iterator, and ToString prints the entries in
            // this same order.
            java.util.Iterator i1 = map.iterator();
            while (i1.hasNext())
            {
                System.Object val = ((ObjectRecord.Entry) i1.next()).value;
                arr[i++] = castElem(val);
            }
            return arr;
        }

        public virtual int size()
        {
            return map.size();
        }

        public virtual ValueParamChangesDict put(ValueParamChanges elem)
        {
            ValueParamChangesDict o1 = this;
            // Both the element and its name must be non-null, because the name becomes the record
            // key. For example, a ValueParamChanges named "x" is stored under key "x".
            SchemaException.ensure(elem != null && o1.getKey(elem) != null);
            return new ValueParamChangesDict(map.put(o1.getKey(elem), elem));
        }

        private System.String getKey(ValueParamChanges elem)
        {
            return elem.getName();
        }

        public virtual ValueParamChangesDict remove(System.String key)
        {
            SchemaException.ensure(key != null);
            // The key is checked for null before the record is asked to drop it.
            return new ValueParamChangesDict(map.removeKey(key));
        }

        public override System.String ToString()
        {
            ValueParamChanges[] arr = getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < arr.Length; i++)
            {
                buf.append((System.Object) arr[i]);
                // size() equals arr.Length here, so no separator follows the last entry.
                if (i < size() - 1)
                    buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // hash is 0 inside this branch, so the fold starts at 0 rather than TYPE_HASH.
                // TYPE_HASH is used only when the final XOR is 0, which includes the empty
                // dictionary.
                int res = hash;
                java.util.Iterator i1 = map.iterator();
                while (i1.hasNext())
                {
                    System.Object val = ((ObjectRecord.Entry) i1.next()).value;
                    // XOR is order-independent, so dictionaries holding the same entries get the
                    // same hash whatever order the iterator visits them in.
                    res ^= val is System.String ? StringImpl.hashCode((System.String) val) : ObjectImpl.hashCode(val);
                }

                hash = res != 0 ? res : TYPE_HASH;
            }

            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
