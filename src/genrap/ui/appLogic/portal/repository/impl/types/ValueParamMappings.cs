/*
 * Keeps an immutable collection of ValueParamMapping objects in an ObjectRecord keyed by each
 * mapping's name. The shared EMPTY instance, which create returns, is the starting point. put and
 * remove each wrap the record returned by ObjectRecord put or removeKey in a new collection and
 * leave the receiver in place. Lookups by name go through tryGet and hasKey, and getAll copies the
 * entries into an array in iterator order. Equality and hashing both ignore the order of the
 * entries.
 */
namespace genrap.ui.appLogic.portal.repository.impl.types
{
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

public class ValueParamMappings : ImmObject
{
    
    //
    // Fields
    //
    
    public static readonly ValueParamMappings EMPTY = new ValueParamMappings();
    
    /// <summary>
    /// Used as the hash code when the XOR over the entries comes out 0, for example for an empty
    /// collection.
    /// </summary>
    private const int TYPE_HASH = (int)1915919169;
    
    /// <summary>
    /// Record from a mapping name to its ValueParamMapping; the key is always taken from the
    /// element's getName.
    /// </summary>
    private readonly ObjectRecord map;
    
    /// <summary>
    /// Lazily filled hash cache; 0 means not yet computed.
    /// </summary>
    private int hash;
    
    //
    // Constructors
    //
    
    private ValueParamMappings(
        ObjectRecord map)
    {
        hash = (int)0;
        this.map = map;
    }
    
    private ValueParamMappings() :
                this(ObjectRecord.ZERO)
    {
    }
    
    //
    // Static Methods
    //
    
    [global::com.ms.vjsharp.cor.JavaFlags((uint)25)]
    public static ValueParamMappings create()
    {
        // Every call returns the same shared EMPTY instance instead of allocating one.
        return ValueParamMappings.EMPTY;
    }
    
    //
    // Methods
    //
    
    public virtual bool eq(
        ValueParamMappings obj)
    {
        ValueParamMappings self = this;
        
        if (obj == null)
        {
            return false;
        }
        
        if (this == obj)
        {
            return true;
        }
        
        // A difference in size settles inequality early. With equal sizes, finding each key of
        // this record in obj with an equal mapping is enough, so the loop runs in one direction
        // only.
        if ((map.size() != obj.map.size()))
        {
            return false;
        }
        
        java.util.Iterator it = map.iterator();
        while (it.hasNext())
        {
            object e = ((ObjectRecord.Entry)it.next()).value;
            ValueParamMapping k1 = castElem(e);
            // Looks up the counterpart by this element's name; a null result means obj has no
            // entry under that key.
            ValueParamMapping k2 = obj.tryGet(self.getKey(k1));
            if (k2 == null)
            {
                return false;
            }
            else if (!eqElem(k1, k2))
            {
                return false;
            }
        }
        
        return true;
    }
    
    private static bool eqElem(
        ValueParamMapping o1,
        ValueParamMapping o2)
    {
        return (((o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2))));
    }
    
    public override bool Equals(
        object obj)
    {
        return ((obj is ValueParamMappings) && eq((ValueParamMappings)obj));
    }
    
    public virtual bool hasKey(
        string key)
    {
        return map.hasField(key);
    }
    
    private static ValueParamMapping castElem(
        object obj)
    {
        return (ValueParamMapping)obj;
    }
    
    public virtual ValueParamMapping tryGet(
        string key)
    {
        // Returns the stored mapping, or null when the key is absent, which is what the eq loop
        // relies on.
        return (ValueParamMapping)map.get(key);
    }
    
    public virtual ValueParamMapping[] getAll()
    {
        ValueParamMapping[] arr;
        int i;
        java.util.Iterator it;
        object e;
        int s = map.size();
        // The array length comes straight from size(), so a negative count is turned into the same
        // exception that an array allocation would raise.
        if ((s < 0))
        {
            throw new java.lang.NegativeArraySizeException();
        }
        
        // The array is filled in iterator order. For example, two entries give a length-2 array
        // whose index 0 holds the first entry the iterator yields.
        arr = new ValueParamMapping[s];
        i = 0;
        it = map.iterator();
        while (it.hasNext())
        {
            e = ((ObjectRecord.Entry)it.next()).value;
            arr[i++] = castElem(e);
        }
        
        return arr;
    }
    
    public virtual int size()
    {
        return map.size();
    }
    
    public virtual ValueParamMappings put(
        ValueParamMapping elem)
    {
        ValueParamMappings obj = this;
        // Both the element and its name must be non-null, because the name becomes the record key.
        SchemaException.ensure((((elem != null) && (obj.getKey(elem) != null))));
        return new ValueParamMappings(map.put(obj.getKey(elem), elem));
    }
    
    private string getKey(
        ValueParamMapping elem)
    {
        return elem.getName();
    }
    
    public virtual ValueParamMappings remove(
        string key)
    {
        SchemaException.ensure((key != null));
        // A null key is rejected before the record is asked to drop it.
        return new ValueParamMappings(map.removeKey(key));
    }
    
    public override string ToString()
    {
        ValueParamMapping[] arr = getAll();
        java.lang.StringBuffer bf = new java.lang.StringBuffer();
        bf.append("[");
        for (int i = 0; (i < arr.Length); i++)
        
        {
            bf.append((object)arr[i]);
            // A separator follows every element except the last, which gives [a, b] for two
            // entries and [] for none.
            if ((i < (size() - 1)))
            {
                bf.append(", ");
            }
        }
        
        bf.append("]");
        return bf.ToString();
    }
    
    public override int GetHashCode()
    {
        if ((this.hash == 0))
        {
            unchecked
            {
                // Starts from the cache field, which is 0 inside this branch, and XORs in each
                // entry's hash. XOR does not depend on order, which matches eq, since eq ignores
                // order as well.
                int h = hash;
                java.util.Iterator it = map.iterator();
                while (it.hasNext())
                {
                    object e = ((ObjectRecord.Entry)it.next()).value;
                    h = (h ^ (((e is string)) ? global::com.ms.vjsharp.lang.StringImpl.hashCode((string)e) : global::com.ms.vjsharp.lang.ObjectImpl.hashCode(e)));
                }
                
                // An empty collection leaves h at 0, so TYPE_HASH is cached for it.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
        }
        
        return this.hash;
    }
    
    [global::com.ms.vjsharp.cor.JavaFlags((uint)4227077)]
    [global::com.ms.vjsharp.cor.JavaThrownExceptions((string)"1;" + "java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
