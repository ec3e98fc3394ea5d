/*
 * Keeps an immutable keyed collection of UFTEntityNdsElem values in an ObjectRecord, where each
 * element is stored under its own key. put and remove return a new collection wrapping the record
 * that those ObjectRecord calls return. The shared EMPTY instance is where building starts,
 * through create. Equality looks up elements by key rather than following iteration order. The
 * hash combines element hashes with XOR, so it does not depend on that order either.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;
using com.ms.vjsharp.lang;
using java.util;
using com.ms.vjsharp.cor;
namespace genrap.ufscomp.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFTEntityNds:ImmObject {
  /// <summary>
  /// Shared empty instance backed by ObjectRecord.ZERO; create returns this same object each time.
  /// </summary>
  public  static readonly UFTEntityNds EMPTY = new UFTEntityNds();
  private const int TYPE_HASH=-1209293321;
  private readonly ObjectRecord map;
  private int hash;
  private UFTEntityNds(ObjectRecord map) {
    this.hash=0;
    this.map=map;
  }
  private UFTEntityNds():this(ObjectRecord.ZERO) {
  }
  [JavaFlags(25)]
  public static UFTEntityNds create() {
    return UFTEntityNds.EMPTY; }
  public virtual bool eq(UFTEntityNds obj) {
    UFTEntityNds o=this;
    if (null ==obj) {
      return false; }
    if (this ==obj) {
      return true; }
    // Sizes are checked first; when the sizes are equal, finding each entry of this under the same
    // key in obj, with an eq element, settles the comparison.
    if (this.map.size()!=obj.map.size()) {
      return false; }
    Iterator it=this.map.iterator();
    while (it.hasNext()) {
      ObjectRecord.Entry entry=(ObjectRecord.Entry)it.next();
      object val1=entry.value;
      UFTEntityNdsElem elem1=UFTEntityNds.castElem(val1);
      // A null result from tryGet is taken to mean obj has no such key, and the collections are
      // then unequal.
      UFTEntityNdsElem elem2=obj.tryGet(o.getKey(elem1));
      if (null ==elem2) {
        return false; }
      if (!(eqElem(elem1,elem2))) {
        return false; }
    }
    return true;
  }
  private static bool eqElem(UFTEntityNdsElem o1,UFTEntityNdsElem o2) {
    return null ==o1 ? null ==o2 : o1.eq(o2); }
  public override bool Equals(object obj) {
    return obj is UFTEntityNds && (this).eq((UFTEntityNds)obj); }
  public virtual bool hasKey(string key) {
    return this.map.hasField(key); }
  private static UFTEntityNdsElem castElem(object obj) {
    UFTEntityNdsElem elem=(UFTEntityNdsElem)obj;
    return elem; }
  public virtual UFTEntityNdsElem tryGet(string key) {
    return UFTEntityNds.castElem(this.map.@get(key)); }
  /// <summary>
  /// Copies the elements into a new array in the record's iteration order; a negative size throws
  /// NegativeArraySizeException before any array is allocated.
  /// </summary>
  public virtual UFTEntityNdsElem[] getAll() {
    int size1=this.map.size();
    if (size1 > -1) { }
    else {
      throw new NegativeArraySizeException(); }
    UFTEntityNdsElem[] array=new UFTEntityNdsElem[size1];
    int index=0;
    Iterator it=this.map.iterator();
    while (it.hasNext()) {
      ObjectRecord.Entry entry=(ObjectRecord.Entry)it.next();
      object val1=entry.value;
      array[index++]=UFTEntityNds.castElem(val1); }
    return array;
  }
  public virtual int size() {
    return this.map.size(); }
  public virtual UFTEntityNds put(UFTEntityNdsElem elem) {
    UFTEntityNds o=this;
    // Both the element and its key must be non-null, and the key is read from the element itself,
    // so a stored entry and its key cannot disagree.
    SchemaException.ensure(null !=elem && null !=o.getKey(elem));
    return new UFTEntityNds(this.map.put(o.getKey(elem),elem));
  }
  private string getKey(UFTEntityNdsElem elem) {
    return elem.getKey(); }
  public virtual UFTEntityNds remove(string key) {
    SchemaException.ensure(null !=key);
    return new UFTEntityNds(this.map.removeKey(key));
  }
  public override string ToString() {
    UFTEntityNdsElem[] list=this.getAll();
    StringBuffer sb=new StringBuffer();
    sb.append("[");
    for (int n=0; n < list.Length; n++) {
      sb.append((object)list[n]);
      // The separator goes only between items: with three elements, n=0 and n=1 are followed by ",
      // " and n=2 is not.
      if (n < this.size() - 1) {
        sb.append(", "); }
    }
    sb.append("]");
    return sb.ToString();
  }
  public override int GetHashCode() {
    if (0==this.hash) {
      // resHash starts at 0 here, because this branch runs only while hash is 0. XOR makes the
      // result independent of iteration order, and a 0 result is replaced by TYPE_HASH so that the
      // cache marker stays distinct.
      int resHash=this.hash;
      Iterator it=this.map.iterator();
      while (it.hasNext()) {
        ObjectRecord.Entry entry=(ObjectRecord.Entry)it.next();
        object val1=entry.value;
        resHash^=val1 is string ? StringImpl.hashCode((string)val1) : ObjectImpl.hashCode(val1); }
      this.hash=0==resHash ? UFTEntityNds.TYPE_HASH : resHash; }
    return this.hash;
  }
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public new virtual System.Object MemberwiseClone() {
    ObjectImpl.clone(this);
    return base .MemberwiseClone(); }
}
}
