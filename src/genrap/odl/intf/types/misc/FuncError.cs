/*
 * Tagged union of five function error kinds, coded by variant from 0 to 4. mappLack, defLack,
 * inconsistentDefMapp and wrongReturnType are shared singletons with no payload. wrongParams
 * (variant 3) carries a non-null FuncErrorParams and is made fresh by createWrongParams. The tag
 * tests, the checked asWrongParams unwrap, match, matchUnpack and ToString all go through the
 * variant number, and equality and the cached hash use tag and payload together.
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
public class FuncError : schema.runtime.datatypes.ImmObject{
  private FuncError( int variant ) {
    hash = 0;
    this.variant = variant;
    value = null;
  }
  /// <summary>
  /// Only createWrongParams uses this constructor, passing 3, and a null list is rejected here.
  /// </summary>
  private FuncError( int variant, Object value ) {
    hash = 0;
    SchemaException.ensure( value != null );
    this.variant = variant;
    this.value = value;
  }
  public static genrap.odl.intf.types.misc.FuncError createMappLack() {
    return CONST_MAPPLACK;
  }
  public static genrap.odl.intf.types.misc.FuncError createDefLack() {
    return CONST_DEFLACK;
  }
  public static genrap.odl.intf.types.misc.FuncError createInconsistentDefMapp() {
    return CONST_INCONSISTENTDEFMAPP;
  }
  public static genrap.odl.intf.types.misc.FuncError createWrongParams( genrap.odl.intf.types.misc.FuncErrorParams value ) {
    // Makes a new instance on each call. Whether two wrongParams results are equal depends on
    // FuncErrorParams.Equals, which compares the underlying arrays.
    return new genrap.odl.intf.types.misc.FuncError( 3, value );
  }
  public static genrap.odl.intf.types.misc.FuncError createWrongReturnType() {
    return CONST_WRONGRETURNTYPE;
  }
  public virtual bool isMappLack(  ) {
    return variant == 0;
  }
  public virtual bool isDefLack(  ) {
    return variant == 1;
  }
  public virtual bool isInconsistentDefMapp(  ) {
    return variant == 2;
  }
  public virtual bool isWrongParams(  ) {
    return variant == 3;
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorParams asWrongParams(  ) {
    // Throws SchemaException for any other variant instead of returning null.
    SchemaException.ensure( isWrongParams() );
    return (genrap.odl.intf.types.misc.FuncErrorParams) value;
  }
  public virtual bool isWrongReturnType(  ) {
    return variant == 4;
  }
  public virtual void match(  ) {
    if ( isMappLack() ) ;
    else if ( isDefLack() ) ;
    else if ( isInconsistentDefMapp() ) ;
    else if ( isWrongParams() ) ;
    else if ( isWrongReturnType() ) ;
    else throw ocean.common.Err.errM( this );
  }
  /// <summary>
  /// Only variant 3 unpacks its payload, through asWrongParams. The other known tags pass through,
  /// and unknown tags throw.
  /// </summary>
  public virtual void matchUnpack(  ) {
    if ( isMappLack() ) ;
    else if ( isDefLack() ) ;
    else if ( isInconsistentDefMapp() ) ;
    else if ( isWrongParams() ) {
      asWrongParams();
    } else if ( isWrongReturnType() ) ;
    else throw ocean.common.Err.errM( this );
  }
  public override String ToString() {
    if ( isMappLack() ) return "mappLack"; 
    if ( isDefLack() ) return "defLack"; 
    if ( isInconsistentDefMapp() ) return "inconsistentDefMapp"; 
    // For example, a wrongParams holding "a" and "b" prints as wrongParams([a, b]).
    if ( isWrongParams() ) return "wrongParams(" + (Object) asWrongParams() + ")"; 
    if ( isWrongReturnType() ) return "wrongReturnType"; 
    throw SchemaException.err();
  }
  public virtual bool eq( genrap.odl.intf.types.misc.FuncError obj ) {
    if ( obj == null ) return false;
    if ( this == obj ) return true;
    // Payload-free tags are equal when the tags match, because both values are null.
    return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
  }
  public override bool Equals( Object obj ) {
    return obj is FuncError && this.eq( (FuncError) obj );
  }
  public override int GetHashCode() {
    if ( hash == 0 ) {
      // Uses the same mixing as FuncConflictDescr: variant 3 gives 3*(-76)+1601 = 1373 before the
      // payload hash is xored in. A result of 0 becomes TYPE_HASH so the cache stays valid.
      int h = variant * (variant - 79) + 1601;
      if ( value != null ) h ^= value is String ? StringImpl.hashCode( (String) value ) : ObjectImpl.hashCode( value ); 
      else h ^= TYPE_HASH;
      hash = h == 0 ? TYPE_HASH : h;
     }
    return hash;
  }
  private static readonly genrap.odl.intf.types.misc.FuncError CONST_MAPPLACK = new genrap.odl.intf.types.misc.FuncError( 0);
  private static readonly genrap.odl.intf.types.misc.FuncError CONST_DEFLACK = new genrap.odl.intf.types.misc.FuncError( 1);
  private static readonly genrap.odl.intf.types.misc.FuncError CONST_INCONSISTENTDEFMAPP = new genrap.odl.intf.types.misc.FuncError( 2);
  /// <summary>
  /// Variant 3 has no constant because its instances need a payload.
  /// </summary>
  private static readonly genrap.odl.intf.types.misc.FuncError CONST_WRONGRETURNTYPE = new genrap.odl.intf.types.misc.FuncError( 4);
  private const int TYPE_HASH = 1820260740;
  private int hash;
  [JavaFlags(4227077)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone() {
    // The result of ObjectImpl.clone is dropped, and the copy from base shares all fields.
    ObjectImpl.clone( (Object) this );
    return base.MemberwiseClone();
  }
  private readonly int variant;
  private readonly Object value;
}
}
