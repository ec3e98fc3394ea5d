/*
 * Two immutable schema value types are defined here. RelsSQLMapping is a string-keyed dictionary
 * of RelSQLMapping values stored in an ObjectRecord, and its put and remove return new instances.
 * ReturnType is a tagged union of four variants, where only "simple" carries a DataType payload.
 * Each type has a nested Constr that the schema runtime drives through untyped callbacks, ending
 * in done(), after which dispose() hands back the built value. Each type also has a traverser that
 * exposes an instance to generic walkers; equality, hashing and ToString are value-based, and
 * hashes are cached lazily.
 */
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using java.util;
using java.lang;
using schema.runtime.datatypes;
namespace genrap.fileformat.types.erschema{
public class RelsSQLMapping : ImmObject{
    /// <summary>
    /// Shared empty instance over ObjectRecord.ZERO; Constr starts accumulating from it.
    /// </summary>
    public static readonly RelsSQLMapping EMPTY = new RelsSQLMapping();
    /// <summary>
    /// Substituted when the computed hash is 0, because a cached hash of 0 means "not yet
    /// computed".
    /// </summary>
    private const int TYPE_HASH = 501155290;
    public static readonly Schema SCHEMA = new Schema(typeof(RelsSQLMapping));
    public const System.String TYPE_NAME = "RelsSQLMapping";
    /// <summary>
    /// Holds every entry; put and remove wrap whatever record ObjectRecord returns in a new
    /// RelsSQLMapping instead of reassigning this field.
    /// </summary>
    readonly ObjectRecord map;
    /// <summary>
    /// Lazily filled by GetHashCode; 0 is the "not computed" sentinel.
    /// </summary>
    int hash;
    RelsSQLMapping(ObjectRecord map) : base() {
        this.hash = 0;
        this.map = map;
    }
    public RelsSQLMapping() : this(ObjectRecord.ZERO) {
    }
    /// <summary>
    /// Equal sizes plus every key of this being found in obj with an equal element means the key
    /// sets match. For example, {a=x} and {b=x} have the same size, but looking up "a" in the
    /// second gives null, so the result is false.
    /// </summary>
    public bool eq(RelsSQLMapping obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        if (this.map.size() != obj.map.size()) {
            return false;
        }
        Iterator map_iter = this.map.iterator();
        while (map_iter.hasNext()) {
            ObjectRecord.Entry map_entry = (ObjectRecord.Entry)map_iter.next();
            // tryGetEntry returns null only when the key is absent, which separates "missing" from
            // a stored element.
            RelsSQLMapping.Entry obj_anyVal = obj.tryGetEntry(map_entry.key);
            if (obj_anyVal == null) {
                return false;
            }
            if (!RelsSQLMapping.eqElem(RelsSQLMapping.castElem(map_entry.value), obj_anyVal.value)) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Treats two nulls as equal and a single null as unequal; otherwise defers to
    /// RelSQLMapping.eq.
    /// </summary>
    static bool eqElem(genrap.fileformat.types.erschema.RelSQLMapping o1, genrap.fileformat.types.erschema.RelSQLMapping o2) {
        return (o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2));
    }
    public override bool Equals(System.Object obj) {
        return (!(obj is RelsSQLMapping)) ? false : eq(((RelsSQLMapping)obj));
    }
    public bool hasKey(System.String key) {
        return this.map.hasField(key);
    }
    /// <summary>
    /// Throws InvalidCastException if the record holds a value of another type.
    /// </summary>
    static genrap.fileformat.types.erschema.RelSQLMapping castElem(System.Object obj) {
        return (genrap.fileformat.types.erschema.RelSQLMapping)obj;
    }
    public genrap.fileformat.types.erschema.RelSQLMapping tryGet(System.String key) {
        return (genrap.fileformat.types.erschema.RelSQLMapping)this.map.get(key);
    }
    /// <summary>
    /// hasKey is checked first, so map.get runs only for a present key; an absent key yields null
    /// rather than an Entry.
    /// </summary>
    public RelsSQLMapping.Entry tryGetEntry(System.String key) {
        return hasKey(key) ? new RelsSQLMapping.Entry(key, castElem(this.map.get(key))) : null;
    }
    /// <summary>
    /// The array is sized to size() and filled in one pass, in the order of the record's iterator.
    /// </summary>
    public RelsSQLMapping.Entry[] getAll() {
        RelsSQLMapping.Entry[] arr = new RelsSQLMapping.Entry[this.map.size()];
        int count = 0;
        Iterator map_iter = this.map.iterator();
        while (map_iter.hasNext()) {
            ObjectRecord.Entry map_entry = (ObjectRecord.Entry)map_iter.next();
            arr[count++] = new RelsSQLMapping.Entry(map_entry.key, castElem(map_entry.value));
        }
        return arr;
    }
    public genrap.fileformat.types.erschema.RelSQLMapping[] getAllValues() {
        genrap.fileformat.types.erschema.RelSQLMapping[] arr = new genrap.fileformat.types.erschema.RelSQLMapping[this.map.size()];
        int count = 0;
        Iterator map_iter = this.map.iterator();
        while (map_iter.hasNext()) {
            System.Object map_entry = ((ObjectRecord.Entry)map_iter.next()).value;
            arr[count++] = castElem(map_entry);
        }
        return arr;
    }
    /// <summary>
    /// Rejects a null key or element with a SchemaException. This instance keeps its own map
    /// reference, so callers must use the returned mapping to see the change.
    /// </summary>
    public RelsSQLMapping put(System.String key, genrap.fileformat.types.erschema.RelSQLMapping elem) {
        SchemaException.ensure(elem != null && key != null);
        return new RelsSQLMapping(this.map.put(key, elem));
    }
    /// <summary>
    /// Same pattern as put: only the returned instance reflects the removal.
    /// </summary>
    public RelsSQLMapping remove(System.String key) {
        SchemaException.ensure(key != null);
        return new RelsSQLMapping(this.map.removeKey(key));
    }
    public int size() {
        return this.map.size();
    }
    /// <summary>
    /// Produces text like "[a = x, b = y]"; the separator is appended only while i &lt; size() - 1,
    /// so none follows the last entry.
    /// </summary>
    public override System.String ToString() {
        RelsSQLMapping.Entry[] entries = getAll();
        StringBuffer sb = new StringBuffer();
        sb.append("[");
        for (int i=0; i < entries.Length; i++) {
            sb.append((entries[i].key + " = ") + entries[i].value);
            if (i < size() - 1) {
                sb.append(", ");
            }
        }
        sb.append("]");
        return sb.ToString();
    }
    /// <summary>
    /// Entries are combined with XOR, so the result does not depend on iteration order. Each entry
    /// contributes valueHash | ~keyHash, since key ^ -1 is the bitwise complement. Example: one
    /// entry with keyHash 0 and valueHash 5 gives 5 | -1 = -1, and 1 ^ -1 = -2. An empty map gives
    /// 1.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int hash = 1;
            Iterator map_iter = this.map.iterator();
          while (map_iter.hasNext()) {
             ObjectRecord.Entry map_entry = (ObjectRecord.Entry)map_iter.next();
             int map_hashK = com.ms.vjsharp.lang.StringImpl.hashCode(map_entry.key);
             System.Object map_hashTemp = map_entry.value;
             int map_hashE = (map_hashTemp is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)map_hashTemp) : com.ms.vjsharp.lang.ObjectImpl.hashCode(map_hashTemp);
             hash = hash ^ (map_hashE | (map_hashK ^ -1));
          }
            // A zero result would look uncomputed on the next call, so TYPE_HASH is stored
            // instead.
            this.hash = ((hash != 0) ? hash : TYPE_HASH);
        }
        return this.hash;
    }
    public SchemaTraverser traverser() {
        return new SchemaTraverser(((ArrayTraverser)new RelsSQLMapping.ElemsTraverser(this)));
    }
    public static RelsSQLMapping.Constr constructor() {
        return new RelsSQLMapping.Constr();
    }
    /// <summary>
    /// Immutable key/value pair returned by tryGetEntry and getAll.
    /// </summary>
    public sealed class Entry {
        public readonly System.String key;
        public readonly genrap.fileformat.types.erschema.RelSQLMapping value;
        public Entry(System.String key, genrap.fileformat.types.erschema.RelSQLMapping value) {
            this.key = key;
            this.value = value;
        }
    }
    /// <summary>
    /// Builds a RelsSQLMapping by repeated put calls on constructed. isDone is set only by
    /// ElemsConstr.done, and dispose requires it.
    /// </summary>
    public class Constr {
        genrap.fileformat.types.erschema.RelsSQLMapping constructed;
        bool isDone;
        public Constr() {
            this.constructed = RelsSQLMapping.EMPTY;
            this.isDone = false;
        }
        public UntypedConstr asUntyped() {
            return new UntypedConstr(((ArrayConstr)new RelsSQLMapping.Constr.ElemsConstr(this)));
        }
        public RelsSQLMapping dispose() {
            SchemaException.ensure(this.isDone);
            return this.constructed;
        }
        public class ElemsConstr : ArrayConstr {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            RelsSQLMapping.Constr owner;
            /// <summary>
            /// Constructor of the element currently being built; entryConstr sets it and
            /// ElemConstr.done consumes it.
            /// </summary>
            genrap.fileformat.types.erschema.RelSQLMapping.Constr nextValOrNull;
            public ElemsConstr(RelsSQLMapping.Constr owner) : base() {
                this.owner = owner;
                this.nextValOrNull = null;
            }
            /// <summary>
            /// Each element gets its own ElemConstr sharing this object's nextValOrNull, so
            /// elements must be built one after another.
            /// </summary>
            public UntypedConstr nextElemConstr() {
                return new UntypedConstr(((DictExtKeyElemConstr)new RelsSQLMapping.Constr.ElemsConstr.ElemConstr(this)));
            }
            /// <summary>
            /// May run once; a second call fails the ensure because owner.isDone is already true.
            /// </summary>
            public void done() {
                SchemaException.ensure(!this.owner.isDone);
                this.owner.isDone = true;
            }
            /// <summary>
            /// Expected order: entryConstr() to build the value, then done(key) to store it under
            /// that key.
            /// </summary>
            public class ElemConstr : DictExtKeyElemConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                RelsSQLMapping.Constr.ElemsConstr owner;
                bool isDone;
                public ElemConstr(RelsSQLMapping.Constr.ElemsConstr owner) : base() {
                    this.owner = owner;
                    this.isDone = false;
                }
                public UntypedConstr entryConstr() {
                    SchemaException.ensure(!this.isDone);
                    this.owner.nextValOrNull = genrap.fileformat.types.erschema.RelSQLMapping.constructor();
                    return this.owner.nextValOrNull.asUntyped();
                }
                public void done(System.String key) {
                    SchemaException.ensure(!this.isDone);
                    // dispose on the element constructor requires that element to be finished; the
                    // result is put into the owner's accumulated mapping.
                    this.owner.owner.constructed = this.owner.owner.constructed.put(key, this.owner.nextValOrNull.dispose());
                    this.isDone = true;
                }
            }
        }
    }
    /// <summary>
    /// Single pass over the iterator captured at construction; a new traverser is needed to walk
    /// again.
    /// </summary>
    public class ElemsTraverser : ArrayTraverser {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        RelsSQLMapping owner;
        java.util.Iterator iter;
        public ElemsTraverser(RelsSQLMapping owner) : base() {
            this.owner = owner;
            this.iter = this.owner.map.iterator();
        }
        /// <summary>
        /// The ElemTraverser constructor advances the shared iterator, so hasNext must be checked
        /// before each call.
        /// </summary>
        public SchemaTraverser next() {
            return new SchemaTraverser(((DictExtKeyElemTraverser)new RelsSQLMapping.ElemsTraverser.ElemTraverser(this)));
        }
        public bool hasNext() {
            return this.iter.hasNext();
        }
        public class ElemTraverser : DictExtKeyElemTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            RelsSQLMapping.ElemsTraverser owner;
            ObjectRecord.Entry entry;
            public ElemTraverser(RelsSQLMapping.ElemsTraverser owner) : base() {
                this.owner = owner;
                this.entry = (ObjectRecord.Entry)this.owner.iter.next();
            }
            public SchemaTraverser getEntry() {
                // Delegates to the element's own traverser for the value side of the entry.
                genrap.fileformat.types.erschema.RelSQLMapping value = genrap.fileformat.types.erschema.RelsSQLMapping.castElem(this.entry.value);
                return value.traverser();
            }
            public System.String getKey() {
                return this.entry.key;
            }
        }
    }
}
/// <summary>
/// Variant codes are 0 simple, 1 table, 2 unknown and 3 unknownVariant; only simple stores a value.
/// </summary>
public class ReturnType : ImmObject{
    public static readonly Schema SCHEMA = new Schema(typeof(ReturnType));
    public const System.String TYPE_NAME = "ReturnType";
    const int TYPE_HASH = -964295510;
    int hash;
    /// <summary>
    /// Shared singletons for the payload-less variants, so createTable and the other create methods
    /// return the same instance each time.
    /// </summary>
    static readonly ReturnType CONST_TABLE = new ReturnType(1);
    static readonly ReturnType CONST_UNKNOWN = new ReturnType(2);
    static readonly ReturnType CONST_UNKNOWNVARIANT = new ReturnType(3);
    readonly int variant;
    readonly System.Object value;
    ReturnType(int variant) : base() {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }
    /// <summary>
    /// Used only for variants with a payload; a null payload fails the ensure.
    /// </summary>
    ReturnType(int variant, System.Object value) : base() {
        this.hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public static ReturnType createSimple(genrap.fileformat.types.datatypes.DataType value) {
        return new ReturnType(0, value);
    }
    public static ReturnType createTable() {
        return ReturnType.CONST_TABLE;
    }
    public static ReturnType createUnknown() {
        return ReturnType.CONST_UNKNOWN;
    }
    public static ReturnType createUnknownVariant() {
        return ReturnType.CONST_UNKNOWNVARIANT;
    }
    public bool isSimple() {
        return this.variant == 0;
    }
    /// <summary>
    /// Fails with a SchemaException unless the variant is simple.
    /// </summary>
    public genrap.fileformat.types.datatypes.DataType asSimple() {
        SchemaException.ensure(this.isSimple());
        return (genrap.fileformat.types.datatypes.DataType)this.value;
    }
    public bool isTable() {
        return this.variant == 1;
    }
    public bool isUnknown() {
        return this.variant == 2;
    }
    public bool isUnknownVariant() {
        return this.variant == 3;
    }
    /// <summary>
    /// Does nothing for the four known codes and throws via Err.errM for any other variant code.
    /// </summary>
    public void match() {
        if (this.isSimple()) {
        }
        else if (this.isTable()) {
        }
        else if (this.isUnknown()) {
        }
        else if (this.isUnknownVariant()) {
        }
        else {
            throw ocean.common.Err.errM(this);
        }
    }
    /// <summary>
    /// Like match, but it also unpacks the DataType for simple, which runs the asSimple check.
    /// </summary>
    public void matchUnpack() {
        if (this.isSimple()) {
            this.asSimple();
        }
        else if (this.isTable()) {
        }
        else if (this.isUnknown()) {
        }
        else if (this.isUnknownVariant()) {
        }
        else {
            throw ocean.common.Err.errM(this);
        }
    }
    /// <summary>
    /// Simple renders as "simple(" plus the DataType text plus ")"; the others render as their bare
    /// variant names.
    /// </summary>
    public override System.String ToString() {
        if (this.isSimple()) {
            return "simple(" + this.asSimple() + ")";
        }
        if (this.isTable()) {
            return "table";
        }
        if (this.isUnknown()) {
            return "unknown";
        }
        if (this.isUnknownVariant()) {
            return "unknownVariant";
        }
        throw SchemaException.err();
    }
    /// <summary>
    /// Variant codes must match and values must be equal by Equals, so two createSimple results
    /// with equal DataTypes are equal even when they are distinct objects.
    /// </summary>
    public bool eq(ReturnType obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        return (this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value)));
    }
    public override bool Equals(System.Object obj) {
        return (!(obj is ReturnType)) ? false : eq(((ReturnType)obj));
    }
    /// <summary>
    /// The variant seed is variant*(variant-79)+1601, giving 1601, 1523, 1447 and 1373 for codes 0
    /// to 3. It is then XORed with the payload hash, or with TYPE_HASH when there is no payload. A
    /// zero result is replaced by TYPE_HASH to keep the cache sentinel meaningful.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int hash = this.variant*(this.variant - 79) + 1601;
            if (this.value != null) {
                hash = hash ^ ((this.value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value));
            }
            else {
                hash = hash ^ ReturnType.TYPE_HASH;
            }
            this.hash = ((hash != 0) ? hash : ReturnType.TYPE_HASH);
        }
        return this.hash;
    }
    public SchemaTraverser traverser() {
        return new SchemaTraverser(((VariantTraverser)new ReturnType.VariantsTraverser(this)));
    }
    public static ReturnType.Constr constructor() {
        return new ReturnType.Constr();
    }
    /// <summary>
    /// chosen stays -1 until a variant name arrives; simpleConstr is set only when "simple" is
    /// chosen.
    /// </summary>
    public class Constr {
        genrap.fileformat.types.datatypes.DataType.Constr simpleConstr;
        int chosen;
        genrap.fileformat.types.erschema.ReturnType resultOrNull;
        public Constr() {
            this.simpleConstr = null;
            this.chosen = -1;
            this.resultOrNull = null;
        }
        public UntypedConstr asUntyped() {
            return new UntypedConstr(((VariantConstr)new ReturnType.Constr.VariantsConstr(this)));
        }
        public ReturnType dispose() {
            SchemaException.ensure(this.resultOrNull != null);
            return this.resultOrNull;
        }
        public class VariantsConstr : VariantConstr {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            ReturnType.Constr owner;
            public VariantsConstr(ReturnType.Constr owner) : base() {
                this.owner = owner;
            }
            /// <summary>
            /// Only "simple" has a payload, so this accepts only that name. It can be called just
            /// once, and neither method may follow it, because chosen must still be -1.
            /// </summary>
            public UntypedConstr typedVariantConstr(System.String variantName) {
                SchemaException.ensure(this.owner.chosen == -1);
                if (variantName.Equals("simple")) {
                    this.owner.chosen = 0;
                    this.owner.simpleConstr = genrap.fileformat.types.datatypes.DataType.constructor();
                    return this.owner.simpleConstr.asUntyped();
                }
                else {
                    throw SchemaException.err();
                }
            }
            /// <summary>
            /// Payload-less variants only; "simple" or any unknown name throws.
            /// </summary>
            public void untypedVariantConstr(System.String variantName) {
                SchemaException.ensure(this.owner.chosen == -1);
                if (variantName.Equals("table")) {
                    owner.chosen = 1;
                }
                else if (variantName.Equals("unknown")) {
                    owner.chosen = 2;
                }
                else if (variantName.Equals("unknownVariant")) {
                    owner.chosen = 3;
                }
                else {
                    throw SchemaException.err();
                }
            }
            /// <summary>
            /// Turns chosen into the result once; a second call fails the ensure, and chosen -1
            /// reaches the default branch and throws.
            /// </summary>
            public void done() {
                SchemaException.ensure(this.owner.resultOrNull == null);
                switch (this.owner.chosen) {
                    case 0: {
                        // The DataType constructor must be finished here, or its dispose fails.
                        this.owner.resultOrNull = genrap.fileformat.types.erschema.ReturnType.createSimple(this.owner.simpleConstr.dispose());
                    }
                    break;
                    case 1: {
                        this.owner.resultOrNull = genrap.fileformat.types.erschema.ReturnType.createTable();
                    }
                    break;
                    case 2: {
                        this.owner.resultOrNull = genrap.fileformat.types.erschema.ReturnType.createUnknown();
                    }
                    break;
                    case 3: {
                        this.owner.resultOrNull = genrap.fileformat.types.erschema.ReturnType.createUnknownVariant();
                    }
                    break;
                    default: {
                        throw SchemaException.err();

                    }
                }
            }
        }
    }
    /// <summary>
    /// Lets generic walkers read the variant name and, for simple only, a payload traverser.
    /// </summary>
    public class VariantsTraverser : VariantTraverser {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        genrap.fileformat.types.erschema.ReturnType owner;
        public VariantsTraverser(genrap.fileformat.types.erschema.ReturnType owner) : base() {
            this.owner = owner;
        }
        /// <summary>
        /// Returns null for the three payload-less variants, so callers must check for it.
        /// </summary>
        public SchemaTraverser tryGetValue() {
            if (this.owner.isSimple()) {
                return this.owner.asSimple().traverser();
            }
            else if (this.owner.isTable()) {
                return null;
            }
            else if (this.owner.isUnknown()) {
                return null;
            }
            else if (this.owner.isUnknownVariant()) {
                return null;
            }
            else {
                throw SchemaException.err();
            }
        }
        /// <summary>
        /// These names match those accepted by VariantsConstr, so traversed output can be rebuilt
        /// through Constr.
        /// </summary>
        public System.String getVariantName() {
            if (this.owner.isSimple()) {
                return "simple";
            }
            else if (this.owner.isTable()) {
                return "table";
            }
            else if (this.owner.isUnknown()) {
                return "unknown";
            }
            else if (this.owner.isUnknownVariant()) {
                return "unknownVariant";
            }
            else {
                throw SchemaException.err();
            }
        }
    }
}
}
