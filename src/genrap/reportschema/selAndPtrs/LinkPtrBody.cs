/*
 * An immutable value with two cases: repository, which holds a GeneralExprPtr, or external, which
 * holds an InnerExprPtr. The private constructor stores a variant tag (0 or 1) together with a
 * payload that must not be null, and the factories choose the tag. The is/as pairs read the tag
 * back, and each as method checks it before casting. Equality, hashing and text output all branch
 * on the same tag.
 */
namespace genrap.reportschema.selAndPtrs
{

using System;
using ocean.common;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LinkPtrBody : ImmObject
{
  private const int TYPE_HASH = (-623592394);
  /// <summary>
  /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
  /// </summary>
  private int hash;
  /// <summary>
  /// Case tag: 0 for repository, 1 for external. Only the factories below set it.
  /// </summary>
  private readonly int variant;
  private readonly Object value;


    /* Constructor */
    private LinkPtrBody(int variant, Object value)
    {this.hash = 0;
      // Both cases carry a payload, so a null value fails here before the object exists.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }


  /////////////////////////// Constructors //////////////////////////////////////

  /** Constructor called repository */
  public static LinkPtrBody createRepository(GeneralExprPtr value)
  {
      return new LinkPtrBody( 0, value );
  }

  /** Constructor called external */
  public static LinkPtrBody createExternal(InnerExprPtr value)
  {
      return new LinkPtrBody( 1, value );
  }

  /** Constructor defined by a casus, called repository */
  public static LinkPtrBody mkRepository(int idx, InnerExprPtr innerExprPtr)
  {
      // Builds the GeneralExprPtr from idx and innerExprPtr first, then wraps it as the repository
      // case.
      return createRepository( GeneralExprPtr.create( idx, innerExprPtr ) );
  }



  ///////////////////// Methods /////////////////
  /** A predicate for a casus repository */
  public virtual bool isRepository(){
  return (variant == 0);
  }

  /** Destructor for a casus repository */
  public virtual GeneralExprPtr asRepository(){
    // Fails on the wrong case instead of returning a miscast payload.
    SchemaException.ensure(isRepository());
     return (GeneralExprPtr)value;
  }

  /** A predicate for a casus external */
  public virtual bool isExternal(){
  return (variant == 1);
  }

  /** Destructor for a casus external */
  public virtual InnerExprPtr asExternal(){
    SchemaException.ensure(isExternal());
     return (InnerExprPtr)value;
  }

  /** Pattern match */
  public virtual void match(){
    if (isRepository()) {
      // do nothing
    } else if (isExternal()) {
      // do nothing
    } else {
      throw Err.errM(this);
    }
  }

   /** Combination of pattern match and casus computations. All Instance variables must be evaluated! */
  public virtual void matchUnpack(){
    // Calling each destructor runs its tag check and cast; the results are discarded.
    if (isRepository()) {
      asRepository();
    } else if (isExternal()) {
      asExternal();
    } else {
      throw Err.errM(this);
    }
  }

  /** Output in conventional notation */
  public override String ToString(){
    if ( isRepository() ) {
        return "repository(" + asRepository() + ")";
    } else if ( isExternal() ) {
        return "external(" + asExternal() + ")";
    } else {
        throw SchemaException.err(); // never reached
    }
  }

  //Equals
  public virtual bool eq( LinkPtrBody obj ){
    if ( obj == null ) {
        return false;
    } else if ( this == obj ) {
        // Requires the same variant and Equals on the payloads; identical references already
        // returned true above.
        return true;
    } else if ( variant == obj.variant &&
          ( value == null ? obj.value == null : obj.value != null && value.Equals( obj.value ) )
        ) {
        return true;
    } else {
        return false;
    }
  }

  public override bool Equals( Object obj ){
    return (obj is LinkPtrBody) && eq( (LinkPtrBody) obj );
  }

  public override int GetHashCode(){
    if ( hash == 0 ) {
        // The seed comes from the tag: variant 0 gives 0*(-79)+1601 = 1601, and variant 1 gives
        // 1*(-78)+1601 = 1523.
        int hash = ( variant*(variant - 79) + 1601 );
        if ( value != null ) {
            hash ^= ( value is String ? StringImpl.hashCode( (String) value ) : ObjectImpl.hashCode( value ) );
        } else {
            hash ^= TYPE_HASH;
        }
        // A computed 0 is replaced by TYPE_HASH so the cache check above does not recompute on
        // every call.
        this.hash = ( hash == 0 ? TYPE_HASH : hash );
    }
    return this.hash;
  }
  [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone()
  {
    // The result of ObjectImpl.clone is not used; the returned copy is the shallow memberwise
    // copy, which shares the payload and the cached hash.
    ObjectImpl.clone( this );
    return base.MemberwiseClone();
  }

}
}
