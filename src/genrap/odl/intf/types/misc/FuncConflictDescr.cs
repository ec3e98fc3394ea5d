/*
 * Tagged union of eight conflict kinds, coded by the int variant from 0 to 7. Seven kinds carry no
 * data and are shared singletons returned by their createX factories. Only retTableConflict
 * (variant 7) carries a payload: a non-null AttrsPKConflict in value, built by
 * createRetTableConflict or mkRetTableConflict. The isX tests read the tag, and asRetTableConflict
 * unwraps the payload after checking the tag. match, matchUnpack and ToString test the variants in
 * order and fail on an unknown tag, while equality and the cached hash use both tag and payload.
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


namespace genrap.odl.intf.types.misc{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FuncConflictDescr : schema.runtime.datatypes.ImmObject{
  /// <summary>
  /// Used only for the payload-free singletons, so value is null for them.
  /// </summary>
  private FuncConflictDescr( int variant ) {
    hash = 0;
    this.variant = variant;
    value = null;
  }
  /// <summary>
  /// Rejects a null payload, so a variant 7 instance always has a value.
  /// </summary>
  private FuncConflictDescr( int variant, Object value ) {
    hash = 0;
    SchemaException.ensure( value != null );
    this.variant = variant;
    this.value = value;
  }
  /// <summary>
  /// Every call returns the same shared instance, so two newFunc results are the same reference.
  /// </summary>
  public static genrap.odl.intf.types.misc.FuncConflictDescr createNewFunc() {
    return CONST_NEWFUNC;
  }
  public static genrap.odl.intf.types.misc.FuncConflictDescr createNewFuncAndRetTable() {
    return CONST_NEWFUNCANDRETTABLE;
  }
  public static genrap.odl.intf.types.misc.FuncConflictDescr createEntExists() {
    return CONST_ENTEXISTS;
  }
  public static genrap.odl.intf.types.misc.FuncConflictDescr createParamConflict() {
    return CONST_PARAMCONFLICT;
  }
  public static genrap.odl.intf.types.misc.FuncConflictDescr createKindConflict() {
    return CONST_KINDCONFLICT;
  }
  public static genrap.odl.intf.types.misc.FuncConflictDescr createRetConflict() {
    return CONST_RETCONFLICT;
  }
  public static genrap.odl.intf.types.misc.FuncConflictDescr createNewTableRet() {
    return CONST_NEWTABLERET;
  }
  /// <summary>
  /// Builds a new instance on each call. Two results with equal payloads are equal by eq, though
  /// they are not the same reference.
  /// </summary>
  public static genrap.odl.intf.types.misc.FuncConflictDescr createRetTableConflict( genrap.odl.intf.types.misc.AttrsPKConflict value ) {
    return new genrap.odl.intf.types.misc.FuncConflictDescr( 7, value );
  }
  /// <summary>
  /// Builds the AttrsPKConflict from the three arguments first, then wraps it as variant 7.
  /// </summary>
  public static genrap.odl.intf.types.misc.FuncConflictDescr mkRetTableConflict( genrap.odl.intf.types.misc.AttrRefs newAttrs, genrap.odl.intf.types.misc.AttrRefs conflictAttrs, bool pkConflict ) {
    return createRetTableConflict( genrap.odl.intf.types.misc.AttrsPKConflict.create( newAttrs, conflictAttrs, pkConflict ) );
  }
  public virtual bool isNewFunc(  ) {
    return variant == 0;
  }
  public virtual bool isNewFuncAndRetTable(  ) {
    return variant == 1;
  }
  public virtual bool isEntExists(  ) {
    return variant == 2;
  }
  public virtual bool isParamConflict(  ) {
    return variant == 3;
  }
  public virtual bool isKindConflict(  ) {
    return variant == 4;
  }
  public virtual bool isRetConflict(  ) {
    return variant == 5;
  }
  public virtual bool isNewTableRet(  ) {
    return variant == 6;
  }
  public virtual bool isRetTableConflict(  ) {
    return variant == 7;
  }
  public virtual genrap.odl.intf.types.misc.AttrsPKConflict asRetTableConflict(  ) {
    // Throws SchemaException for any other variant, before the cast can run.
    SchemaException.ensure( isRetTableConflict() );
    return (genrap.odl.intf.types.misc.AttrsPKConflict) value;
  }
  public virtual void match(  ) {
    // Does nothing for the eight known tags and throws via Err.errM for any other tag. The
    // factories only ever produce tags 0 to 7.
    if ( isNewFunc() ) ;
    else if ( isNewFuncAndRetTable() ) ;
    else if ( isEntExists() ) ;
    else if ( isParamConflict() ) ;
    else if ( isKindConflict() ) ;
    else if ( isRetConflict() ) ;
    else if ( isNewTableRet() ) ;
    else if ( isRetTableConflict() ) ;
    else throw ocean.common.Err.errM( this );
  }
  /// <summary>
  /// Works like match, but for variant 7 it also calls asRetTableConflict, which checks the tag
  /// again and casts the payload. The result of that call is dropped.
  /// </summary>
  public virtual void matchUnpack(  ) {
    if ( isNewFunc() ) ;
    else if ( isNewFuncAndRetTable() ) ;
    else if ( isEntExists() ) ;
    else if ( isParamConflict() ) ;
    else if ( isKindConflict() ) ;
    else if ( isRetConflict() ) ;
    else if ( isNewTableRet() ) ;
    else if ( isRetTableConflict() ) {
      asRetTableConflict();
    } else throw ocean.common.Err.errM( this );
  }
  public override String ToString() {
    if ( isNewFunc() ) return "newFunc"; 
    if ( isNewFuncAndRetTable() ) return "newFuncAndRetTable"; 
    if ( isEntExists() ) return "entExists"; 
    if ( isParamConflict() ) return "paramConflict"; 
    if ( isKindConflict() ) return "kindConflict"; 
    if ( isRetConflict() ) return "retConflict"; 
    if ( isNewTableRet() ) return "newTableRet"; 
    // Only variant 7 prints its payload, in parentheses after the kind name.
    if ( isRetTableConflict() ) return "retTableConflict(" + (Object) asRetTableConflict() + ")"; 
    // Reached only for a tag outside 0 to 7.
    throw SchemaException.err();
  }
  public virtual bool eq( genrap.odl.intf.types.misc.FuncConflictDescr obj ) {
    if ( obj == null ) return false;
    if ( this == obj ) return true;
    // The tags must match first, then the payloads are compared with Equals. Two null payloads, as
    // in every payload-free variant, count as equal.
    return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
  }
  public override bool Equals( Object obj ) {
    return obj is FuncConflictDescr && this.eq( (FuncConflictDescr) obj );
  }
  public override int GetHashCode() {
    if ( hash == 0 ) {
      // The seed comes from the tag: variant 0 gives 0*(-79)+1601 = 1601, and variant 7 gives
      // 7*(-72)+1601 = 1097.
      int h = variant * (variant - 79) + 1601;
      // Variants with a payload mix in the payload's hash, and payload-free variants mix in
      // TYPE_HASH instead. A result of 0 is replaced by TYPE_HASH so the cache still works.
      if ( value != null ) h ^= value is String ? StringImpl.hashCode( (String) value ) : ObjectImpl.hashCode( value ); 
      else h ^= TYPE_HASH;
      hash = h == 0 ? TYPE_HASH : h;
     }
    return hash;
  }
  /// <summary>
  /// These are created once when the type loads. Variant 7 has no constant because it needs a
  /// payload.
  /// </summary>
  private static readonly genrap.odl.intf.types.misc.FuncConflictDescr CONST_NEWFUNC = new genrap.odl.intf.types.misc.FuncConflictDescr( 0);
  private static readonly genrap.odl.intf.types.misc.FuncConflictDescr CONST_NEWFUNCANDRETTABLE = new genrap.odl.intf.types.misc.FuncConflictDescr( 1);
  private static readonly genrap.odl.intf.types.misc.FuncConflictDescr CONST_ENTEXISTS = new genrap.odl.intf.types.misc.FuncConflictDescr( 2);
  private static readonly genrap.odl.intf.types.misc.FuncConflictDescr CONST_PARAMCONFLICT = new genrap.odl.intf.types.misc.FuncConflictDescr( 3);
  private static readonly genrap.odl.intf.types.misc.FuncConflictDescr CONST_KINDCONFLICT = new genrap.odl.intf.types.misc.FuncConflictDescr( 4);
  private static readonly genrap.odl.intf.types.misc.FuncConflictDescr CONST_RETCONFLICT = new genrap.odl.intf.types.misc.FuncConflictDescr( 5);
  private static readonly genrap.odl.intf.types.misc.FuncConflictDescr CONST_NEWTABLERET = new genrap.odl.intf.types.misc.FuncConflictDescr( 6);
  private const int TYPE_HASH = -1809434933;
  private int hash;
  [JavaFlags(4227077)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone() {
    // The result of ObjectImpl.clone is dropped, and the shallow copy from base shares variant,
    // value and the cached hash.
    ObjectImpl.clone( (Object) this );
    return base.MemberwiseClone();
  }
  private readonly int variant;
  private readonly Object value;
}
}
