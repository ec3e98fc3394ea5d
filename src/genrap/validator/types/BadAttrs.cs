/*
 * Maps string keys to BadAttr values on top of an ObjectRecord, which handles storage, lookup and
 * iteration. put and remove return a new BadAttrs around the record the map gives back, with a
 * fresh hash cache; the receiver's fields stay the same. eq checks the sizes, then finds each key
 * of this map in the other through tryGetEntry and compares the elements with BadAttr.eq.
 * GetHashCode XOR-combines a value per entry, so insertion order does not matter, and caches the
 * total.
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
	 * map[Str, types.BadAttr]
	 * @schema map(Str, types.BadAttr)
	 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BadAttrs : ImmObject {
  public static readonly genrap.validator.types.BadAttrs     EMPTY;
  private const int TYPE_HASH = -2118576195 ;
  /// <summary>
  /// Backing record; the public constructor starts it at ObjectRecord.ZERO.
  /// </summary>
  private readonly ObjectRecord  map;
  /// <summary>
  /// Cached hash, where 0 means not yet computed.
  /// </summary>
  private int hash;

  private BadAttrs(ObjectRecord  map)
    { 
      this.hash = 0; 
      this.map = map;
    }

  public BadAttrs () : this(ObjectRecord.ZERO) 
      {}    

  
  public virtual bool eq(genrap.validator.types.BadAttrs obj) {
    if (obj == null) return false;
    if (this == obj) return true;

    // With equal sizes and unique keys, a successful lookup of each of this map's keys in obj
    // shows that the key sets match.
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
  /// Nulls match only each other; otherwise BadAttr.eq compares the attr, entity and link fields.
  /// </summary>
  private static bool eqElem(genrap.validator.types.BadAttr o1, genrap.validator.types.BadAttr o2) {
    return      o1==null 
      ? o2==null 
      : o2!=null && o1.eq(o2);
  }
  
 public override bool Equals(object obj) {
    return obj is genrap.validator.types.BadAttrs && eq((genrap.validator.types.BadAttrs)obj);
  }
  
  public virtual bool hasKey(System.String key) { return map.hasField(key); }
  private static genrap.validator.types.BadAttr castElem(object obj) 
      { return (genrap.validator.types.BadAttr)obj; }
  public virtual genrap.validator.types.BadAttr tryGet(System.String key) 
    {return ((genrap.validator.types.BadAttr ) map.get(key));}
  public virtual genrap.validator.types.BadAttrs.Entry tryGetEntry(System.String key) { 
    // Returns null for a missing key, because hasKey is checked before the value is read.
    return hasKey(key) ? new Entry(key, castElem(map.get(key))) : null; 
  }
  /// <summary>
  /// The array length comes from size(), and entries appear in the record's iteration order.
  /// </summary>
  public virtual genrap.validator.types.BadAttrs.Entry[] getAll() {
      int n = map.size();
    Entry[] res = new Entry[n]; int i=0;
    Iterator it = map.iterator();
    while (it.hasNext()) { 
      ObjectRecord.Entry node = (ObjectRecord.Entry)it.next();
      res[i++] = new Entry(node.key, castElem(node.value)); 
    }
    return res;
  }

  public virtual genrap.validator.types.BadAttr[] getAllValues() {
      int n = map.size();
    genrap.validator.types.BadAttr[] res = new genrap.validator.types.BadAttr[n]; int i=0;
    Iterator it = map.iterator();
    while (it.hasNext()) { 
      object elem = (((ObjectRecord.Entry)it.next())).value;
      res[i++] = castElem(elem); 
    }
    return res;
  }

  public virtual genrap.validator.types.BadAttrs put(System.String key, genrap.validator.types.BadAttr elem) {
      // Rejects null keys and null BadAttr values with SchemaException.
      SchemaException.ensure(elem != null && key != null);
      return new genrap.validator.types.BadAttrs(this.map.put(key, elem));
  }

  public virtual genrap.validator.types.BadAttrs remove(System.String key) {
      SchemaException.ensure(key != null);
      return new genrap.validator.types.BadAttrs(this.map.removeKey(key));
  }

  public virtual int size() { return map.size(); }

  public override System.String ToString() {
    Entry[] arr = getAll();
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("[");
    for (int i = 0; i<arr.Length; ++i) {
      buf.append(arr[i].key + " = " + arr[i].value);
      // Skips the separator after the final entry; two entries produce "[a = x, b = y]".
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
        // Complements the key hash (hK ^ -1), ORs in the value hash and XORs the result into h.
        // Example: key hash -1 complements to 0, so the entry adds hV alone.
        h ^= hV | (hK ^ -1);
      }
      // An empty map hashes to 1. A result of 0 becomes TYPE_HASH because 0 is the "not computed"
      // marker.
      hash = h != 0 ? h :  TYPE_HASH;
    }
    return hash;
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(((int)0x408005))]
  public new virtual object MemberwiseClone() {
        // The result of ObjectImpl.clone is dropped; only an exception from it, declared by the
        // attribute, affects the call. The shallow copy shares map and hash.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
  }

    [JavaFlags((int)0x39)]
    public sealed class Entry {
      public readonly System.String key;
      public readonly genrap.validator.types.BadAttr value;
      
      public Entry(System.String key, genrap.validator.types.BadAttr value) {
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
