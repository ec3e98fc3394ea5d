/*
 * Holds a string-to-string map on top of an ObjectRecord. put and remove return a new ColsDict
 * around whatever record map.put or map.removeKey returns, while the receiver keeps its own map.
 * Lookups go through hasKey, tryGet and tryGetEntry. Equality checks sizes first and then looks up
 * each of this map's keys in the other map. The hash combines the entries with XOR, so it does not
 * depend on iteration order, and it is cached after the first call.
 */
using java.lang;
namespace genrap.odl_sql.sql.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl_sql.sql;
    using java.util;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    [Serializable]
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColsDict : ImmObject
    {
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            System.Object clone = ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        // BEG USER CONTENT ----------------------------------------
        
        public static readonly ColsDict EMPTY = new ColsDict();
        
        /// <summary>
        /// Only used as the stored hash when the computed value comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -561847959;
        
        /// <summary>
        /// Cached hash, where 0 means "not computed". NonSerialized, so it is recomputed after
        /// deserialization.
        /// </summary>
        [NonSerialized()]
        private int hash;
        
        // END USER CONTENT ----------------------------------------
        private readonly ObjectRecord map;
        
        /// <summary>
        /// Wraps the given record without copying or checking it; only this class calls it.
        /// </summary>
        private ColsDict(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public ColsDict() : 
                this(ObjectRecord.ZERO)
        {
        }
        
        /// <summary>
        /// Equality method
        /// </summary>
        public virtual bool eq(ColsDict obj)
        {
            // Returns false for null and true for the same reference.
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            // Equal sizes let the loop check in one direction only. For example, {a=1, b=2} and
            // {a=1, c=2} both have size 2, but the lookup of b in the second map fails, so the
            // result is false.
            if ((this.map.size() != obj.map.size()))
            {
                return false;
            }
            Iterator it1 = this.map.iterator();
            for (; it1.hasNext(); )
            {
                ObjectRecord.Entry obj1Elem = ((ObjectRecord.Entry)(it1.next()));
                // tryGetEntry returns null for a missing key, which keeps "key absent" apart from
                // "value differs".
                ColsDict.Entry foundElem = obj.tryGetEntry(obj1Elem.key);
                if ((foundElem == null))
                {
                    return false;
                }
                // Compares values with eqElem, so both-null values also count as equal.
                if (!ColsDict.eqElem(ColsDict.castElem(obj1Elem.value), foundElem.value))
                {
                    return false;
                }
            }
            // End for loop
            return true;
        }
        
        /// <summary>
        /// Equality search method auto-generated
        /// </summary>
        private static bool eqElem(string o1, string o2)
        {
            // Null-tolerant string equality: both null gives true, one null gives false, and
            // otherwise StringImpl.equals decides.
            if ((o1 == null))
            {
                return (o2 == null);
            }
            else
            {
                return ((o2 != null) && StringImpl.equals(o1, o2));
            }
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is ColsDict) && this.eq(((ColsDict)(obj))));
        }
        
        /// <summary>
        /// Key presence comes straight from ObjectRecord.hasField.
        /// </summary>
        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }
        
        private static string castElem(object obj)
        {
            return ((string)(obj));
        }
        
        /// <summary>
        /// The map's result is cast to string; a null passes through the cast, and a non-string
        /// value would make the cast throw.
        /// </summary>
        public virtual string tryGet(string key)
        {
            return ColsDict.castElem(this.map.get(key));
        }
        
        /// <summary>
        /// Key-value pair
        /// </summary>
        [JavaFlags(57)]
        public sealed class Entry
        {
            public readonly string key;
            public readonly string value;
            
            /// <summary>
            /// A snapshot pair; later put or remove calls on a ColsDict do not change an Entry that
            /// was already built.
            /// </summary>
            public Entry(string key, string value)
            {
                this.key = key;
                this.value = value;
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public object MemberwiseClone()
            {
                System.Object clone = ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        
        /// <summary>
        /// Calls hasKey first, so a missing key gives null instead of a pair; a present key causes
        /// two lookups.
        /// </summary>
        public virtual ColsDict.Entry tryGetEntry(string key)
        {
            if (this.hasKey(key))
            {
                return new ColsDict.Entry(key, ColsDict.castElem(this.map.get(key)));
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// Array length is map.size(), and the slots are filled in the map's iteration order, one
        /// per entry.
        /// </summary>
        public virtual ColsDict.Entry[] getAll()
        {
            if ((this.map.size() < 0))
            {
                throw new NegativeArraySizeException();
            }
            ColsDict.Entry[] res = new ColsDict.Entry[this.map.size()];
            int i = 0;
            Iterator it1 = this.map.iterator();
            for (; it1.hasNext(); )
            {
                ObjectRecord.Entry elem = ((ObjectRecord.Entry)(it1.next()));
                res[(i++)] = new ColsDict.Entry(elem.key, ColsDict.castElem(elem.value));
            }
            // End for loop
            return res;
        }
        
        /// <summary>
        /// Values come out in the same iteration order that getAll uses.
        /// </summary>
        public virtual string[] getAllValues()
        {
            if ((this.map.size() < 0))
            {
                throw new NegativeArraySizeException();
            }
            string[] res = new string[this.map.size()];
            int i = 0;
            Iterator it1 = this.map.iterator();
            for (; it1.hasNext(); )
            {
                object elem = ((ObjectRecord.Entry)(it1.next())).value;
                res[(i++)] = ColsDict.castElem(elem);
            }
            // End for loop
            return res;
        }
        
        /// <summary>
        /// Both key and value must be non-null, so put never adds a null value.
        /// </summary>
        public virtual ColsDict put(string key, string elem)
        {
            SchemaException.ensure(((elem != null) 
                        && (key != null)));
            return new ColsDict(this.map.put(key, elem));
        }
        
        /// <summary>
        /// The key must be non-null. The result wraps map.removeKey's record.
        /// </summary>
        public virtual ColsDict remove(string key)
        {
            SchemaException.ensure(key != null);
            return new ColsDict(this.map.removeKey(key));
        }
        
        public virtual int size()
        {
            return this.map.size();
        }
        
        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            // For entries a=1 and b=2 the output is "[a = 1, b = 2]"; the separator is left out
            // after the last entry.
            ColsDict.Entry[] entries = this.getAll();
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; (i < entries.Length); i++)
            {
                sb.append(new StringBuffer().append(entries[i].key).append(" = ").append(entries[i].value).ToString());
                if ((i < (this.size() - 1)))
                {
                    sb.append(", ");
                }
            }
            // End for loop
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// Hash code auto-generated
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Starts at 1, so an empty dict hashes to 1. Each entry XORs in (valueHash |
                // ~keyHash), where h12 ^ -1 is the bitwise NOT of the key hash. XOR is
                // order-independent, so two equal dicts iterated in different orders still hash
                // the same.
                int h1 = 1;
                Iterator it1 = this.map.iterator();
                for (; it1.hasNext(); )
                {
                    ObjectRecord.Entry e1 = ((ObjectRecord.Entry)(it1.next()));
                    int h12 = StringImpl.hashCode(e1.key);
                    object oo1 = e1.value;
                    // String values use StringImpl.hashCode, and any other object falls back to
                    // ObjectImpl.hashCode.
                    int h2 = (!(oo1 is string) ? ObjectImpl.hashCode(oo1) : StringImpl.hashCode(((string)(oo1))));
                    h1 ^= (h2 | h12 ^ -1);
                }
                // End for loop
                this.hash = ((h1 == 0) ? TYPE_HASH : h1);
            }
            return this.hash;
        }
    }
}
