/*
 * Defines two immutable schema values: a mapping that wraps one EqConds value, and a string-keyed
 * collection of such mappings backed by an ObjectRecord. Each type is built through a nested
 * Constr object that a generic untyped constructor drives step by step. Each is read back through
 * traverser objects that expose fields or entries one at a time. Changes never mutate an instance:
 * setConds, put and remove return new objects, and the collection builder starts from the shared
 * EMPTY value and replaces its snapshot after each finished entry. Hash codes are computed lazily
 * and cached in a field where zero means not yet computed.
 */
namespace genrap.fileformatold.types.erschema {
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using java.util;
    using schema.runtime;
    using schema.runtime.accessors;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;

    /// <summary>
    /// Immutable holder for one required EqConds field; instances come from create, setConds or a
    /// finished Constr, and all of these reject null.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelSQLMapping : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RelSQLMapping));
        public const string TYPE_NAME = "RelSQLMapping";
        private const int TYPE_HASH = -922841991;
        /// <summary>
        /// Cached hash; zero marks "not computed yet", which is why GetHashCode never stores zero.
        /// </summary>
        private int hash;
        private readonly EqConds conds;

        /// <summary>
        /// No validation here; the public paths check for null before calling.
        /// </summary>
        private RelSQLMapping(EqConds conds) {
            this.hash = 0;
            this.conds = conds;
        }

        public static RelSQLMapping create(EqConds conds) {
            SchemaException.ensure(conds != null);
            return new RelSQLMapping(conds);
        }

        public virtual EqConds getConds() {
            return this.conds;
        }

        /// <summary>
        /// Returns a fresh instance rather than changing this one, so existing references and their
        /// cached hash stay valid.
        /// </summary>
        public virtual RelSQLMapping setConds(EqConds conds) {
            SchemaException.ensure(conds != null);
            return new RelSQLMapping(conds);
        }

        public override bool Equals(object obj) {
            return obj is RelSQLMapping && this.eq((RelSQLMapping)obj);
        }

        /// <summary>
        /// The reference check short-circuits the deep comparison; otherwise equality is decided
        /// entirely by the conds values.
        /// </summary>
        public virtual bool eq(RelSQLMapping obj) {
            if (obj == null) {
                return false;
            }
            else if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            else {
                return eqConds(this, obj);
            }
        }

        /// <summary>
        /// Treats two null conds as equal and null against non-null as unequal, then defers to
        /// EqConds.eq.
        /// </summary>
        private static bool eqConds(RelSQLMapping o1, RelSQLMapping o2) {
            EqConds left = o1.getConds();
            EqConds right = o2.getConds();
            if (left == null) {
                return right == null;
            }
            else {
                return right != null && left.eq(right);
            }
        }

