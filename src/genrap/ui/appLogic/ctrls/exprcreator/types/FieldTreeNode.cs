namespace genrap.ui.appLogic.ctrls.exprcreator.types;

using System;
using ocean.common;		// Err
using schema.runtime.datatypes;	// ImmObject
using schema.runtime.err;	// SchemaException
using genrap.odl.intf.types.expr; //EntityRef

/// <summary>
/// Tagged union of six node kinds; variant selects the kind and value holds that kind's payload.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
/// <summary>
/// producer type: ProdType.DEFAULT
/// producer common: ProdCommon.DEFAULT
/// immutable-type.info.tmpl
/// </summary>
public class FieldTreeNode : ImmObject {
  private const int TYPE_HASH = 1847144890;
  private int hash;

  /// <summary>
  /// Variant numbers 0 to 5 are tied to the create methods, the is-predicates and the as-casts;
  /// they must stay in step.
  /// </summary>
  private readonly int variant;
  private readonly object value;

  /// <summary>
  /// Create a new instance witout any argument validation (faster).
  /// Use it if you are sure all arguments are in the correct object domain.
  ///
  /// immutable-type.in.tmpl
  ///
  /// The constructor for ... FieldTreeNode.
  /// </summary>
  private FieldTreeNode(int variant, object value) {
    this.hash = 0;
    // Unlike the other constructors here, this one checks its argument, so no node is ever built
    // with a null payload.
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }

  /// <summary>
  /// immutable-type.f-create-constructor.tmpl
  /// </summary>

  public static FieldTreeNode createEntity(EntityRefNode value) {
    return new FieldTreeNode(0, value);
  }

  public static FieldTreeNode createField(FieldSpec value) {
    return new FieldTreeNode(1, value);
  }

  public static FieldTreeNode createValue(LocalEnvRef value) {
    return new FieldTreeNode(2, value);
  }

  /// <summary>
  /// A parameter is stored as its bare string rather than a wrapper type.
  /// </summary>
  public static FieldTreeNode createParam(string value) {
    return new FieldTreeNode(3, value);
  }

  public static FieldTreeNode createProc(ProcedureSpec value) {
    return new FieldTreeNode(4, value);
  }

  public static FieldTreeNode createFolder(Folder value) {
    return new FieldTreeNode(5, value);
  }

  /// <summary>
  /// immutable-type.f-create-constructor.tmpl
  /// </summary>

  /// <summary>
  /// The factory method for the 4-ary constructor ENTITY.
  /// </summary>
  public static FieldTreeNode mkEntity(EntityRef type, EnvRef envRef, LinkPath link, bool domain) {
    // The mk methods run the payload type's own create checks first, then wrap the result.
    return createEntity(EntityRefNode.create(type, envRef, link, domain));
  }

  /// <summary>
  /// The factory method for the 2-ary constructor FIELD.
  /// </summary>
  public static FieldTreeNode mkField(string name, string field) {
    return createField(FieldSpec.create(name, field));
  }

  /// <summary>
  /// The factory method for the 2-ary constructor PROC.
  /// </summary>
  public static FieldTreeNode mkProc(string name, int @params) {
    return createProc(ProcedureSpec.create(name, @params));
  }

  /// <summary>
  /// The factory method for the 4-ary constructor FOLDER.
  /// </summary>
  public static FieldTreeNode mkFolder(string tmpIdent, string name, EntityRef parent, AttrRefArray children) {
    return createFolder(Folder.create(tmpIdent, name, parent, children));
  }

  /// <summary>
  /// immutable-type.f-is-variant.tmpl
  /// </summary>

  // IsX for the 1-ary constructor ENTITY.

