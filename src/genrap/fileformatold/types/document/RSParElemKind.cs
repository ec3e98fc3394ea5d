/*
 * Holds one paragraph element kind as a tagged value, where the integer variant selects text,
 * expr, br, hTab, nbsp, image or anchor and value carries the payload for the four kinds that have
 * one. Static factories create instances, and the is/as pairs test and unwrap them. Equality and
 * hashing combine the variant with the payload. Constr rebuilds an instance through the schema
 * runtime's untyped constructor protocol, and VariantTraverserImpl walks one out under the same
 * variant names, so the two mirror each other.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using ocean.common;
using java.lang;
using genrap.fileformatold.types.@base;
namespace genrap.fileformatold.types.document {
  
  
public class RSParElemKind : schema.runtime.datatypes.ImmObject {
  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSParElemKind));
  public const  string TYPE_NAME = "RSParElemKind";
  private const  int TYPE_HASH = 94706307;
  private           int hash;
  /// <summary>
  /// The payload-free variants 2, 3 and 4 are shared instances, so createBr, createHTab and
  /// createNbsp return the same object on each call and eq matches them through its this == obj
  /// shortcut.
  /// </summary>
  private static readonly RSParElemKind CONST_BR =                                            new RSParElemKind(2);
  private static readonly RSParElemKind CONST_HTAB =                                               new RSParElemKind(3);
  private static readonly RSParElemKind CONST_NBSP =                                               new RSParElemKind(4);
  /// <summary>
  /// Variant numbering used throughout: 0 text, 1 expr, 2 br, 3 hTab, 4 nbsp, 5 image, 6 anchor;
  /// the is methods, the hash and Constr.chosen all depend on these numbers.
  /// </summary>
  private readonly       int variant;
  private readonly       object value;
  private        RSParElemKind(int variant) {
    this.hash = 0;
    this.variant = variant;
    this.value = null; }
  /// <summary>
  /// Payload variants must carry a non-null value, which is checked here, so value is null only for
  /// the shared br, hTab and nbsp instances built by the other constructor.
  /// </summary>
  private        RSParElemKind(int variant, object value) {
    this.hash = 0;
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value; }
  public static  RSParElemKind createText(string value) {
    return new RSParElemKind(0, value); }
  public static  RSParElemKind createExpr(FormatExpr value) {
    return new RSParElemKind(1, value); }
  public static  RSParElemKind createBr() {
    return CONST_BR; }
  public static  RSParElemKind createHTab() {
    return CONST_HTAB; }
  public static  RSParElemKind createNbsp() {
    return CONST_NBSP; }
  public static  RSParElemKind createImage(RSImage value) {
    return new RSParElemKind(5, value); }
  public static  RSParElemKind createAnchor(RSAnchorData value) {
    return new RSParElemKind(6, value); }
  /// <summary>
  /// Wraps an expression and its formatting into a FormatExpr first, then stores it as an expr
  /// variant.
  /// </summary>
  public static  RSParElemKind mkExpr(Expr expr, Formatting formatting) {
    return RSParElemKind.createExpr(FormatExpr.create(expr, formatting)); }
  public static  RSParElemKind mkAnchor(string label) {
    return RSParElemKind.createAnchor(RSAnchorData.create(label)); }
  public virtual bool isText() {
    return this.variant == 0; }
  /// <summary>
  /// Every as method checks its variant with ensure before casting, so asking a br element for its
  /// text fails in the schema check instead of returning null.
  /// </summary>
  public virtual string asText() {
    SchemaException.ensure(isText());
    return (string) this.value; }
  public virtual bool isExpr() {
    return this.variant == 1; }
  public virtual FormatExpr asExpr() {
    SchemaException.ensure(isExpr());
    return (FormatExpr) this.value; }
  public virtual bool isBr() {
    return this.variant == 2; }
  public virtual bool isHTab() {
    return this.variant == 3; }
  public virtual bool isNbsp() {
    return this.variant == 4; }
  public virtual bool isImage() {
    return this.variant == 5; }
  public virtual RSImage asImage() {
    SchemaException.ensure(isImage());
    return (RSImage) this.value; }
  public virtual bool isAnchor() {
    return this.variant == 6; }
  public virtual RSAnchorData asAnchor() {
    SchemaException.ensure(isAnchor());
    return (RSAnchorData) this.value; }
  public virtual void match() {
    if (isText()) {  }
    else if (isExpr()) {  }
    else if (isBr()) {  }
    else if (isHTab()) {  }
    else if (isNbsp()) {  }
    else if (isImage()) {  }
    else if (isAnchor()) {  }
    else { throw Err.errM(this); }; }
  public virtual void matchUnpack() {
    if (isText()) { asText(); }
    else if (isExpr()) { asExpr(); }
    else if (isBr()) {  }
    else if (isHTab()) {  }
    else if (isNbsp()) {  }
    else if (isImage()) { asImage(); }
    else if (isAnchor()) { asAnchor(); }
    else { throw Err.errM(this); }; }
  public override string ToString() {
    if (isText()) { return "text(" + asText() + ")"; }
    if (isExpr()) { return "expr(" + asExpr() + ")"; }
    if (isBr()) { return "br"; }
    if (isHTab()) { return "hTab"; }
    if (isNbsp()) { return "nbsp"; }
    if (isImage()) { return "image(" + asImage() + ")"; }
    if (isAnchor()) { return "anchor(" + asAnchor() + ")"; }
    throw SchemaException.err(); }
  /// <summary>
  /// Two kinds are equal when the variants match and either both payloads are null or the payloads
  /// compare equal with Equals; a null argument yields false.
  /// </summary>
  public virtual bool eq(RSParElemKind obj) {
    return
      obj != null &&
        (this == obj ||
          (this.variant == obj.variant &&
            ((this.value == null && obj.value == null) ||
              (this.value != null && obj.value != null && this.value.Equals(obj.value))))); }
  public override bool Equals(object obj) {
    return obj is RSParElemKind && this.eq((RSParElemKind) obj); }
  /// <summary>
  /// The hash is computed once and cached in hash, with 0 meaning not yet computed.
  /// </summary>
  public override int GetHashCode() {
    if (this.hash == 0) {
      // Seeds the hash from the variant so that kinds without a payload still differ; for br,
      // variant 2 gives 2 * (2 - 79) + 1601 = 1447, which is then XORed with TYPE_HASH.
      int result = this.variant * (this.variant - 79) + 1601;
      if (this.value != null) {
        result =
          result ^ (this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value) :
            this.value.GetHashCode()); }
      else {
        result = result ^ TYPE_HASH; }
      // A result of 0 would look uncomputed and be recalculated on every call, so it is replaced
      // with TYPE_HASH.
      this.hash = result != 0 ? result : TYPE_HASH; }
    return this.hash; }
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser(new VariantTraverserImpl(this)); }
  public static  Constr constructor() {
    return new Constr(); }
  /// <summary>
  /// Builder driven by the untyped protocol: a variant is chosen once, the chosen sub-builder is
  /// filled, done creates the result, and dispose hands it back.
  /// </summary>
  public class Constr {
    private SimpleConstr textConstr;
    private FormatExpr.Constr exprConstr;
    private RSImage.Constr imageConstr;
    private RSAnchorData.Constr anchorConstr;
    /// <summary>
    /// -1 until a variant is chosen; afterwards it holds the same number the factories use, and
    /// done switches on it.
    /// </summary>
    private int chosen;
    private RSParElemKind resultOrNull;
    public          Constr() {
      this.textConstr = null;
      this.exprConstr = null;
      this.imageConstr = null;
      this.anchorConstr = null;
      this.chosen = -1;
      this.resultOrNull = null; }
    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr(new VariantConstrImpl(this)); }
    public virtual RSParElemKind dispose() {
      SchemaException.ensure(this.resultOrNull != null);
      return this.resultOrNull; }
    public class         VariantConstrImpl : VariantConstr {
      private Constr owner;
      /// <summary>
      /// Opens a variant that carries a payload by creating that payload's sub-builder and
      /// returning it for the caller to fill; choosing a second variant fails the chosen == -1
      /// check.
      /// </summary>
      public virtual UntypedConstr typedVariantConstr(string variantName) {
        SchemaException.ensure(this.owner.chosen == -1);
        if (variantName.Equals("text")) { this.owner.chosen = 0; this.owner.textConstr = SimpleConstr.create(); return new UntypedConstr(this.owner.textConstr); }
        if (variantName.Equals("expr")) { this.owner.chosen = 1; this.owner.exprConstr = FormatExpr.constructor(); return this.owner.exprConstr.asUntyped(); }
        if (variantName.Equals("image")) { this.owner.chosen = 5; this.owner.imageConstr = RSImage.constructor(); return this.owner.imageConstr.asUntyped(); }
        if (variantName.Equals("anchor")) { this.owner.chosen = 6; this.owner.anchorConstr = RSAnchorData.constructor(); return this.owner.anchorConstr.asUntyped(); }
        throw SchemaException.err(); }
      /// <summary>
      /// Chooses one of the payload-free variants by name; no sub-builder is needed because done
      /// returns the shared instance.
      /// </summary>
      public virtual void untypedVariantConstr(string variantName) {
        SchemaException.ensure(this.owner.chosen == -1);
        if (variantName.Equals("br")) { this.owner.chosen = 2; }
        else if (variantName.Equals("hTab")) { this.owner.chosen = 3; }
        else if (variantName.Equals("nbsp")) { this.owner.chosen = 4; }
        else { throw SchemaException.err(); } }
      /// <summary>
      /// Disposes the chosen sub-builder to get the payload, so it must be completed before this
      /// call; calling done twice, or before any variant is chosen, fails.
      /// </summary>
      public virtual void done() {
        SchemaException.ensure(this.owner.resultOrNull == null);
        switch (this.owner.chosen) {
          case 0: this.owner.resultOrNull = RSParElemKind.createText(this.owner.textConstr.dispose().asString()); break;
          case 1: this.owner.resultOrNull = RSParElemKind.createExpr(this.owner.exprConstr.dispose()); break;
          case 2: this.owner.resultOrNull = RSParElemKind.createBr(); break;
          case 3: this.owner.resultOrNull = RSParElemKind.createHTab(); break;
          case 4: this.owner.resultOrNull = RSParElemKind.createNbsp(); break;
          case 5: this.owner.resultOrNull = RSParElemKind.createImage(this.owner.imageConstr.dispose()); break;
          case 6: this.owner.resultOrNull = RSParElemKind.createAnchor(this.owner.anchorConstr.dispose()); break;
          default: throw SchemaException.err(); } }
      public VariantConstrImpl(Constr a) {
        this.owner = a; }  } }
  public class VariantTraverserImpl : VariantTraverser {
    private RSParElemKind kind;
    /// <summary>
    /// Returns a traverser over the payload, or null for br, hTab and nbsp, which carry none.
    /// </summary>
    public virtual SchemaTraverser tryGetValue() {
      if (this.kind.isText()) { return new SchemaTraverser(SimpleVal.createString(this.kind.asText())); }
      if (this.kind.isExpr()) { return this.kind.asExpr().traverser(); }
      if (this.kind.isBr()) { return null; }
      if (this.kind.isHTab()) { return null; }
      if (this.kind.isNbsp()) { return null; }
      if (this.kind.isImage()) { return this.kind.asImage().traverser(); }
      if (this.kind.isAnchor()) { return this.kind.asAnchor().traverser(); }
      throw SchemaException.err(); }
    /// <summary>
    /// These names are the same strings that typedVariantConstr and untypedVariantConstr accept, so
    /// traversing and then constructing reproduces the same kind.
    /// </summary>
    public virtual string getVariantName() {
      if (this.kind.isText()) {
        return "text"; }
      if (this.kind.isExpr()) {
        return "expr"; }
      if (this.kind.isBr()) {
        return "br"; }
      if (this.kind.isHTab()) {
        return "hTab"; }
      if (this.kind.isNbsp()) {
        return "nbsp"; }
      if (this.kind.isImage()) {
        return "image"; }
      if (this.kind.isAnchor()) {
        return "anchor"; }
      throw SchemaException.err(); }
    public VariantTraverserImpl(RSParElemKind a) {
      this.kind = a; }  } }
}
