/*
 * Defines immutable value types for the schema runtime. DownloadedResources, Resources and
 * Dictionary are keyed collections backed by an ObjectRecord map, Resource is a single-key value,
 * and ArgsArray is a string list backed by an ObjectArray. Every mutator leaves the receiver
 * unchanged and returns a new instance wrapping what the backing structure's operation returned,
 * so each collection can start from a shared EMPTY instance. The keyed collections derive each
 * element's key from the element itself, compare by key lookup, and cache a hash that is never
 * zero. ArgsArray and Dictionary also offer a traverser for reading and a Constr builder that is
 * fed element by element, closed with done() and read with dispose().
 */
using System;
using genrap.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using java.lang;
using java.util;
using genrap.htmlparser.resourcereader;

namespace genrap.htmlparser.resourcereader
{

/// <summary>
/// Collection of DownloadedResource values, each stored in the map under the string its getKey()
/// returns, so lookups by key and element comparison both go through that derived key.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DownloadedResources : ImmObject
{
    /// <summary>
    /// Shared instance wrapping ObjectRecord.ZERO; create() hands out this same object, and every
    /// put or remove chain starts from it.
    /// </summary>
    public static readonly DownloadedResources EMPTY = new DownloadedResources();
    private const int TYPE_HASH = -1391104354;
    private readonly ObjectRecord map;
    /// <summary>
    /// Lazily computed hash cache. Zero means "not computed yet", which is why GetHashCode never
    /// stores zero and substitutes TYPE_HASH instead.
    /// </summary>
    private int hash;

    /// <summary>
    /// Private, so instances arise only as EMPTY or from put/remove wrapping the map those calls
    /// produce; the hash cache starts empty for every new wrapper.
    /// </summary>
    private DownloadedResources(ObjectRecord map)
    {
        this.hash = 0;
        this.map = map;
    }

    private DownloadedResources()
    : this(ObjectRecord.ZERO)
    {
    }

[JavaFlags(25)]
    public static DownloadedResources create()
    {
        return DownloadedResources.EMPTY;
    }

    /// <summary>
    /// Order-independent comparison. Sizes are checked first; then every element of this is looked
    /// up in obj by its key and compared with eq. Equal sizes plus every key found in obj means
    /// both hold the same key set. A null argument gives false, and the same reference gives true
    /// without iterating.
    /// </summary>
    public virtual bool eq(DownloadedResources obj)
    {
        if (obj == null)
        {
            return false;
        }
        if ((object)(this) == (object)(obj))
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
            object obj2 = ((ObjectRecord.Entry)(iterator.next())).value;
            DownloadedResource castElem = DownloadedResources.castElem(obj2);
            // The key is recomputed from the element rather than read from the map entry; this
            // matches because put always stores an element under getKey(elem).
            DownloadedResource tryGet = obj.tryGet(this.getKey(castElem));
            if (tryGet == null)
            {
                return false;
            }
            if (!DownloadedResources.eqElem(castElem, tryGet))
            {
                return false;
            }
        }
        return true;
    }

    private static bool eqElem(DownloadedResource downloadedResource, DownloadedResource downloadedResource2)
    {
        // Two null elements count as equal and a single null as unequal; otherwise the element's
        // own eq decides.
        return (downloadedResource == null) ? downloadedResource2 == null : (downloadedResource2 != null && downloadedResource.eq(downloadedResource2));
    }

    public override bool Equals(object value)
    {
        // Only a DownloadedResources (or subclass) can compare equal; any other object, including
        // null, gives false.
        return value is DownloadedResources && this.eq((DownloadedResources)(value));
    }

    public virtual bool hasKey(string key)
    {
        return this.map.hasField(key);
    }

    private static DownloadedResource castElem(object obj)
    {
        return (DownloadedResource)(obj);
    }

