/*
 * Keeps a map from string keys to Relationship values on top of an ObjectRecord, with put and
 * remove returning new RelationshipDefs instances instead of altering this one. Equality matches
 * sizes and then looks up each key in the other map, and the cached hash XORs per-entry terms, so
 * both ignore entry order. Constr assembles an instance from a construction stream, one keyed
 * Relationship at a time, and dispose is only allowed after the stream is finished. MapTraverser
 * exposes the entries in turn as a key plus that Relationship's own traverser.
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
    public class RelationshipDefs : ImmObject
    {
        /// <summary>
        /// Empty instance that every Constr starts from before adding entries through put.
        /// </summary>
        public readonly static RelationshipDefs EMPTY = new RelationshipDefs(ObjectRecord.ZERO);
        
        /// <summary>
        /// Stands in for a computed hash of 0, so that the hash field can still use 0 to mean "not
        /// computed".
        /// </summary>
        private const int TYPE_HASH = 1848856454;

        public readonly static Schema SCHEMA = RelationshipDefsSchema.SCHEMA;

        public const string TYPE_NAME = "RelationshipDefs";

        /// <summary>
        /// Backing record; castElem assumes its values are Relationship objects.
        /// </summary>
        private readonly ObjectRecord map;
        
        /// <summary>
        /// Cache for GetHashCode, left at 0 until first computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// Instances come only from EMPTY, the public constructor, put and remove.
        /// </summary>
        private RelationshipDefs(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        public RelationshipDefs()
            : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Treats both sides as unordered maps: same size, and each key here must exist in obj with
        /// an eq value. Distinct keys plus equal sizes rule out extra keys in obj. Example: {r1=a,
        /// r2=b} against {r1=a, r3=b} fails when r2 is not found.
        /// </summary>
        public virtual bool eq(RelationshipDefs obj)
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
                // A null entry means the key is absent from obj, which is a mismatch on its own.
                RelationshipDefs.Entry other = obj.tryGetEntry(entry.key);
                if (other == null)
                {
                    return false;
                }
                if (!RelationshipDefs.eqElem(RelationshipDefs.castElem(entry.value), other.value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Two nulls count as equal, one null as unequal, and otherwise Relationship.eq decides.
        /// </summary>
        private static bool eqElem(Relationship o1, Relationship o2)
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
        /// Returns false for null or for anything that is not a RelationshipDefs, and otherwise
        /// defers to eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is RelationshipDefs) || !this.eq((RelationshipDefs)obj))
            {
                return false;
            }
            return true;
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static Relationship castElem(object obj)
        {
            return (Relationship)obj;
        }

        /// <summary>
        /// Returns the cast result of map.get without checking hasKey first.
        /// </summary>
        public virtual Relationship tryGet(string key)
        {
            return (Relationship)this.map.get(key);
        }

        /// <summary>
        /// Checks hasKey first, so null here always means the key is missing.
        /// </summary>
        public virtual RelationshipDefs.Entry tryGetEntry(string key)
        {
            if (!this.hasKey(key))
            {
                return null;
            }
            return new RelationshipDefs.Entry(key, RelationshipDefs.castElem(this.map.get(key)));
        }

        /// <summary>
        /// Copies the pairs into an array sized by size(), in the record's iteration order, using
        /// num2 as the next free slot; a negative size throws the Java array exception.
        /// </summary>
        public virtual RelationshipDefs.Entry[] getAll()
        {
            int num = this.map.size();
            if (num < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            RelationshipDefs.Entry[] array = new RelationshipDefs.Entry[num];
            int num2 = 0;
            java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                RelationshipDefs.Entry[] array2 = array;
                int num3;
                num2 = (num3 = num2) + 1;
                array2[num3] = new RelationshipDefs.Entry(entry.key, RelationshipDefs.castElem(entry.value));
            }
            return array;
        }

        /// <summary>
        /// Like getAll, but it collects only the Relationship values.
        /// </summary>
        public virtual Relationship[] getAllValues()
        {
            int num = this.map.size();
            if (num < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            Relationship[] array = new Relationship[num];
            int num2 = 0;
            java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                object value = ((ObjectRecord.Entry)iterator.next()).value;
                Relationship[] array2 = array;
                int num3;
                num2 = (num3 = num2) + 1;
                array2[num3] = RelationshipDefs.castElem(value);
            }
            return array;
        }

        /// <summary>
        /// A null key or element fails SchemaException.ensure. Otherwise the record from map.put is
        /// wrapped in a new instance with an uncached hash, and this instance's own map reference
        /// is left unchanged.
        /// </summary>
        public virtual RelationshipDefs put(string key, Relationship elem)
        {
            SchemaException.ensure(elem != null && key != null);
            return new RelationshipDefs(this.map.put(key, elem));
        }

        /// <summary>
        /// Requires a non-null key and wraps the record returned by map.removeKey in a new
        /// instance.
        /// </summary>
        public virtual RelationshipDefs remove(string key)
        {
            SchemaException.ensure(key != null);
            return new RelationshipDefs(this.map.removeKey(key));
        }

        public virtual int size()
        {
            return this.map.size();
        }

        /// <summary>
        /// Produces [k1 = v1, k2 = v2] from each Relationship's string form, with no trailing
        /// separator; an empty map prints [].
        /// </summary>
        public override string ToString()
        {
            RelationshipDefs.Entry[] all = this.getAll();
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
        /// Starts from 1 and XORs in valueHash | ~keyHash for each entry (keyHash ^ -1 is evaluated
        /// before the |). Example: key hash -1 gives ~(-1) = 0, so the term equals valueHash, and
        /// with valueHash 3 the result is 1 ^ 3 = 2. Because XOR ignores order, maps equal under eq
        /// get equal hashes.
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
                    // Strings are hashed with StringImpl and other values with ObjectImpl.
                    int valueHash = !(value is string) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string)value);
                    num ^= valueHash | keyHash ^ -1;
                }
                // Replaces a 0 result with TYPE_HASH so the cached value is not mistaken for "not
                // computed".
                this.hash = num != 0 ? num : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Returns a traverser over a MapTraverser that starts a new iteration of this record.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RelationshipDefs.MapTraverser(this));
        }

        public static RelationshipDefs.Constr constructor()
        {
            return new RelationshipDefs.Constr();
        }

        /// <summary>
        /// Immutable key/value pair used by getAll and tryGetEntry.
        /// </summary>
        public sealed class Entry
        {
            public readonly string key;

            public readonly Relationship value;

            public Entry(string key, Relationship value)
            {
                this.key = key;
                this.value = value;
            }
        }

        /// <summary>
        /// Accumulates entries in constructed as element builders finish. dispose is allowed only
        /// after ElemsConstr.done sets isDone.
        /// </summary>
        public class Constr
        {
            private RelationshipDefs constructed;

            private bool isDone;

            public Constr()
            {
                this.constructed = RelationshipDefs.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RelationshipDefs.Constr.ElemsConstr(this));
            }

            /// <summary>
            /// Fails through SchemaException.ensure before ElemsConstr.done has run, and otherwise
            /// returns the built map.
            /// </summary>
            public virtual RelationshipDefs dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            /// <summary>
            /// Every ElemConstr from this object writes to the same nextValOrNull. Elements must
            /// therefore run entryConstr, fill the value, then done(key), strictly one after
            /// another.
            /// </summary>
            public class ElemsConstr : ArrayConstr
            {
                private Relationship.Constr nextValOrNull;

                private RelationshipDefs.Constr parent;

                public ElemsConstr(RelationshipDefs.Constr parent)
                {
                    this.parent = parent;
                    this.nextValOrNull = null;
                }

                public virtual UntypedConstr nextElemConstr()
                {
                    return new UntypedConstr(new RelationshipDefs.Constr.ElemsConstr.ElemConstr(this));
                }

                /// <summary>
                /// Sets the parent's isDone; a second call fails the ensure.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.parent.isDone);
                    this.parent.isDone = true;
                }

                public class ElemConstr : DictExtKeyElemConstr
                {
                    private bool isDone;

                    private RelationshipDefs.Constr.ElemsConstr parent;

                    public ElemConstr(RelationshipDefs.Constr.ElemsConstr parent)
                    {
                        this.parent = parent;
                        this.isDone = false;
                    }

                    /// <summary>
                    /// Creates a fresh Relationship builder and parks it in the parent for
                    /// done(key); it is refused after this element is done.
                    /// </summary>
                    public virtual UntypedConstr entryConstr()
                    {
                        SchemaException.ensure(!this.isDone);
                        this.parent.nextValOrNull = Relationship.constructor();
                        return this.parent.nextValOrNull.asUntyped();
                    }

                    /// <summary>
                    /// Disposes the parked Relationship builder and puts the result under key into
                    /// the parent's map. The isDone flag blocks a second add from the same element.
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
        /// Iterates the record once, from the iterator created in the constructor, and every
        /// EntryTraverser draws from that same iterator.
        /// </summary>
        public class MapTraverser : ArrayTraverser
        {
            private java.util.Iterator iter;

            private RelationshipDefs owner;

            public MapTraverser(RelationshipDefs owner)
            {
                this.owner = owner;
                this.iter = this.owner.map.iterator();
            }

            /// <summary>
            /// The EntryTraverser constructor calls iter.next, so each call uses up one entry and
            /// must be preceded by a successful hasNext.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                return new SchemaTraverser(new RelationshipDefs.MapTraverser.EntryTraverser(this));
            }

            public virtual bool hasNext()
            {
                return this.iter.hasNext();
            }

            public class EntryTraverser : DictExtKeyElemTraverser
            {
                private ObjectRecord.Entry entry;

                private RelationshipDefs.MapTraverser parent;

                public EntryTraverser(RelationshipDefs.MapTraverser parent)
                {
                    this.parent = parent;
                    this.entry = (ObjectRecord.Entry)this.parent.iter.next();
                }

                /// <summary>
                /// Returns the Relationship's own traverser, so that value's fields are walked by
                /// Relationship.
                /// </summary>
                public virtual SchemaTraverser getEntry()
                {
                    Relationship value = RelationshipDefs.castElem(this.entry.value);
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
