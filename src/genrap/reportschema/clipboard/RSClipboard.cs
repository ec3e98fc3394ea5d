/*
 * Represents a clipboard payload as an immutable tagged union. An int variant selects empty (0),
 * content (1), entity part (2) or value (3), and a single object field holds the payload for the
 * non-empty cases. Callers build instances through the static factories, test the case with an is
 * method and then read it with the matching as method. An as method called on the wrong case fails
 * through SchemaException.ensure. Equality compares the variant first and then the payload's
 * Equals, and the hash is computed once and cached.
 */
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.clipboard {
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSClipboard : ImmObject {
    /// <summary>
    /// Fixed seed: it is mixed into the hash of a payload-less instance and replaces any hash that
    /// works out to zero.
    /// </summary>
    private const int TYPE_HASH = -48305067;
    /// <summary>
    /// Lazily filled cache for GetHashCode; zero means not yet computed.
    /// </summary>
    private int hash;
    /// <summary>
    /// The shared empty instance; createEmpty always returns this object rather than building a new
    /// one.
    /// </summary>
    private static readonly RSClipboard CONST_EMPTY = new RSClipboard(0);
    private readonly int variant;
    private readonly object value;
    /// <summary>
    /// Used only for the empty case, which leaves value null.
    /// </summary>
    private RSClipboard(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }
    /// <summary>
    /// Every non-empty case must carry a payload, so a null value fails the ensure before any field
    /// is set.
    /// </summary>
    private RSClipboard(int variant, object value) {
      hash = 0;
      int a;
      if ((value==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      this.variant = variant;
      this.value = value;
    }
    public static RSClipboard createEmpty() {
      return CONST_EMPTY;
    }
    public static RSClipboard createContent(ContentClipboardExt value) {
      return new RSClipboard(1, value);
    }
    public static RSClipboard createEntityPart(EntityPart value) {
      return new RSClipboard(2, value);
    }
    public static RSClipboard createValue(ValueClipboardExt value) {
      return new RSClipboard(3, value);
    }
    /// <summary>
    /// Passes all five arguments unchanged to ContentClipboardExt.create and wraps the result as
    /// variant 1; propertiesOrNull and titleOrNull may be null there.
    /// </summary>
    public static RSClipboard mkContent(ClipboardDataContext context, genrap.reportschema.document.RSContent content, ReportProperties propertiesOrNull, bool cutPar, string titleOrNull) {
      return createContent(ContentClipboardExt.create(context, content, propertiesOrNull, cutPar, titleOrNull));
    }
    public static RSClipboard mkValue(ValueTail tail) {
      return createValue(ValueClipboardExt.create(tail));
    }
    public virtual bool isEmpty() {
      int a;
      if ((variant!=0)) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    public virtual bool isContent() {
      return ((variant==1) ? 1 : 0)!=0;
    }
    public virtual ContentClipboardExt asContent() {
      SchemaException.ensure(isContent());
      return ((ContentClipboardExt)value);
    }
    public virtual bool isEntityPart() {
      return ((variant==2) ? 1 : 0)!=0;
    }
    public virtual EntityPart asEntityPart() {
      SchemaException.ensure(isEntityPart());
      return ((EntityPart)value);
    }
    public virtual bool isValue() {
      return ((variant==3) ? 1 : 0)!=0;
    }
    public virtual ValueClipboardExt asValue() {
      SchemaException.ensure(isValue());
      return ((ValueClipboardExt)value);
    }
    /// <summary>
    /// Does nothing for variants 0 to 3 and throws the error built by Err.errM for any other
    /// variant.
    /// </summary>
    public virtual void match() {
      if (!isEmpty()&&!isContent()&&!isEntityPart()&&!isValue()) {
        throw Err.errM(this);
      }
    }
    /// <summary>
    /// Calls the as method of the current case, so the payload's cast is checked; the returned
    /// value is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEmpty()) {
      }
      else if (isContent()) {
        asContent();
      }
      else if (isEntityPart()) {
        asEntityPart();
      }
      else if (isValue()) {
        asValue();
      }
      else {
        throw Err.errM(this);
      }
    }
    public override string ToString() {
      if (isEmpty()) {
        return "empty";
      }
      if (isContent()) {
        return new StringBuffer().append("content(").append(((object)asContent())).append(")").ToString();
      }
      if (isEntityPart()) {
        return new StringBuffer().append("entityPart(").append(((object)asEntityPart())).append(")").ToString();
      }
      if (isValue()) {
        return new StringBuffer().append("value(").append(((object)asValue())).append(")").ToString();
      }
      throw SchemaException.err();
    }
    /// <summary>
    /// The cases must match before the payloads are compared, and payloads go through their own
    /// Equals, not eq. Two empties match because both hold a null payload.
    /// </summary>
    public virtual bool eq(RSClipboard obj) {
      if (obj==null) {
        return false;
      }
      if (this==obj) {
        return true;
      }
      if (variant!=obj.variant) {
        return false;
      }
      int a;
      if ((value==null)) {
        if ((obj.value!=null)) {
          a = 0;
        }
        else {
          a = 1;
        }
      }
      else if ((obj.value==null)||!value.Equals(obj.value)) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    public override bool Equals(object obj) {
      int a;
      if (!((obj is RSClipboard))||!eq(((RSClipboard)obj))) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    /// <summary>
    /// Seeds with variant*(variant-79)+1601, so variant 1 gives 1*(-78)+1601 = 1523 and empty gives
    /// 1601. A payload is XORed in, using StringImpl.hashCode for strings and ObjectImpl.hashCode
    /// otherwise; without a payload the seed is XORed with TYPE_HASH. A result of 0 is swapped for
    /// TYPE_HASH so the cache never looks unset.
    /// </summary>
    public override int GetHashCode() {
      if ((hash==0)) {
        int a=variant*(variant-79)+1601;
        if ((value!=null)) {
          int b=a;
          object c=value;
          a = b^(((!((c is string))) ? ObjectImpl.hashCode(c) : StringImpl.hashCode((string)c)));
        }
        else {
          a = a^(TYPE_HASH);
        }
        hash = ((a!=0) ? a : TYPE_HASH);
      }
      return hash;
    }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