    /// <summary>
    /// Returns the element stored under the key, cast to DownloadedResource; eq treats a null
    /// result as "key absent".
    /// </summary>
    public virtual DownloadedResource tryGet(string key)
    {
        return (DownloadedResource)(this.map.get(key));
    }

    /// <summary>
    /// Copies the values into a new array in the map's iteration order; callers can modify the
    /// array without affecting this collection.
    /// </summary>
    public virtual DownloadedResource[] getAll()
    {
        int size = this.map.size();
        // Guards the allocation below so a negative size surfaces as NegativeArraySizeException.
        if (size < 0)
        {
            throw new NegativeArraySizeException();
        }
        DownloadedResource[] array = new DownloadedResource[size];
        int num = 0;
        Iterator iterator = this.map.iterator();
        while (iterator.hasNext())
        {
            object obj = ((ObjectRecord.Entry)(iterator.next())).value;
            array[num++] = DownloadedResources.castElem(obj);
        }
        return array;
    }

    public virtual int size()
    {
        return this.map.size();
    }

    /// <summary>
    /// Rejects a null element or one whose key is null through SchemaException.ensure, then returns
    /// a new collection whose map has the element under its key; this instance is unchanged.
    /// </summary>
    public virtual DownloadedResources put(DownloadedResource elem)
    {
        SchemaException.ensure(elem != null && this.getKey(elem) != null);
        return new DownloadedResources(this.map.put(this.getKey(elem), elem));
    }

    private string getKey(DownloadedResource elem)
    {
        return elem.getKey();
    }

    /// <summary>
    /// The key must be non-null; the result wraps whatever map removeKey returns, so removal rules
    /// for absent keys are the map's.
    /// </summary>
    public virtual DownloadedResources remove(string key)
    {
        SchemaException.ensure(key != null);
        return new DownloadedResources(this.map.removeKey(key));
    }

    /// <summary>
    /// Produces "[a, b, c]" from each element's string form; the separator is skipped after the
    /// last element, and an empty collection gives "[]".
    /// </summary>
    public override string ToString()
    {
        DownloadedResource[] all = this.getAll();
        StringBuffer stringBuffer = new StringBuffer();
        stringBuffer.append("[");
        for (int i = 0; i < all.Length; i++)
        {
            stringBuffer.append(all[i]);
            if (i < this.size() - 1)
            {
                stringBuffer.append(", ");
            }
        }
        stringBuffer.append("]");
        return stringBuffer.ToString();
    }

    /// <summary>
    /// XORs the hash of every stored value, so the result does not depend on iteration order, in
    /// line with the order-independent eq. Strings are hashed through StringImpl, other values
    /// through ObjectImpl. Example: element hashes 5 and 3 give 5 ^ 3 = 6. An empty map, or values
    /// whose hashes cancel, yield 0, which is replaced by TYPE_HASH so the cache check still works.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // Starts from the cached field, which is 0 inside this branch, so the XOR begins from
            // zero.
            int num = this.hash;
            Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                object obj = ((ObjectRecord.Entry)(iterator.next())).value;
                num ^= ((!(obj is string)) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string)(obj)));
            }
            this.hash = ((num != 0) ? num : DownloadedResources.TYPE_HASH);
        }
        return this.hash;
    }

/// <summary>
/// ObjectImpl.clone(this) is invoked first and its result dropped; the returned object is the .NET
/// shallow copy, which shares the same map and carries over the cached hash.
/// </summary>
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

