/*
 * An immutable optional FuncError: variant 0 is the empty case with no payload, and variant 1
 * wraps one error. Both constructors are private, so callers build values through createNone or
 * createError, test them with isNone or isError, and unpack with asError. Equality and the lazily
 * cached hash both depend on the variant together with the wrapped error.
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
public class FuncErrorOpt : schema.runtime.datatypes.ImmObject{
  /// <summary>
  /// Used only for the shared none instance, so value stays null.
  /// </summary>
  private FuncErrorOpt( int variant ) {
    hash = 0;
    this.variant = variant;
    value = null;
  }
  private FuncErrorOpt( int variant, Object value ) {
    hash = 0;
    SchemaException.ensure( value != null );
    this.variant = variant;
    this.value = value;
  }
  /// <summary>
  /// The none case is a single shared instance.
  /// </summary>
  public static genrap.odl.intf.types.misc.FuncErrorOpt createNone() {
    return CONST_NONE;
  }
  public static genrap.odl.intf.types.misc.FuncErrorOpt createError( genrap.odl.intf.types.misc.FuncError value ) {
    // A null error is rejected by the constructor, so "error" always carries a value.
    return new genrap.odl.intf.types.misc.FuncErrorOpt( 1, value );
  }
  public virtual bool isNone(  ) {
    return variant == 0;
  }
  public virtual bool isError(  ) {
    return variant == 1;
  }
  public virtual genrap.odl.intf.types.misc.FuncError asError(  ) {
    // Throws when this is none; check isError first.
    SchemaException.ensure( isError() );
    return (genrap.odl.intf.types.misc.FuncError) value;
  }
  /// <summary>
  /// Neither branch does anything; the call throws only when the variant is neither 0 nor 1, which
  /// the factories never produce.
  /// </summary>
  public virtual void match(  ) {
    if ( isNone() ) ;
    else if ( isError() ) ;
    else throw ocean.common.Err.errM( this );
  }
  public virtual void matchUnpack(  ) {
    if ( isNone() ) ;
    else if ( isError() ) {
      // The result is discarded; the call exists for its variant check and its cast of the
      // payload.
      asError();
    } else throw ocean.common.Err.errM( this );
  }
  public override String ToString() {
    if ( isNone() ) return "none"; 
    // Wraps the error's own text, e.g. error(defLack) for the defLack singleton.
    if ( isError() ) return "error(" + (Object) asError() + ")"; 
    throw SchemaException.err();
  }
  public virtual bool eq( genrap.odl.intf.types.misc.FuncErrorOpt obj ) {
    if ( obj == null ) return false;
    if ( this == obj ) return true;
    // Two none values are equal; two error values are equal only if their wrapped errors are
    // Equals.
    return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
  }
  public override bool Equals( Object obj ) {
    return obj is FuncErrorOpt && this.eq( (FuncErrorOpt) obj );
  }
  public override int GetHashCode() {
    if ( hash == 0 ) {
      // Variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 = 1523 before the XOR.
      int h = variant * (variant - 79) + 1601;
      // The String test never holds here, because createError only stores a FuncError.
      if ( value != null ) h ^= value is String ? StringImpl.hashCode( (String) value ) : ObjectImpl.hashCode( value ); 
      else h ^= TYPE_HASH;
      // A computed zero becomes TYPE_HASH, since zero in hash means "not yet computed".
      hash = h == 0 ? TYPE_HASH : h;
     }
    return hash;
  }
  private static readonly genrap.odl.intf.types.misc.FuncErrorOpt CONST_NONE = new genrap.odl.intf.types.misc.FuncErrorOpt( 0);
  private const int TYPE_HASH = -869294449;
  /// <summary>
  /// This cache is not readonly, so GetHashCode can fill it on first use.
  /// </summary>
  private int hash;
  [JavaFlags(4227077)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone( (Object) this );
    return base.MemberwiseClone();
  }
  private readonly int variant;
  private readonly Object value;
}
}
