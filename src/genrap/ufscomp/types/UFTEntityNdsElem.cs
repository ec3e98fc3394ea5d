/*
 * Holds an immutable pair of a non-null string key and a non-null UFTEntityNd; this is the element
 * type that UFTEntityNds stores under its key. Pairs are built through create, and setKey and
 * setVal each return a new pair after the same null check. Equality compares the key first and
 * then the value. The hash is computed once and cached.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
namespace genrap.ufscomp.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFTEntityNdsElem:ImmObject {
  private const int TYPE_HASH=-313863642;
  private int hash;
  private readonly string key;
  private readonly UFTEntityNd val;
  /// <summary>
  /// Stores the arguments as given, with no checks; create and the setters reject null before
  /// calling it.
  /// </summary>
  private UFTEntityNdsElem(string key,UFTEntityNd val) {
    this.hash=0;
    this.key=key;
    this.val=val;
  }
  public static UFTEntityNdsElem create(string key,UFTEntityNd val) {
    SchemaException.ensure(null !=key);
    SchemaException.ensure(null !=val);
    return new UFTEntityNdsElem(key,val);
  }
  public virtual string getKey() {
    return (this).key; }
  public virtual UFTEntityNd getVal() {
    return (this).val; }
  public virtual UFTEntityNdsElem setKey(string key) {
    SchemaException.ensure(null !=key);
    return new UFTEntityNdsElem(key,this.val);
  }
  public virtual UFTEntityNdsElem setVal(UFTEntityNd val) {
    SchemaException.ensure(null !=val);
    return new UFTEntityNdsElem(this.key,val);
  }
  public override bool Equals(object obj) {
    return obj is UFTEntityNdsElem && (this).eq((UFTEntityNdsElem)obj); }
  public virtual bool eq(UFTEntityNdsElem obj) {
    if (null ==obj) {
      return false; }
    if (this ==obj) {
      return true; }
    // The key is compared first with ordinal string equality, and the value is compared through
    // UFTEntityNd.eq only if the keys match.
    return eqKey(this,obj) && eqVal(this,obj);
  }
  private static bool eqKey(UFTEntityNdsElem o1,UFTEntityNdsElem o2) {
    string f1=o1.getKey();
    string f2=o2.getKey();
    return null ==f1 ? null ==f2 : f1.Equals(f2); }
  private static bool eqVal(UFTEntityNdsElem o1,UFTEntityNdsElem o2) {
    UFTEntityNd f1=o1.getVal();
    UFTEntityNd f2=o2.getVal();
    return null ==f1 ? null ==f2 : f1.eq(f2); }
  public override string ToString() {
    StringBuffer buf=new StringBuffer();
    buf.append("{");
    buf.append("key=");
    buf.append(getKey());
    buf.append(", ");
    buf.append("val=");
    buf.append((object)getVal());
    buf.append("}");
    return buf.ToString();
  }
  /// <summary>
  /// Computes TYPE_HASH XOR (key hash + constant) XOR (value hash + constant) on the first call.
  /// Both members are non-null, so neither call needs a guard, and a 0 result is stored as
  /// TYPE_HASH so that it is not mistaken for the not-yet-computed marker.
  /// </summary>
  public override int GetHashCode() {
    if (0==this.hash) {
      int resHash=TYPE_HASH;
      resHash^=StringImpl.hashCode(this.key)+1227380495;
      resHash^=this.val.GetHashCode()+1227390929;
      this.hash=0==resHash ? TYPE_HASH : resHash; }
    return this.hash;
  }
  [JavaFlags(4227077)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public new virtual System.Object MemberwiseClone() {
    ObjectImpl.clone(this);
    return base .MemberwiseClone(); }
}
}
