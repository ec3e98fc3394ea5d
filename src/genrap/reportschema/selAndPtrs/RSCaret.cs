/*
 * An immutable pair of a report-content pointer (prefix) and a caret pointer (sufix), both
 * required to be non-null. The factory and both setters check their argument and build a new
 * instance, so an existing caret is never changed. Equality compares the two parts with their own
 * eq, and the hash mixes both parts' hashes once and caches the result.
 */
namespace genrap.reportschema.selAndPtrs
{

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaret : ImmObject
{
  private const int TYPE_HASH = (-2093011518);
  private int hash;
  private readonly RSReportContPtr prefix;
  private readonly RSCaretPtr sufix;


    /* Constructor */
    private RSCaret(RSReportContPtr prefix, RSCaretPtr sufix)
    {this.hash = 0;
      
      // No checks here; create and the setters validate their arguments before calling.
      this.prefix = prefix;
      this.sufix = sufix;
    }


  /////////////////////////// Constructors //////////////////////////////////////

  /** Constructor called create */
  public static RSCaret create(RSReportContPtr prefix, RSCaretPtr sufix)
  {
    SchemaException.ensure(prefix != null);
    SchemaException.ensure(sufix != null);
      return new RSCaret( prefix, sufix );
  }


  ///////////////////// Methods /////////////////
  /** Selector for the component prefix */
  public virtual RSReportContPtr getPrefix(){
     return prefix;
  }

  /** Selector for the component sufix */
  public virtual RSCaretPtr getSufix(){
     return sufix;
  }


  /** Setter for the component prefix */
  public virtual RSCaret setPrefix(RSReportContPtr prefix){
    SchemaException.ensure(prefix != null);
    // Returns a new caret that keeps the old sufix; the receiver keeps its own prefix.
    return new RSCaret(prefix, sufix);
  }

  /** Setter for the component sufix */
  public virtual RSCaret setSufix(RSCaretPtr sufix){
    SchemaException.ensure(sufix != null);
    return new RSCaret(prefix, sufix);
  }

  //Equals
  public override bool Equals(Object obj){
    // Null and non-RSCaret objects are unequal; the is test guarantees the cast succeeds.
    return (obj is RSCaret) && eq((RSCaret) obj);
  }

  /** Typed version of equal */
  public virtual bool eq(RSCaret obj){
    if (obj == null) {
      return false;
    } else if (this == obj) {
      return true;
    } else if (eqPrefix(this, obj) && eqSufix(this, obj)) {
      return true;
    } else {
      return false;
    }
  }

  private static bool eqPrefix(RSCaret o1, RSCaret o2){
    RSReportContPtr o1pref = o1.getPrefix();
    RSReportContPtr o2pref = o2.getPrefix();
    // This comparison tolerates null, although create and the setters keep both parts non-null.
    return o1pref == null ? o2pref == null : o2pref != null && o1pref.eq(o2pref);
  }

  private static bool eqSufix(RSCaret o1, RSCaret o2){
    RSCaretPtr o1suf = o1.getSufix();
    RSCaretPtr o2suf = o2.getSufix();
    return o1suf == null ? o2suf == null : o2suf != null && o1suf.eq(o2suf);
  }

  //Abstraction function.
  public override String ToString(){
  // Produces text such as {prefix=..., sufix=...}, using each part's own ToString.
  return new java.lang.StringBuffer().append("{").append("prefix=").append(this.getPrefix()).append(", ").append("sufix=").append(this.getSufix()).append("}").ToString();
  }

  public override int GetHashCode(){
    if (hash == 0) {
      int hash = TYPE_HASH;
      // Each part's hash is offset by its own constant before the XOR, so swapping the two parts
      // usually changes the result; this relies on prefix being non-null.
      hash ^= this.prefix.GetHashCode() + 1990392802;
      hash ^= this.sufix.GetHashCode() + (-1595500765);
      // 0 is reserved for "not computed", so a zero result is stored as TYPE_HASH.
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
