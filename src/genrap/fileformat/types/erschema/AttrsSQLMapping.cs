/*
 * Holds an immutable, string-keyed map of AttrSQLMapping values stored in an ObjectRecord. put and
 * remove wrap the record returned by the matching ObjectRecord call in a new instance, starting
 * from EMPTY. Equality compares sizes and then looks up each key, and hashing XORs one term per
 * entry, so neither depends on iteration order. Constr, ElemConstr and EntryConstr build a map one
 * entry at a time: each value is built with AttrSQLMapping.Constr and then stored under its key.
 * ElemTraverser and EntryTraverser walk the record's iterator and expose each key together with
 * its value's traverser.
 */
namespace genrap.fileformat.types.erschema
{
    using System.ComponentModel;
    using global::com.ms.vjsharp.cor;
    using global::com.ms.vjsharp.lang;
    using global::schema.runtime.accessors.constructors;
    using global::schema.runtime.accessors.traversers;
    using global::schema.runtime.datatypes;
    using global::schema.runtime.err;
    using global::schema.runtime.@internal.datatypes;
    using global::schema.runtime.types;
    using global::java.lang;
    using global::java.util;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrsSQLMapping : ImmObject
    {
        /// <summary>
        /// Map over ObjectRecord.ZERO; every Constr starts accumulating from here.
        /// </summary>
        public static readonly AttrsSQLMapping EMPTY = new AttrsSQLMapping();

        /// <summary>
        /// Value used when the XOR mix in GetHashCode comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 367069506;

        public static readonly Schema SCHEMA = new Schema(typeof(AttrsSQLMapping));

        public const string TYPE_NAME = "AttrsSQLMapping";

        /// <summary>
        /// Values are stored as objects and cast back to AttrSQLMapping through castElem when read.
        /// </summary>
        private readonly ObjectRecord map;

        /// <summary>
        /// Lazily filled hash cache, where zero means not computed yet.
        /// </summary>
        private int hash;

        private AttrsSQLMapping(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;

        }

        /// <summary>
        /// Gives a map over ObjectRecord.ZERO, the same content as EMPTY but a separate object.
        /// </summary>
        public AttrsSQLMapping() : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Because the sizes must match first, it is enough to check that every key of this map is
        /// present in obj with an equal value. For example, {a, b} against {a, c} passes the size
        /// check, but the lookup of b fails, so the result is false.
        /// </summary>
        public virtual bool eq(AttrsSQLMapping obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            else if (map.size() != obj.map.size())
            {
                return false;
            }
            else
            {
                Iterator iterator = this.map.iterator();
                while (iterator.hasNext())
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                    var entry2 = obj.tryGetEntry(entry.key);
                    
                    if (entry2 == null)
                    {
                        return false;
                    }
                    if (!eqElem(castElem(entry.value), entry2.value))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Null-safe comparison that delegates to AttrSQLMapping.eq.
        /// </summary>
        private static bool eqElem(AttrSQLMapping o1, AttrSQLMapping o2)
        {
            if (o1 == null)
            {
                return o2 == null;
            }
            else
            {
                return ((o2 != null) && o1.eq(o2));
            }

        }

        public override bool Equals(object obj)
        {
            var attrsSQLMapping = obj as AttrsSQLMapping;
            return attrsSQLMapping != null && eq(attrsSQLMapping);
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static AttrSQLMapping castElem(object obj)
        {
            return (AttrSQLMapping)obj;

        }

        /// <summary>
        /// Casts whatever the record holds under key. To tell absence apart, use hasKey or
        /// tryGetEntry.
        /// </summary>
        public virtual AttrSQLMapping tryGet(string key)
        {
            return (AttrSQLMapping)this.map.get(key);
        }

        /// <summary>
        /// Returns null when the key is absent; otherwise returns a new Entry pairing the key with
        /// its value.
        /// </summary>
        public virtual Entry tryGetEntry(string key)
        {
            if (hasKey(key))
            {
                return new Entry(key, castElem(this.map.get(key)));
            }
            return null;
        }

        /// <summary>
        /// Fills an array sized to the map in ObjectRecord iterator order; each call returns new
        /// Entry objects.
        /// </summary>
        public virtual Entry[] getAll()
        {
            int length = this.map.size();
            if (length < 0)
            {
                throw new NegativeArraySizeException();
            }
            Entry[] entryArray = new Entry[length];
            int index = 0;
            Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                var entry = (ObjectRecord.Entry)iterator.next();
                entryArray[index++] = new Entry(entry.key, castElem(entry.value));
            }
            return entryArray;

        }

        /// <summary>
        /// Same walk as getAll, keeping only the values and in the same order.
        /// </summary>
        public virtual AttrSQLMapping[] getAllValues()
        {
            int length = this.map.size();
            if (length < 0)
            {
                throw new NegativeArraySizeException();
            }
            AttrSQLMapping[] mappingArray = new AttrSQLMapping[length];
            int index = 0;
            Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                object obj2 = ((ObjectRecord.Entry)iterator.next()).value;
                mappingArray[index++] = castElem(obj2);
            }
            return mappingArray;

        }

        /// <summary>
        /// Rejects a null key or value, then wraps the record returned by ObjectRecord.put in a new
        /// instance whose hash cache starts at zero.
        /// </summary>
        public virtual AttrsSQLMapping put(string key, AttrSQLMapping elem)
        {
            SchemaException.ensure(elem != null && key != null);
            return new AttrsSQLMapping(this.map.put(key, elem));

        }

        /// <summary>
        /// Rejects a null key and wraps the record returned by removeKey in a new instance.
        /// </summary>
        public virtual AttrsSQLMapping remove(string key)
        {
            SchemaException.ensure(key != null);
            return new AttrsSQLMapping(this.map.removeKey(key));

        }

        public virtual int size()
        {
            return this.map.size();

        }

        /// <summary>
        /// Produces text of the form [k1 = {sqlColumn=...}, k2 = {...}], in getAll order; the
        /// separator is omitted after the last entry.
        /// </summary>
        public override string ToString()
        {
            Entry[] entryArray = getAll();
            var buffer = new StringBuffer();
            buffer.append("[");
            for (int i = 0; i < entryArray.Length; i++)
            {
                buffer.append(new StringBuffer().append(entryArray[i].key).append(" = ").append(entryArray[i].value).ToString());
                if (i < size() - 1)
                {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();

        }

        /// <summary>
        /// Starts at 1 and XORs in one term per entry, built from the value's hash and the key's
        /// hash. XOR makes the result independent of iteration order. An empty map keeps the value
        /// 1, and a zero result is replaced by TYPE_HASH so the cache check keeps working.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = 1;
                var iterator = this.map.iterator();
                while (iterator.hasNext())
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                    num ^= entry.value.GetHashCode() | StringImpl.hashCode(entry.key) ^ -1;
                }
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;

        }

        /// <summary>
        /// Each traverser gets its own iterator over the record, so several walks can run side by
        /// side.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemTraverser(this));

        }

        [JavaFlags(0x19)]
        public static Constr constructor()
        {
            return new Constr();

        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }

        /// <summary>
        /// Key and value pair returned by getAll and tryGetEntry.
        /// </summary>
        [JavaFlags(0x39)]
        public sealed class Entry
        {
            public readonly string key;

            public readonly AttrSQLMapping value;

            public Entry(string key, AttrSQLMapping value)
            {
                this.key = key;
                this.value = value;

            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(0x408005)]
            public object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
                
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Builder that accumulates entries into constructed, starting from EMPTY; isDone guards
        /// dispose.
        /// </summary>
        [JavaFlags(0x29)]
        public class Constr 
        {
            private AttrsSQLMapping constructed;

            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = AttrsSQLMapping.EMPTY;
                this.isDone = false;

            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemConstr(this));

            }

            /// <summary>
            /// Only valid after ElemConstr.done; returns the map built so far.
            /// </summary>
            public virtual AttrsSQLMapping dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;

            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(0x408005)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Array constructor over the owner's map. nextValOrNull holds the value builder of the
            /// entry currently open and is shared with the EntryConstr that fills it.
            /// </summary>
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [JavaFlags(0x20)]
            public class ElemConstr : ArrayConstr
            {
                private AttrSQLMapping.Constr nextValOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(0x8002)]
                private AttrsSQLMapping.Constr owner;


                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                /// <summary>
                /// Opens a new entry. The shared value builder is only replaced when that entry's
                /// entryConstr is called.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    return new UntypedConstr(new EntryConstr(this));

                }

