/*
 * An immutable pair of an integer pos and a non-null RSCaretElemPtr, the payload that RSCaretPtr's
 * inside case carries. Instances come only from create or from a setter, which returns a new pair
 * with one part replaced. Equality compares pos by value and elemPtr with its own eq. The hash
 * mixes both parts and is cached after the first call.
 */
namespace genrap.reportschema.selAndPtrs
{

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaretInsidePtr : ImmObject
{
  private const int TYPE_HASH = 582608304;
  private int hash;
  /// <summary>
  /// Any int is accepted, including negatives.
  /// </summary>
  private readonly int pos;
  private readonly RSCaretElemPtr elemPtr;


  /* Constructor */
  private RSCaretInsidePtr(int pos, RSCaretElemPtr elemPtr)
  {
    hash = 0;

    this.pos = pos;
    this.elemPtr = elemPtr;
  }


  /////////////////////////// Constructors //////////////////////////////////////

  /** Constructor called create */
  public static RSCaretInsidePtr create(int pos, RSCaretElemPtr elemPtr)
  {
    //pos may be any int
    SchemaException.ensure(true);
    // Only elemPtr is checked; the ensure(true) before it cannot fail.
    SchemaException.ensure(elemPtr != null);
    return new RSCaretInsidePtr(pos, elemPtr);
  }


  ///////////////////// Methods /////////////////
  /** Selector for the component pos */
  public virtual int getPos(){
    return pos;
  }

  /** Selector for the component elemPtr */
  public virtual RSCaretElemPtr getElemPtr(){
    return elemPtr;
  }


  /** Setter for the component pos */
  public virtual RSCaretInsidePtr setPos(int pos){
    //pos may be any int
    SchemaException.ensure(true);
    return new RSCaretInsidePtr(pos, elemPtr);
  }

  /** Setter for the component elemPtr */
  public virtual RSCaretInsidePtr setElemPtr(RSCaretElemPtr elemPtr){
    SchemaException.ensure(elemPtr != null);
    // The receiver is unchanged; the result keeps the receiver's pos.
    return new RSCaretInsidePtr(pos, elemPtr);
  }

  //Equals
  public override bool Equals(Object obj){
    return (obj is RSCaretInsidePtr) && eq((RSCaretInsidePtr) obj);
  }

  /** Typed version of equal */
  public virtual bool eq(RSCaretInsidePtr obj){
    if (obj == null) {
      return false;
    } else if (this == obj) {
      return true;
    } else if (eqPos(this, obj) && eqElemPtr(this, obj)) {
      return true;
    } else {
      return false;
    }
  }

  private static bool eqPos(RSCaretInsidePtr o1, RSCaretInsidePtr o2){
    int o1pos = o1.getPos();
    int o2pos = o2.getPos();
    return o1pos == o2pos;
  }

  private static bool eqElemPtr(RSCaretInsidePtr o1, RSCaretInsidePtr o2){
    RSCaretElemPtr o1ep = o1.getElemPtr();
    RSCaretElemPtr o2ep = o2.getElemPtr();
    // The null branches are not reached through create or setElemPtr, since both reject null.
    return o1ep == null ? o2ep == null : o2ep != null && o1ep.eq(o2ep);
  }

  //Abstraction function.
  public override String ToString(){
  // Produces text like {pos=2, elemPtr=afterElem}.
  return new java.lang.StringBuffer().append("{").append("pos=").append(this.getPos()).append(", ").append("elemPtr=").append(this.getElemPtr()).append("}").ToString();
  }

  public override int GetHashCode(){
    if (hash == 0) {
      int hash = TYPE_HASH;
      // When pos is near int.MaxValue the sum wraps in the default unchecked context, so the hash
      // still computes.
      hash ^= pos + 1227385604;
      hash ^= this.elemPtr.GetHashCode() + 228438415;
      // 0 stays reserved for "not computed", so a zero mix is stored as TYPE_HASH.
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
