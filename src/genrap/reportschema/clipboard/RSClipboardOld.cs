/*
 * Holds a clipboard payload as an immutable tagged union of six cases: empty (0), content (1),
 * cutPar (2), entity (3), attribute (4) and value (5). The payload sits in one object field, which
 * is null only for the empty case. The static create methods fix the variant number. The mk
 * helpers first build the payload object, either from a ClipboardDataContextOld and an RSContent
 * or from an entity and attribute reference. Readers pair an is test with the matching as
 * accessor, which fails through SchemaException.ensure on the wrong case. Equality checks the
 * variant and then the payload's Equals, and the hash is built on first request and cached.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.clipboard {
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSClipboardOld : ImmObject {
    private const int TYPE_HASH = -242127470;
    private int hash;
    /// <summary>
    /// Shared empty instance that every createEmpty call returns.
    /// </summary>
    private static readonly RSClipboardOld CONST_EMPTY = new RSClipboardOld(0);
    private readonly int variant;
    private readonly object value;
    private RSClipboardOld(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }
    /// <summary>
    /// Rejects a null payload through ensure, so variants 1 to 5 always hold an object.
    /// </summary>
    private RSClipboardOld(int variant, object value) {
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
    public static RSClipboardOld createEmpty() {
      return CONST_EMPTY;
    }
    public static RSClipboardOld createContent(ContentClipboard value) {
      return new RSClipboardOld(1, value);
    }
    public static RSClipboardOld createCutPar(CutParClipboard value) {
      return new RSClipboardOld(2, value);
    }
    public static RSClipboardOld createEntity(EntityRef value) {
      return new RSClipboardOld(3, value);
    }
    public static RSClipboardOld createAttribute(AttributeClipboard value) {
      return new RSClipboardOld(4, value);
    }
    /// <summary>
    /// Unlike the other non-empty cases, this payload is a DataType itself, with no clipboard
    /// wrapper object around it.
    /// </summary>
    public static RSClipboardOld createValue(DataType value) {
      return new RSClipboardOld(5, value);
    }
    /// <summary>
    /// mkContent and mkCutPar take the same two arguments; they differ only in which wrapper they
    /// build and in the variant they produce, 1 or 2.
    /// </summary>
    public static RSClipboardOld mkContent(ClipboardDataContextOld context, genrap.reportschema.document.RSContent content) {
      return createContent(ContentClipboard.create(context, content));
    }
    public static RSClipboardOld mkCutPar(ClipboardDataContextOld context, genrap.reportschema.document.RSContent content) {
      return createCutPar(CutParClipboard.create(context, content));
    }
    public static RSClipboardOld mkAttribute(EntityRef entity, AttrRef attribute) {
      return createAttribute(AttributeClipboard.create(entity, attribute));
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
    public virtual ContentClipboard asContent() {
      SchemaException.ensure(isContent());
      return ((ContentClipboard)value);
    }
    public virtual bool isCutPar() {
      return ((variant==2) ? 1 : 0)!=0;
    }
    public virtual CutParClipboard asCutPar() {
      SchemaException.ensure(isCutPar());
      return ((CutParClipboard)value);
    }
    public virtual bool isEntity() {
      return ((variant==3) ? 1 : 0)!=0;
    }
    public virtual EntityRef asEntity() {
      SchemaException.ensure(isEntity());
      return ((EntityRef)value);
    }
    public virtual bool isAttribute() {
      return ((variant==4) ? 1 : 0)!=0;
    }
    public virtual AttributeClipboard asAttribute() {
      SchemaException.ensure(isAttribute());
      return ((AttributeClipboard)value);
    }
    public virtual bool isValue() {
      return ((variant==5) ? 1 : 0)!=0;
    }
    public virtual DataType asValue() {
      SchemaException.ensure(isValue());
      return ((DataType)value);
    }
    /// <summary>
    /// Validates the case: Err.errM reports any variant outside 0 to 5.
    /// </summary>
    public virtual void match() {
      if (!isEmpty()&&!isContent()&&!isCutPar()&&!isEntity()&&!isAttribute()&&!isValue()) {
        throw Err.errM(this);
      }
    }
    /// <summary>
    /// Runs the as accessor of whichever case is set, so a payload of the wrong type makes its cast
    /// fail.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEmpty()) {
      }
      else if (isContent()) {
        asContent();
      }
      else if (isCutPar()) {
        asCutPar();
      }
      else if (isEntity()) {
        asEntity();
      }
      else if (isAttribute()) {
        asAttribute();
      }
      else if (isValue()) {
        asValue();
      }
      else {
        throw Err.errM(this);
      }
    }
    /// <summary>
    /// Renders the case name followed by the payload's text in parentheses, e.g. entity(...); the
    /// empty case prints just empty.
    /// </summary>
    public override string ToString() {
      if (isEmpty()) {
        return "empty";
      }
      if (isContent()) {
        return new StringBuffer().append("content(").append(((object)asContent())).append(")").ToString();
      }
      if (isCutPar()) {
        return new StringBuffer().append("cutPar(").append(((object)asCutPar())).append(")").ToString();
      }
      if (isEntity()) {
        return new StringBuffer().append("entity(").append(((object)asEntity())).append(")").ToString();
      }
      if (isAttribute()) {
        return new StringBuffer().append("attribute(").append(((object)asAttribute())).append(")").ToString();
      }
      if (isValue()) {
        return new StringBuffer().append("value(").append(((object)asValue())).append(")").ToString();
      }
      throw SchemaException.err();
    }
    /// <summary>
    /// A different variant ends the comparison at once; otherwise the payloads decide through
    /// Equals.
    /// </summary>
    public virtual bool eq(RSClipboardOld obj) {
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
      if (!((obj is RSClipboardOld))||!eq(((RSClipboardOld)obj))) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    /// <summary>
    /// Seeds with variant*(variant-79)+1601, so attribute (4) seeds 4*(-75)+1601 = 1301, value (5)
    /// seeds 1231 and empty seeds 1601. The seed is then XORed with the payload's hash, or with
    /// TYPE_HASH in the empty case. Zero is replaced by TYPE_HASH so a computed hash is never
    /// mistaken for the unset cache.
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
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
