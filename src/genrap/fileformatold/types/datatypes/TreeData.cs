/*
 * Two immutable string-keyed dictionaries are defined here: TreeData holds FieldData values and
 * TreeDataLimits holds ArrDataLimits values, each wrapping a schema ObjectRecord. Each type
 * supports lookup, enumeration, order-independent equality and a cached hash code, and put and
 * remove return a new instance rather than changing the current one. The nested Constr classes
 * build an instance step by step: an untyped DictConstr hands out one ElemConstr per entry, and
 * that ElemConstr shares a pending value builder with its parent. The nested DictTraverser classes
 * walk the record's entries through one shared iterator, so each call to next consumes exactly one
 * entry.
 */
using System;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;

namespace genrap.fileformatold.types.datatypes{

/// <summary>
/// Immutable dictionary from String keys to FieldData values; the readonly map is never changed
/// after construction, and put and remove wrap their results in new instances.
/// </summary>
public class TreeData : ImmObject {

  /// <summary>
  /// Shared instance over ObjectRecord.ZERO, and the starting value for every Constr build.
  /// </summary>
  public static readonly TreeData EMPTY = new TreeData();

  /// <summary>
  /// Stored as the hash when the XOR fold in GetHashCode comes out as 0, so that a cached value of
  /// 0 can keep meaning "not yet computed".
  /// </summary>
  private const int TYPE_HASH = 1450327176;

  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(TreeData));

  public sealed class Entry {
    public readonly String key;
    public readonly FieldData value;

    public Entry(String key, FieldData value) {
      this.key = key;
      this.value = value;
    }
  }

  public const String TYPE_NAME = "TreeData";

  private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
  /// <summary>
  /// Lazily filled by GetHashCode; 0 marks it as not yet computed.
  /// </summary>
  private int hash = 0;

  /// <summary>
  /// Only put, remove and the public constructor supply the record, so every instance wraps a
  /// record produced by those paths.
  /// </summary>
  private TreeData(schema.runtime.@internal.datatypes.ObjectRecord map) {
    hash = 0;
    this.map = map;
  }

