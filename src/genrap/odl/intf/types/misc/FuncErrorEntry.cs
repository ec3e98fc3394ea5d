/*
 * Immutable record that pairs a non-null String key with a non-null FuncError. It is built only
 * through create, and setKey and setError return replacements instead of changing it. FuncErrors
 * stores these entries under their own key. Equality compares the key by string equality and the
 * error by FuncError.eq, and the hash is cached.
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
public class FuncErrorEntry : schema.runtime.datatypes.ImmObject{
  /// <summary>
  /// No checks are made here; create and the setters check both arguments first.
  /// </summary>
  private FuncErrorEntry( String key, genrap.odl.intf.types.misc.FuncError error ) {
    hash = 0;
    this.key = key;
    this.error = error;
  }
  public static genrap.odl.intf.types.misc.FuncErrorEntry create( String key, genrap.odl.intf.types.misc.FuncError error ) {
    SchemaException.ensure( key != null );
    SchemaException.ensure( error != null );
    return new genrap.odl.intf.types.misc.FuncErrorEntry( key, error );
  }
  public virtual String getKey(  ) {
    return key;
  }
  public virtual genrap.odl.intf.types.misc.FuncError getError(  ) {
    return error;
  }
  /// <summary>
  /// Returns a new entry; the old entry keeps its key.
  /// </summary>
  public virtual genrap.odl.intf.types.misc.FuncErrorEntry setKey( String key ) {
    SchemaException.ensure( key != null );
    return new genrap.odl.intf.types.misc.FuncErrorEntry( key, error );
  }
  public virtual genrap.odl.intf.types.misc.FuncErrorEntry setError( genrap.odl.intf.types.misc.FuncError error ) {
    SchemaException.ensure( error != null );
    return new genrap.odl.intf.types.misc.FuncErrorEntry( key, error );
  }
  public override bool Equals( Object obj ) {
    return obj is FuncErrorEntry && this.eq( (FuncErrorEntry) obj );
  }
  public virtual bool eq( genrap.odl.intf.types.misc.FuncErrorEntry obj ) {
    if ( obj == null ) return false;
    if ( this == obj ) return true;
    return eqKey( this, obj ) && eqError( this, obj );
  }
  private static bool eqKey( genrap.odl.intf.types.misc.FuncErrorEntry o1, genrap.odl.intf.types.misc.FuncErrorEntry o2 ) {
    String e1 = o1.getKey();
    String e2 = o2.getKey();
    // C# String.Equals on two strings compares them ordinally and is case-sensitive.
    return (e1 == null ? e2 == null : e2 != null && e1.Equals(e2));
  }
  private static bool eqError( genrap.odl.intf.types.misc.FuncErrorEntry o1, genrap.odl.intf.types.misc.FuncErrorEntry o2 ) {
    genrap.odl.intf.types.misc.FuncError e1 = o1.getError();
    genrap.odl.intf.types.misc.FuncError e2 = o2.getError();
    return (e1 == null ? e2 == null : e2 != null && e1.eq(e2));
  }
  public override String ToString() {
    java.lang.StringBuffer jie_buffer = new java.lang.StringBuffer();
    jie_buffer.append("{");
    jie_buffer.append("key");
    jie_buffer.append("=");
    // The key is appended as raw text, so key "k" with a defLack error prints as {key=k,
    // error=defLack}.
    jie_buffer.append( getKey() );
    jie_buffer.append(", ");
    jie_buffer.append("error");
    jie_buffer.append("=");
    jie_buffer.append( (Object) getError() );
    jie_buffer.append("}");
    return jie_buffer.ToString();
  }
  public override int GetHashCode() {
    if ( hash == 0 ) {
      int h = TYPE_HASH;
      // The key is hashed with StringImpl.hashCode, as the String payloads in the variant types
      // are.
      h ^= StringImpl.hashCode(key) + 1227380495; 
      h ^= error.GetHashCode() + -1608507720; 
      // A result of 0 becomes TYPE_HASH, because 0 marks the cache as empty.
      hash = h == 0 ? TYPE_HASH : h;
     }
    return hash;
  }
  private const int TYPE_HASH = 2117366094;
  private int hash;
  [JavaFlags(4227077)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone() {
    // The result of ObjectImpl.clone is dropped, and the shallow copy shares key, error and the
    // cached hash.
    ObjectImpl.clone( (Object) this );
    return base.MemberwiseClone();
  }
  private readonly String key;
  private readonly genrap.odl.intf.types.misc.FuncError error;
}
}