                /// <summary>
                /// Can only run once per builder; after it runs, dispose becomes valid.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    this.owner.isDone = true;
                }

                public ElemConstr(AttrsSQLMapping.Constr owner)
                {
                    this.owner = owner;
                    this.nextValOrNull = null;
                }

                [JavaFlags(0x408001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                /// <summary>
                /// Builds one map entry. entryConstr must be called before done(key), because done
                /// disposes the value builder created there.
                /// </summary>
                [JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
                [InnerAttribute]
                [JavaFlags(0x20)]
                public class EntryConstr : DictExtKeyElemConstr
                {
                    private bool isDone;

                    [EditorBrowsable(EditorBrowsableState.Never)]
                    [JavaFlags(0x8002)]
                    private AttrsSQLMapping.Constr.ElemConstr owner;
                    
                    /// <summary>
                    /// Creates a fresh AttrSQLMapping builder in the shared nextValOrNull and
                    /// returns its untyped view so the caller can fill in its three fields.
                    /// </summary>
                    public virtual UntypedConstr entryConstr()
                    {
                        SchemaException.ensure(!this.isDone);
                        this.owner.nextValOrNull = AttrSQLMapping.constructor();
                        return this.owner.nextValOrNull.asUntyped();
                    }

                    /// <summary>
                    /// Disposes the value builder, which throws unless its fields were completed,
                    /// and puts the result under key in the owner's map. put rejects a null key.
                    /// The entry can only be completed once.
                    /// </summary>
                    public virtual void done(string key)
                    {
                        SchemaException.ensure(!this.isDone);
                        this.owner.owner.constructed = this.owner.owner.constructed.put(key, this.owner.nextValOrNull.dispose());
                        this.isDone = true;
                    }

                    public EntryConstr(AttrsSQLMapping.Constr.ElemConstr owner)
                    {

                        this.owner = owner;
                        this.isDone = false;
                    }


                    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                    [JavaFlags(0x408005)]
                    public virtual object MemberwiseClone()
                    {
                        ObjectImpl.clone(this);
                        return base.MemberwiseClone();
                    }

                    [JavaFlags(0x408001)]
                    public override string ToString()
                    {
                        return ObjectImpl.jloToString(this);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the map through one iterator taken at construction; each next call consumes
        /// exactly one entry.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [InnerAttribute]
        [JavaFlags(0x20)]
        public class ElemTraverser : ArrayTraverser
        {
            private Iterator iter;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(0x8002)]
            private AttrsSQLMapping owner;

            /// <summary>
            /// The EntryTraverser constructor advances the shared iterator, so call this only while
            /// hasNext is true.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                return new SchemaTraverser(new EntryTraverser(this));

            }

            public virtual bool hasNext()
            {
                return this.iter.hasNext();

            }

            public ElemTraverser(AttrsSQLMapping owner)
            {

                this.owner = owner;
                this.iter = this.owner.map.iterator();
            }

            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [InnerAttribute]
            [JavaFlags(0x20)]
            [JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
            public class EntryTraverser : DictExtKeyElemTraverser
            {
                /// <summary>
                /// The entry this traverser was created on, fixed for its lifetime.
                /// </summary>
                private ObjectRecord.Entry entry;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(0x8002)]
                private AttrsSQLMapping.ElemTraverser owner;


                /// <summary>
                /// Returns the stored value's own field traverser for that AttrSQLMapping.
                /// </summary>
                public virtual SchemaTraverser getEntry()
                {
                    var attrSQLMapping = AttrsSQLMapping.castElem(this.entry.value);
                    return attrSQLMapping.traverser();

                }

                public virtual string getKey()
                {
                    return this.entry.key;
                }

                [JavaFlags(0x408001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                /// <summary>
                /// Pulls the next entry from the owner's iterator, which moves the outer walk
                /// forward.
                /// </summary>
                public EntryTraverser(AttrsSQLMapping.ElemTraverser owner)
                {

                    this.owner = owner;
                    this.entry = (ObjectRecord.Entry)this.owner.iter.next();
                }

                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

            }
        }

    }
}
