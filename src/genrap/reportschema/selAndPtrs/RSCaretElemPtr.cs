/*
 * A caret position relative to an element, with three cases: before it (variant 0), after it
 * (variant 1), or par (variant 2), which carries an RSCaretParPtr. The two cases without a payload
 * are shared singletons built with the one-argument constructor. createPar allocates a new
 * instance whose payload must be non-null. The case tests read the variant tag, and asPar, match,
 * matchUnpack, ToString, eq and GetHashCode all branch on it.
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
public class RSCaretElemPtr : ImmObject
{
  private const int TYPE_HASH = 1971559613;
  private int hash;
  /// <summary>
  /// Shared instances: createBeforeElem and createAfterElem always return these, so the reference
  /// check in eq matches them at once.
  /// </summary>
  private static readonly RSCaretElemPtr CONST_BEFOREELEM = new RSCaretElemPtr(0);
  private static readonly RSCaretElemPtr CONST_AFTERELEM = new RSCaretElemPtr(1);
  private readonly int variant;
  private readonly Object value;


  /* Constructor */
  private RSCaretElemPtr(int variant)
  {
    // The cases without a payload keep value null, and eq and GetHashCode handle that null.
    this.hash = 0;

    this.variant = variant;
    this.value = null;
  }

  /* Constructor */
  private RSCaretElemPtr(int variant, Object value)
  {
    this.hash = 0;

    // Used only for the par case, whose payload must exist.
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }


  ///////////////////////// Constructors  /////////////////////////////

  /** Constructor called beforeElem */
  public static RSCaretElemPtr createBeforeElem()
  {
      return CONST_BEFOREELEM;
  }

  /** Constructor called afterElem */
  public static RSCaretElemPtr createAfterElem()
  {
      return CONST_AFTERELEM;
  }

  /** Constructor called par */
  public static RSCaretElemPtr createPar(RSCaretParPtr value)
  {
    // A null value fails in the constructor's check.
    return new RSCaretElemPtr(2, (Object)value);
  }



  ////////////// Methods  ////////////

  /** A predicate for a casus beforeElem */
  public virtual bool isBeforeElem(){
    return (variant == 0);
  }

  /** A predicate for a casus afterElem */
  public virtual bool isAfterElem(){
    return (variant == 1);
  }

  /** A predicate for a casus par */
  public virtual bool isPar(){
    return (variant == 2);
  }

  /** Destructor for a casus par */
  public virtual RSCaretParPtr asPar(){
    SchemaException.ensure(isPar());
    return (RSCaretParPtr)value;
  }

  /** Pattern match */
  public virtual void match(){
    if (isBeforeElem()) {
      // do nothing
    } else if (isAfterElem()) {
      // do nothing
    } else if (isPar()) {
      // do nothing
    } else {
      throw Err.errM(this);
    }
  }

  /** Combination of pattern match and casus computations. All Instance variables must be evaluated! */
  public virtual void matchUnpack(){
    // Before and after have nothing to unpack; par runs asPar's check and cast.
    if (isBeforeElem()) {
      // do nothing
    } else if (isAfterElem()) {
      // do nothing
    } else if (isPar()) {
      asPar();
    } else {
      throw Err.errM(this);
    }
  }

  /** Output in conventional notation */
  public override String ToString(){
    if (isBeforeElem()) {
      return "beforeElem";
    } else if (isAfterElem()) {
      return "afterElem";
    } else if (isPar()) {
      // Uses the payload's ToString, for example par(parEnd).
      return "par(" + asPar() + ")";
    } else {
      throw SchemaException.err();  // never reached
    }
  }

  //Equals
  public virtual bool eq(RSCaretElemPtr obj){
    if (obj == null) {
      return false;
    } else if (this == obj) {
      return true;
    } else if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) {
      return true;
    } else {
      return false;
    }
  }

  public override bool Equals(Object obj){
    return (obj is RSCaretElemPtr) && eq((RSCaretElemPtr) obj);
  }

  public override int GetHashCode(){
    if (hash == 0) {
      // The seeds are 1601 for variant 0, 1523 for variant 1, and 2*(-77)+1601 = 1447 for variant
      // 2. The cases without a payload then XOR in TYPE_HASH.
      int hash = (variant * (variant - 79) + 1601);
      if (value != null) {
        hash ^= (value is String ? StringImpl.hashCode((String) value) : ObjectImpl.hashCode(value));
      } else {
        hash ^= TYPE_HASH;
      }
      // A zero result becomes TYPE_HASH, since 0 marks an empty cache.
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
