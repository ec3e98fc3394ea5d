/*
 * Represents an immutable choice among four variants, numbered 0 to 3, of which only variant 2
 * (define) carries a string payload. The payload-less variants are shared singletons, while
 * createDefine allocates a new instance on every call. Constr, through VariantConstrImpl, builds a
 * value from a variant name in two steps: pick a variant, then call done. VariantTraverserImpl
 * reads the variant name and payload back using the same names. Equality compares the variant tag
 * and the payload, and the hash is computed lazily and cached in the instance.
 */
using System;
using System.ComponentModel;
using schema;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
using schema.runtime;
using com.ms.vjsharp.lang;
namespace genrap.fileformat.types.document {
using genrap.fileformat.types;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BreakSymbolFormat : ImmObject {
  // ----------------------------------------------------
  // schema
  // ----------------------------------------------------

  public static readonly Schema SCHEMA = new Schema(typeof(BreakSymbolFormat));

  // ----------------------------------------------------
  // constants
  // ----------------------------------------------------

  public const String TYPE_NAME = "BreakSymbolFormat";
  /// <summary>
  /// Mixed into the hash of the payload-less variants, and also stored in place of a mixed hash
  /// that comes out as zero.
  /// </summary>
  private const int TYPE_HASH = 1976512046;

  /// <summary>
  /// Shared instances for the variants without a payload. The factory methods return these, so eq
  /// returns early on the reference check between them.
  /// </summary>
  private static readonly BreakSymbolFormat CONST_NONE = new BreakSymbolFormat(0);
  private static readonly BreakSymbolFormat CONST_DEFAULT = new BreakSymbolFormat(1);
  private static readonly BreakSymbolFormat CONST_UNKNOWNVARIANT = new BreakSymbolFormat(3);

  // ----------------------------------------------------
  // representation
  // ----------------------------------------------------

  private int hash;
  /// <summary>
  /// Variant tag: 0 none, 1 default, 2 define, 3 unknownVariant, matching the is* queries.
  /// </summary>
  private readonly int variant;
  /// <summary>
  /// Null for the payload-less variants, and the define string otherwise.
  /// </summary>
  private readonly Object value;

  /// <summary>
  /// Do not call manually, only if you really know what you are doing!
  /// </summary>
  private BreakSymbolFormat(int variant) {
    hash = 0;
    this.variant = variant;
    value = null;
  }

  /// <summary>
  /// Do not call manually, only if you really know what you are doing!
  /// </summary>
  private BreakSymbolFormat(int variant, Object value) {
    hash = 0;
    // The payload constructor rejects null, so createDefine(null) fails here instead of producing
    // a define with no payload.
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }

  // ----------------------------------------------------
  // factory methods
  // ----------------------------------------------------

  static public BreakSymbolFormat createNone() {
    return CONST_NONE;
  }

  static public BreakSymbolFormat createDefault() {
    return CONST_DEFAULT;
  }

  static public BreakSymbolFormat createDefine(String value) {
    // Allocates a fresh instance on each call, so two defines with the same text are equal by eq
    // but are different references.
    return new BreakSymbolFormat(2, value);
  }

  static public BreakSymbolFormat createUnknownVariant() {
    return CONST_UNKNOWNVARIANT;
  }

  // ----------------------------------------------------
  // non-variant-specific queries
  // ----------------------------------------------------

  public virtual bool isNone() {
    return variant == 0;
  }

  public virtual bool isDefault() {
    return variant == 1;
  }

  public virtual bool isDefine() {
    return variant == 2;
  }

  public virtual String asDefine() {
    // Fails for any variant other than define instead of returning null.
    SchemaException.ensure(this.isDefine());
    return (String) value;
  }

  public virtual bool isUnknownVariant() {
    return variant == 3;
  }

  public virtual void match() {
    // Only checks that the tag is one of the four known variants and throws Err.errM otherwise.
    // matchUnpack does the same and also reads the define payload.
    if (this.isNone()) {
    }
    else if (this.isDefault()) {
    }
    else if (this.isDefine()) {
    }
    else if (this.isUnknownVariant()) {
    }
    else {
      throw Err.errM(this);
    }
  }

  public virtual void matchUnpack() {
    if (this.isNone()) {
    }
    else if (this.isDefault()) {
    }
    else if (this.isDefine()) {
      this.asDefine();
    }
    else if (this.isUnknownVariant()) {
    }
    else {
      throw Err.errM(this);
    }
  }

  // ----------------------------------------------------
  // immutable object
  // ----------------------------------------------------

  public override String ToString() {
    if (this.isNone()) {
      return "none";
    }
    if (this.isDefault()) {
      return "default";
    }
    if (this.isDefine()) {
      // For example, createDefine("x") is rendered as define(x).
      return "define\u0028" + asDefine() + "\u0029";
    }
    if (this.isUnknownVariant()) {
      return "unknownVariant";
    }
    throw SchemaException.err();
  }

  public virtual bool eq(BreakSymbolFormat obj) {
    if (obj == null) return false;
    if ((Object) this == (Object) obj) return true;
    // The variants must match, and payloads are compared with Equals. For payload-less variants
    // both values are null, so the tag alone decides.
    return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
  }

  public override bool Equals(Object obj) {
    return (obj is BreakSymbolFormat) && this.eq((BreakSymbolFormat) obj);
  }

  public override int GetHashCode() {
    if (hash == 0) {
      // Worked values of the tag term: variant 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3
      // gives 1373. A define then XORs in its string hash, and the others XOR in TYPE_HASH.
      int h = variant * (variant - 79) + 1601;
      if (value != null) {
        Object valueC = value;
        h ^= (valueC is String) ? StringImpl.hashCode((String) valueC) : ObjectImpl.hashCode(valueC);
      }
      else {
        h ^= TYPE_HASH;
      }
      // Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH instead.
      hash = h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }

  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser((VariantTraverser) new VariantTraverserImpl(this));
  }

  [com.ms.vjsharp.cor.JavaFlags(25)]
  static public BreakSymbolFormat.Constr constructor() {
    return new BreakSymbolFormat.Constr();
  }

  [com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions(
      "1;java/lang/CloneNotSupportedException;"
    )]
  public new virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    // The shallow copy shares the payload string with the original and copies the cached hash.
    return base.MemberwiseClone();
  }

