/*
 * Keeps an immutable collection of ParameterInput values, each stored under its own key. An
 * ObjectRecord holds the entries. put and remove wrap the record returned by map.put or
 * map.removeKey in a new ParameterInputs, leaving this instance's map as it was. tryGet, hasKey,
 * getAll, size and ToString read the record directly. eq matches entries by key, and GetHashCode
 * XORs the element hashes into a cached value, so neither depends on entry order.
 */
#pragma warning disable 109
#pragma warning disable 649
#pragma warning disable 169
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    using ocean = global::ocean;
    using schema = global::schema;
    
    
    [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class ParameterInputs : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Used in place of a computed hash of zero, so a computed hash stored in the cache field
        /// is never zero.
        /// </summary>
        private const int TYPE_HASH = -858728750;
        
        /// <summary>
        /// Readonly record of entries; each change produces a new ParameterInputs around a
        /// different record.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Cached hash; zero means not yet computed.
        /// </summary>
        private int hash;
        
        private ParameterInputs(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }
        
        private ParameterInputs() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }
        
        /// <summary>
        /// Shared empty collection, assigned in the static constructor and returned by every create
        /// call.
        /// </summary>
        public static readonly ParameterInputs EMPTY;
        
        [global::com.ms.vjsharp.cor.JavaFlags(25)]
        public static ParameterInputs create()
        {
            return EMPTY;
        }
        
        /// <summary>
        /// Equal when the sizes match and every entry here has an element under the same key in obj
        /// that passes eqElem. Equal sizes plus every key found make the iteration order
        /// irrelevant.
        /// </summary>
        public virtual bool eq(ParameterInputs obj)
        {
            ParameterInputs that = this;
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
                ParameterInput a = castElem(o);
                // The lookup key comes from the element's own getKey, the same key put uses when
                // storing it.
                ParameterInput b = obj.tryGet(that.getKey(a));
                if (b == null)
                    return false;
                if (!eqElem(a, b))
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Two nulls are equal, a single null is not, and otherwise ParameterInput.eq compares all
        /// six fields.
        /// </summary>
        private static bool eqElem(ParameterInput o1, ParameterInput o2)
        {
            return o1 == null ? o2 == null : (o2 == null ? false : o1.eq(o2));
        }
        
        public override bool Equals(object obj)
        {
            return (obj is ParameterInputs) && this.eq((ParameterInputs)obj);
        }
        
        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }
        
        /// <summary>
        /// Plain cast of a stored value; per C# rules, any other type throws InvalidCastException.
        /// </summary>
        private static ParameterInput castElem(object obj)
        {
            ParameterInput value = ((ParameterInput)obj);
            {
                return value;
            }
        }
        
        /// <summary>
        /// Returns the value map.get yields for the key, cast to ParameterInput; eq reads a null
        /// here as the key being absent.
        /// </summary>
        public virtual ParameterInput tryGet(string key)
        {
            return (ParameterInput)this.map.get(key);
        }
        
        /// <summary>
        /// Fills a new array of map.size() slots in the record's iteration order; an empty
        /// collection yields a zero-length array.
        /// </summary>
        public virtual ParameterInput[] getAll()
        {
            int l = map.size();
            if (!(l >= 0))
                throw new global::java.lang.NegativeArraySizeException();
            ParameterInput[] items = new ParameterInput[l];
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
        /// Fails through SchemaException.ensure when the element or its key is null, then returns a
        /// new instance with the element stored under its own key.
        /// </summary>
        public virtual ParameterInputs put(ParameterInput elem)
        {
            ParameterInputs that = this;
            schema.runtime.err.SchemaException.ensure(!(((elem == null || that.getKey(elem) == null))));
            return new ParameterInputs(this.map.put(that.getKey(elem), elem));
        }
        
        private string getKey(ParameterInput elem)
        {
            return elem.getKey();
        }
        
        /// <summary>
        /// Rejects a null key, then wraps the record map.removeKey returns.
        /// </summary>
        public virtual ParameterInputs remove(string key)
        {
            schema.runtime.err.SchemaException.ensure(!((key == null)));
            return new ParameterInputs(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Joins the elements in getAll order with ", " and encloses them in brackets; one element
        /// X prints as [X], and an empty collection prints as [].
        /// </summary>
        public override string ToString()
        {
            ParameterInput[] arr = this.getAll();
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
        /// XORs the hashes of all values, so the result ignores order, as eq does. For example,
        /// hashes 6 and 3 combine to 5. An empty collection gives 0, which is stored as TYPE_HASH
        /// so later calls reuse the cache.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = this.hash;
                global::java.util.Iterator i = this.map.iterator();
                while (i.hasNext())
                {
                    object o = (((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)i.next())).value;
                    // String values hash through StringImpl and all others through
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
        /// Builds EMPTY over ObjectRecord.ZERO, the record the parameterless constructor also uses.
        /// </summary>
        static ParameterInputs()
        {
            EMPTY = new ParameterInputs(schema.runtime.@internal.datatypes.ObjectRecord.ZERO);
        }
    }
}
#pragma warning restore 109
#pragma warning restore 649
#pragma warning restore 169