  /// <summary>
  /// The status predicate for the 1-ary constructor ENTITY.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isEntity() {
    return variant == 0;
  }

  /// <summary>
  /// The projection for the 1-ary constructor ENTITY.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual EntityRefNode asEntity() {
    // Throws instead of failing the cast when the node is of a different kind.
    SchemaException.ensure(isEntity());
    return (EntityRefNode) value;
  }
  // IsX for the 1-ary constructor FIELD.

  /// <summary>
  /// The status predicate for the 1-ary constructor FIELD.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isField() {
    return variant == 1;
  }

  /// <summary>
  /// The projection for the 1-ary constructor FIELD.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual FieldSpec asField() {
    SchemaException.ensure(isField());
    return (FieldSpec) value;
  }
  // IsX for the 1-ary constructor VALUE.

  /// <summary>
  /// The status predicate for the 1-ary constructor VALUE.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isValue() {
    return variant == 2;
  }

  /// <summary>
  /// The projection for the 1-ary constructor VALUE.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual LocalEnvRef asValue() {
    SchemaException.ensure(isValue());
    return (LocalEnvRef) value;
  }
  // IsX for the 1-ary constructor PARAM.

  /// <summary>
  /// The status predicate for the 1-ary constructor PARAM.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isParam() {
    return variant == 3;
  }

  /// <summary>
  /// The projection for the 1-ary constructor PARAM.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual string asParam() {
    SchemaException.ensure(isParam());
    return (string) value;
  }
  // IsX for the 1-ary constructor PROC.

  /// <summary>
  /// The status predicate for the 1-ary constructor PROC.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isProc() {
    return variant == 4;
  }

  /// <summary>
  /// The projection for the 1-ary constructor PROC.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual ProcedureSpec asProc() {
    SchemaException.ensure(isProc());
    return (ProcedureSpec) value;
  }
  // IsX for the 1-ary constructor FOLDER.

  /// <summary>
  /// The status predicate for the 1-ary constructor FOLDER.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isFolder() {
    return variant == 5;
  }

  /// <summary>
  /// The projection for the 1-ary constructor FOLDER.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual Folder asFolder() {
    SchemaException.ensure(isFolder());
    return (Folder) value;
  }

  // Pattern matching / User friendly variant.

  /// <summary>
  /// immutable-type.f-match.tmpl
  /// </summary>

  /// <summary>
  /// The pattern match iterator for ... FieldTreeNode.
  ///
  /// immutable-type.f-match-nounpack.tmpl
  ///
  /// No returned values.
  ///
  /// Pattern-matching (basic version).
  /// </summary>
  public virtual void match() {
    // Checks only that the variant is known; nothing is done or returned.
    if (isEntity()) {
    } else if (isField()) {
    } else if (isValue()) {
    } else if (isParam()) {
    } else if (isProc()) {
    } else if (isFolder()) {
    } else {
      throw Err.errM(this);
    }
  }

  /// <summary>
  /// The pattern match iterator for ... FieldTreeNode.
  ///
  /// immutable-type.f-matchunpack-void0.tmpl
  ///
  /// No returned values.
  ///
  /// Pattern-matching (user-friendly version).
  /// </summary>
  public virtual void matchUnpack() {
    // Each branch unpacks the payload and discards it, so the call only confirms the cast for the
    // current kind.
    if (isEntity()) {
      asEntity();
    } else if (isField()) {
      asField();
    } else if (isValue()) {
      asValue();
    } else if (isParam()) {
      asParam();
    } else if (isProc()) {
      asProc();
    } else if (isFolder()) {
      asFolder();
    } else {
      throw Err.errM(this);
    }
  }


  /// <summary>
  /// The textual output for ... FieldTreeNode.
  /// </summary>
  public override string ToString() {
    if (isEntity()) {
      // The payload's own ToString supplies the text inside the brackets, e.g. "field({name=a,
      // field=b})".
      return "entity(" + asEntity() + ")";
    } else if (isField()) {
      return "field(" + asField() + ")";
    } else if (isValue()) {
      return "value(" + asValue() + ")";
    } else if (isParam()) {
      return "param(" + asParam() + ")";
    } else if (isProc()) {
      return "proc(" + asProc() + ")";
    } else if (isFolder()) {
      return "folder(" + asFolder() + ")";
    } else {
      throw SchemaException.err();
    }
  }

  /// <summary>
  /// immutable-type.f-eq.tmpl
  /// </summary>

  public virtual bool eq(FieldTreeNode obj) {
    if (obj == null) {
      return false;
    } else if (this == obj) {
      return true;
    } else if (this.variant == obj.variant &&
        ((this.value == null) ? (obj.value == null)
         : ((obj.value != null) && this.value.Equals(obj.value)))) {
      return true;
    } else {
      return false;
    }
  }

  public override bool Equals(object obj) {
    return (obj is FieldTreeNode) && eq((FieldTreeNode) obj);
  }

  /// <summary>
  /// immutable-type.f-hash.tmpl
  /// </summary>

  public override int GetHashCode() {
    if (this.hash == 0) {
      // Gives each kind a distinct start, e.g. variant 1 gives 1*(-78)+1601 = 1523, before the
      // payload hash is mixed in.
      this.hash = this.variant * (this.variant - 79) + 1601;
      if (this.value != null) {
	this.hash ^= (this.value is string) ? ((string) this.value).GetHashCode()
	  : this.value.GetHashCode();
      } else {
	// Not reached for built nodes because the constructor rejects a null payload.
	this.hash ^= FieldTreeNode.TYPE_HASH;
      }
      // Zero marks an empty cache, so a real zero is replaced by TYPE_HASH.
      if (this.hash == 0) {
	this.hash = FieldTreeNode.TYPE_HASH;
      }
    }
    return this.hash;
  }
}