/// <summary>
/// Immutable value holding one string key; create and setKey both reject null, and they are the
/// only callers of the private constructor.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Resource : ImmObject
{
    private const int TYPE_HASH = -276420562;
    private int hash;
    private readonly string key;

    private Resource(string key)
    {
        this.hash = 0;
        this.key = key;
    }

    /// <summary>
    /// Factory that enforces a non-null key before building the instance.
    /// </summary>
    public static Resource create(string key)
    {
        SchemaException.ensure(key != null);
        return new Resource(key);
    }

    public virtual string getKey()
    {
        return this.key;
    }

    /// <summary>
    /// Does not modify this instance; returns a new Resource with the given key and an uncomputed
    /// hash.
    /// </summary>
    public virtual Resource setKey(string key)
    {
        SchemaException.ensure(key != null);
        return new Resource(key);
    }

    public override bool Equals(object value)
    {
        return value is Resource && this.eq((Resource)(value));
    }

    /// <summary>
    /// Null gives false; the same reference gives true; otherwise the two keys are compared with
    /// StringImpl.equals.
    /// </summary>
    public virtual bool eq(Resource obj)
    {
        return obj != null && ((object)(this) == (object)(obj) || Resource.eqKey(this, obj));
    }

    private static bool eqKey(Resource resource, Resource resourceParameter)
    {
        string text = resource.getKey();
        string text2 = resourceParameter.getKey();
        // Treats two null keys as equal and one null key as unequal before comparing text.
        return (text == null) ? text2 == null : (text2 != null && StringImpl.equals(text, text2));
    }

    /// <summary>
    /// Renders as "{key=value}", e.g. a key "img" gives "{key=img}".
    /// </summary>
    public override string ToString()
    {
        StringBuffer stringBuffer = new StringBuffer();
        stringBuffer.append("{");
        stringBuffer.append("key=");
        stringBuffer.append(this.getKey());
        stringBuffer.append("}");
        return stringBuffer.ToString();
    }

    /// <summary>
    /// Mixes TYPE_HASH with the key's string hash plus a fixed offset. Equal keys give equal
    /// hashes, which keeps it consistent with eq. A zero result falls back to TYPE_HASH so the lazy
    /// cache is not recomputed on every call.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int num = Resource.TYPE_HASH;
            num ^= StringImpl.hashCode(this.key) + 1227380495;
            this.hash = ((num != 0) ? num : Resource.TYPE_HASH);
        }
        return this.hash;
    }

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

