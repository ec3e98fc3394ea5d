/*
 * Implements an immutable record of string keys to ImmObj values on a PersistentMap ordered by
 * ordinal string comparison. Each change returns a new ImmRecord with the updated map and a count
 * kept beside it, so size() needs no traversal. EntryIterator turns the map's entries into Entry
 * objects, while getIterator exposes the raw PersistentMapEntry objects.
 */
using zalvoza.ocean.common;
using PersistentMap = zalvoza.ocean.adt.PersistentMap;
using PersistentMapEntry = zalvoza.ocean.adt.PersistentMapEntry;
using java.io;
using java.util;
using Comparator = java.util.Comparator;

namespace zalvoza.ocean.datatypes {
  public class ImmRecord : ImmObj {
    private static Comparator STR_CMP = new StrComparator();

    public sealed class Entry {
      public readonly string key;
      public readonly ImmObj value;

      public Entry(string key, ImmObj value) {
        this.key = key;
        this.value = value;
      }
    }

    public class StrComparator : java.util.Comparator {
      public virtual int compare(object o1, object o2) {
        // Ordinal ordering puts "B" (66) before "a" (97); any key that is not a string fails the
        // cast.
        return string.CompareOrdinal((string)o1, (string)o2);
      }
    }

    public class EntryIterator : java.util.Iterator {
      private ImmRecord record;

      public virtual void remove() {
        // Records are immutable, so removal through the iterator is refused.
        throw new java.lang.UnsupportedOperationException();
      }

      public virtual bool hasNext() {
        return this.iter.hasNext();
      }

      public virtual object next() {
        PersistentMapEntry entry = (PersistentMapEntry)this.iter.next();
        return entry == null ? null : (object)new ImmRecord.Entry((string)entry.key, (ImmObj)entry.value);
      }

      public EntryIterator(ImmRecord record) {
        this.record = record;
        this.iter = record.map.getIterator();
      }


      private readonly java.util.Iterator iter;
    }

    /// <summary>
    /// Shared empty record, the usual starting point for building records with put.
    /// </summary>
    public static readonly ImmRecord ZERO = new ImmRecord();

    private readonly PersistentMap map;
    /// <summary>
    /// Must match the map's key count; every constructor call below adjusts it only when a key is
    /// actually added or removed.
    /// </summary>
    private readonly int count;

    private ImmRecord() {
      this.map = new PersistentMap(STR_CMP);
      this.count = 0;
    }

    private ImmRecord(PersistentMap map, int size) {
      this.map = map;
      this.count = size;
    }

    public override ImmRecord asRecord() { return this; }

    public virtual ImmRecord put(string key, ImmObj value) {
      if(map.contains(key)) {
        // Replacing an existing key keeps the count, and a new key adds one.
        return new ImmRecord(map.put(key, value), count);
      } else {
        return new ImmRecord(map.put(key, value), count + 1);
      }
    }

    public virtual ImmObj get(string key) {
      return (ImmObj)map.get(key);
    }

    public virtual ImmRecord removeKey(string key) {
      if(map.contains(key)) {
        return new ImmRecord(map.remove(key), count - 1);
      } else {
        // Removing an absent key leaves the count unchanged.
        return new ImmRecord(map.remove(key), count);
      }
    }

    public virtual ImmObj putAll(Struct newAttr) {
      return putAll(newAttr.toImm());
    }

    /// <summary>
    /// Merges newAttr's entries into a copy of this map, so on a shared key newAttr's value wins.
    /// Example: {a,b} with count 2 merged with {b,c} adds only c, giving count 3.
    /// </summary>
    public virtual ImmObj putAll(ImmRecord newAttr) {
      java.util.Iterator iter = newAttr.map.getIterator();
      PersistentMap map = this.map;
      int cnt = 0;
      while(iter.hasNext()) {
        PersistentMapEntry entry = (PersistentMapEntry)iter.next();
        // Checks the local map as it grows.
        if(!map.contains(entry.key)) cnt++;
        map = map.put(entry);
      }
      return new ImmRecord(map, count + cnt);
    }

    public virtual java.util.Iterator iterator() {
      return new ImmRecord.EntryIterator(this);
    }

    public virtual java.util.Iterator getIterator() {
      return map.getIterator();
    }

    public override void writeDbg(Writer @out) {
      @out.write("{");
      bool firstF = true;
      // Entries print in comparator order, as {k1=v1, k2=v2}.
      for(java.util.Iterator iter = map.getIterator(); iter.hasNext(); ) {
        if(firstF) {
          firstF = false;
        } else {
          @out.write(", ");
        }
        PersistentMapEntry entry = (PersistentMapEntry)iter.next();
        @out.write("" + entry.key + "=");
        ((ImmObj)entry.value).writeDbg(@out);
      }
      @out.write("}");
    }

    public virtual bool hasField(string name) {
      // A key whose stored value is null reads as no field here.
      return get(name) != null;
    }

    public override bool Equals(object obj) {
      // Equality comes from the map's Equals; count is not compared.
      return obj == this || (obj != null && obj is ImmRecord && ((ImmRecord)obj).map.Equals(map));
    }

    public virtual int size() {
      return count;
    }
  }
}
