/*
 * Wraps an ObjectRecord that maps string keys to FieldAttrType values. put and remove hand back
 * new RecAttrType instances rather than changing this one, and both EMPTY and the public
 * constructor start from ObjectRecord.ZERO. Equality checks the sizes and then looks each key up
 * in the other map, and the hash XORs one term per entry, so neither depends on iteration order.
 * Constr builds an instance from a schema-runtime construction stream one keyed element at a time.
 * MapTraverser walks the other way, exposing each key together with its value's own traverser.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.expr;
using genrap.fileformat.types.erschema;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformat.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RecAttrType : ImmObject
    {
        /// <summary>
        /// Shared empty starting point; every Constr begins from it and grows its result through
        /// put.
        /// </summary>
        public readonly static RecAttrType EMPTY = new RecAttrType(ObjectRecord.ZERO);
        
        /// <summary>
        /// Used as the hash when the per-entry XOR comes out as 0, so 0 can keep meaning "not
        /// computed yet" in the hash field.
        /// </summary>
        private const int TYPE_HASH = -1919831717;

        public readonly static Schema SCHEMA = RecAttrTypeSchema.SCHEMA;

        public const string TYPE_NAME = "RecAttrType";

        /// <summary>
        /// Backing record; castElem assumes every value in it is a FieldAttrType when reading.
        /// </summary>
        private readonly ObjectRecord map;
        
        /// <summary>
        /// Lazily filled by GetHashCode; 0 means it has not been computed yet.
        /// </summary>
        private int hash;

        /// <summary>
        /// Only EMPTY, the public constructor, put and remove create instances, so outside code
        /// cannot supply its own record.
        /// </summary>
        private RecAttrType(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        public RecAttrType()
            : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Compares as unordered maps: the sizes must match and every key of this map must be found
        /// in obj with an eq value. Keys within one record are distinct, so once the sizes match
        /// obj cannot hold extra keys. Example: {a=x} against {a=x, b=y} fails at the size test
        /// before any lookup.
        /// </summary>
        public virtual bool eq(RecAttrType obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (map.size() != obj.map.size())
            {
                return false;
            }
            java.util.Iterator iterator = map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                // tryGetEntry returns null only when the key is absent, which separates a missing
                // key from a value mismatch below.
                RecAttrType.Entry other = obj.tryGetEntry(entry.key);
                if (other == null)
                {
                    return false;
                }
                if (!RecAttrType.eqElem(RecAttrType.castElem(entry.value), other.value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Null-aware comparison: two nulls are equal, exactly one null is unequal, and otherwise
        /// FieldAttrType.eq decides.
        /// </summary>
        private static bool eqElem(FieldAttrType o1, FieldAttrType o2)
        {
            if (o1 == null)
            {
                if (o2 != null)
                {
                    return false;
                }
                return true;
            }
            if (o2 == null || !o1.eq(o2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any object that is not a RecAttrType, null included, gives false; otherwise eq decides,
        /// which agrees with the order-independent hash below.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is RecAttrType) || !this.eq((RecAttrType)obj))
            {
                return false;
            }
            return true;
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static FieldAttrType castElem(object obj)
        {
            return (FieldAttrType)obj;
        }

        /// <summary>
        /// Casts whatever map.get returns; unlike tryGetEntry it does not check hasKey first.
        /// </summary>
        public virtual FieldAttrType tryGet(string key)
        {
            return (FieldAttrType)this.map.get(key);
        }

        public virtual RecAttrType.Entry tryGetEntry(string key)
        {
            if (!this.hasKey(key))
            {
                return null;
            }
            return new RecAttrType.Entry(key, RecAttrType.castElem(this.map.get(key)));
        }

        /// <summary>
        /// Sizes the array from the map and fills the slots in the record's iteration order; num2
        /// is the next free slot and is advanced after each write. The negative-size check throws
        /// the same exception a Java array allocation would throw.
        /// </summary>
        public virtual RecAttrType.Entry[] getAll()
        {
            int num = this.map.size();
            if (num < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            RecAttrType.Entry[] array = new RecAttrType.Entry[num];
            int num2 = 0;
            java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                RecAttrType.Entry[] array2 = array;
                int num3;
                num2 = (num3 = num2) + 1;
                array2[num3] = new RecAttrType.Entry(entry.key, RecAttrType.castElem(entry.value));
            }
            return array;
        }

        /// <summary>
        /// Same filling scheme as getAll, but it copies only the values.
        /// </summary>
        public virtual FieldAttrType[] getAllValues()
        {
            int num = this.map.size();
            if (num < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            FieldAttrType[] array = new FieldAttrType[num];
            int num2 = 0;
            java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                object value = ((ObjectRecord.Entry)iterator.next()).value;
                FieldAttrType[] array2 = array;
                int num3;
                num2 = (num3 = num2) + 1;
                array2[num3] = RecAttrType.castElem(value);
            }
            return array;
        }

        /// <summary>
        /// Rejects a null key or element through SchemaException.ensure. It then wraps the record
        /// returned by map.put in a fresh instance whose hash cache starts at 0, and this instance
        /// keeps its own map reference.
        /// </summary>
        public virtual RecAttrType put(string key, FieldAttrType elem)
        {
            SchemaException.ensure(elem != null && key != null);
            return new RecAttrType(this.map.put(key, elem));
        }

        /// <summary>
        /// Same pattern as put. The key must be non-null, and the result wraps whatever
        /// map.removeKey returns.
        /// </summary>
        public virtual RecAttrType remove(string key)
        {
            SchemaException.ensure(key != null);
            return new RecAttrType(this.map.removeKey(key));
        }

        public virtual int size()
        {
            return this.map.size();
        }

        /// <summary>
        /// Formats the map as [k1 = v1, k2 = v2] using each value's own string form; the separator
        /// is left out after the last entry, so an empty map prints [].
        /// </summary>
        public override string ToString()
        {
            RecAttrType.Entry[] all = this.getAll();
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < all.Length; i++)
            {
                stringBuffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append(all[i].value).ToString());
                if (i < this.size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Each entry adds the term valueHash | ~keyHash (in C# ^ binds tighter than |, and keyHash
        /// ^ -1 flips every bit), XORed into a seed of 1. XOR ignores order, which matches eq.
        /// Example: a key hash of 0 gives ~0 = -1, so the term is -1 and 1 ^ -1 = -2. An empty map
        /// keeps the seed value of 1.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = 1;
                java.util.Iterator iterator = this.map.iterator();
                while (iterator.hasNext())
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                    int keyHash = StringImpl.hashCode(entry.key);
                    object value = entry.value;
                    // String values are hashed through StringImpl and all other values through
                    // ObjectImpl.
                    int valueHash = !(value is string) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string)value);
                    num ^= valueHash | keyHash ^ -1;
                }
                // A zero result is swapped for TYPE_HASH so the cache check above does not treat
                // it as missing and recompute it on every call.
                this.hash = num != 0 ? num : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps a MapTraverser that starts a fresh iteration over this instance's record.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RecAttrType.MapTraverser(this));
        }

        public static RecAttrType.Constr constructor()
        {
            return new RecAttrType.Constr();
        }

        /// <summary>
        /// Key/value pair produced by getAll and tryGetEntry; both fields are fixed at
        /// construction.
        /// </summary>
        public sealed class Entry
        {
            public readonly string key;

            public readonly FieldAttrType value;

            public Entry(string key, FieldAttrType value)
            {
                this.key = key;
                this.value = value;
            }
        }

        /// <summary>
        /// Builder driven through asUntyped. Each element is added by ElemConstr.done(key),
        /// ElemsConstr.done marks the whole map finished, and only after that may dispose return
        /// the result.
        /// </summary>
        public class Constr
        {
            private RecAttrType constructed;

            private bool isDone;

            public Constr()
            {
                this.constructed = RecAttrType.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RecAttrType.Constr.ElemsConstr(this));
            }

            /// <summary>
            /// Fails through SchemaException.ensure until ElemsConstr.done has run. It changes no
            /// state, so repeated calls return the same instance.
            /// </summary>
            public virtual RecAttrType dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            /// <summary>
            /// nextValOrNull is shared by every ElemConstr this object creates, so elements must be
            /// built one at a time. Each element needs entryConstr, then its value filled, then
            /// done(key), before the next element's entryConstr overwrites the shared builder.
            /// </summary>
            public class ElemsConstr : ArrayConstr
            {
                private FieldAttrType.Constr nextValOrNull;

                private RecAttrType.Constr parent;

                public ElemsConstr(RecAttrType.Constr parent)
                {
                    this.parent = parent;
                    this.nextValOrNull = null;
                }

                public virtual UntypedConstr nextElemConstr()
                {
                    return new UntypedConstr(new RecAttrType.Constr.ElemsConstr.ElemConstr(this));
                }

                /// <summary>
                /// A second call fails the ensure, so a map can be marked finished only once.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.parent.isDone);
                    this.parent.isDone = true;
                }

                public class ElemConstr : DictExtKeyElemConstr
                {
                    private bool isDone;

                    private RecAttrType.Constr.ElemsConstr parent;

                    public ElemConstr(RecAttrType.Constr.ElemsConstr parent)
                    {
                        this.parent = parent;
                        this.isDone = false;
                    }

                    /// <summary>
                    /// Starts a new FieldAttrType builder for this element and stores it in the
                    /// parent so that done(key) can collect it; it is refused once this element is
                    /// done.
                    /// </summary>
                    public virtual UntypedConstr entryConstr()
                    {
                        SchemaException.ensure(!this.isDone);
                        this.parent.nextValOrNull = FieldAttrType.constructor();
                        return this.parent.nextValOrNull.asUntyped();
                    }

                    /// <summary>
                    /// Takes the value from the pending builder's dispose and puts it under key
                    /// into the growing result. The isDone flag stops the same element from being
                    /// added twice.
                    /// </summary>
                    public virtual void done(string key)
                    {
                        SchemaException.ensure(!this.isDone);
                        this.parent.parent.constructed = this.parent.parent.constructed.put(key, this.parent.nextValOrNull.dispose());
                        this.isDone = true;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the entries in the record's iteration order; the iterator is created once here and
        /// shared by every EntryTraverser.
        /// </summary>
        public class MapTraverser : ArrayTraverser
        {
            private java.util.Iterator iter;

            private RecAttrType owner;

            public MapTraverser(RecAttrType owner)
            {
                this.owner = owner;
                this.iter = this.owner.map.iterator();
            }

            /// <summary>
            /// Building the EntryTraverser advances the shared iterator at once, so callers must
            /// check hasNext first, and each call consumes one entry.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                return new SchemaTraverser(new RecAttrType.MapTraverser.EntryTraverser(this));
            }

            public virtual bool hasNext()
            {
                return this.iter.hasNext();
            }

            public class EntryTraverser : DictExtKeyElemTraverser
            {
                private ObjectRecord.Entry entry;

                private RecAttrType.MapTraverser parent;

                public EntryTraverser(RecAttrType.MapTraverser parent)
                {
                    this.parent = parent;
                    this.entry = (ObjectRecord.Entry)this.parent.iter.next();
                }

                /// <summary>
                /// Hands off to the value's own traverser, so FieldAttrType walks the value's inner
                /// structure.
                /// </summary>
                public virtual SchemaTraverser getEntry()
                {
                    FieldAttrType value = RecAttrType.castElem(this.entry.value);
                    return value.traverser();
                }

                public virtual string getKey()
                {
                    return this.entry.key;
                }
            }
        }
    }
}