/// <summary>
/// Same keyed-collection pattern as DownloadedResources, holding Resource values stored under
/// Resource.getKey().
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Resources : ImmObject
{
    /// <summary>
    /// Shared empty instance wrapping ObjectRecord.ZERO, returned by every create() call.
    /// </summary>
    public static readonly Resources EMPTY = new Resources();
    private const int TYPE_HASH = 20897285;
    private readonly ObjectRecord map;
    /// <summary>
    /// Lazy hash cache where 0 means not computed.
    /// </summary>
    private int hash;

    private Resources(ObjectRecord map)
    {
        this.hash = 0;
        this.map = map;
    }

    private Resources()
    : this(ObjectRecord.ZERO)
    {
    }

[JavaFlags(25)]
    public static Resources create()
    {
        return Resources.EMPTY;
    }

    /// <summary>
    /// Equal when sizes match and each Resource here has an eq-equal Resource under the same key in
    /// obj; iteration order plays no part.
    /// </summary>
    public virtual bool eq(Resources obj)
    {
        if (obj == null)
        {
            return false;
        }
        if ((object)(this) == (object)(obj))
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
            object obj2 = ((ObjectRecord.Entry)(iterator.next())).value;
            Resource castElem = Resources.castElem(obj2);
            // Relies on put having stored each Resource under its own key, so recomputing the key
            // finds the matching entry in obj.
            Resource tryGet = obj.tryGet(this.getKey(castElem));
            if (tryGet == null)
            {
                return false;
            }
            if (!Resources.eqElem(castElem, tryGet))
            {
                return false;
            }
        }
        return true;
    }

    private static bool eqElem(Resource resource, Resource resourceParameter)
    {
        return (resource == null) ? resourceParameter == null : (resourceParameter != null && resource.eq(resourceParameter));
    }

    public override bool Equals(object value)
    {
        return value is Resources && this.eq((Resources)(value));
    }

    public virtual bool hasKey(string key)
    {
        return this.map.hasField(key);
    }

    private static Resource castElem(object obj)
    {
        return (Resource)(obj);
    }

    /// <summary>
    /// Cast of the map value for the key; a null result is read by eq as a missing key.
    /// </summary>
    public virtual Resource tryGet(string key)
    {
        return (Resource)(this.map.get(key));
    }

    /// <summary>
    /// Fills a fresh array in map iteration order; its length equals size().
    /// </summary>
    public virtual Resource[] getAll()
    {
        int size = this.map.size();
        if (size < 0)
        {
            throw new NegativeArraySizeException();
        }
        Resource[] array = new Resource[size];
        int num = 0;
        Iterator iterator = this.map.iterator();
        while (iterator.hasNext())
        {
            object obj = ((ObjectRecord.Entry)(iterator.next())).value;
            array[num++] = Resources.castElem(obj);
        }
        return array;
    }

    public virtual int size()
    {
        return this.map.size();
    }

    /// <summary>
    /// Requires a non-null Resource with a non-null key; returns a new Resources, leaving this one
    /// as it was.
    /// </summary>
    public virtual Resources put(Resource elem)
    {
        SchemaException.ensure(elem != null && this.getKey(elem) != null);
        return new Resources(this.map.put(this.getKey(elem), elem));
    }

    private string getKey(Resource elem)
    {
        return elem.getKey();
    }

    /// <summary>
    /// Requires a non-null key and wraps the map returned by removeKey.
    /// </summary>
    public virtual Resources remove(string key)
    {
        SchemaException.ensure(key != null);
        return new Resources(this.map.removeKey(key));
    }

    /// <summary>
    /// Comma-separated list in square brackets; "[]" when empty.
    /// </summary>
    public override string ToString()
    {
        Resource[] all = this.getAll();
        StringBuffer stringBuffer = new StringBuffer();
        stringBuffer.append("[");
        for (int i = 0; i < all.Length; i++)
        {
            stringBuffer.append(all[i]);
            if (i < this.size() - 1)
            {
                stringBuffer.append(", ");
            }
        }
        stringBuffer.append("]");
        return stringBuffer.ToString();
    }

    /// <summary>
    /// Order-independent XOR of element hashes, with TYPE_HASH substituted for zero so the cached
    /// value is always non-zero.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int num = this.hash;
            Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                object obj = ((ObjectRecord.Entry)(iterator.next())).value;
                num ^= ((!(obj is string)) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string)(obj)));
            }
            this.hash = ((num != 0) ? num : Resources.TYPE_HASH);
        }
        return this.hash;
    }

/// <summary>
/// Shallow copy sharing the map and the cached hash with the original.
/// </summary>
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}

