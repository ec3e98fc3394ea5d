/*
 * A caret position within a par, with two cases: parEnd (variant 0, no payload) or inside (variant
 * 1, carrying an RSCaretElemPar). parEnd is one shared instance returned by createParEnd.
 * createInside and mkInside build new instances whose payload must be non-null. The is methods
 * test the tag, asInside checks it before casting, and equality, hashing and ToString all branch
 * on it.
 */
namespace genrap.reportschema.selAndPtrs
{

using java = com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using System;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaretParPtr : ImmObject
{
  private const int TYPE_HASH = (-185468177);
  private int hash;
  /// <summary>
  /// Every createParEnd call returns this instance, so eq matches two parEnd values by reference.
  /// </summary>
  private static readonly RSCaretParPtr CONST_PAREND = new RSCaretParPtr( 0 );
  private readonly int variant;
  private readonly Object value;


    /* Constructor */
    private RSCaretParPtr(int variant)
    {this.hash = 0;
      
      this.variant = variant;
      // Only parEnd uses this constructor; eq and GetHashCode handle its null value.
      this.value = null;
    }
    /* Constructor */
    private RSCaretParPtr(int variant, Object value)
    {this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }


  ///////////////////////// Constructors  /////////////////////////////

  
   /** Constructor called parEnd */
  public static RSCaretParPtr createParEnd()
  {
      return CONST_PAREND;
  }

  /** Constructor called inside */
  public static RSCaretParPtr createInside(RSCaretElemPar value)
  {
    return new RSCaretParPtr( 1, (Object) value );
  }

  /** Constructor defined by a casus, called inside */
  public static RSCaretParPtr mkInside(int parPos, RSParElemPtr parElemPtr)
  {
      // RSCaretElemPar.create rejects a null parElemPtr, so that failure happens before the value
      // is wrapped.
      return createInside( RSCaretElemPar.create( parPos, parElemPtr ) );
  }



  ////////////// Methods  ////////////

  /** A predicate for a casus parEnd */
  public virtual bool isParEnd(){
  return (variant == 0);
  }

  /** A predicate for a casus inside */
  public virtual bool isInside(){
  return (variant == 1);
  }

  /** Destructor for a casus inside */
  public virtual RSCaretElemPar asInside(){
    // Calling this on parEnd fails here rather than returning null.
    SchemaException.ensure(isInside());
     return (RSCaretElemPar)value;
  }

  /** Pattern match */
  public virtual void match(){
    if (isParEnd()) {
      // do nothing
    } else if (isInside()) {
      // do nothing
    } else {
      throw Err.errM(this);
    }
  }

   /** Combination of pattern match and casus computations. All Instance variables must be evaluated! */
  public virtual void matchUnpack(){
    if (isParEnd()) {
      // do nothing
    } else if (isInside()) {
      // Runs asInside's check and cast and discards the result; parEnd has no payload to unpack.
      asInside();
    } else {
      throw Err.errM(this);
    }
  }

  /** Output in conventional notation */
  public override String ToString(){
    if ( isParEnd() ) {
        return "parEnd";
    } else if ( isInside() ) {
        // Nests the payload's text, for example inside({parPos=0, parElemPtr=...}).
        return "inside(" + asInside() + ")";
    } else {
        throw SchemaException.err(); // never reached
    }
  }
  
    //Equals
  public virtual bool eq( RSCaretParPtr obj ){
    if ( obj == null ) {
        return false;
    } else if ( this == obj ) {
        return true;
    } else if ( variant == obj.variant &&
          ( value == null ? obj.value == null : obj.value != null && value.Equals( obj.value ) )
        ) {
        // Reached when the tags match and the payloads are either both null (parEnd) or equal by
        // Equals (inside).
        return true;
    } else {
        return false;
    }
  }

  public override bool Equals( Object obj ){
    return (obj is RSCaretParPtr) && eq( (RSCaretParPtr) obj );
  }

  public override int GetHashCode(){
    if ( hash == 0 ) {
        // The seed is 1601 for parEnd and 1523 for inside; parEnd then XORs in TYPE_HASH because
        // it has no payload.
        int hash = ( variant*(variant - 79) + 1601 );
        if ( value != null ) {
            hash ^= ( value is String ? StringImpl.hashCode( (String) value ) : ObjectImpl.hashCode( value ) );
        } else {
            hash ^= TYPE_HASH;
        }
        // Zero is replaced by TYPE_HASH, since 0 marks the cache as empty.
        this.hash = ( hash == 0 ? TYPE_HASH : hash );
    }
    return this.hash;
  }
  [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone()
  {
    ObjectImpl.clone( this );
    return base.MemberwiseClone();
  }
}
}
