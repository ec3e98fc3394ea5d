/*
 * Immutable pair of a FunctionRef and a FuncConflictDescr. Construction goes through create
 * because the constructor is private, and both create and the setters reject null for either part.
 * The setters return a new instance and leave this one unchanged. Equality compares both parts
 * through their own eq methods, and the hash is mixed from both parts once and then cached in
 * hash.
 */
using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.expr;

namespace genrap.odl.intf.types.misc{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FuncConflict : schema.runtime.datatypes.ImmObject{
  /// <summary>
  /// Stores the values without checks, so the null checks in create, setFunc and setDescr must run
  /// first. A hash of 0 means the hash has not been computed yet.
  /// </summary>
  private FuncConflict( genrap.odl.intf.types.expr.FunctionRef func, genrap.odl.intf.types.misc.FuncConflictDescr descr ) {
    hash = 0;
    this.func = func;
    this.descr = descr;
  }
  public static genrap.odl.intf.types.misc.FuncConflict create( genrap.odl.intf.types.expr.FunctionRef func, genrap.odl.intf.types.misc.FuncConflictDescr descr ) {
    SchemaException.ensure( func != null );
    SchemaException.ensure( descr != null );
    return new genrap.odl.intf.types.misc.FuncConflict( func, descr );
  }
  public virtual genrap.odl.intf.types.expr.FunctionRef getFunc(  ) {
    return func;
  }
  public virtual genrap.odl.intf.types.misc.FuncConflictDescr getDescr(  ) {
    return descr;
  }
  /// <summary>
  /// Returns a copy that holds the new func and the current descr.
  /// </summary>
  public virtual genrap.odl.intf.types.misc.FuncConflict setFunc( genrap.odl.intf.types.expr.FunctionRef func ) {
    SchemaException.ensure( func != null );
    return new genrap.odl.intf.types.misc.FuncConflict( func, descr );
  }
  public virtual genrap.odl.intf.types.misc.FuncConflict setDescr( genrap.odl.intf.types.misc.FuncConflictDescr descr ) {
    SchemaException.ensure( descr != null );
    return new genrap.odl.intf.types.misc.FuncConflict( func, descr );
  }
  public override bool Equals( Object obj ) {
    // Any argument that is not a FuncConflict, including null, fails the 'is' test and gives
    // false.
    return obj is FuncConflict && this.eq( (FuncConflict) obj );
  }
  public virtual bool eq( FuncConflict obj ) {
    if ( obj == null ) return false;
    if ( this == obj ) return true;
    return eqFunc( this, obj ) && eqDescr( this, obj );
  }
  private static bool eqFunc( genrap.odl.intf.types.misc.FuncConflict o1, genrap.odl.intf.types.misc.FuncConflict o2 ) {
    genrap.odl.intf.types.expr.FunctionRef e1 = o1.getFunc();
    genrap.odl.intf.types.expr.FunctionRef e2 = o2.getFunc();
    // The check is null-safe, though create and the setters keep both fields non-null.
    return (e1 == null ? e2 == null : e2 != null && e1.eq(e2));
  }
  private static bool eqDescr( genrap.odl.intf.types.misc.FuncConflict o1, genrap.odl.intf.types.misc.FuncConflict o2 ) {
    genrap.odl.intf.types.misc.FuncConflictDescr e1 = o1.getDescr();
    genrap.odl.intf.types.misc.FuncConflictDescr e2 = o2.getDescr();
    return (e1 == null ? e2 == null : e2 != null && e1.eq(e2));
  }
  public override String ToString() {
    java.lang.StringBuffer jie_buffer = new java.lang.StringBuffer();
    jie_buffer.append("{");
    jie_buffer.append("func");
    jie_buffer.append("=");
    // The cast to Object makes append use the part's own ToString.
    jie_buffer.append( (Object) getFunc() );
    jie_buffer.append(", ");
    jie_buffer.append("descr");
    jie_buffer.append("=");
    jie_buffer.append( (Object) getDescr() );
    jie_buffer.append("}");
    return jie_buffer.ToString();
  }
  public override int GetHashCode() {
    // A value of 0 marks an empty cache. If the mixed value itself comes out as 0, it is replaced
    // by TYPE_HASH so the hash is not recomputed on every call.
    if ( hash == 0 ) {
      int h = TYPE_HASH;
      // Each part's hash gets its own constant offset before the xor, so func and descr do not add
      // to the hash in the same way.
      h ^= func.GetHashCode() + -606044140; 
      h ^= descr.GetHashCode() + -1609817935; 
      hash = h == 0 ? TYPE_HASH : h;
     }
    return hash;
  }
  private const int TYPE_HASH = 1449525974;
  private int hash;
  [JavaFlags(4227077)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone() {
    // The result of ObjectImpl.clone is dropped. The returned object is the shallow copy from
    // base.MemberwiseClone, which shares func, descr and the cached hash.
    ObjectImpl.clone( (Object) this );
    return base.MemberwiseClone();
  }
  private readonly genrap.odl.intf.types.expr.FunctionRef func;
  private readonly genrap.odl.intf.types.misc.FuncConflictDescr descr;
}
}
