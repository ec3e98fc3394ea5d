/*
 * Holds an immutable map from string keys to Function values, stored in an ObjectRecord. Reads go
 * through hasKey, tryGet, tryGetEntry, getAll and getAllValues. put and remove wrap the record
 * returned by the matching ObjectRecord call in a new FunctionDefs instead of reassigning this
 * one's field. Equality is decided by the key set and by Function.eq for each key, so iteration
 * order does not matter, and the hash is combined with XOR so order does not affect it either.
 * Entry is the key/value pair handed out by tryGetEntry and getAll.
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
    public class FunctionDefs : ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly FunctionDefs EMPTY = new FunctionDefs();

        /// <summary>
        /// Backing record from key to Function. It is never reassigned, so every change produces a
        /// new FunctionDefs.
        /// </summary>
        private readonly ObjectRecord map;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private const int TYPE_HASH = -47346394;

        private FunctionDefs(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        /// <summary>
        /// The public no-argument constructor starts from ObjectRecord.ZERO, and EMPTY is built
        /// this way.
        /// </summary>
        public FunctionDefs() : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Compares sizes first, then looks up each of this map's keys in obj. With equal sizes and
        /// every key found, the key sets match. For example, {a=f1, b=f2} against {a=f1, c=f2}
        /// passes the size test with 2 and 2, then fails when b is not found.
        /// </summary>
        public virtual bool eq(FunctionDefs obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (this.map.size() != obj.map.size())
            {
                return false;
            }
            Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry) iterator.next();
                Entry entry2 = obj.tryGetEntry(entry.key);
                if (entry2 == null)
                {
                    return false;
                }
                // castElem turns the stored object back into a Function, which is then compared
                // with the other value by Function.eq through eqElem.
                if (!eqElem(castElem(entry.value), entry2.value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Two null values are equal and one null is unequal; otherwise Function.eq decides.
        /// </summary>
        private static bool eqElem(Function o1, Function o2)
        {
            int num;
            if (o1 == null)
            {
                if (o2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((o2 != null) && o1.eq(o2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        public override bool Equals(object obj)
        {
            int num;
            if ((obj is FunctionDefs) && this.eq((FunctionDefs) obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static Function castElem(object obj)
        {
            return (Function) obj;
        }

        /// <summary>
        /// Casts whatever map.get returns for the key to Function, without the hasKey check that
        /// tryGetEntry makes first.
        /// </summary>
        public virtual Function tryGet(string key)
        {
            return (Function) this.map.get(key);
        }

        /// <summary>
        /// Checks hasKey before reading, so a null result means the key is absent.
        /// </summary>
        public virtual Entry tryGetEntry(string key)
        {
            if (this.hasKey(key))
            {
                return new Entry(key, castElem(this.map.get(key)));
            }
            return null;
        }

        /// <summary>
        /// Sizes the array from map.size() and fills it in the record's iteration order. A negative
        /// size throws NegativeArraySizeException before anything is allocated.
        /// </summary>
        public virtual Entry[] getAll()
        {
            int num = this.map.size();
            if (num < 0)
            {
                throw new NegativeArraySizeException();
            }
            Entry[] entryArray = new Entry[num];
            int num2 = 0;
            Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry) iterator.next();
                Entry[] entryArray2 = entryArray;
                int index = num2;
                num2++;
                entryArray2[index] = new Entry(entry.key, castElem(entry.value));
            }
            return entryArray;
        }

        /// <summary>
        /// Works like getAll but keeps only the values, in the same iteration order.
        /// </summary>
        public virtual Function[] getAllValues()
        {
            int num = this.map.size();
            if (num < 0)
            {
                throw new NegativeArraySizeException();
            }
            Function[] functionArray = new Function[num];
            int num2 = 0;
            Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                Function[] functionArray2 = functionArray;
                int index = num2;
                num2++;
                functionArray2[index] = castElem(((ObjectRecord.Entry) iterator.next()).value);
            }
            return functionArray;
        }

        /// <summary>
        /// Both the key and elem must be non-null. The record returned by map.put is wrapped in a
        /// new FunctionDefs, and this instance keeps its own map field.
        /// </summary>
        public virtual FunctionDefs put(string key, Function elem)
        {
            int num;
            if ((elem == null) || (key == null))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new FunctionDefs(this.map.put(key, elem));
        }

        /// <summary>
        /// The key must be non-null, and the result of map.removeKey is wrapped in a new
        /// FunctionDefs the same way.
        /// </summary>
        public virtual FunctionDefs remove(string key)
        {
            int num;
            if (key == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new FunctionDefs(this.map.removeKey(key));
        }

        public virtual int size()
        {
            return this.map.size();
        }

        /// <summary>
        /// Produces [k1 = v1, k2 = v2], with a separator after every entry but the last; an empty
        /// map gives [].
        /// </summary>
        public override string ToString()
        {
            Entry[] all = this.getAll();
            StringBuffer buffer = new StringBuffer();
            buffer.append("[");
            for (int i = 0; i < all.Length; i++)
            {
                buffer.append((new StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value)).ToString());
                if (i < (this.size() - 1))
                {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Starts at 1 and, for each entry, XORs in the value hash ORed with the complement of the
        /// key hash; XOR makes the result independent of iteration order. String values are hashed
        /// with StringImpl.hashCode and other values with ObjectImpl.hashCode. An empty map leaves
        /// num at 1, so its hash is 1; only a result of 0 falls back to TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = 1;
                Iterator iterator = this.map.iterator();
                while (iterator.hasNext())
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry) iterator.next();
                    int num2 = StringImpl.hashCode(entry.key);
                    object obj2 = entry.value;
                    int num3 = (obj2 is string) ? StringImpl.hashCode((string) obj2) : ObjectImpl.hashCode(obj2);
                    // For a key hash of 0 the complement is -1, so num3 | -1 is -1 and that entry
                    // flips every bit of num.
                    num ^= num3 | ~num2;
                }
                this.hash = (num != 0) ? num : -47346394;
            }
            return this.hash;
        }

        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Key/value pair returned by tryGetEntry and getAll. Its fields are readonly, and it
        /// defines no Equals or GetHashCode of its own.
        /// </summary>
        [JavaFlags(0x39)]
        public sealed class Entry
        {
            public readonly string key;

            public readonly Function value;

            public Entry(string key, Function value)
            {
                this.key = key;
                this.value = value;
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
