/*
 * A caret pointer with two cases: emptyContent (variant 0), which holds a boolean, or inside
 * (variant 1), which holds an RSCaretInsidePtr built from a position and an element pointer. Both
 * cases keep their payload in one non-null object field, so the boolean is boxed on the way in and
 * unboxed by asEmptyContent. The case tests read the tag, and the destructors check it before
 * casting. eq, GetHashCode and ToString dispatch on the tag, and there are no shared constants
 * because every case has a payload.
 */
namespace genrap.reportschema.selAndPtrs
{

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using System;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaretPtr : ImmObject
{
  private const int TYPE_HASH = 1429151180;
  private int hash;
  private readonly int variant;
  private readonly Object value;


    /* Constructor */
    private RSCaretPtr(int variant, Object value)
    {this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }


  ///////////////////////// Constructors  /////////////////////////////

  /** Constructor called emptyContent */
  public static RSCaretPtr createEmptyContent(bool value)
  {
    // Boxes the flag in java.lang.Boolean so it fits the object payload and passes the non-null
    // check. Each call makes a new box, so comparing two such pointers goes through the payload's
    // Equals.
    return new RSCaretPtr(0, new java.lang.Boolean(value));
  }

  /** Constructor called inside */
  public static RSCaretPtr createInside(RSCaretInsidePtr value)
  {
    return new RSCaretPtr( 1, (Object) value );
  }

  /** Constructor defined by a casus, called inside */
  public static RSCaretPtr mkInside(int pos, RSCaretElemPtr elemPtr)
  {
      // RSCaretInsidePtr.create rejects a null elemPtr before the outer wrap.
      return createInside( RSCaretInsidePtr.create( pos, elemPtr ) );
  }


  ////////////// Methods  ////////////

  /** A predicate for a casus emptyContent */
  public virtual bool isEmptyContent(){
  return (variant == 0);
  }

  /** Destructor for a casus emptyContent */
  public virtual bool asEmptyContent(){
    SchemaException.ensure(isEmptyContent());
     // Unboxes the stored Boolean; the tag check above guarantees the cast.
     return ((java.lang.Boolean)value).booleanValue();
  }

  /** A predicate for a casus inside */
  public virtual bool isInside(){
  return (variant == 1);
  }

  /** Destructor for a casus inside */
  public virtual RSCaretInsidePtr asInside(){
    SchemaException.ensure(isInside());
     return (RSCaretInsidePtr)value;
  }

  /** Pattern match */
  public virtual void match(){
    if (isEmptyContent()) {
      // do nothing
    } else if (isInside()) {
      // do nothing
    } else {
      throw Err.errM(this);
    }
  }

   /** Combination of pattern match and casus computations. All Instance variables must be evaluated! */
  public virtual void matchUnpack(){
    if (isEmptyContent()) {
      // Both destructors run their check and cast, and their results are discarded.
      asEmptyContent();
    } else if (isInside()) {
      asInside();
    } else {
      throw Err.errM(this);
    }
  }


  /** Output in conventional notation */
  public override String ToString(){
    if ( isEmptyContent() ) {
        // Produces emptyContent(true) or emptyContent(false).
        return new java.lang.StringBuffer().append("emptyContent(").append(asEmptyContent()).append(")").ToString();
    } else if ( isInside() ) {
        // Nests the payload's text, for example inside({pos=0, elemPtr=beforeElem}).
        return "inside(" + asInside() + ")";
    } else {
        throw SchemaException.err(); // never reached
    }
  }
  
    //Equals
  public virtual bool eq( RSCaretPtr obj ){
    if ( obj == null ) {
        return false;
    } else if ( this == obj ) {
        return true;
    } else if ( variant == obj.variant &&
          ( value == null ? obj.value == null : obj.value != null && value.Equals( obj.value ) )
        ) {
        // Tags match and the payloads are equal by Equals. Since every case carries a payload, the
        // null branch is not reached through the factories.
        return true;
    } else {
        return false;
    }
  }

  public override bool Equals( Object obj ){
    return (obj is RSCaretPtr) && eq( (RSCaretPtr) obj );
  }

  public override int GetHashCode(){
    if ( hash == 0 ) {
        // The seed is 1601 for emptyContent and 1523 for inside, then it is XORed with the
        // payload's hash from ObjectImpl.hashCode.
        int hash = ( variant*(variant - 79) + 1601 );
        if ( value != null ) {
            hash ^= ( value is String ? StringImpl.hashCode( (String) value ) : ObjectImpl.hashCode( value ) );
        } else {
            hash ^= TYPE_HASH;
        }
        // Zero becomes TYPE_HASH, since 0 means not yet computed.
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
