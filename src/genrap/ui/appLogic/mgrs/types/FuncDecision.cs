/*
 * Defines immutable value types: a decision pairing a string key with a flag, a collection of
 * decisions indexed by key, a named and typed parameter, an ordered parameter list, and a tagged
 * command union for a gap-detection dialog. Every set, put, add, insert, remove and move returns a
 * new instance and leaves the receiver unchanged. Inputs are checked with SchemaException.ensure
 * at creation and in each setter. Most types pair a typed eq with an Equals override, and cache
 * their hash lazily in a mutable field in which 0 means not yet computed.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Immutable pair of a string key and a boolean flag. The constructor is private, so create is
    /// the only way in, and it requires a non-null key. Each set method builds a fresh instance
    /// with one field replaced. Equality compares both fields, and the hash is computed lazily and
    /// then cached.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class FuncDecision : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash. It is also the fallback stored when the mixed hash comes out as zero,
        /// so a cached value is never 0.
        /// </summary>
        private const int TYPE_HASH = -1699674400;
        /// <summary>
        /// Lazily filled hash cache, where 0 means not yet computed. It is the only mutable field,
        /// and the constructor resets it to 0, so an instance made by a setter never inherits a
        /// stale value.
        /// </summary>
        private int hash;
        private readonly System.String key;
        private readonly bool chooseNewElem;
        /// <summary>
        /// Stores fields without checks. It is called only by create, setKey and setChooseNewElem.
        /// The first two check the key first, and the third reuses a key that was already checked
        /// when the receiver was built.
        /// </summary>
        private FuncDecision(System.String key, bool chooseNewElem)
        {
            hash = 0;
            this.key = key;
            this.chooseNewElem = chooseNewElem;
        }

        /// <summary>
        /// Factory entry point. It fails through SchemaException.ensure when key is null.
        /// chooseNewElem may take either value, so it has no real constraint.
        /// </summary>
        public static FuncDecision create(System.String key, bool chooseNewElem)
        {
            schema.runtime.err.SchemaException.ensure(key != null ? true:false);
            schema.runtime.err.SchemaException.ensure(true);
            return new FuncDecision(key, chooseNewElem);
        }

        public virtual System.String getKey()
        {
            return key;
        }

        public virtual bool getChooseNewElem()
        {
            return chooseNewElem;
        }

        /// <summary>
        /// Returns a copy with the new key and the same flag, and leaves the receiver as it is. The
        /// same non-null rule as create applies, so a decision cannot be given a null key after
        /// construction either.
        /// </summary>
        public virtual FuncDecision setKey(System.String key)
        {
            schema.runtime.err.SchemaException.ensure(key != null ? true:false);
            return new FuncDecision(key, chooseNewElem);
        }

        /// <summary>
        /// Returns a copy with the flag replaced and the key kept. The key was validated when this
        /// instance was built, so it needs no check here.
        /// </summary>
        public virtual FuncDecision setChooseNewElem(bool chooseNewElem)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new FuncDecision(key, chooseNewElem);
        }

        /// <summary>
        /// Accepts any object. A null or a non-FuncDecision argument yields false at the is test,
        /// before eq is reached.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return obj is FuncDecision && eq((FuncDecision)obj) ? true:false;
        }

        /// <summary>
        /// Typed equality. Null is unequal, the same reference is equal at once, and otherwise the
        /// key and the flag must both match. It agrees with GetHashCode, which mixes exactly these
        /// two fields.
        /// </summary>
        public virtual bool eq(FuncDecision obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Because of short-circuiting, the flag is compared only when the keys already match.
            return eqKey(this, obj) && eqChooseNewElem(this, obj) ? true:false;
        }

        private static bool eqKey(FuncDecision o1, FuncDecision o2)
        {
            System.String v1 = o1.getKey();
            System.String v2 = o2.getKey();
            // Compares the strings by content and tolerates null on either side, even though
            // construction keeps keys non-null.
            return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2)) ? true:false;
        }

        private static bool eqChooseNewElem(FuncDecision o1, FuncDecision o2)
        {
            bool v1 = o1.getChooseNewElem();
            bool v2 = o2.getChooseNewElem();
            return v1 == v2 ? true:false;
        }

        /// <summary>
        /// Produces text such as {key=abc, chooseNewElem=true}. The flag is written as lowercase
        /// true or false, not in the Title-case form that bool.ToString gives.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("key=");
            sb.Append(getKey());
            sb.Append(", ");
            sb.Append("chooseNewElem=");
            sb.Append(getChooseNewElem() ? "true" : "false");
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed on the first call and cached in hash, which is safe because key and
        /// chooseNewElem are readonly.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Adds a fixed offset to the key's runtime string hash and XORs the sum into the
                // seed. Under default unchecked arithmetic the addition may wrap.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
                // The two flag constants are bitwise complements (~1896488983 equals -1896488984).
                // Flipping chooseNewElem therefore flips every bit of the mix, so two decisions
                // that differ only in the flag always hash differently, even after the zero
                // fallback below.
                h ^= !chooseNewElem ? 1896488983 : -1896488984;
                // 0 is reserved as the not-yet-computed marker, so a mix that lands on 0 is stored
                // as TYPE_HASH. Without this, every call would recompute the hash.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Hides Object.MemberwiseClone with a public virtual method. The runtime clone call runs
        /// first, and the attribute declares CloneNotSupportedException, so any such failure
        /// surfaces before the shallow copy is made. The copy also carries the cached hash, which
        /// stays valid because every other field is readonly.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Immutable collection of FuncDecision values, each stored under its own key in an
    /// ObjectRecord. put and remove return new collections. Equality and hashing do not depend on
    /// iteration order.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class FuncDecisions : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance built over ObjectRecord.ZERO. create returns it, so every fresh
        /// collection starts from this same object.
        /// </summary>
        public static readonly FuncDecisions EMPTY = new FuncDecisions();
        private const int TYPE_HASH = -1150298733;
        /// <summary>
        /// Maps a decision's key to the decision itself. put stores each element under
        /// elem.getKey(), which is what lets tryGet and hasKey find elements by key.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        /// <summary>
        /// Hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private FuncDecisions(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            hash = 0;
            this.map = map;
        }

        private FuncDecisions() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Returns the shared EMPTY instance instead of allocating a new one. Callers grow it
        /// through put.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static FuncDecisions create()
        {
            return EMPTY;
        }

        /// <summary>
        /// Order-independent equality. The sizes must match, and then each entry here must have a
        /// counterpart under the same key in obj that is eq to it. For example, {a→(a,true)}
        /// against {a→(a,false)} has equal sizes and finds key a, but eqElem fails on the flag, so
        /// the result is false.
        /// </summary>
        public virtual bool eq(FuncDecisions obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // This cheap size check rejects collections of different length before any lookup is
            // done.
            if (map.size() != obj.map.size())
                return false;
            java.util.Iterator it = map.iterator();
            while (it.hasNext())
            {
                System.Object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                FuncDecision c = castElem(elem);
                // Looks the element up in obj by the element's own key. A null result from tryGet
                // counts as a missing entry.
                FuncDecision o = obj.tryGet(getKey(c));
                if (o == null)
                    return false;
                if (!eqElem(c, o))
                    return false;
            }
            return true;
        }

        private static bool eqElem(FuncDecision o1, FuncDecision o2)
        {
            // Wraps FuncDecision.eq so that it tolerates null.
            return (o1 == null ? o2 == null : o2 != null && o1.eq(o2)) ? true:false;
        }

        public override bool Equals(System.Object obj)
        {
            return obj is FuncDecisions && eq((FuncDecisions)obj) ? true:false;
        }

        /// <summary>
        /// Passes the raw key to the record's field test.
        /// </summary>
        public virtual bool hasKey(System.String key)
        {
            return map.hasField(key);
        }

        private static FuncDecision castElem(System.Object obj)
        {
            return (FuncDecision)obj;
        }

        /// <summary>
        /// Typed lookup by key. eq treats a null result as meaning there is no entry for that key.
        /// </summary>
        public virtual FuncDecision tryGet(System.String key)
        {
            return (FuncDecision)map.get(key);
        }

        /// <summary>
        /// Copies all decisions into a new array in the record's iteration order. The array belongs
        /// to the caller, so changing it does not change this collection.
        /// </summary>
        public virtual FuncDecision[] getAll()
        {
            FuncDecision[] arr;
            int i = 0;
            java.util.Iterator it;
            int siz = map.size();
            // Guards the array allocation and raises NegativeArraySizeException if the record
            // reports a negative size.
            if (siz < 0)
                throw new java.lang.NegativeArraySizeException();
            arr = new FuncDecision[siz];
            i = 0;
            it = map.iterator();
            while (it.hasNext())
            {
                System.Object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                FuncDecision c;
                c = castElem(obj);
                arr[i++] = c;
            }
            return arr;
        }

        public virtual int size()
        {
            return map.size();
        }

        /// <summary>
        /// Rejects a null element, or one whose key is null. It then returns a new collection with
        /// the element stored under its key, and the receiver keeps its old contents.
        /// </summary>
        public virtual FuncDecisions put(FuncDecision elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null ? true:false);
            return new FuncDecisions(map.put(getKey(elem), elem));
        }

        private System.String getKey(FuncDecision elem)
        {
            return elem.getKey();
        }

        /// <summary>
        /// Requires a non-null key and returns a new collection built from the record without that
        /// key. The receiver is unchanged.
        /// </summary>
        public virtual FuncDecisions remove(System.String key)
        {
            schema.runtime.err.SchemaException.ensure(key != null ? true:false);
            return new FuncDecisions(map.removeKey(key));
        }

        /// <summary>
        /// Renders the decisions in getAll order as [d1, d2], each one through
        /// FuncDecision.ToString.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            FuncDecision[] decisions = getAll();
            sb.Append("[");
            for (int i = 0; i < decisions.Length; i++)
            {
                sb.Append(decisions[i]);
                // Writes a separator only between items. size() equals decisions.Length here
                // because both come from the same record.
                if (i < size() - 1)
                {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        /// <summary>
        /// XORs the hashes of all stored values. The result does not depend on iteration order,
        /// which matches the order-independent eq.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Starts from the current hash, which is 0 inside this branch. An empty collection
                // therefore mixes to 0 and is cached as TYPE_HASH.
                int h = hash;
                {
                    java.util.Iterator iter = map.iterator();
                    while (iter.hasNext())
                    {
                        System.Object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
                        {
                            int prev = h;
                            System.Object o = obj;
                            // A string value is hashed with the runtime string hash, and any other
                            // value with the runtime object hash. Elements added through put are
                            // FuncDecision instances, so they take the object-hash branch.
                            h = prev ^ (!(obj is System.String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o));
                        }
                    }
                }
                // A zero mix is replaced by TYPE_HASH to keep 0 free as the not-computed marker.
                // For example, an empty collection gives h = 0, so its hash is TYPE_HASH.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// The same shallow-copy hiding method as in FuncDecision. The copy shares the record and
        /// the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Immutable parameter description made of a name, a value kept as text, and a DataType. All
    /// three must be non-null, which create and each setter check, and every setter returns a new
    /// instance.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionParameter : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -921800047;
        private int hash;
        private readonly System.String name;
        private readonly System.String value;
        private readonly genrap.odl.intf.types.datatypes.DataType type;
        /// <summary>
        /// Unchecked constructor. Only create and the setters call it, and they validate their
        /// arguments first.
        /// </summary>
        private FunctionParameter(System.String name, System.String value, genrap.odl.intf.types.datatypes.DataType type)
        {
            hash = 0;
            this.name = name;
            this.value = value;
            this.type = type;
        }

        /// <summary>
        /// Each argument is checked on its own, so construction fails at the first null among name,
        /// value and type.
        /// </summary>
        public static FunctionParameter create(System.String name, System.String value, genrap.odl.intf.types.datatypes.DataType type)
        {
            schema.runtime.err.SchemaException.ensure(name != null ? true:false);
            schema.runtime.err.SchemaException.ensure(value != null ? true:false);
            schema.runtime.err.SchemaException.ensure(type != null ? true:false);
            return new FunctionParameter(name, value, type);
        }

        public virtual System.String getName()
        {
            return name;
        }

        public virtual System.String getValue()
        {
            return value;
        }

        public virtual genrap.odl.intf.types.datatypes.DataType getType()
        {
            return type;
        }

        /// <summary>
        /// Returns a copy with a new name. The value and type carry over unchanged.
        /// </summary>
        public virtual FunctionParameter setName(System.String name)
        {
            schema.runtime.err.SchemaException.ensure(name != null ? true:false);
            return new FunctionParameter(name, value, type);
        }

        public virtual FunctionParameter setValue(System.String value)
        {
            schema.runtime.err.SchemaException.ensure(value != null ? true:false);
            return new FunctionParameter(name, value, type);
        }

        public virtual FunctionParameter setType(genrap.odl.intf.types.datatypes.DataType type)
        {
            schema.runtime.err.SchemaException.ensure(type != null ? true:false);
            return new FunctionParameter(name, value, type);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is FunctionParameter && eq((FunctionParameter)obj) ? true:false;
        }

        /// <summary>
        /// Typed equality on all three fields. The type is compared with DataType.eq, not with
        /// Equals.
        /// </summary>
        public virtual bool eq(FunctionParameter obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqName(this, obj) && eqValue(this, obj) && eqType(this, obj) ? true:false;
        }

        private static bool eqName(FunctionParameter o1, FunctionParameter o2)
        {
            System.String v1 = o1.getName();
            System.String v2 = o2.getName();
            return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2)) ? true:false;
        }

        private static bool eqValue(FunctionParameter o1, FunctionParameter o2)
        {
            System.String v1 = o1.getValue();
            System.String v2 = o2.getValue();
            return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2)) ? true:false;
        }

        private static bool eqType(FunctionParameter o1, FunctionParameter o2)
        {
            genrap.odl.intf.types.datatypes.DataType v1 = o1.getType();
            genrap.odl.intf.types.datatypes.DataType v2 = o2.getType();
            // Compares the types with DataType.eq and tolerates null on either side.
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true:false;
        }

        /// <summary>
        /// Renders as {name=..., value=..., type=...}, with the type written through its own
        /// ToString.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("name=");
            sb.Append(getName());
            sb.Append(", ");
            sb.Append("value=");
            sb.Append(getValue());
            sb.Append(", ");
            sb.Append("type=");
            sb.Append(getType());
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Lazy cached hash. The hash of each field, plus that field's own offset, is XORed into
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
                // Equality for this field goes through DataType.eq, while the hash uses
                // DataType.GetHashCode. DataType must keep those two consistent for this class's
                // Equals and GetHashCode to stay consistent.
                h ^= type.GetHashCode() + -605623158;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy like those of the other types here. The copy shares all three references
        /// and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Immutable ordered list of FunctionParameter values that wraps an ObjectArray. Each edit
    /// returns a new wrapper around the array that the ObjectArray operation produced. Equality and
    /// hashing are delegated to that array.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionParameterArray : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list. The public constructor builds an equivalent empty list over the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly FunctionParameterArray EMPTY = new FunctionParameterArray();
        /// <summary>
        /// There is no hash cache here. GetHashCode delegates to this array on every call.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private FunctionParameterArray(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public FunctionParameterArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality is whatever ObjectArray.Equals decides for the two wrapped arrays. Equals calls
        /// this only with a non-null argument, because of its is test. A direct caller must pass a
        /// non-null list, since obj.arr is read without a check.
        /// </summary>
        public virtual bool eq(FunctionParameterArray obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is FunctionParameterArray && eq((FunctionParameterArray)obj) ? true:false;
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Appends a non-null parameter and returns a new list one element longer.
        /// </summary>
        public virtual FunctionParameterArray add(FunctionParameter elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null ? true:false);
            return new FunctionParameterArray(arr.add(elem));
        }

        /// <summary>
        /// Replaces the element at index i with a non-null parameter. How the index is handled is
        /// up to ObjectArray.put.
        /// </summary>
        public virtual FunctionParameterArray put(int i, FunctionParameter elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null ? true:false);
            return new FunctionParameterArray(arr.put(i, elem));
        }

        /// <summary>
        /// Inserts a non-null parameter at pos and returns a new list one element longer.
        /// </summary>
        public virtual FunctionParameterArray insert(int pos, FunctionParameter elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null ? true:false);
            return new FunctionParameterArray(arr.insert(pos, elem));
        }

        /// <summary>
        /// Removal and move take no element, so they skip the null check.
        /// </summary>
        public virtual FunctionParameterArray remove(int index)
        {
            return new FunctionParameterArray(arr.remove(index));
        }

        public virtual FunctionParameterArray move(int oldpos, int newpos)
        {
            return new FunctionParameterArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each step allocates a new wrapper
        /// and re-runs the null check. For example, this list of size 2 and obj of size 3 go
        /// through three adds and give a list of size 5 with the elements in order. If obj is
        /// empty, this same instance is returned.
        /// </summary>
        public virtual FunctionParameterArray concat(FunctionParameterArray obj)
        {
            FunctionParameterArray arr = this;
            for (int i = 0; i < obj.size(); i++)
                arr = arr.add(obj.get(i));
            return arr;
        }

        public virtual FunctionParameter get(int ix)
        {
            return (FunctionParameter)arr.get(ix);
        }

        /// <summary>
        /// Returns the position of elem as ObjectArray.find reports it.
        /// </summary>
        public virtual int find(FunctionParameter elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Renders as [p1, p2] in index order, each element through FunctionParameter.ToString.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.Append(get(i));
                if (i < size() - 1)
                    sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Shallow copy that shares the wrapped array.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Tagged union of commands for a gap-detection dialog. The int variant selects the case, and
    /// value holds the payload for the six cases that have one. Payload-free cases are shared
    /// singletons, and payload cases are new instances. The is methods test the tag, and the as
    /// methods check the tag and then cast the payload.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class GapDetectionDlgCmd : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 828834090;
        private int hash;
        /// <summary>
        /// Singletons for the ten payload-free cases. Variants 3, 5, 9, 10, 11 and 12 are absent
        /// because those cases carry a value and are built on each call.
        /// </summary>
        private static readonly GapDetectionDlgCmd CONST_START = new GapDetectionDlgCmd(0);
        private static readonly GapDetectionDlgCmd CONST_OKPRESSED = new GapDetectionDlgCmd(1);
        private static readonly GapDetectionDlgCmd CONST_FORMATPRESSED = new GapDetectionDlgCmd(2);
        private static readonly GapDetectionDlgCmd CONST_CANCEL = new GapDetectionDlgCmd(4);
        private static readonly GapDetectionDlgCmd CONST_SETSHOWGAP = new GapDetectionDlgCmd(6);
        private static readonly GapDetectionDlgCmd CONST_SETSHOWGAPRANGE = new GapDetectionDlgCmd(7);
        private static readonly GapDetectionDlgCmd CONST_SETNULLASGAP = new GapDetectionDlgCmd(8);
        private static readonly GapDetectionDlgCmd CONST_SHOWEXPRPANEL = new GapDetectionDlgCmd(13);
        private static readonly GapDetectionDlgCmd CONST_SHOWFIELDPANEL = new GapDetectionDlgCmd(14);
        private static readonly GapDetectionDlgCmd CONST_SHOWEXPRCREATOR = new GapDetectionDlgCmd(15);
        /// <summary>
        /// Case tag, from 0 to 15. Each is predicate compares it with one fixed number, and eq and
        /// GetHashCode both use it.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for the cases that have one, and null for the others. Its runtime type depends
        /// on variant, and the as accessors cast it to match.
        /// </summary>
        private readonly System.Object value;
        /// <summary>
        /// Payload-free constructor, used only to build the static singletons.
        /// </summary>
        private GapDetectionDlgCmd(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Payload constructor. It rejects a null value, so a payload case always holds a non-null
        /// value.
        /// </summary>
        private GapDetectionDlgCmd(int variant, System.Object value)
        {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null ? true:false);
            this.variant = variant;
            this.value = value;
        }

        public static GapDetectionDlgCmd createStart()
        {
            return CONST_START;
        }

        public static GapDetectionDlgCmd createOkPressed()
        {
            return CONST_OKPRESSED;
        }

        public static GapDetectionDlgCmd createFormatPressed()
        {
            return CONST_FORMATPRESSED;
        }

        /// <summary>
        /// Builds a new instance with variant 3 on each call. A null color fails the check in the
        /// payload constructor.
        /// </summary>
        public static GapDetectionDlgCmd createSetColor(genrap.reportschema.@base.Color value)
        {
            return new GapDetectionDlgCmd(3, value);
        }

        public static GapDetectionDlgCmd createCancel()
        {
            return CONST_CANCEL;
        }

        public static GapDetectionDlgCmd createSelectResult(genrap.ui.appLogic.mgrs.types.ResultType value)
        {
            return new GapDetectionDlgCmd(5, value);
        }

        public static GapDetectionDlgCmd createSetShowGap()
        {
            return CONST_SETSHOWGAP;
        }

        public static GapDetectionDlgCmd createSetShowGapRange()
        {
            return CONST_SETSHOWGAPRANGE;
        }

        public static GapDetectionDlgCmd createSetNullAsGap()
        {
            return CONST_SETNULLASGAP;
        }

        public static GapDetectionDlgCmd createSetDataType(genrap.odl.intf.types.expr.DatePart value)
        {
            return new GapDetectionDlgCmd(9, value);
        }

        public static GapDetectionDlgCmd createSetGapValue(System.String value)
        {
            return new GapDetectionDlgCmd(10, value);
        }

        public static GapDetectionDlgCmd createSetField(genrap.logic.intf.types.ValueRefExpr value)
        {
            return new GapDetectionDlgCmd(11, value);
        }

        public static GapDetectionDlgCmd createSetExpr(System.String value)
        {
            return new GapDetectionDlgCmd(12, value);
        }

        public static GapDetectionDlgCmd createShowExprPanel()
        {
            return CONST_SHOWEXPRPANEL;
        }

        public static GapDetectionDlgCmd createShowFieldPanel()
        {
            return CONST_SHOWFIELDPANEL;
        }

        public static GapDetectionDlgCmd createShowExprCreator()
        {
            return CONST_SHOWEXPRCREATOR;
        }

        public virtual bool isStart()
        {
            return variant == 0 ? true:false;
        }

        public virtual bool isOkPressed()
        {
            return variant == 1 ? true:false;
        }

        public virtual bool isFormatPressed()
        {
            return variant == 2 ? true:false;
        }

        public virtual bool isSetColor()
        {
            return variant == 3 ? true:false;
        }

        /// <summary>
        /// Guards the cast, so calling this on any other case fails the ensure check before the
        /// cast is attempted.
        /// </summary>
        public virtual genrap.reportschema.@base.Color asSetColor()
        {
            schema.runtime.err.SchemaException.ensure(isSetColor());
            return (genrap.reportschema.@base.Color)value;
        }

        public virtual bool isCancel()
        {
            return variant == 4 ? true:false;
        }

        public virtual bool isSelectResult()
        {
            return variant == 5 ? true:false;
        }

        public virtual genrap.ui.appLogic.mgrs.types.ResultType asSelectResult()
        {
            schema.runtime.err.SchemaException.ensure(isSelectResult());
            return (genrap.ui.appLogic.mgrs.types.ResultType)value;
        }

        public virtual bool isSetShowGap()
        {
            return variant == 6 ? true:false;
        }

        public virtual bool isSetShowGapRange()
        {
            return variant == 7 ? true:false;
        }

        public virtual bool isSetNullAsGap()
        {
            return variant == 8 ? true:false;
        }

        public virtual bool isSetDataType()
        {
            return variant == 9 ? true:false;
        }

        public virtual genrap.odl.intf.types.expr.DatePart asSetDataType()
        {
            schema.runtime.err.SchemaException.ensure(isSetDataType());
            return (genrap.odl.intf.types.expr.DatePart)value;
        }

        public virtual bool isSetGapValue()
        {
            return variant == 10 ? true:false;
        }

        public virtual System.String asSetGapValue()
        {
            schema.runtime.err.SchemaException.ensure(isSetGapValue());
            return (System.String)value;
        }

        public virtual bool isSetField()
        {
            return variant == 11 ? true:false;
        }

        public virtual genrap.logic.intf.types.ValueRefExpr asSetField()
        {
            schema.runtime.err.SchemaException.ensure(isSetField());
            return (genrap.logic.intf.types.ValueRefExpr)value;
        }

        public virtual bool isSetExpr()
        {
            return variant == 12 ? true:false;
        }

        public virtual System.String asSetExpr()
        {
            schema.runtime.err.SchemaException.ensure(isSetExpr());
            return (System.String)value;
        }

        public virtual bool isShowExprPanel()
        {
            return variant == 13 ? true:false;
        }

        public virtual bool isShowFieldPanel()
        {
            return variant == 14 ? true:false;
        }

        public virtual bool isShowExprCreator()
        {
            return variant == 15 ? true:false;
        }

        /// <summary>
        /// Exhaustiveness walk. It tests each predicate in variant order and does nothing for a
        /// recognised case. It throws Err.errM(this) only when no case matches. A case added to the
        /// class must also be added here, or its instances will throw.
        /// </summary>
        public virtual void match()
        {
            if (isStart())
            {
            }
            else
            {
                if (isOkPressed())
                {
                }
                else
                {
                    if (isFormatPressed())
                    {
                    }
                    else
                    {
                        if (isSetColor())
                        {
                        }
                        else
                        {
                            if (isCancel())
                            {
                            }
                            else
                            {
                                if (isSelectResult())
                                {
                                }
                                else
                                {
                                    if (isSetShowGap())
                                    {
                                    }
                                    else
                                    {
                                        if (isSetShowGapRange())
                                        {
                                        }
                                        else
                                        {
                                            if (isSetNullAsGap())
                                            {
                                            }
                                            else
                                            {
                                                if (isSetDataType())
                                                {
                                                }
                                                else
                                                {
                                                    if (isSetGapValue())
                                                    {
                                                    }
                                                    else
                                                    {
                                                        if (isSetField())
                                                        {
                                                        }
                                                        else
                                                        {
                                                            if (isSetExpr())
                                                            {
                                                            }
                                                            else
                                                            {
                                                                if (isShowExprPanel())
                                                                {
                                                                }
                                                                else
                                                                {
                                                                    if (isShowFieldPanel())
                                                                    {
                                                                    }
                                                                    else
                                                                    {
                                                                        if (isShowExprCreator())
                                                                        {
                                                                        }
                                                                        else
                                                                        {
                                                                            throw ocean.common.Err.errM(this);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same walk as match, except that each payload case also calls its as accessor. This
        /// exercises the tag check and the payload cast, and the results are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isStart())
            {
            }
            else
            {
                if (isOkPressed())
                {
                }
                else
                {
                    if (isFormatPressed())
                    {
                    }
                    else
                    {
                        if (isSetColor())
                        {
                            asSetColor();
                        }
                        else
                        {
                            if (isCancel())
                            {
                            }
                            else
                            {
                                if (isSelectResult())
                                {
                                    asSelectResult();
                                }
                                else
                                {
                                    if (isSetShowGap())
                                    {
                                    }
                                    else
                                    {
                                        if (isSetShowGapRange())
                                        {
                                        }
                                        else
                                        {
                                            if (isSetNullAsGap())
                                            {
                                            }
                                            else
                                            {
                                                if (isSetDataType())
                                                {
                                                    asSetDataType();
                                                }
                                                else
                                                {
                                                    if (isSetGapValue())
                                                    {
                                                        asSetGapValue();
                                                    }
                                                    else
                                                    {
                                                        if (isSetField())
                                                        {
                                                            asSetField();
                                                        }
                                                        else
                                                        {
                                                            if (isSetExpr())
                                                            {
                                                                asSetExpr();
                                                            }
                                                            else
                                                            {
                                                                if (isShowExprPanel())
                                                                {
                                                                }
                                                                else
                                                                {
                                                                    if (isShowFieldPanel())
                                                                    {
                                                                    }
                                                                    else
                                                                    {
                                                                        if (isShowExprCreator())
                                                                        {
                                                                        }
                                                                        else
                                                                        {
                                                                            throw ocean.common.Err.errM(this);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the case name, followed by the payload in parentheses for payload cases. For
        /// example, createSetGapValue("abc") prints setGapValue(abc). An unrecognised variant
        /// throws SchemaException.err(), not the Err.errM used by match.
        /// </summary>
        public override System.String ToString()
        {
            if (isStart())
            {
                return "start";
            }
            else
            {
                if (isOkPressed())
                {
                    return "okPressed";
                }
                else
                {
                    if (isFormatPressed())
                    {
                        return "formatPressed";
                    }
                    else
                    {
                        if (isSetColor())
                        {
                            return "setColor(" + asSetColor() + ")";
                        }
                        else
                        {
                            if (isCancel())
                            {
                                return "cancel";
                            }
                            else
                            {
                                if (isSelectResult())
                                {
                                    return "selectResult(" + asSelectResult() + ")";
                                }
                                else
                                {
                                    if (isSetShowGap())
                                    {
                                        return "setShowGap";
                                    }
                                    else
                                    {
                                        if (isSetShowGapRange())
                                        {
                                            return "setShowGapRange";
                                        }
                                        else
                                        {
                                            if (isSetNullAsGap())
                                            {
                                                return "setNullAsGap";
                                            }
                                            else
                                            {
                                                if (isSetDataType())
                                                {
                                                    return "setDataType(" + asSetDataType() + ")";
                                                }
                                                else
                                                {
                                                    if (isSetGapValue())
                                                    {
                                                        return "setGapValue(" + asSetGapValue() + ")";
                                                    }
                                                    else
                                                    {
                                                        if (isSetField())
                                                        {
                                                            return "setField(" + asSetField() + ")";
                                                        }
                                                        else
                                                        {
                                                            if (isSetExpr())
                                                            {
                                                                return "setExpr(" + asSetExpr() + ")";
                                                            }
                                                            else
                                                            {
                                                                if (isShowExprPanel())
                                                                {
                                                                    return "showExprPanel";
                                                                }
                                                                else
                                                                {
                                                                    if (isShowFieldPanel())
                                                                    {
                                                                        return "showFieldPanel";
                                                                    }
                                                                    else
                                                                    {
                                                                        if (isShowExprCreator())
                                                                        {
                                                                            return "showExprCreator";
                                                                        }
                                                                        else
                                                                        {
                                                                            throw schema.runtime.err.SchemaException.err();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Equal when the tags match and the payloads are both null or equal by the payload's
        /// Equals. Two uses of the same payload-free case are the same singleton, so they return at
        /// the reference check.
        /// </summary>
        public virtual bool eq(GapDetectionDlgCmd obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            if (variant != obj.variant)
                return false;
            return value == null ? obj.value == null : obj.value != null && value.Equals(obj.value);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is GapDetectionDlgCmd && eq((GapDetectionDlgCmd)obj) ? true:false;
        }

        /// <summary>
        /// Lazy cached hash built from the tag and the payload.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Quadratic spread of the tag. For example, variant 0 gives 1601, variant 10 gives
                // 10 * (10 - 79) + 1601 = 911, and variant 13 gives 13 * (13 - 79) + 1601 = 743.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    int prev = h;
                    System.Object o = value;
                    // Payload cases XOR in the payload's hash. The string payloads of setGapValue
                    // and setExpr use the runtime string hash, and all other payloads use the
                    // runtime object hash.
                    h = prev ^ (!(value is System.String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o));
                }
                else
                {
                    // Payload-free cases mix in TYPE_HASH instead. For variant 0 this gives 1601 ^
                    // TYPE_HASH.
                    h ^= TYPE_HASH;
                }
                // A zero result is stored as TYPE_HASH, so that 0 keeps meaning not yet computed.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy that keeps the same variant, payload reference and cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