        /// <summary>
        /// Produces text of the form {conds=...}, using the conds value's own string form.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("conds=");
            buf.append((object)this.getConds());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Computed once and kept in hash; the field is immutable, so the cached value cannot go
        /// stale. If the combined value happens to be zero, TYPE_HASH is stored instead, so the
        /// zero sentinel does not force a recomputation on every call.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int hash_ = TYPE_HASH;
                hash_ ^= this.conds.GetHashCode() + -1610448319;
                this.hash = hash_ != 0 ? hash_ : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// Exposes the single conds field as field index 0 through StructTraverserImpl.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser((StructTraverser)(new StructTraverserImpl(this)));
        }

        /// <summary>
        /// Returns a new, empty builder; see Constr for the required call order.
        /// </summary>
        [JavaFlags(25)]
        public static RelSQLMapping.Constr constructor() {
            return new RelSQLMapping.Constr();
        }

        /// <summary>
        /// ObjectImpl.clone is called first; its result is discarded and the shallow copy made by
        /// the base class is returned.
        /// </summary>
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builder run as a small state machine: call asUntyped, ask the returned constructor for
        /// the next field once, fill that EqConds builder, call done, and only then call dispose.
        /// next counts how many fields have been opened, condsConstrOrNull holds the builder of the
        /// field still open, and condsVal receives its finished value.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private int next;
            private bool isDone;
            private EqConds.Constr condsConstrOrNull;
            private EqConds condsVal;

            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.condsConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr((StructConstr)(new StructConstrBase(this)));
            }

            /// <summary>
            /// Fails unless done has run; create then checks that condsVal is not null.
            /// </summary>
            public virtual RelSQLMapping dispose() {
                SchemaException.ensure(this.isDone);
                return RelSQLMapping.create(this.condsVal);
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Adapter that implements the generic struct-constructor protocol by reading and
            /// updating the fields of the owning Constr.
            /// </summary>
            [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), Inner]
            public class StructConstrBase : StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
                private RelSQLMapping.Constr outer;

                /// <summary>
                /// Finishes the field opened last, chosen by next - 1. A value of -1 means no field
                /// has been opened. A value of 0 means the conds builder is still open and is
                /// disposed into condsVal. Anything higher is an error, because there is only one
                /// field. Example: after one nextFieldConstr call next is 1, so case 0 runs and
                /// clears the builder reference, so a second call at next 1 fails the non-null
                /// check.
                /// </summary>
                private void disposePrevious() {
                    switch (this.outer.next - 1) {
                        case -1: {
                            break;
                        }

                        case 0: {
                            SchemaException.ensure(this.outer.condsConstrOrNull != null);
                            this.outer.condsVal = this.outer.condsConstrOrNull.dispose();
                            this.outer.condsConstrOrNull = null;
                            break;
                        }

                        default: {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Closes any open field before opening the next. At next 0 a new EqConds builder
                /// is created and next becomes 1. A second call disposes the conds builder and then
                /// throws, because index 1 does not exist.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.outer.next++) {
                        case 0: {
                            this.outer.condsConstrOrNull = EqConds.constructor();
                            return this.outer.condsConstrOrNull.asUntyped();
                        }

                        default: {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// There is no optional field, so this always ends in an exception.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.outer.next++) {
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// There are no fields with defaults, so skipping one is always an error.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that done has not run yet and that exactly one field was opened. It
                /// then closes that field, so condsVal is set before isDone allows dispose. Calling
                /// done with next still 0 fails, since conds is mandatory.
                /// </summary>
                public virtual void done() {
                    bool flip = true;
                    SchemaException.ensure(this.outer.isDone ^ flip);
                    SchemaException.ensure(this.outer.next == 1 ? true : false);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }

                public StructConstrBase(Constr owner) {
                    if (owner != null) {
                        this.outer = owner;
                    }
                    else {
                        ObjectImpl.getClass(owner);
                    }
                }

                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-side counterpart of StructConstrBase; field 0 yields the traverser of the conds
        /// value and any other index throws.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), Inner]
        public class StructTraverserImpl : StructTraverser {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private RelSQLMapping outer;

            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                        return this.outer.getConds().traverser();
                    }

                    default: {
                        throw SchemaException.err();
                    }
                }
            }

            /// <summary>
            /// No field of this type has a default value, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            public StructTraverserImpl(RelSQLMapping owner) {
                if (owner != null) {
                    this.outer = owner;
                }
                else {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// Immutable map from string keys to RelSQLMapping values. Every update returns a new instance
    /// around the record returned by ObjectRecord, and EMPTY is the shared instance over
    /// ObjectRecord.ZERO.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelsSQLMapping : ImmObject {
        public static readonly RelsSQLMapping EMPTY = new RelsSQLMapping();
        private const int TYPE_HASH = 501155290;
        public static readonly Schema SCHEMA = new Schema(typeof(RelsSQLMapping));
        public const string TYPE_NAME = "RelsSQLMapping";
        private readonly ObjectRecord map;
        /// <summary>
        /// Cached hash with zero meaning not computed, as in RelSQLMapping.
        /// </summary>
        private int hash;

        private RelsSQLMapping(ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }

        public RelsSQLMapping() : this(ObjectRecord.ZERO) {
        }

        /// <summary>
        /// Equal sizes, plus every key of this found in obj with an equal value, mean both hold the
        /// same key set, so only one direction needs to be walked. A size mismatch returns false
        /// before any lookup.
        /// </summary>
        public virtual bool eq(RelsSQLMapping obj) {
            if (obj == null) {
                return false;
            }
            else if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            else if (this.map.size() != obj.map.size()) {
                return false;
            }
            else {
                Iterator iterator = this.map.iterator();
                while (iterator.hasNext()) {
                    ObjectRecord.Entry me = (ObjectRecord.Entry)iterator.next();
                    RelsSQLMapping.Entry e = obj.tryGetEntry(me.key);
                    if (e == null) {
                        return false;
                    }

                    if (!eqElem(castElem(me.value), e.value)) {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Null-aware comparison of two elements; two nulls count as equal, and one null against a
        /// value does not.
        /// </summary>
        private static bool eqElem(RelSQLMapping o1, RelSQLMapping o2) {
            if (o1 == null) {
                return o2 == null;
            }
            else {
                return o2 != null && o1.eq(o2);
            }
        }

        public override bool Equals(object obj) {
            return obj is RelsSQLMapping && this.eq((RelsSQLMapping)obj);
        }

        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }

        /// <summary>
        /// Unchecked cast; put only accepts RelSQLMapping elements, so values stored through it
        /// pass the cast.
        /// </summary>
        private static RelSQLMapping castElem(object obj) {
            return (RelSQLMapping)obj;
        }

        /// <summary>
        /// Returns whatever ObjectRecord.get yields for the key, cast to the element type; use
        /// hasKey or tryGetEntry to tell a missing key apart.
        /// </summary>
        public virtual RelSQLMapping tryGet(string key) {
            return (RelSQLMapping)this.map.get(key);
        }

        /// <summary>
        /// Returns null when the key is absent; otherwise pairs the key with its value.
        /// </summary>
        public virtual RelsSQLMapping.Entry tryGetEntry(string key) {
            return this.hasKey(key) ? new RelsSQLMapping.Entry(key, castElem(this.map.get(key))) : null;
        }

        /// <summary>
        /// Copies every entry into an array sized from size(), in the record's iteration order.
        /// </summary>
        public virtual RelsSQLMapping.Entry[] getAll() {
            RelsSQLMapping.Entry[] result = new RelsSQLMapping.Entry[this.map.size()];
            int i = 0;
            Iterator iterator_ = this.map.iterator();
            while (iterator_.hasNext()) {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator_.next();
                result[i++] = new RelsSQLMapping.Entry(entry.key, castElem(entry.value));
            }

            return result;
        }

        /// <summary>
        /// Same walk as getAll, keeping only the values.
        /// </summary>
        public virtual RelSQLMapping[] getAllValues() {
            RelSQLMapping[] result = new RelSQLMapping[this.map.size()];
            int i = 0;
            Iterator iterator_ = this.map.iterator();
            while (iterator_.hasNext()) {
                object value = ((ObjectRecord.Entry)iterator_.next()).value;
                result[i++] = castElem(value);
            }

            return result;
        }

        /// <summary>
        /// Both arguments must be non-null; the original instance is left unchanged and the
        /// returned one carries the updated record.
        /// </summary>
        public virtual RelsSQLMapping put(string key, RelSQLMapping elem) {
            SchemaException.ensure(elem != null && key != null);
            return new RelsSQLMapping(this.map.put(key, elem));
        }

        /// <summary>
        /// The key must be non-null; returns a new instance around the record without that key.
        /// </summary>
        public virtual RelsSQLMapping remove(string key) {
            SchemaException.ensure(key != null);
            return new RelsSQLMapping(this.map.removeKey(key));
        }

        public virtual int size() {
            return this.map.size();
        }

        /// <summary>
        /// Produces text such as [a = x, b = y]; the separator is left out after the last entry
        /// because entries.Length equals size().
        /// </summary>
        public override string ToString() {
            RelsSQLMapping.Entry[] entries = this.getAll();
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < entries.Length; ++i) {
                buf.append(entries[i].key + " = " + entries[i].value);
                if (i < this.size() - 1) {
                    buf.append(", ");
                }
            }

            buf.append("]");
            return buf.ToString();
        }

        /// <summary>
        /// Each entry contributes h2 | ~h1, and the contributions are combined by XOR starting from
        /// 1, so the result does not depend on iteration order. An empty map yields 1.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int hash_ = 1;
                Iterator iterator_ = this.map.iterator();
                while (iterator_.hasNext()) {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator_.next();
                    int h1 = StringImpl.hashCode(entry.key);
                    object obj = entry.value;
                    // String values use the string hash; anything else goes through
                    // ObjectImpl.hashCode.
                    int h2 = obj is string ? StringImpl.hashCode((string)obj) : ObjectImpl.hashCode(obj);
                    // h1 ^ -1 flips every bit of h1, and ^ binds tighter than |. Example: with a
                    // key hash of 5 and a value hash of 1, ~5 is -6, -6 | 1 is -5, and 1 ^ -5
                    // gives -6.
                    hash_ ^= h2 | h1 ^ -1;
                }

                // Zero would read as "not computed", so TYPE_HASH is stored in its place.
                this.hash = hash_ != 0 ? hash_ : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// Entries are exposed as a sequence of key/element pairs through ArrayTraverserImpl.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser((ArrayTraverser)(new ArrayTraverserImpl(this)));
        }

        [JavaFlags(25)]
        public static RelsSQLMapping.Constr constructor() {
            return new RelsSQLMapping.Constr();
        }

        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Key/value pair returned by getAll and tryGetEntry.
        /// </summary>
        [JavaFlags(57)]
        public sealed class Entry {
            public readonly string key;
            public readonly RelSQLMapping value;

            public Entry(string key, RelSQLMapping value) {
                this.key = key;
                this.value = value;
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Builder that starts from EMPTY and keeps the map built so far in constructed, replacing
        /// it with a new instance after each finished entry. Call asUntyped; then, for each entry,
        /// request an element constructor, fill its value and finish it with its key; then call
        /// done, and only after that dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private RelsSQLMapping constructed;
            private bool isDone;

            [JavaFlags(2)]
            public Constr() {
                this.constructed = RelsSQLMapping.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr((ArrayConstr)(new ArrayConstrBase(this)));
            }

            /// <summary>
            /// Fails until done has run on the array constructor; returns the last snapshot, which
            /// is EMPTY when no entry was added.
            /// </summary>
            public virtual RelsSQLMapping dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), Inner]
            public class ArrayConstrBase : ArrayConstr {
                /// <summary>
                /// Builder of the value currently being filled. It is held here rather than in the
                /// element constructor, so an element must be finished with done(key) before the
                /// next element's entryConstr replaces it.
                /// </summary>
                private RelSQLMapping.Constr nextValOrNull;
                [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
                private RelsSQLMapping.Constr outer;

                /// <summary>
                /// Each call returns a fresh element constructor; nothing is added to the map until
                /// that element's done(key) runs.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    return new UntypedConstr((DictExtKeyElemConstr)(new DictExtKeyElemConstrImpl(this)));
                }

                /// <summary>
                /// Only guards against a second call and sets isDone; entries that were started but
                /// never finished with done(key) are not added.
                /// </summary>
                public virtual void done() {
                    bool flip = true;
                    SchemaException.ensure(this.outer.isDone ^ flip);
                    this.outer.isDone = true;
                }

                public ArrayConstrBase(RelsSQLMapping.Constr owner) {
                    if (owner != null) {
                        this.outer = owner;
                    }
                    else {
                        ObjectImpl.getClass(owner);
                    }

                    this.nextValOrNull = null;
                }

                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }

                /// <summary>
                /// Builds one key/value entry: entryConstr starts the value, and done(key) stores
                /// it.
                /// </summary>
                [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;"), Inner]
                public class DictExtKeyElemConstrImpl : DictExtKeyElemConstr {
                    private bool isDone;
                    [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
                    private RelsSQLMapping.Constr.ArrayConstrBase outer;

                    /// <summary>
                    /// Not allowed once this element has been finished; creates a new RelSQLMapping
                    /// builder and hands out its untyped form.
                    /// </summary>
                    public virtual UntypedConstr entryConstr() {
                        SchemaException.ensure(!this.isDone);
                        this.outer.nextValOrNull = RelSQLMapping.constructor();
                        return this.outer.nextValOrNull.asUntyped();
                    }

                    /// <summary>
                    /// The value builder must already be finished, since its dispose checks its own
                    /// isDone; put then rejects a null key. The new map replaces the outer
                    /// snapshot, and isDone blocks a second store from this element.
                    /// </summary>
                    public virtual void done(string key) {
                        SchemaException.ensure(!this.isDone);
                        this.outer.outer.constructed = this.outer.outer.constructed.put(key, this.outer.nextValOrNull.dispose());
                        this.isDone = true;
                    }

                    public DictExtKeyElemConstrImpl(ArrayConstrBase owner) {
                        if (owner != null) {
                            this.outer = owner;
                        }
                        else {
                            ObjectImpl.getClass(owner);
                        }

                        this.isDone = false;
                    }

                    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                    public virtual object MemberwiseClone() {
                        ObjectImpl.clone(this);
                        return base.MemberwiseClone();
                    }

                    [JavaFlags(4227073)]
                    public override string ToString() {
                        return ObjectImpl.jloToString(this);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the map's entries through one iterator, taken when the traverser is created.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), Inner]
        public class ArrayTraverserImpl : ArrayTraverser {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private RelsSQLMapping outer;
            private Iterator iter;

            /// <summary>
            /// Each call builds an element traverser whose constructor advances the shared
            /// iterator, so every call consumes exactly one entry; check hasNext first.
            /// </summary>
            public virtual SchemaTraverser next() {
                return new SchemaTraverser((DictExtKeyElemTraverser)(new DictExtKeyElemTraverserImpl(this)));
            }

            public virtual bool hasNext() {
                return this.iter.hasNext();
            }

            public ArrayTraverserImpl(RelsSQLMapping owner) {
                if (owner != null) {
                    this.outer = owner;
                }
                else {
                    ObjectImpl.getClass(owner);
                }

                this.iter = this.outer.map.iterator();
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Holds one entry, taken from the iterator when the object is created.
            /// </summary>
            [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;"), Inner]
            public class DictExtKeyElemTraverserImpl : DictExtKeyElemTraverser {
                private ObjectRecord.Entry entry;
                [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
                private RelsSQLMapping.ArrayTraverserImpl outer;

                /// <summary>
                /// Casts the stored value to RelSQLMapping and returns its struct traverser.
                /// </summary>
                public virtual SchemaTraverser getEntry() {
                    RelSQLMapping elem = RelsSQLMapping.castElem(this.entry.value);
                    return elem.traverser();
                }

                public virtual string getKey() {
                    return this.entry.key;
                }

                public DictExtKeyElemTraverserImpl(ArrayTraverserImpl owner) {
                    if (owner != null) {
                        this.outer = owner;
                    }
                    else {
                        ObjectImpl.getClass(owner);
                    }

                    this.entry = (ObjectRecord.Entry)this.outer.iter.next();
                }

                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
