/*
 * An immutable pair of an integer position, parPos, and a non-null RSParElemPtr. Instances are
 * built only through create and the setters, and each setter returns a fresh instance with one
 * component replaced. eq compares parPos by value and parElemPtr with its own eq. GetHashCode
 * mixes both once and caches the result.
 */
namespace genrap.reportschema.selAndPtrs
{

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaretElemPar : ImmObject
{
  private const int TYPE_HASH = 1971559024;
  private int hash;
  /// <summary>
  /// Unrestricted: negative and zero positions are accepted.
  /// </summary>
  private readonly int parPos;
  private readonly RSParElemPtr parElemPtr;


  /* Constructor */
  private RSCaretElemPar(int parPos, RSParElemPtr parElemPtr)
  {
    hash = 0;

    this.parPos = parPos;
    this.parElemPtr = parElemPtr;
  }


  /////////////////////////// Constructors //////////////////////////////////////

  /** Constructor called create */
  public static RSCaretElemPar create(int parPos, RSParElemPtr parElemPtr)
  {
    //parPos may be any int
    SchemaException.ensure(true);
    // Only parElemPtr is checked; the ensure(true) before it always passes.
    SchemaException.ensure(parElemPtr != null);
    return new RSCaretElemPar( parPos, parElemPtr );
  }


  ///////////////////// Methods /////////////////
  /** Selector for the component parPos */
  public virtual int getParPos(){
    return parPos;
  }

  /** Selector for the component parElemPtr */
  public virtual RSParElemPtr getParElemPtr(){
    return parElemPtr;
  }


  /** Setter for the component parPos */
  public virtual RSCaretElemPar setParPos(int parPos){
    //parPos may be any int
    SchemaException.ensure(true);
    // parPos is not validated, so any int goes through.
    return new RSCaretElemPar(parPos, parElemPtr);
  }

  /** Setter for the component parElemPtr */
  public virtual RSCaretElemPar setParElemPtr(RSParElemPtr parElemPtr){
    SchemaException.ensure(parElemPtr != null);
    return new RSCaretElemPar(parPos, parElemPtr);
  }

  //Equals
  public override bool Equals(Object obj){
    return (obj is RSCaretElemPar) && eq((RSCaretElemPar) obj);
  }

  /** Typed version of equal */
  public virtual bool eq(RSCaretElemPar obj){
    if (obj == null) {
      return false;
    } else if (this == obj) {
      return true;
    } else if (eqParPos(this, obj) && eqParElemPtr(this, obj)) {
      return true;
    } else {
      return false;
    }
  }

  private static bool eqParPos(RSCaretElemPar o1, RSCaretElemPar o2){
    int o1pos = o1.getParPos();
    int o2pos = o2.getParPos();
    return o1pos == o2pos;
  }

  private static bool eqParElemPtr(RSCaretElemPar o1, RSCaretElemPar o2){
    RSParElemPtr o1pe = o1.getParElemPtr();
    RSParElemPtr o2pe = o2.getParElemPtr();
    // The null branches are not reached through create or the setters, which reject a null
    // parElemPtr.
    return o1pe == null ? o2pe == null : o2pe != null && o1pe.eq(o2pe);
  }

  //Abstraction function.
  public override String ToString(){
  // Produces text such as {parPos=3, parElemPtr=...}.
  return new java.lang.StringBuffer().append("{").append("parPos=").append(this.getParPos()).append(", ").append("parElemPtr=").append(this.getParElemPtr()).append("}").ToString();
  }

  public override int GetHashCode(){
    if (hash == 0) {
      int hash = TYPE_HASH;
      // parPos plus a constant can exceed the int range; in C#'s default unchecked context the sum
      // wraps, so large positions still hash.
      hash ^= parPos + 1975059267;
      hash ^= this.parElemPtr.GetHashCode() + (-744877490);
      // A zero mix is stored as TYPE_HASH, which keeps 0 free to mean "not yet computed".
      this.hash = (hash == 0 ? TYPE_HASH : hash);
    }
    return this.hash;
  }
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
  public virtual Object MemberwiseClone()
  {
    ObjectImpl.clone((Object) this);
    return base.MemberwiseClone();
  }
}
}
