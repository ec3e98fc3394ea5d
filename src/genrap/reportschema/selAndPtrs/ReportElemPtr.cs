/*
 * A pointer to a part of a report, with three cases: mainContent (variant 0, no payload), footer
 * (variant 1) or header (variant 2), the last two each carrying a HeadersPtr. mainContent is one
 * shared instance. createFooter and createHeader build new instances and require a non-null
 * payload. Footer and header hold the same payload type, so only the variant tag tells them apart,
 * and every test, destructor and comparison reads that tag.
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
public class ReportElemPtr : ImmObject
{
  private const int TYPE_HASH = (-1752055573);
  private int hash;
  /// <summary>
  /// Returned by every createMainContent call, so two mainContent values are the same reference.
  /// </summary>
  private static readonly ReportElemPtr CONST_MAINCONTENT = new ReportElemPtr( 0 );
  private readonly int variant;
  private readonly Object value;


    /* Constructor */
    private ReportElemPtr(int variant)
    {this.hash = 0;
      
      this.variant = variant;
      // mainContent carries nothing; eq and GetHashCode treat its null value as a valid case.
      this.value = null;
    }
    /* Constructor */
    private ReportElemPtr(int variant, Object value)
    {this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }


  ///////////////////////// Constructors  /////////////////////////////

  
   /** Constructor called mainContent */
  public static ReportElemPtr createMainContent()
  {
      return CONST_MAINCONTENT;
  }

  /** Constructor called footer */
  public static ReportElemPtr createFooter(HeadersPtr value)
  {
    // Takes the same payload type as createHeader; tag 1 is what makes this a footer.
    return new ReportElemPtr( 1, (Object) value );
  }

  /** Constructor called header */
  public static ReportElemPtr createHeader(HeadersPtr value)
  {
    return new ReportElemPtr( 2, (Object) value );
  }



  ////////////// Methods  ////////////

  /** A predicate for a casus mainContent */
  public virtual bool isMainContent(){
  return (variant == 0);
  }

  /** A predicate for a casus footer */
  public virtual bool isFooter(){
  return (variant == 1);
  }

  /** Destructor for a casus footer */
  public virtual HeadersPtr asFooter(){
    // Fails for header or mainContent, even though a header also holds a HeadersPtr.
    SchemaException.ensure(isFooter());
     return (HeadersPtr)value;
  }

  /** A predicate for a casus header */
  public virtual bool isHeader(){
  return (variant == 2);
  }

  /** Destructor for a casus header */
  public virtual HeadersPtr asHeader(){
    SchemaException.ensure(isHeader());
     return (HeadersPtr)value;
  }

  /** Pattern match */
  public virtual void match(){
    if (isMainContent()) {
      // do nothing
    } else if (isFooter()) {
      // do nothing
    } else if (isHeader()) {
      // do nothing
    } else {
      throw Err.errM(this);
    }
  }

   /** Combination of pattern match and casus computations. All Instance variables must be evaluated! */
  public virtual void matchUnpack(){
    // mainContent has no payload; footer and header run their destructor's check and cast, and the
    // results are discarded.
    if (isMainContent()) {
      // do nothing
    } else if (isFooter()) {
      asFooter();
    } else if (isHeader()) {
      asHeader();
    } else {
      throw Err.errM(this);
    }
  }

  /** Output in conventional notation */
  public override String ToString(){
    if ( isMainContent() ) {
        return "mainContent";
    } else if ( isFooter() ) {
        return "footer(" + asFooter() + ")";
    } else if ( isHeader() ) {
        // Produces output like header(...), with the HeadersPtr's own text inside.
        return "header(" + asHeader() + ")";
    } else {
        throw SchemaException.err(); // never reached
    }
  }
  
    //Equals
  public virtual bool eq( ReportElemPtr obj ){
    if ( obj == null ) {
        return false;
    } else if ( this == obj ) {
        return true;
    } else if ( variant == obj.variant &&
          ( value == null ? obj.value == null : obj.value != null && value.Equals( obj.value ) )
        ) {
        // A footer and a header with equal HeadersPtr payloads still differ here, because their
        // variants differ.
        return true;
    } else {
        return false;
    }
  }

  public override bool Equals( Object obj ){
    return (obj is ReportElemPtr) && eq( (ReportElemPtr) obj );
  }

  public override int GetHashCode(){
    if ( hash == 0 ) {
        // The seeds are 1601 for mainContent, 1523 for footer and 1447 for header, so footer and
        // header values with equal payloads usually hash differently.
        int hash = ( variant*(variant - 79) + 1601 );
        if ( value != null ) {
            hash ^= ( value is String ? StringImpl.hashCode( (String) value ) : ObjectImpl.hashCode( value ) );
        } else {
            // Only mainContent reaches this branch, and its seed 1601 is XORed with TYPE_HASH.
            hash ^= TYPE_HASH;
        }
        // A zero mix is stored as TYPE_HASH, so the cache test above sees the cache as filled.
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