  public TreeData() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    hash = 0;
  }

  /// <summary>
  /// Value equality that ignores iteration order: the sizes must match, and then each key of this
  /// map must exist in obj with an equal value. Because the sizes are equal, finding every key in
  /// one direction is enough.
  /// </summary>
  public virtual bool eq(TreeData obj) {
    if (obj == null) {
      return false;
    }
    if (this == obj) {
      return true;
    }
    if (map.size() != obj.map.size()) {
      return false;
    }
    java.util.Iterator iter = map.iterator();
    while (iter.hasNext()) {
      schema.runtime.@internal.datatypes.ObjectRecord.Entry thisE = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next();
      // A null result means the key is absent from obj, which differs from an entry whose value is
      // null.
      TreeData.Entry objE = obj.tryGetEntry(thisE.key);
      if (objE == null) {
        return false;
      }
      if (!eqElem(castElem(thisE.value), objE.value)) {
        return false;
      }
    }
    return true;
  }

  /// <summary>
  /// Two nulls count as equal, exactly one null counts as unequal, and otherwise FieldData.eq
  /// decides.
  /// </summary>
  private static bool eqElem(FieldData o1, FieldData o2) {
    return (o1 == null) ? (o2 == null ? true : false) : (o2 == null ? false : (o1.eq(o2) ? true : false)); 
  }

  /// <summary>
  /// Returns false for null and for other types before delegating to eq.
  /// </summary>
  public override bool Equals(Object obj) {
    return (obj is TreeData && eq((TreeData) obj)) ? true : false; 
  }

  public virtual bool hasKey(String key) {
    return (map.hasField(key));
  }

  private static FieldData castElem(Object obj) {
    return (FieldData) obj;
  }

  /// <summary>
  /// Returns the record's raw lookup cast to FieldData, without checking hasKey first; tryGetEntry
  /// is the variant that checks.
  /// </summary>
  public virtual FieldData tryGet(String key) {
    return (FieldData) map.get(key);
  }

  /// <summary>
  /// Checks hasKey first, so an absent key gives null rather than an Entry with a null value.
  /// </summary>
  public virtual TreeData.Entry tryGetEntry(String key) {
    return hasKey(key) ? new TreeData.Entry(key, castElem(map.get(key))) : null; 
  }

  /// <summary>
  /// Copies every entry into an array sized to size(), in the record's iterator order; an empty map
  /// gives an empty array.
  /// </summary>
  public virtual TreeData.Entry[] getAll() {
    int i;
    int cnt = map.size();
    TreeData.Entry[] arr = new TreeData.Entry[cnt < 0 ? throw new java.lang.NegativeArraySizeException() : cnt];
    java.util.Iterator iter = map.iterator();
    for (i = 0; iter.hasNext(); ) {
      schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
      arr[i++] = new TreeData.Entry(e.key, castElem(e.value));
    }
    return arr;
  }

  public virtual FieldData[] getAllValues() {
    int i;
    int cnt = map.size();
    FieldData[] arr = new FieldData[cnt < 0 ? throw new java.lang.NegativeArraySizeException() : cnt];
    java.util.Iterator iter = map.iterator();
    for (i = 0; iter.hasNext(); ) {
      Object el = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
      arr[i++] = castElem(el);
    }
    return arr;
  }

  /// <summary>
  /// Null keys and null values are rejected through SchemaException.ensure; the result is a new
  /// TreeData around whatever map.put returns.
  /// </summary>
  public virtual TreeData put(String key, FieldData elem) {
    SchemaException.ensure(elem != null && key != null);
    return new TreeData(map.put(key, elem));
  }

  /// <summary>
  /// A null key is rejected; the result is a new TreeData around map.removeKey's result.
  /// </summary>
  public virtual TreeData remove(String key) {
    SchemaException.ensure(key != null);
    return new TreeData(map.removeKey(key));
  }

  public virtual int size() {
    return map.size();
  }

  /// <summary>
  /// Produces text such as "[a = x, b = y]" and "[]" for an empty map, using getAll's order.
  /// </summary>
  public override String ToString() {
    TreeData.Entry[] arr = getAll();
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("[");
    for (int i = 0; i < arr.Length; i++) {
      sb.append(new java.lang.StringBuffer().append(arr[i].key).append(" = ").append(arr[i].value).ToString());
      // Adds a separator after every entry except the last, so no comma trails.
      if (i < (size() - 1)) {
        sb.append(", ");
      }
    }
    sb.append("]");
    return sb.ToString();
  }

  /// <summary>
  /// Computes the hash once and caches it in hash. Because the fold uses XOR, the result does not
  /// depend on iteration order, which matches eq ignoring order.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int tmpHash = 1;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
        object obj = e.value;
        int valueHash = obj is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)obj) : obj.GetHashCode();
        // Each entry adds valueHash | ~keyHash. For example, with keyHash 0, ~0 is -1, the OR is
        // -1, and 1 ^ -1 = -2.
        tmpHash ^= (valueHash | (keyHash ^ -1));
      }
      // An empty map keeps tmpHash at 1, so only a fold that cancels to exactly 0 falls back to
      // TYPE_HASH.
      hash = (tmpHash != 0 ? tmpHash : TreeData.TYPE_HASH);
    }
    return hash;
  }

  /// <summary>
  /// Exposes the entries to the generic schema traversal as a keyed array of nested traversers.
  /// </summary>
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser(new DictTraverser(this));
  }

  public static TreeData.Constr constructor() {
    return new TreeData.Constr();
  }

  /// <summary>
  /// Builder that starts from EMPTY and grows constructed one entry at a time. dispose returns the
  /// result only after DictConstr.done has set isDone.
  /// </summary>
  public class Constr {
    private TreeData constructed = TreeData.EMPTY;
    private bool isDone = false;

    public Constr() {
    }

    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr(new DictConstr(this));
    }

    public virtual TreeData dispose() {
      SchemaException.ensure(isDone);
      return constructed;
    }

    /// <summary>
    /// Adapter seen by the untyped construction API. Call nextElemConstr once per entry, then call
    /// done once when all entries are added.
    /// </summary>
    public class DictConstr : ArrayConstr {
      private TreeData.Constr owner;

      public virtual UntypedConstr nextElemConstr() {
        return new UntypedConstr(new ElemConstr(this));
      }

      public virtual void done() {
        bool tmp0_0 = true;
        // isDone ^ true is !isDone, so a second call to done fails.
        SchemaException.ensure(owner.isDone ^ tmp0_0);
        owner.isDone = true;
      }

      public DictConstr(TreeData.Constr owner) {
        this.owner = owner;
        nextValOrNull = null;
      }

      /// <summary>
      /// Value builder for the entry currently in progress, shared by all ElemConstrs of this
      /// DictConstr. Finish one element before starting the next, or its pending value is replaced.
      /// </summary>
      private FieldData.Constr nextValOrNull;

      /// <summary>
      /// Per-entry builder. Call entryConstr first to create the value builder, then call done(key)
      /// to store the built value under key.
      /// </summary>
      public class ElemConstr : DictExtKeyElemConstr {
        private bool isDone;
        private TreeData.Constr.DictConstr parent;

        public virtual UntypedConstr entryConstr() {
          bool tmp0_0 = true;
          SchemaException.ensure(isDone ^ tmp0_0);
          // Creates a new value builder and overwrites any pending one in the parent.
          parent.nextValOrNull = FieldData.constructor();
          return parent.nextValOrNull.asUntyped();
        }

        public virtual void done(String key) {
          bool tmp0_0 = true;
          SchemaException.ensure(isDone ^ tmp0_0);
          // Disposes the pending value builder and puts its result into the owner, replacing the
          // owner's constructed instance with put's new TreeData.
          parent.owner.constructed = parent.owner.constructed.put(key, parent.nextValOrNull.dispose());
          isDone = true;
        }

        public ElemConstr(TreeData.Constr.DictConstr parent) {
          this.parent = parent;
          isDone = false;
        }
      }
    }
  }

  /// <summary>
  /// Walks the entries in the record's iterator order; check hasNext before each next.
  /// </summary>
  public class DictTraverser : ArrayTraverser {
    private TreeData owner;

    public virtual SchemaTraverser next() {
      return new SchemaTraverser(new ElemTraverser(this));
    }

    public virtual bool hasNext() {
      return iter.hasNext();
    }

    public DictTraverser(TreeData owner) {
      this.owner = owner;
      // The iterator is created once here and advanced only by ElemTraverser's constructor.
      iter = this.owner.map.iterator();
    }

    private java.util.Iterator iter;

    /// <summary>
    /// Captures a single entry when it is constructed, so getKey and getEntry always refer to that
    /// same entry.
    /// </summary>
    public class ElemTraverser : DictExtKeyElemTraverser {
      private TreeData.DictTraverser parent;
      private schema.runtime.@internal.datatypes.ObjectRecord.Entry entry;

      public virtual SchemaTraverser getEntry() {
        FieldData e = TreeData.castElem(entry.value);
        return e.traverser();
      }

      public virtual String getKey() {
        return entry.key;
      }

      public ElemTraverser(TreeData.DictTraverser parent) {
        this.parent = parent;
        // Advances the parent's shared iterator, so the entry is consumed by creating this
        // traverser and not by calling getKey or getEntry.
        entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) this.parent.iter.next();
      }
    }
  }
}

