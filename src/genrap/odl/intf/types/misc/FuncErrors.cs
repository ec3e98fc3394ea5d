/*
 * Immutable map from a string key to a FuncErrorEntry, backed by an ObjectRecord that is keyed by
 * each entry's own key. put and remove return new maps. tryGet looks up one entry, getAll copies
 * the entries out in the record's iteration order, and create returns the shared EMPTY map.
 * Equality checks the sizes, then looks up each entry's key in the other map, so it does not
 * depend on order. The hash xors the entry hashes together and is cached.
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
public class FuncErrors : schema.runtime.datatypes.ImmObject{
  private FuncErrors( schema.runtime.@internal.datatypes.ObjectRecord map ) {
    hash = 0;
    this.map = map;
  }
  /// <summary>
  /// Private, so EMPTY, which create returns, is the only empty map built here.
  /// </summary>
  private FuncErrors(  ) : this( ObjectRecord.ZERO ){
  }
  [JavaFlags(25)]
  public static genrap.odl.intf.types.misc.FuncErrors create(  ) {
    return genrap.odl.intf.types.misc.FuncErrors.EMPTY;
  }
  public virtual bool eq( genrap.odl.intf.types.misc.FuncErrors obj ) {
    FuncErrors @this = this;
    if ( obj == null ) return false;
    if ( this == obj ) return true;
    // Equal sizes, plus an equal entry in obj for every key of this map, mean both maps hold the
    // same key set.
    if ( this.map.size() != obj.map.size() ) return false;
    java.util.Iterator it = this.map.iterator();
    while ( it.hasNext() ) {
      Object e_ = ((ObjectRecord.Entry) it.next()).value;
      genrap.odl.intf.types.misc.FuncErrorEntry elem = castElem( e_ );
      // The key is read from the stored entry, which is the same key put used.
      genrap.odl.intf.types.misc.FuncErrorEntry other = obj.tryGet( @this.getKey( elem ) );
      if ( other == null ) return false;
      if ( !eqElem( elem, other ) ) return false;
    }
    return true;
  }
  private static bool eqElem( genrap.odl.intf.types.misc.FuncErrorEntry o1, genrap.odl.intf.types.misc.FuncErrorEntry o2 ) {
    return (o1 == null ? o2 == null : o2 != null && o1.eq(o2));
  }
  public override bool Equals( Object obj ) {
    return obj is FuncErrors && this.eq( (FuncErrors) obj );
  }
  public virtual bool hasKey( String key ) {
    return this.map.hasField( key );
  }
  private static genrap.odl.intf.types.misc.FuncErrorEntry castElem( Object obj ) {
    return (genrap.odl.intf.types.misc.FuncErrorEntry) obj;
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorEntry tryGet( String key ) {
    // eq treats a null result as a missing key.
    return (genrap.odl.intf.types.misc.FuncErrorEntry) this.map.get( key );
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorEntry[] getAll(  ) {
    int len = this.map.size();
    if ( len < 0 ) throw new java.lang.NegativeArraySizeException();
    genrap.odl.intf.types.misc.FuncErrorEntry[] arr = new genrap.odl.intf.types.misc.FuncErrorEntry[len];
    int i = 0;
    java.util.Iterator it = this.map.iterator();
    while ( it.hasNext() ) {
      Object elem_ = ((ObjectRecord.Entry) it.next()).value;
      // Fills the slots in iteration order.
      arr[i++] = castElem( elem_ );
    }
    return arr;
  }
  public virtual int size(  ) {
    return this.map.size();
  }
  public virtual genrap.odl.intf.types.misc.FuncErrors put( genrap.odl.intf.types.misc.FuncErrorEntry elem ) {
    FuncErrors @this = this;
    // The entry is stored under its own key, so a lookup by getKey(elem) finds it.
    SchemaException.ensure( elem != null && @this.getKey( elem ) != null );
    return new genrap.odl.intf.types.misc.FuncErrors( this.map.put( @this.getKey( elem ), elem ) );
  }
  private String getKey( genrap.odl.intf.types.misc.FuncErrorEntry elem ) {
    return elem.getKey();
  }
  public virtual genrap.odl.intf.types.misc.FuncErrors remove( String key ) {
    SchemaException.ensure( key != null );
    return new genrap.odl.intf.types.misc.FuncErrors( this.map.removeKey( key ) );
  }
  public override String ToString() {
    genrap.odl.intf.types.misc.FuncErrorEntry[] all = this.getAll();
    java.lang.StringBuffer buff = new java.lang.StringBuffer();
    buff.append( "[" );
    for ( int i = 0; i < all.Length; ++i ) {
      buff.append( (Object) all[i] );
      // The separator is left out after the last entry; all.Length equals size() here because both
      // come from the same map.
      if ( i < this.size() - 1 ) {
        buff.append( ", " );
      }
    }
    buff.append( "]" );
    return buff.ToString();
  }
  public override int GetHashCode() {
    if ( hash == 0 ) {
      // Starts from 0, since hash is 0 in this branch. Because xor does not depend on order, the
      // result depends only on which entries are present.
      int h = hash;
      java.util.Iterator it = this.map.iterator();
      while ( it.hasNext() ) {
        Object entry_ = ((ObjectRecord.Entry) it.next()).value;
        h ^= entry_ is String ? StringImpl.hashCode( (String) entry_ ) : ObjectImpl.hashCode( entry_ ); 
      }
      // An empty map xors nothing and gives 0, which becomes TYPE_HASH.
      hash = h == 0 ? TYPE_HASH : h;
     }
    return hash;
  }
  /// <summary>
  /// Shared empty instance returned by create.
  /// </summary>
  public static readonly genrap.odl.intf.types.misc.FuncErrors EMPTY = new genrap.odl.intf.types.misc.FuncErrors();
  private const int TYPE_HASH = 593508207;
  private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
  private int hash;
  [JavaFlags(4227077)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone() {
    // The result of ObjectImpl.clone is dropped, and the shallow copy shares map and the cached
    // hash.
    ObjectImpl.clone( (Object) this );
    return base.MemberwiseClone();
  }
}
}
