/*
 * Immutable list of non-null strings, backed by an ObjectArray. Each edit (add, put, insert,
 * remove, move, concat) returns a new FuncErrorParams that wraps the array returned by the
 * matching ObjectArray operation. Equality and hash are handed to the array, and ToString prints
 * the items comma-separated inside brackets. EMPTY wraps ObjectArray.ZERO.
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
public class FuncErrorParams : schema.runtime.datatypes.ImmObject{
  /// <summary>
  /// Wraps the given array as it is.
  /// </summary>
  private FuncErrorParams( schema.runtime.@internal.datatypes.ObjectArray arr ) {
    this.arr = arr;
  }
  /// <summary>
  /// Public, so callers can build an empty list directly as well as use EMPTY.
  /// </summary>
  public FuncErrorParams(  ) : this( ObjectArray.ZERO ){
  }
  public virtual bool eq( genrap.odl.intf.types.misc.FuncErrorParams obj ) {
    return this.arr.Equals( obj.arr );
  }
  public override bool Equals( Object obj ) {
    return obj is FuncErrorParams && this.eq( (FuncErrorParams) obj );
  }
  public virtual int size(  ) {
    return this.arr.size();
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorParams add( String elem ) {
    // add, put and insert reject null elements, so get can cast every element to String.
    SchemaException.ensure( elem != null );
    return new genrap.odl.intf.types.misc.FuncErrorParams( this.arr.add( elem ) );
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorParams put( int i, String elem ) {
    SchemaException.ensure( elem != null );
    return new genrap.odl.intf.types.misc.FuncErrorParams( this.arr.put( i, elem ) );
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorParams insert( int pos, String elem ) {
    SchemaException.ensure( elem != null );
    return new genrap.odl.intf.types.misc.FuncErrorParams( this.arr.insert( pos, elem ) );
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorParams remove( int index ) {
    return new genrap.odl.intf.types.misc.FuncErrorParams( this.arr.remove( index ) );
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorParams move( int oldpos, int newpos ) {
    return new genrap.odl.intf.types.misc.FuncErrorParams( this.arr.move( oldpos, newpos ) );
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorParams concat( genrap.odl.intf.types.misc.FuncErrorParams obj ) {
    // Appends obj's items to this list one at a time. With [a] and [b, c], it builds [a, b] and
    // then [a, b, c], and leaves both inputs unchanged. An empty obj returns this itself.
    FuncErrorParams result = this;
    for ( int i = 0; i < obj.size(); ++i ) { 
      result = result.add( obj.get( i ) );
    }
    return result;
  }
  public virtual String get( int ix ) {
    return (String) this.arr.get( ix );
  }
  public virtual int find( String elem ) {
    return this.arr.find( elem );
  }
  public override String ToString() {
    java.lang.StringBuffer buff = new java.lang.StringBuffer();
    buff.append( "[" );
    // For [a, b] the loop writes "a", ", " and "b", which gives [a, b]; an empty list gives [].
    for ( int i = 0; i < this.size(); ++i ) {
      buff.append( this.get( i ) );
      if ( i < this.size() - 1 ) {
        buff.append( ", " );
      }
    }
    buff.append( "]" );
    return buff.ToString();
  }
  public override int GetHashCode() {
    // Nothing is cached here; each call asks the array.
    return this.arr.GetHashCode();
  }
  public static readonly genrap.odl.intf.types.misc.FuncErrorParams EMPTY = new genrap.odl.intf.types.misc.FuncErrorParams();
  [JavaFlags(4227077)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone( (Object) this );
    return base.MemberwiseClone();
  }
  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
}
}
