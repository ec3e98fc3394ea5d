/*
 * Maps string keys to BadEntity values and delegates storage, lookup and iteration to an
 * ObjectRecord. put and remove return a new BadEntities wrapping the record the map returns, and
 * the new wrapper's hash cache starts at 0. eq first compares sizes, then looks up each key in the
 * other map via tryGetEntry and compares the values with BadEntity.eq. GetHashCode builds an
 * order-independent value from key and value hashes and keeps it in hash after the first call.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using java.lang;
using java.util;

namespace genrap.validator.types
{
	/**
	 * map[Str, types.BadEntity]
	 * @schema map(Str, types.BadEntity)
	 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BadEntities : ImmObject {
  public static readonly genrap.validator.types.BadEntities     EMPTY;
  private const int TYPE_HASH = 1679030982 ;
  /// <summary>
  /// All lookups, counts and iteration read this record; the public constructor sets it to
  /// ObjectRecord.ZERO.
  /// </summary>
  private readonly ObjectRecord  map;
  /// <summary>
  /// Cached hash; 0 means GetHashCode has not computed it yet.
  /// </summary>
  private int hash;

  private BadEntities(ObjectRecord  map)
    { 
      this.hash = 0; 
      this.map = map;
    }

  public BadEntities () : this(ObjectRecord.ZERO) 
      {}    

  
  public virtual bool eq(genrap.validator.types.BadEntities obj) {
    if (obj == null) return false;
    if (this == obj) return true;

    // Maps of different sizes cannot be equal. At equal sizes, the per-key lookups below are
    // enough, because keys are unique.
    if (map.size() != obj.map.size()) return false;
    
    Iterator it = map.iterator();
    while (it.hasNext()) {
      ObjectRecord.Entry first = (ObjectRecord.Entry)it.next();
      Entry second = obj.tryGetEntry(first.key);
      
      if (second == null) return false;
      
      if (!eqElem(castElem(first.value), second.value)) return false;
    }
    return true;
  }
  
  /// <summary>
  /// Nulls match only each other; otherwise BadEntity.eq compares entity and link.
  /// </summary>
  private static bool eqElem(genrap.validator.types.BadEntity o1, genrap.validator.types.BadEntity o2) {
    return      o1==null 
      ? o2==null 
      : o2!=null && o1.eq(o2);
  }
  
 public override bool Equals(object obj) {
    return obj is genrap.validator.types.BadEntities && eq((genrap.validator.types.BadEntities)obj);
  }
  
  public virtual bool hasKey(System.String key) { return map.hasField(key); }
  private static genrap.validator.types.BadEntity castElem(object obj) 
      { return (genrap.validator.types.BadEntity)obj; }
  public virtual genrap.validator.types.BadEntity tryGet(System.String key) 
    {return ((genrap.validator.types.BadEntity ) map.get(key));}
  public virtual genrap.validator.types.BadEntities.Entry tryGetEntry(System.String key) { 
    // A key that is absent yields null rather than an Entry with a null value.
    return hasKey(key) ? new Entry(key, castElem(map.get(key))) : null; 
  }
  public virtual genrap.validator.types.BadEntities.Entry[] getAll() {
      int n = map.size();
    // Array sized from size() and filled in iteration order; getAllValues keeps only the values.
    Entry[] res = new Entry[n]; int i=0;
    Iterator it = map.iterator();
    while (it.hasNext()) { 
      ObjectRecord.Entry node = (ObjectRecord.Entry)it.next();
      res[i++] = new Entry(node.key, castElem(node.value)); 
    }
    return res;
  }

  public virtual genrap.validator.types.BadEntity[] getAllValues() {
      int n = map.size();
    genrap.validator.types.BadEntity[] res = new genrap.validator.types.BadEntity[n]; int i=0;
    Iterator it = map.iterator();
    while (it.hasNext()) { 
      object elem = (((ObjectRecord.Entry)it.next())).value;
      res[i++] = castElem(elem); 
    }
    return res;
  }

  public virtual genrap.validator.types.BadEntities put(System.String key, genrap.validator.types.BadEntity elem) {
      // Rejects a null key or a null BadEntity with SchemaException before the record is touched.
      SchemaException.ensure(elem != null && key != null);
      return new genrap.validator.types.BadEntities(this.map.put(key, elem));
  }

  public virtual genrap.validator.types.BadEntities remove(System.String key) {
      SchemaException.ensure(key != null);
      return new genrap.validator.types.BadEntities(this.map.removeKey(key));
  }

  public virtual int size() { return map.size(); }

  public override System.String ToString() {
    Entry[] arr = getAll();
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("[");
    for (int i = 0; i<arr.Length; ++i) {
      buf.append(arr[i].key + " = " + arr[i].value);
      // Appends ", " for every index below size()-1, so the last entry has no trailing separator.
      if (i < size()-1) buf.append(", ");
    }
    buf.append("]");
    return buf.ToString();
  }

  public override int GetHashCode() {
    if (hash == 0) {
      int h = 1;
      Iterator it = map.iterator();
      while (it.hasNext()) {
        ObjectRecord.Entry node = (ObjectRecord.Entry)it.next();
        int hK = StringImpl.hashCode(node.key);
        object oV = (node.value);
        int hV = oV is System.String ? StringImpl.hashCode((System.String)oV) :  ObjectImpl.hashCode(oV);
        // XOR of per-entry terms means iteration order cannot change the result. Example: with an
        // empty map, h stays 1; with one entry whose hK = 0, the term is hV | -1 = -1 and h
        // becomes -2.
        h ^= hV | (hK ^ -1);
      }
      // A result of 0 becomes TYPE_HASH so that the stored value always reads as computed.
      hash = h != 0 ? h :  TYPE_HASH;
    }
    return hash;
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(((int)0x408005))]
  public new virtual object MemberwiseClone() {
        // Only an exception from ObjectImpl.clone matters here, since its result is ignored; the
        // shallow copy then shares map and the cached hash.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
  }

    [JavaFlags((int)0x39)]
    public sealed class Entry {
      public readonly System.String key;
      public readonly genrap.validator.types.BadEntity value;
      
      public Entry(System.String key, genrap.validator.types.BadEntity value) {
        this.key = key;
        this.value = value;
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(((int)0x408005))]
      public new object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [JavaFlags(((int)0x408001))]
      public override System.String ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
      }
    }
}
}