/// <summary>
/// Same immutable dictionary design as TreeData, with ArrDataLimits values; equality, hashing,
/// building and traversal follow the same rules.
/// </summary>
public class TreeDataLimits : ImmObject {

  public static readonly TreeDataLimits EMPTY = new TreeDataLimits();

  /// <summary>
  /// Stored as the hash when the XOR fold comes out as 0, keeping 0 free to mean "not yet
  /// computed".
  /// </summary>
  private const int TYPE_HASH = -791687488;

  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(TreeDataLimits));

  public sealed class Entry {
    public readonly String key;
    public readonly ArrDataLimits value;

    public Entry(String key, ArrDataLimits value) {
      this.key = key;
      this.value = value;
    }
  }

  public const String TYPE_NAME = "TreeDataLimits";

  private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
  private int hash = 0;

  private TreeDataLimits(schema.runtime.@internal.datatypes.ObjectRecord map) {
    hash = 0;
    this.map = map;
  }

  public TreeDataLimits() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    hash = 0;
  }

  /// <summary>
  /// Matches on sizes first, then looks up each key of this map in obj, so the order of entries
  /// does not affect the result.
  /// </summary>
  public virtual bool eq(TreeDataLimits obj) {
    if (obj == null) {
      return false;
    }
    if (this == obj) {
      return true;
    }
    if (map.size() != obj.map.size()) {
      return false;
    }
    java.util.Iterator iter = map.iterator();
    while (iter.hasNext()) {
      schema.runtime.@internal.datatypes.ObjectRecord.Entry thisE = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next();
      TreeDataLimits.Entry objE = obj.tryGetEntry(thisE.key);
      if (objE == null) {
        return false;
      }
      if (!eqElem(castElem(thisE.value), objE.value)) {
        return false;
      }
    }
    return true;
  }

  private static bool eqElem(ArrDataLimits o1, ArrDataLimits o2) {
    return (o1 == null) ? (o2 == null ? true : false) : (o2 == null ? false : (o1.eq(o2) ? true : false)); 
  }

  public override bool Equals(Object obj) {
    return (obj is TreeDataLimits && eq((TreeDataLimits) obj)) ? true : false; 
  }

  public virtual bool hasKey(String key) {
    return (map.hasField(key));
  }

  private static ArrDataLimits castElem(Object obj) {
    return (ArrDataLimits) obj;
  }

  public virtual ArrDataLimits tryGet(String key) {
    return (ArrDataLimits) map.get(key);
  }

  /// <summary>
  /// Returns null for an absent key; tryGet instead returns the raw record value without checking.
  /// </summary>
  public virtual TreeDataLimits.Entry tryGetEntry(String key) {
    return hasKey(key) ? new TreeDataLimits.Entry(key, castElem(map.get(key))) : null; 
  }

  public virtual TreeDataLimits.Entry[] getAll() {
    int i;
    int cnt = map.size();
    TreeDataLimits.Entry[] arr = new TreeDataLimits.Entry[cnt < 0 ? throw new java.lang.NegativeArraySizeException() : cnt];
    java.util.Iterator iter = map.iterator();
    for (i = 0; iter.hasNext(); ) {
      schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
      arr[i++] = new TreeDataLimits.Entry(e.key, castElem(e.value));
    }
    return arr;
  }

  public virtual ArrDataLimits[] getAllValues() {
    int i;
    int cnt = map.size();
    ArrDataLimits[] arr = new ArrDataLimits[cnt < 0 ? throw new java.lang.NegativeArraySizeException() : cnt];
    java.util.Iterator iter = map.iterator();
    for (i = 0; iter.hasNext(); ) {
      Object el = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
      arr[i++] = castElem(el);
    }
    return arr;
  }

  /// <summary>
  /// Rejects null keys and null values; returns a new TreeDataLimits and leaves this one unchanged.
  /// </summary>
  public virtual TreeDataLimits put(String key, ArrDataLimits elem) {
    SchemaException.ensure(elem != null && key != null);
    return new TreeDataLimits(map.put(key, elem));
  }

  public virtual TreeDataLimits remove(String key) {
    SchemaException.ensure(key != null);
    return new TreeDataLimits(map.removeKey(key));
  }

  public virtual int size() {
    return map.size();
  }

  public override String ToString() {
    TreeDataLimits.Entry[] arr = getAll();
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("[");
    for (int i = 0; i < arr.Length; i++) {
      sb.append(new java.lang.StringBuffer().append(arr[i].key).append(" = ").append(arr[i].value).ToString());
      if (i < (size() - 1)) {
        sb.append(", ");
      }
    }
    sb.append("]");
    return sb.ToString();
  }

  /// <summary>
  /// Same cached, order-independent XOR fold as TreeData.GetHashCode, with this type's own fallback
  /// constant.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int tmpHash = 1;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
        object obj = e.value;
        int valueHash = obj is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)obj) : obj.GetHashCode();
        tmpHash ^= (valueHash | (keyHash ^ -1));
      }
      hash = (tmpHash != 0 ? tmpHash : TreeDataLimits.TYPE_HASH);
    }
    return hash;
  }

  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser(new DictTraverser(this));
  }

  public static TreeDataLimits.Constr constructor() {
    return new TreeDataLimits.Constr();
  }

  /// <summary>
  /// Builder protocol: asUntyped, then one nextElemConstr per entry, each followed by entryConstr
  /// and then done(key), then DictConstr.done, and finally dispose.
  /// </summary>
  public class Constr {
    private TreeDataLimits constructed = TreeDataLimits.EMPTY;
    private bool isDone = false;

    public Constr() {
    }

    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr(new DictConstr(this));
    }

    public virtual TreeDataLimits dispose() {
      SchemaException.ensure(isDone);
      return constructed;
    }

    public class DictConstr : ArrayConstr {
      private TreeDataLimits.Constr owner;

      public virtual UntypedConstr nextElemConstr() {
        return new UntypedConstr(new ElemConstr(this));
      }

      public virtual void done() {
        bool tmp0_0 = true;
        SchemaException.ensure(owner.isDone ^ tmp0_0);
        owner.isDone = true;
      }

      public DictConstr(TreeDataLimits.Constr owner) {
        this.owner = owner;
        nextValOrNull = null;
      }

      /// <summary>
      /// Pending ArrDataLimits builder shared by this DictConstr's elements; only one element can
      /// be in progress at a time.
      /// </summary>
      private ArrDataLimits.Constr nextValOrNull;

      public class ElemConstr : DictExtKeyElemConstr {
        private bool isDone;
        private TreeDataLimits.Constr.DictConstr parent;

        /// <summary>
        /// Fails once done(key) has run for this element; otherwise it replaces the parent's
        /// pending builder.
        /// </summary>
        public virtual UntypedConstr entryConstr() {
          bool tmp0_0 = true;
          SchemaException.ensure(isDone ^ tmp0_0);
          parent.nextValOrNull = ArrDataLimits.constructor();
          return parent.nextValOrNull.asUntyped();
        }

        /// <summary>
        /// Reads the builder set by entryConstr, so entryConstr must be called first; the built
        /// value then goes into the owner under key.
        /// </summary>
        public virtual void done(String key) {
          bool tmp0_0 = true;
          SchemaException.ensure(isDone ^ tmp0_0);
          parent.owner.constructed = parent.owner.constructed.put(key, parent.nextValOrNull.dispose());
          isDone = true;
        }

        public ElemConstr(TreeDataLimits.Constr.DictConstr parent) {
          this.parent = parent;
          isDone = false;
        }
      }
    }
  }

  /// <summary>
  /// Each next creates an ElemTraverser that consumes one entry from the shared iterator.
  /// </summary>
  public class DictTraverser : ArrayTraverser {
    private TreeDataLimits owner;

    public virtual SchemaTraverser next() {
      return new SchemaTraverser(new ElemTraverser(this));
    }

    public virtual bool hasNext() {
      return iter.hasNext();
    }

    public DictTraverser(TreeDataLimits owner) {
      this.owner = owner;
      iter = this.owner.map.iterator();
    }

    private java.util.Iterator iter;

    public class ElemTraverser : DictExtKeyElemTraverser {
      private TreeDataLimits.DictTraverser parent;
      private schema.runtime.@internal.datatypes.ObjectRecord.Entry entry;

      public virtual SchemaTraverser getEntry() {
        ArrDataLimits e = TreeDataLimits.castElem(entry.value);
        return e.traverser();
      }

      public virtual String getKey() {
        return entry.key;
      }

      public ElemTraverser(TreeDataLimits.DictTraverser parent) {
        this.parent = parent;
        // Taking the entry here means that every call to next advances the traversal by one entry.
        entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) this.parent.iter.next();
      }
    }
  }
}

}
