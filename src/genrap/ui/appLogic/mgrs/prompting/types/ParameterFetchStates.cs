/*
 * Keeps an immutable collection of ParameterFetchState values, each stored under the string its
 * own getKey returns. The entries sit in an ObjectRecord. put and remove wrap the record that
 * map.put or map.removeKey returns in a new ParameterFetchStates, and never reassign this
 * instance's map. tryGet, hasKey, getAll, size and ToString read that record directly. Equality
 * and hashing don't depend on entry order: eq matches entries by key, and GetHashCode XORs element
 * hashes and caches the result in hash.
 */
#pragma warning disable 109
#pragma warning disable 649
#pragma warning disable 169
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    using ocean = global::ocean;
    using schema = global::schema;
    
    
    [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class ParameterFetchStates : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Used in place of a computed hash of zero, so a computed hash stored in the cache field
        /// is never zero.
        /// </summary>
        private const int TYPE_HASH = 1271054867;
        
        /// <summary>
        /// Readonly, so each change yields a new instance around a different record.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Cached hash; zero means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private ParameterFetchStates(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }
        
        private ParameterFetchStates() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }
        
        /// <summary>
        /// Shared empty collection, set in the static constructor; create hands out this same
        /// instance on every call.
        /// </summary>
        public static readonly ParameterFetchStates EMPTY;
        
        [global::com.ms.vjsharp.cor.JavaFlags(25)]
        public static ParameterFetchStates create()
        {
            return EMPTY;
        }
        
        /// <summary>
        /// Returns true when both hold the same number of entries and, for each entry here, obj
        /// holds an element under the same key that compares equal by eq. Because the sizes match
        /// and every key here is found in obj, iteration order has no effect.
        /// </summary>
        public virtual bool eq(ParameterFetchStates obj)
        {
            ParameterFetchStates that = this;
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            if (this.map.size() != obj.map.size())
                return false;
            global::java.util.Iterator c = this.map.iterator();
            while (c.hasNext())
            {
                object o = (((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)c.next())).value;
                ParameterFetchState a = castElem(o);
                // The key is read from the element itself, so each element is looked up in obj
                // under the key it would be stored with.
                ParameterFetchState b = obj.tryGet(that.getKey(a));
                if (b == null)
                    return false;
                if (!eqElem(a, b))
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Null-aware compare: two nulls are equal, a single null is not, and otherwise
        /// ParameterFetchState.eq decides.
        /// </summary>
        private static bool eqElem(ParameterFetchState o1, ParameterFetchState o2)
        {
            return o1 == null ? o2 == null : (o2 == null ? false : o1.eq(o2));
        }
        
        public override bool Equals(object obj)
        {
            return (obj is ParameterFetchStates) && this.eq((ParameterFetchStates)obj);
        }
        
        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }
        
        /// <summary>
        /// Plain cast of a stored value; by C# rules a value of another type throws
        /// InvalidCastException here.
        /// </summary>
        private static ParameterFetchState castElem(object obj)
        {
            ParameterFetchState value = ((ParameterFetchState)obj);
            {
                return value;
            }
        }
        
        /// <summary>
        /// Casts whatever map.get yields for the key; eq treats a null result as the key being
        /// absent.
        /// </summary>
        public virtual ParameterFetchState tryGet(string key)
        {
            return (ParameterFetchState)this.map.get(key);
        }
        
        /// <summary>
        /// Copies the values into a fresh array sized by map.size(), in the record's iteration
        /// order; an empty collection gives a zero-length array.
        /// </summary>
        public virtual ParameterFetchState[] getAll()
        {
            int l = map.size();
            if (!(l >= 0))
                throw new global::java.lang.NegativeArraySizeException();
            ParameterFetchState[] items = new ParameterFetchState[l];
            int j = 0;
            global::java.util.Iterator e = this.map.iterator();
            while (e.hasNext())
            {
                object o = (((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)e.next())).value;
                items[j++] = castElem(o);
            }
            return items;
        }
        
        public virtual int size()
        {
            return this.map.size();
        }
        
        /// <summary>
        /// Fails through SchemaException.ensure on a null element or a null key, then stores the
        /// element under its own key in a new instance; callers never pass the key separately.
        /// </summary>
        public virtual ParameterFetchStates put(ParameterFetchState elem)
        {
            ParameterFetchStates that = this;
            schema.runtime.err.SchemaException.ensure(!(((elem == null || that.getKey(elem) == null))));
            return new ParameterFetchStates(this.map.put(that.getKey(elem), elem));
        }
        
        private string getKey(ParameterFetchState elem)
        {
            return elem.getKey();
        }
        
        /// <summary>
        /// Rejects a null key, then wraps the record returned by map.removeKey.
        /// </summary>
        public virtual ParameterFetchStates remove(string key)
        {
            schema.runtime.err.SchemaException.ensure(!((key == null)));
            return new ParameterFetchStates(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Lists elements in getAll order; for two elements A and B the text is [A, B], with a
        /// separator after every element but the last.
        /// </summary>
        public override string ToString()
        {
            ParameterFetchState[] arr = this.getAll();
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < arr.Length); i++)
            {
                sb.append(arr[i]);
                if ((i < (this.size() - 1)))
                    sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs the hashes of all stored values, so the result ignores order, as eq does. For
        /// example, values hashing to 5 and 3 give 6. An empty map, or two values with equal hashes
        /// (5 ^ 5), gives 0, which is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // h starts at zero, because this branch runs only while hash is zero.
                int h = this.hash;
                global::java.util.Iterator i = this.map.iterator();
                while (i.hasNext())
                {
                    object o = (((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)i.next())).value;
                    // Strings are hashed through StringImpl and every other value through
                    // ObjectImpl.hashCode.
                    h = (h ^ ((!(o is string) ? global::com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : global::com.ms.vjsharp.lang.StringImpl.hashCode(((string)o)))));
                }
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Builds EMPTY over ObjectRecord.ZERO, the same record the parameterless constructor uses.
        /// </summary>
        static ParameterFetchStates()
        {
            EMPTY = new ParameterFetchStates(schema.runtime.@internal.datatypes.ObjectRecord.ZERO);
        }
    }
}
#pragma warning restore 109
#pragma warning restore 649
#pragma warning restore 169