  /// <summary>
  /// Public constructor to create the value partially (step by step).
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(41)]
  public class Constr {
    // ----------------------------------------------------
    // representation
    // ----------------------------------------------------

    SimpleConstr defineConstr;
    /// <summary>
    /// -1 until a variant name has been picked; after that, the tag of the chosen variant.
    /// </summary>
    int chosen;
    /// <summary>
    /// Set once by done. dispose returns it and fails while it is still null.
    /// </summary>
    BreakSymbolFormat resultOrNull;

    /// <summary>
    /// Do not call manually, only if you really know what you are doing!
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(2)]
    public Constr() {
      defineConstr = null;
      chosen = -1;
      resultOrNull = null;
    }

    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr((VariantConstr) new VariantConstrImpl(this));
    }

    public virtual BreakSymbolFormat dispose() {
      SchemaException.ensure(resultOrNull != null);
      return resultOrNull;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions(
        "1;java/lang/CloneNotSupportedException;"
      )]
    public new virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override String ToString() {
      return ObjectImpl.jloToString(this);
    }

    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces(
        "1;schema/runtime/accessors/constructors/VariantConstr;"
      )]
[com.ms.vjsharp.cor.InnerAttribute]
    public class VariantConstrImpl : VariantConstr {
      [com.ms.vjsharp.cor.JavaFlags(32770)]
      [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
      BreakSymbolFormat.Constr owner;

      public virtual UntypedConstr typedVariantConstr(String variantName) {
        // A variant can be picked only once per Constr, through either this method or
        // untypedVariantConstr.
        SchemaException.ensure(owner.chosen == -1);
        // define is the only variant with a payload, so it is the only name accepted here. The
        // returned SimpleConstr must hold a string by the time done is called.
        if (StringImpl.equals(variantName, "define")) {
          owner.chosen = 2;
          return new UntypedConstr(owner.defineConstr = SimpleConstr.create());
        }
        else {
          throw SchemaException.err();
        }
      }

      public virtual void untypedVariantConstr(String variantName) {
        SchemaException.ensure(owner.chosen == -1);
        // Accepts the three payload-less names; define, or any other name, throws.
        if (StringImpl.equals(variantName, "none")) {
          owner.chosen = 0;
        }
        else if (StringImpl.equals(variantName, "default")) {
          owner.chosen = 1;
        }
        else if (StringImpl.equals(variantName, "unknownVariant")) {
          owner.chosen = 3;
        }
        else {
          throw SchemaException.err();
        }
      }

      public virtual void done() {
        // done can run only once. If no variant was picked, chosen is still -1 and the default
        // branch throws.
        SchemaException.ensure(owner.resultOrNull == null);
        switch (owner.chosen) {
          case 0:
            owner.resultOrNull = BreakSymbolFormat.createNone();
            break;
          case 1:
            owner.resultOrNull = BreakSymbolFormat.createDefault();
            break;
          case 2:
            // Reads the payload from the SimpleConstr handed out by typedVariantConstr.
            owner.resultOrNull = BreakSymbolFormat.createDefine(owner.defineConstr.dispose().asString());
            break;
          case 3:
            owner.resultOrNull = BreakSymbolFormat.createUnknownVariant();
            break;
          default:
            throw SchemaException.err();
        }
      }

      public VariantConstrImpl(BreakSymbolFormat.Constr constr) {
        owner = constr;
        if (constr == null) {
          ObjectImpl.getClass(constr);
        }
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions(
          "1;java/lang/CloneNotSupportedException;"
        )]
      public new virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override String ToString() {
        return ObjectImpl.jloToString(this);
      }
    }
  }

  [com.ms.vjsharp.cor.JavaFlags(32)]
  [com.ms.vjsharp.cor.JavaInterfaces(
      "1;schema/runtime/accessors/traversers/VariantTraverser;"
    )]
[com.ms.vjsharp.cor.InnerAttribute]
  public class VariantTraverserImpl : VariantTraverser {
    [com.ms.vjsharp.cor.JavaFlags(32770)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    BreakSymbolFormat owner;

    public virtual SchemaTraverser tryGetValue() {
      // Payload-less variants yield null, meaning there is no value to traverse.
      if (owner.isNone()) return null;
      if (owner.isDefault()) return null;
      if (owner.isDefine()) return new SchemaTraverser(SimpleVal.createString(owner.asDefine()));
      if (owner.isUnknownVariant()) return null;
      throw SchemaException.err();
    }

    public virtual String getVariantName() {
      // These names match the strings VariantConstrImpl accepts, so a traversed value can be
      // rebuilt through Constr.
      if (owner.isNone()) return "none";
      if (owner.isDefault()) return "default";
      if (owner.isDefine()) return "define";
      if (owner.isUnknownVariant()) return "unknownVariant";
      throw SchemaException.err();
    }

    public VariantTraverserImpl(BreakSymbolFormat breakSymbolFormat) {
      owner = breakSymbolFormat;
      if (breakSymbolFormat == null) {
        ObjectImpl.getClass(breakSymbolFormat);
      }
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions(
        "1;java/lang/CloneNotSupportedException;"
      )]
    public new virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override String ToString() {
      return ObjectImpl.jloToString(this);
    }
  }
}

}
