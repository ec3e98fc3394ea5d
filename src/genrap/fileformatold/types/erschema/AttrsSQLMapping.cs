/*
 * Holds an immutable string-keyed map of AttrSQLMapping values on top of an ObjectRecord. put and
 * remove leave the receiver unchanged and return a new instance that wraps the record those calls
 * return. Equality first compares sizes, then looks up each of this map's keys in the other map
 * and compares the values with AttrSQLMapping.eq; the hash is computed once and cached.
 * EntriesTraverser and EntryTraverser walk the entries in the record's iteration order for the
 * schema traversal API, handing each value to its own traverser. Constr and its nested
 * constructors build an instance one keyed entry at a time, starting from EMPTY.
 */
namespace genrap.fileformatold.types.erschema;

   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AttrsSQLMapping : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// GetHashCode uses this when the XOR of the entries comes out as 0, so that 0 can keep meaning
    /// "not yet computed".
    /// </summary>
    private const int TYPE_HASH = 367069506;
    public static readonly AttrsSQLMapping EMPTY = new AttrsSQLMapping();
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(AttrsSQLMapping));
    public const string TYPE_NAME = "AttrsSQLMapping";
    /// <summary>
    /// Every read delegates to this record. It is never reassigned, so each modification has to
    /// produce a new AttrsSQLMapping.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, where 0 means it has not been computed yet; this is why GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Wraps an existing record with an empty hash cache; put and remove create their new instances
    /// through here.
    /// </summary>
    private AttrsSQLMapping(schema.runtime.@internal.datatypes.ObjectRecord map) {
        this.hash = 0;
        this.map = map;
    }

    /// <summary>
    /// Starts from the empty record ObjectRecord.ZERO, the same state that EMPTY holds.
    /// </summary>
    public AttrsSQLMapping() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Returns false for null and for differing sizes. With equal sizes, each key of this map has
    /// to be present in obj with an equal value, or the result is false.
    /// </summary>
    public virtual bool eq(AttrsSQLMapping obj) {
        if (obj == null) {
            return false;
        } else if (object.ReferenceEquals(this, obj)) {
            return true;
        } else if (this.map.size() != obj.map.size()) {
            return false;
        } else {
            // A key missing from obj or an unequal value ends the loop at once with false.
            for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); ) {
                schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)((object)iter.next());
                AttrsSQLMapping.Entry other = obj.tryGetEntry(entry.key);
                if (other == null) {
                    return false;
                } else if (!AttrsSQLMapping.eqElem((AttrSQLMapping)entry.value, other.value)) {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Two nulls count as equal and a single null does not; otherwise the result is o1.eq(o2).
    /// </summary>
    private static bool eqElem(AttrSQLMapping o1, AttrSQLMapping o2) {
        if (o1 == null) {
            if (o2 != null) {
                return false;
            }

            return true;
        } else if (o2 != null && o1.eq(o2)) {
            return true;
        } else {
            return false;
        }

    }

    /// <summary>
    /// Only AttrsSQLMapping instances, including subclasses, can be equal; anything else returns
    /// false before eq runs.
    /// </summary>
    public override bool Equals(object obj) {
        if (!(obj is AttrsSQLMapping)) {
            return false;
        }

        if (!this.eq((AttrsSQLMapping)obj)) {
            return false;
        }

        return true;
    }

    public virtual bool hasKey(string key) {
        return this.map.hasField(key);
    }

    private static AttrSQLMapping castElem(object obj) {
        return (AttrSQLMapping)((object)obj);
    }

    /// <summary>
    /// Casts whatever the record returns for the key, without first checking hasKey as tryGetEntry
    /// does.
    /// </summary>
    public virtual AttrSQLMapping tryGet(string key) {
        object a = this.map.get(key);
        return (AttrSQLMapping)a;
    }

    /// <summary>
    /// Returns null when the key is absent, and eq relies on that null to detect a missing key.
    /// </summary>
    public virtual AttrsSQLMapping.Entry tryGetEntry(string key) {
        if (this.hasKey(key)) {
            return new AttrsSQLMapping.Entry(key, AttrsSQLMapping.castElem(this.map.get(key)));
        }

        return null;
    }

    /// <summary>
    /// Copies the entries into a new array in the record's iteration order, so changing the array
    /// leaves this map untouched.
    /// </summary>
    public virtual AttrsSQLMapping.Entry[] getAll() {
        int size = this.map.size();
        AttrsSQLMapping.Entry[] result;
        // The else branch raises NegativeArraySizeException if size() ever reports a value below
        // 0.
        if (size >= 0) {
            result = new AttrsSQLMapping.Entry[size];
        } else {
            throw new java.lang.NegativeArraySizeException();
        }

        int index = 0;
        for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); ) {
            schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)((object)iter.next());
            AttrsSQLMapping.Entry[] target = result;
            // The index is raised before the store, so the first entry lands at 0 and the last at
            // size - 1.
            index = index + 1;
            target[index - 1] = new AttrsSQLMapping.Entry(entry.key, AttrsSQLMapping.castElem(entry.value));
        }

        return result;
    }

    /// <summary>
    /// Makes the same walk as getAll but keeps only the values, in the same order.
    /// </summary>
    public virtual AttrSQLMapping[] getAllValues() {
        int size = this.map.size();
        AttrSQLMapping[] result;
        if (size >= 0) {
            result = new AttrSQLMapping[size];
        } else {
            throw new java.lang.NegativeArraySizeException();
        }

        int index = 0;
        for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); ) {
            object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)((object)iter.next())).value;
            AttrSQLMapping[] target = result;
            index = index + 1;
            target[index - 1] = AttrsSQLMapping.castElem(value);
        }

        return result;
    }

    /// <summary>
    /// Refuses a null key and a null value through SchemaException.ensure. The receiver stays
    /// unchanged, and the result wraps the record that put returns.
    /// </summary>
    public virtual AttrsSQLMapping put(string key, AttrSQLMapping elem) {
        schema.runtime.err.SchemaException.ensure((elem == null || key == null) ? false : true);
        return new AttrsSQLMapping(this.map.put(key, elem));
    }

    /// <summary>
    /// Refuses only a null key; the result wraps whatever removeKey returns.
    /// </summary>
    public virtual AttrsSQLMapping remove(string key) {
        schema.runtime.err.SchemaException.ensure(key != null);
        return new AttrsSQLMapping(this.map.removeKey(key));
    }

    public virtual int size() {
        return this.map.size();
    }

    /// <summary>
    /// Produces "[", then "key = value" pairs joined by ", ", then "]", with each value formatted
    /// by its own ToString. An empty map gives "[]".
    /// </summary>
    public override string ToString() {
        AttrsSQLMapping.Entry[] entries = this.getAll();
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("[");
        for (int i = 0; i < entries.Length; i++) {
            buffer.append(entries[i].key + " = " + (object)entries[i].value);
            // No separator follows the last entry. With two entries, i = 0 appends ", " and i = 1
            // does not.
            if (i < this.size() - 1) {
                buffer.append(", ");
            }

        }

        buffer.append("]");
        return buffer.ToString();
    }

    /// <summary>
    /// The result does not depend on iteration order, because each entry adds its term by XOR.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int hash0 = 1;
            for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); ) {
                schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)((object)iter.next());
                int hk = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
                object o = e.value;
                // String values use the string hash and all other values use the object hash; the
                // key always uses the string hash.
                int h = o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o);
                // For example, with hk = -1 the term is just h, because ~hk is 0.
                hash0 = hash0 ^ (h | ~hk);
            }

            // An empty map leaves hash0 at 1, so its hash is 1. Only a result of exactly 0 is
            // replaced by TYPE_HASH.
            this.hash = hash0 != 0 ? hash0 : TYPE_HASH;
        }

        return this.hash;
    }

    /// <summary>
    /// Each call returns a new traverser with its own iterator, so separate walks do not disturb
    /// one another.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.ArrayTraverser)new AttrsSQLMapping.EntriesTraverser(this));
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static AttrsSQLMapping.Constr constructor() {
        return new AttrsSQLMapping.Constr();
    }

    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
        /// <summary>
        /// Starts at EMPTY and grows by one put for each finished entry.
        /// </summary>
        private AttrsSQLMapping constructed;
        /// <summary>
        /// EntriesConstr.done sets this flag, and dispose checks it.
        /// </summary>
        private bool isDone;

        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr() {
            this.constructed = AttrsSQLMapping.EMPTY;
            this.isDone = false;
        }

        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.ArrayConstr)new AttrsSQLMapping.Constr.EntriesConstr(this));
        }

        /// <summary>
        /// Fails through SchemaException.ensure unless the entries constructor has already been
        /// marked done.
        /// </summary>
        public virtual AttrsSQLMapping dispose() {
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return this.constructed;
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
        public class EntriesConstr : schema.runtime.accessors.constructors.ArrayConstr {
            /// <summary>
            /// Holds the value constructor from the latest entryConstr call. All entries of this
            /// constructor share it, so each entry's value must be finished before the next entry
            /// starts.
            /// </summary>
            private AttrSQLMapping.Constr nextValOrNull;
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private AttrsSQLMapping.Constr owner;

            public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.DictExtKeyElemConstr)new AttrsSQLMapping.Constr.EntriesConstr.EntryConstr(this));
            }

            /// <summary>
            /// a ^ true equals !isDone, so a second call fails the ensure check.
            /// </summary>
            public virtual void done() {
                bool a = true;
                schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ a);
                this.owner.isDone = true;
            }

            public EntriesConstr(AttrsSQLMapping.Constr owner) {
                this.owner = owner;
                this.nextValOrNull = null;
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
            public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr {
                private bool isDone;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private AttrsSQLMapping.Constr.EntriesConstr owner;

                /// <summary>
                /// Allowed only while this entry is not done. It replaces the shared value
                /// constructor with a fresh AttrSQLMapping.Constr and returns that constructor's
                /// untyped form.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr entryConstr() {
                    bool a = true;
                    schema.runtime.err.SchemaException.ensure(this.isDone ^ a);
                    this.owner.nextValOrNull = AttrSQLMapping.constructor();
                    return this.owner.nextValOrNull.asUntyped();
                }

                /// <summary>
                /// entryConstr has to come first, so that nextValOrNull holds this entry's value.
                /// The method disposes that constructor and puts its result under key into the
                /// Constr being built.
                /// </summary>
                public virtual void done(string key) {
                    bool a = true;
                    schema.runtime.err.SchemaException.ensure(this.isDone ^ a);
                    this.owner.owner.constructed = this.owner.owner.constructed.put(key, this.owner.nextValOrNull.dispose());
                    // Marks the entry finished, so neither entryConstr nor done can run on it
                    // again.
                    this.isDone = true;
                }

                public EntryConstr(AttrsSQLMapping.Constr.EntriesConstr owner) {
                    this.owner = owner;
                    this.isDone = false;
                }
            }
        }
    }

    [com.ms.vjsharp.cor.JavaFlags(57)]
    public sealed class Entry {
        public readonly string key;
        public readonly AttrSQLMapping value;

        public Entry(string key, AttrSQLMapping value) {
            this.key = key;
            this.value = value;
        }
    }

    [com.ms.vjsharp.cor.InnerAttribute]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
    public class EntriesTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
        private java.util.Iterator iter;
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private AttrsSQLMapping owner;

        /// <summary>
        /// Each call consumes one entry, because the EntryTraverser constructor advances the shared
        /// iterator, so call it only after hasNext() returns true.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser next() {
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.DictExtKeyElemTraverser)new AttrsSQLMapping.EntriesTraverser.EntryTraverser(this));
        }

        public virtual bool hasNext() {
            return this.iter.hasNext();
        }

        public EntriesTraverser(AttrsSQLMapping owner) {
            this.owner = owner;
            this.iter = this.owner.map.iterator();
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
        public class EntryTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser {
            private schema.runtime.@internal.datatypes.ObjectRecord.Entry entry;
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private AttrsSQLMapping.EntriesTraverser owner;

            /// <summary>
            /// Hands traversal of the value over to the AttrSQLMapping's own traverser.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser getEntry() {
                AttrSQLMapping mapping = AttrsSQLMapping.castElem(this.entry.value);
                return mapping.traverser();
            }

            public virtual string getKey() {
                return this.entry.key;
            }

            public EntryTraverser(AttrsSQLMapping.EntriesTraverser owner) {
                this.owner = owner;
                // Takes its entry at creation, so its key and value stay fixed while later entries
                // are read.
                this.entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)((object)this.owner.iter.next());
            }
        }
    }
}