namespace genrap.lang
{

/// <summary>
/// Ordered list of non-null strings. Equality, hashing and index rules all come from the wrapped
/// ObjectArray, and each edit returns a new ArgsArray.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ArgsArray : ImmObject
{
    /// <summary>
    /// Built by the public no-argument constructor, so it wraps ObjectArray.ZERO; the builder
    /// starts from it.
    /// </summary>
    public static readonly ArgsArray EMPTY = new ArgsArray();
    public const string TYPE_NAME = "ArgsArray";
    public static readonly Schema SCHEMA = new Schema(typeof(ArgsArray));
    private readonly ObjectArray arr;

    private ArgsArray(ObjectArray arr)
    {
        this.arr = arr;
    }

    /// <summary>
    /// Public, unlike the keyed collections, so callers can also create empty lists directly.
    /// </summary>
    public ArgsArray()
    : this(ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Delegates entirely to the wrapped array's Equals; no size or element loop happens here.
    /// </summary>
    public virtual bool eq(ArgsArray obj)
    {
        return ((object)(this.arr)).Equals(obj.arr);
    }

    public override bool Equals(object value)
    {
        return value is ArgsArray && this.eq((ArgsArray)(value));
    }

    public virtual int size()
    {
        return this.arr.size();
    }

    /// <summary>
    /// Null strings are rejected; the append itself and the new list come from ObjectArray.add.
    /// </summary>
    public virtual ArgsArray add(string elem)
    {
        SchemaException.ensure(elem != null);
        return new ArgsArray(this.arr.add(elem));
    }

    /// <summary>
    /// Replaces the string at index i; the element must be non-null, and index checking is left to
    /// ObjectArray.put.
    /// </summary>
    public virtual ArgsArray put(int i, string elem)
    {
        SchemaException.ensure(elem != null);
        return new ArgsArray(this.arr.put(i, elem));
    }

    /// <summary>
    /// Inserts at pos after the same null check; bounds are ObjectArray's concern.
    /// </summary>
    public virtual ArgsArray insert(int pos, string elem)
    {
        SchemaException.ensure(elem != null);
        return new ArgsArray(this.arr.insert(pos, elem));
    }

    /// <summary>
    /// No argument checks here; the index rules come from ObjectArray.remove and ObjectArray.move.
    /// </summary>
    public virtual ArgsArray remove(int index)
    {
        return new ArgsArray(this.arr.remove(index));
    }

    public virtual ArgsArray move(int oldpos, int newpos)
    {
        return new ArgsArray(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's strings one at a time, each step producing a new list. Example: ["a"] concat
    /// ["b", "c"] gives ["a", "b", "c"]; an empty obj returns this same instance.
    /// </summary>
    public virtual ArgsArray concat(ArgsArray obj)
    {
        ArgsArray argsArray = this;
        for (int i = 0; i < obj.size(); i++)
        {
            argsArray = argsArray.add(obj.get(i));
        }
        return argsArray;
    }

    /// <summary>
    /// Reads the raw element and converts it to string through VerifierFix.genCastToString.
    /// </summary>
    public virtual string get(int ix)
    {
        return VerifierFix.genCastToString(this.arr.get(ix));
    }

    /// <summary>
    /// Returns whatever ObjectArray.find reports for the string.
    /// </summary>
    public virtual int find(string elem)
    {
        return this.arr.find(elem);
    }

    /// <summary>
    /// Builds "[x, y]" by reading each element through get; an empty list gives "[]".
    /// </summary>
    public override string ToString()
    {
        StringBuffer stringBuffer = new StringBuffer();
        stringBuffer.append("[");
        for (int i = 0; i < this.size(); i++)
        {
            stringBuffer.append(this.get(i));
            if (i < this.size() - 1)
            {
                stringBuffer.append(", ");
            }
        }
        stringBuffer.append("]");
        return stringBuffer.ToString();
    }

    /// <summary>
    /// Matches eq by hashing only the wrapped array.
    /// </summary>
    public override int GetHashCode()
    {
        return this.arr.GetHashCode();
    }

    /// <summary>
    /// Each call creates a fresh ElementTraverser at position 0, so traversals never share state.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new ArgsArray.ElementTraverser(this));
    }

/// <summary>
/// Returns a new builder; see Constr for the required call order.
/// </summary>
[JavaFlags(25)]
    public static ArgsArray.Constr constructor()
    {
        return new ArgsArray.Constr();
    }

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

/// <summary>
/// Builder for ArgsArray. It starts with EMPTY and isDone false. The caller gets an UntypedConstr
/// via asUntyped(), requests one element constructor per string, calls done(), and only then reads
/// the result with dispose().
/// </summary>
[JavaFlags(41)]
    public class Constr
    {
        private ArgsArray constructed;
        private bool isDone;

[JavaFlags(2)]
        public Constr()
        {
            this.constructed = ArgsArray.EMPTY;
            this.isDone = false;
        }

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new ArgsArray.Constr.ElementConstr(this));
        }

        /// <summary>
        /// Fails through SchemaException.ensure until done() has run, so a half-built list is never
        /// returned.
        /// </summary>
        public virtual ArgsArray dispose()
        {
            SchemaException.ensure(this.isDone);
            return this.constructed;
        }

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

[JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

/// <summary>
/// ArrayConstr adapter that keeps at most one pending SimpleConstr. An element is committed only
/// when the next one is requested or done() is called, so the caller must finish filling each
/// element before making either call.
/// </summary>
[JavaFlags(32)]
[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
[InnerAttribute()]
        public class ElementConstr : ArrayConstr
        {
            private SimpleConstr nextOrNull;
            /// <summary>
            /// Commits the pending element by disposing its SimpleConstr and appending the string
            /// value to the owner's list; with nothing pending it does nothing.
            /// </summary>
            private void disposePrevious()
            {
                if (this.nextOrNull != null)
                {
                    this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose().asString());
                }
            }

            /// <summary>
            /// Commits the previous element before replacing it, so elements are appended in the
            /// order they were requested.
            /// </summary>
            public virtual UntypedConstr nextElemConstr()
            {
                this.disposePrevious();
                this.nextOrNull = SimpleConstr.create();
                return new UntypedConstr(this.nextOrNull);
            }

            /// <summary>
            /// isDone ^ true equals !isDone, so a second done() fails the ensure. It then commits
            /// the last pending element and marks the owner finished, which unlocks dispose().
            /// </summary>
            public virtual void done()
            {
                bool flag = true;
                SchemaException.ensure(this.owner.isDone ^ flag);
                this.disposePrevious();
                this.owner.isDone = true;
            }

[JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ArgsArray.Constr owner;

            /// <summary>
            /// nextOrNull starts null so the first nextElemConstr() commits nothing.
            /// </summary>
            public ElementConstr(ArgsArray.Constr outerThis) : base()
            {
                this.owner = outerThis;
                if (outerThis == null)
                {
                    ObjectImpl.getClass(outerThis);
                }
                this.nextOrNull = null;
            }

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
            public virtual object MemberwiseClone()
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

/// <summary>
/// Index-based reader over an ArgsArray that yields each string wrapped as a SimpleVal string.
/// </summary>
[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
[JavaFlags(32)]
[InnerAttribute()]
    public class ElementTraverser : ArrayTraverser
    {
        private int position;
        /// <summary>
        /// Checks hasNext, advances, then returns the element before the new position. Example:
        /// with two elements and position 0, the call returns element 0 and leaves position at 1; a
        /// third call fails the ensure.
        /// </summary>
        public virtual SchemaTraverser next()
        {
            SchemaException.ensure(this.hasNext());
            this.position++;
            return new SchemaTraverser(SimpleVal.createString(this.owner.get(this.position - 1)));
        }

        /// <summary>
        /// True while the position is still below the owner's current size.
        /// </summary>
        public virtual bool hasNext()
        {
            return this.position < this.owner.size();
        }

[JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private ArgsArray owner;

        /// <summary>
        /// Starts before the first element, at position 0.
        /// </summary>
        public ElementTraverser(ArgsArray outerThis) : base()
        {
            this.owner = outerThis;
            if (outerThis == null)
            {
                ObjectImpl.getClass(outerThis);
            }
            this.position = 0;
        }

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
        public virtual object MemberwiseClone()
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

/// <summary>
/// Collection of DictionaryEntry values stored under each entry's getLang() value, following the
/// same keyed, immutable pattern as the resource collections.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Dictionary : ImmObject
{
    /// <summary>
    /// Shared empty dictionary returned by create() and used as the builder's starting value.
    /// </summary>
    public static readonly Dictionary EMPTY = new Dictionary();
    private const int TYPE_HASH = -1854452554;
    public static readonly Schema SCHEMA = new Schema(typeof(Dictionary));
    public const string TYPE_NAME = "Dictionary";
    private readonly ObjectRecord map;
    private int hash;

    private Dictionary(ObjectRecord map)
    {
        this.hash = 0;
        this.map = map;
    }

    private Dictionary()
    : this(ObjectRecord.ZERO)
    {
    }

[JavaFlags(25)]
    public static Dictionary create()
    {
        return Dictionary.EMPTY;
    }

    /// <summary>
    /// Equal when sizes match and every entry here has an eq-equal entry in obj under the same
    /// getLang() key.
    /// </summary>
    public virtual bool eq(Dictionary obj)
    {
        if (obj == null)
        {
            return false;
        }
        if ((object)(this) == (object)(obj))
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
            object obj2 = ((ObjectRecord.Entry)(iterator.next())).value;
            DictionaryEntry castElem = Dictionary.castElem(obj2);
            DictionaryEntry tryGet = obj.tryGet(this.getKey(castElem));
            if (tryGet == null)
            {
                return false;
            }
            if (!Dictionary.eqElem(castElem, tryGet))
            {
                return false;
            }
        }
        return true;
    }

    private static bool eqElem(DictionaryEntry dictionaryEntry, DictionaryEntry dictionaryEntry2)
    {
        return (dictionaryEntry == null) ? dictionaryEntry2 == null : (dictionaryEntry2 != null && dictionaryEntry.eq(dictionaryEntry2));
    }

    public override bool Equals(object value)
    {
        return value is Dictionary && this.eq((Dictionary)(value));
    }

    public virtual bool hasKey(string key)
    {
        return this.map.hasField(key);
    }

    private static DictionaryEntry castElem(object obj)
    {
        return (DictionaryEntry)(obj);
    }

    /// <summary>
    /// Cast of the map value stored under the key; eq reads null as absent.
    /// </summary>
    public virtual DictionaryEntry tryGet(string key)
    {
        return (DictionaryEntry)(this.map.get(key));
    }

    public virtual DictionaryEntry[] getAll()
    {
        int size = this.map.size();
        if (size < 0)
        {
            throw new NegativeArraySizeException();
        }
        DictionaryEntry[] array = new DictionaryEntry[size];
        int num = 0;
        Iterator iterator = this.map.iterator();
        while (iterator.hasNext())
        {
            object obj = ((ObjectRecord.Entry)(iterator.next())).value;
            array[num++] = Dictionary.castElem(obj);
        }
        return array;
    }

    public virtual int size()
    {
        return this.map.size();
    }

    /// <summary>
    /// Requires a non-null entry whose getLang() is non-null; returns a new Dictionary, leaving
    /// this one unchanged.
    /// </summary>
    public virtual Dictionary put(DictionaryEntry elem)
    {
        SchemaException.ensure(elem != null && this.getKey(elem) != null);
        return new Dictionary(this.map.put(this.getKey(elem), elem));
    }

    /// <summary>
    /// The map key for an entry is its getLang() value, so put, eq and tryGet all depend on this
    /// choice.
    /// </summary>
    private string getKey(DictionaryEntry elem)
    {
        return elem.getLang();
    }

    /// <summary>
    /// Key must be non-null; the result wraps the map returned by removeKey.
    /// </summary>
    public virtual Dictionary remove(string key)
    {
        SchemaException.ensure(key != null);
        return new Dictionary(this.map.removeKey(key));
    }

    public override string ToString()
    {
        DictionaryEntry[] all = this.getAll();
        StringBuffer stringBuffer = new StringBuffer();
        stringBuffer.append("[");
        for (int i = 0; i < all.Length; i++)
        {
            stringBuffer.append(all[i]);
            if (i < this.size() - 1)
            {
                stringBuffer.append(", ");
            }
        }
        stringBuffer.append("]");
        return stringBuffer.ToString();
    }

    /// <summary>
    /// XOR of all entry hashes, independent of order, with TYPE_HASH used when the result would be
    /// zero.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int num = this.hash;
            Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                object obj = ((ObjectRecord.Entry)(iterator.next())).value;
                num ^= ((!(obj is string)) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string)(obj)));
            }
            this.hash = ((num != 0) ? num : Dictionary.TYPE_HASH);
        }
        return this.hash;
    }

    /// <summary>
    /// Each call creates a new EntryTraverser with its own map iterator.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new Dictionary.EntryTraverser(this));
    }

[JavaFlags(25)]
    public static Dictionary.Constr constructor()
    {
        return new Dictionary.Constr();
    }

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

/// <summary>
/// Builder for Dictionary with the same protocol as ArgsArray.Constr: asUntyped, one element
/// constructor per entry, done, then dispose.
/// </summary>
[JavaFlags(41)]
    public class Constr
    {
        private Dictionary constructed;
        private bool isDone;

[JavaFlags(2)]
        public Constr()
        {
            this.constructed = Dictionary.EMPTY;
            this.isDone = false;
        }

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new Dictionary.Constr.EntryConstr(this));
        }

        /// <summary>
        /// Only returns the dictionary after done() has been called.
        /// </summary>
        public virtual Dictionary dispose()
        {
            SchemaException.ensure(this.isDone);
            return this.constructed;
        }

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

[JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

/// <summary>
/// ArrayConstr adapter in which each element is built by a DictionaryEntry.Constr. A finished entry
/// is put into the owner's dictionary under its getLang() key when the next entry is requested or
/// done() runs.
/// </summary>
[JavaFlags(32)]
[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
[InnerAttribute()]
        public class EntryConstr : ArrayConstr
        {
            private DictionaryEntry.Constr nextOrNull;
            /// <summary>
            /// put enforces a non-null entry with a non-null key, so a bad entry fails at this
            /// point rather than when the entry constructor is created.
            /// </summary>
            private void disposePrevious()
            {
                if (this.nextOrNull != null)
                {
                    this.owner.constructed = this.owner.constructed.put(this.nextOrNull.dispose());
                }
            }

            /// <summary>
            /// Commits the previous entry, then hands out the new entry builder's untyped view for
            /// the caller to fill.
            /// </summary>
            public virtual UntypedConstr nextElemConstr()
            {
                this.disposePrevious();
                this.nextOrNull = DictionaryEntry.constructor();
                return this.nextOrNull.asUntyped();
            }

            /// <summary>
            /// A second call fails because isDone ^ true is false once isDone is set; otherwise the
            /// last entry is committed before the owner is marked done.
            /// </summary>
            public virtual void done()
            {
                bool flag = true;
                SchemaException.ensure(this.owner.isDone ^ flag);
                this.disposePrevious();
                this.owner.isDone = true;
            }

[JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private Dictionary.Constr owner;

            public EntryConstr(Dictionary.Constr outerThis) : base()
            {
                this.owner = outerThis;
                if (outerThis == null)
                {
                    ObjectImpl.getClass(outerThis);
                }
                this.nextOrNull = null;
            }

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
            public virtual object MemberwiseClone()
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

/// <summary>
/// Reader over a Dictionary that yields each entry's own traverser in map iteration order.
/// </summary>
[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
[InnerAttribute()]
[JavaFlags(32)]
    public class EntryTraverser : ArrayTraverser
    {
        private Iterator iter;
        /// <summary>
        /// Advances the shared iterator and returns the traverser of the entry found; callers check
        /// hasNext() first.
        /// </summary>
        public virtual SchemaTraverser next()
        {
            return Dictionary.castElem(((ObjectRecord.Entry)(this.iter.next())).value).traverser();
        }

        public virtual bool hasNext()
        {
            return this.iter.hasNext();
        }

[JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Dictionary owner;

        /// <summary>
        /// Takes the map iterator once at construction, so the traverser walks the map this
        /// Dictionary held at that time.
        /// </summary>
        public EntryTraverser(Dictionary outerThis) : base()
        {
            this.owner = outerThis;
            if (outerThis == null)
            {
                ObjectImpl.getClass(outerThis);
            }
            this.iter = this.owner.map.iterator();
        }

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
        public virtual object MemberwiseClone()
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
