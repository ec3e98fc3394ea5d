/*
 * Represents an immutable tagged value that is exactly one of four variants: a string parameter
 * name, an int local index, a LocalEnvRef, or a payloadless unknownVariant. Each value holds an
 * integer tag from 0 to 3 and an optional payload object. Values are made only through the static
 * create factories, which funnel into the private constructors, and the is/as pairs test the tag
 * and unwrap the payload. Constr and its nested VariantBuilder assemble a value step by step for
 * the schema runtime, while ValueTraverser exposes an existing value to it, and both use the same
 * variant names.
 */
using System;
namespace genrap.fileformat.types.expr {
    using System;

    /**
     * @jword.type.property expr.EnvRefKind
     * 
     */
    public class EnvRefKind: schema.runtime.datatypes.ImmObject {

  /*** PUBLIC_API start ***/

  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EnvRefKind));

   /** @jword.md.attribute disabled=true */
  public const String TYPE_NAME = "EnvRefKind";

   /** @jword.md.attribute disabled=true */
  private const int TYPE_HASH = 316103994;
  /// <summary>
  /// Cached hash code, where 0 means not yet computed, so GetHashCode fills it on its first call.
  /// </summary>
  private int hash;


   /** @jword.md.attribute disabled=true */
  private static readonly EnvRefKind CONST_UNKNOWNVARIANT = new EnvRefKind(3);

  /// <summary>
  /// Tag values are 0 for param, 1 for local, 2 for localExt and 3 for unknownVariant, and the
  /// factories below are the only callers of the constructors.
  /// </summary>
  private readonly int variant;
  /// <summary>
  /// Payload is a String, a boxed java.lang.Integer or a LocalEnvRef depending on the tag, and null
  /// only for unknownVariant.
  /// </summary>
  private readonly Object value;


  private EnvRefKind(int variant)
  {
    this.hash = 0;
    this.variant = variant;
    this.value = null;
  }

  private EnvRefKind(int variant, Object value)
  {
    this.hash = 0;

    // Rejects a null payload with a SchemaException, so createParam(null) and createLocalExt(null)
    // fail here; only the one-argument constructor leaves value null.
    schema.runtime.err.SchemaException.ensure(value != null);

    this.variant = variant;
    this.value = value;
  }



  /**
   * Creates a value of the variant `param`.
   */
  public static EnvRefKind createParam(String value)
  {
    return new EnvRefKind(0, value);
  }

  /**
   * Creates a value of the variant `local`.
   */
  public static EnvRefKind createLocal(int value)
  {
    // The int is boxed as java.lang.Integer so that asLocal can unbox it with intValue and eq can
    // compare payloads with Equals.
    return new EnvRefKind(1, new java.lang.Integer(value));
  }

  /**
   * Creates a value of the variant `localExt`.
   */
  public static EnvRefKind createLocalExt(LocalEnvRef value)
  {
    return new EnvRefKind(2, value);
  }

  /**
   * Creates a value of the variant `unknownVariant`.
   */
  public static EnvRefKind createUnknownVariant()
  {
    return CONST_UNKNOWNVARIANT;
  }

  /* You may rename this factory method, but not the body. */
  public static EnvRefKind mkLocalExt(int stackIx, int itemIx) {
    return createLocalExt(LocalEnvRef.create(stackIx, itemIx));
  }



  public virtual bool isParam()
  {
    return variant == 0;
  }

  /**
   * Returns the value of the variant `param`.
   * 
   * @throws schema.runtime.err.SchemaException if this value does not hold the variant `param`
   */
  public virtual String asParam()
  {
    // Throws SchemaException when the tag differs, so the cast below only runs on a payload stored
    // by createParam.
    schema.runtime.err.SchemaException.ensure(isParam());
        return (String)this.value;
  }

  /**
   * Checks whether this value has the variant `local`.
   */
  public virtual bool isLocal()
  {
    return variant == 1;
  }

  /**
   * Returns the value of the variant `local`.
   * 
   * @throws schema.runtime.err.SchemaException if this value does not hold the variant `local`
   */
  public virtual int asLocal()
  {
    schema.runtime.err.SchemaException.ensure(isLocal());
    return ((java.lang.Integer)this.value).intValue();
  }

  public virtual bool isLocalExt()
  {
    return variant == 2;
  }

  /**
   * Returns the value of the variant `localExt`.
   * 
   * @throws schema.runtime.err.SchemaException if this value does not hold the variant `localExt`
   */
  public virtual LocalEnvRef asLocalExt()
  {
    schema.runtime.err.SchemaException.ensure(isLocalExt());
        return (LocalEnvRef)this.value;
  }

  /**
   * Checks whether this value has the variant `unknownVariant`.
   */
  public virtual bool isUnknownVariant()
  {
    return variant == 3;
  }

  /**
   * Switches over schema variants.
   * 
   * @throws ocean.common.ErrorException
   */
  public virtual void match() {
    // Every branch is empty, so the method only confirms that the tag is one of the four known
    // variants; the else branch throws via Err.errM.
    if (this.isParam()) {
      /* do nothing, this is a default branch */
    } else if (this.isLocal()) {
      /* do nothing, this is a default branch */
    } else if (this.isLocalExt()) {
      /* do nothing, this is a default branch */
    } else if (this.isUnknownVariant()) {
      /* do nothing, this is a default branch */
    } else {
      throw ocean.common.Err.errM(this);
    }
  }

  /**
   * Switches over schema variants.
   * 
   * @throws ocean.common.ErrorException
   */
  public virtual void matchUnpack() {
    // Each known branch calls its as accessor, which re-checks the tag and casts the payload, and
    // then discards the result.
    if (this.isParam()) {
      this.asParam();
    } else if (this.isLocal()) {
      this.asLocal();
    } else if (this.isLocalExt()) {
      this.asLocalExt();
    } else if (this.isUnknownVariant()) {
      /* do nothing, this is a default branch */
    } else {
      throw ocean.common.Err.errM(this);
    }
  }
  /// <summary>
  /// Renders the variant name with its payload in parentheses; for example, createLocal(5) gives
  /// local(5), and localExt relies on LocalEnvRef's own ToString.
  /// </summary>
  public override String ToString() {
    if (this.isParam()) {
      return "param(" + this.asParam() + ")";
    }

    if (this.isLocal()) {
      return "local(" + this.asLocal() + ")";
    }

    if (this.isLocalExt()) {
      return "localExt(" + this.asLocalExt() + ")";
    }

    if (this.isUnknownVariant()) {
      return "unknownVariant";
    }

    throw schema.runtime.err.SchemaException.err();
  }

  public virtual bool eq(EnvRefKind obj) {
    // Equal when the tags match and the payloads are Equals; the reference check short-circuits,
    // which covers the shared unknownVariant instance whose payload is null.
    return obj != null &&
      (
        (this == obj) ||
        (this.variant == obj.variant) && (value == null ? obj.value == null : value.Equals(obj.value))
      );
  }

  public override bool Equals(Object obj) {
    return obj is EnvRefKind && eq((EnvRefKind)obj);
  }

  public override int GetHashCode() {
    if (this.hash == 0) {
      // Seeds from the tag alone: variant 0 gives 0*(-79)+1601 = 1601, variant 1 gives 1523,
      // variant 2 gives 1447 and variant 3 gives 1373.
      hash = variant * (variant - 79) + 1601;


      // Mixes in the payload hash, using StringImpl.hashCode for String payloads; the null-payload
      // unknownVariant XORs TYPE_HASH instead, giving 1373 ^ TYPE_HASH.
      hash = (value != null) ?
         (hash ^ ((value is String) ?
                     com.ms.vjsharp.lang.StringImpl.hashCode((String)value) :
                     value.GetHashCode())) 
              :
                     hash ^ TYPE_HASH;

      // A computed 0 is replaced by TYPE_HASH, because 0 is the not-yet-computed marker and would
      // otherwise force recomputation on every call.
      this.hash = (hash != 0) ? hash : TYPE_HASH;
    }

    return this.hash;
  }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new ValueTraverser(this));
    }

  public static EnvRefKind.Constr constructor()
  {
    return new EnvRefKind.Constr();
  }

  /*** PUBLIC_API end ***/

  /*** ACCESSOR_API start ***/


    public class Constr {
    /// <summary>
    /// Tag picked by VariantBuilder, and -1 until a variant name has been chosen.
    /// </summary>
    int chosen;
    /// <summary>
    /// Finished value, set once by VariantBuilder.done and returned by dispose.
    /// </summary>
    EnvRefKind resultOrNull;

    /// <summary>
    /// Sub-constructors for the payloads; only the one for the chosen variant is created, and done
    /// reads it.
    /// </summary>
    private schema.runtime.accessors.constructors.SimpleConstr paramConstr = null;
    private schema.runtime.accessors.constructors.SimpleConstr localConstr = null;
    private LocalEnvRef.Constr localExtConstr = null;

    public Constr() {
      this.chosen = -1;
      this.resultOrNull = null;
    }

    public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
    {
      return new schema.runtime.accessors.constructors.UntypedConstr(new VariantBuilder(this));
    }

    public virtual EnvRefKind dispose()
    {
      // Requires that VariantBuilder.done has run, so calling dispose earlier throws
      // SchemaException.
      schema.runtime.err.SchemaException.ensure(resultOrNull != null);
      return resultOrNull;
    }

    public class VariantBuilder : schema.runtime.accessors.constructors.VariantConstr {

      private EnvRefKind.Constr constr;


      /// <summary>
      /// Picks one payload-carrying variant by exact name and returns the sub-constructor the
      /// caller must fill before done. The chosen == -1 check allows only a single choice per
      /// Constr, and an unrecognised name throws.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName)
      {
        schema.runtime.err.SchemaException.ensure(constr.chosen == -1);
        if (variantName.Equals("param")) {
          constr.chosen = 0;
          constr.paramConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
          return new schema.runtime.accessors.constructors.UntypedConstr(constr.paramConstr);
        } else if (variantName.Equals("local")) {
          constr.chosen = 1;
          constr.localConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
          return new schema.runtime.accessors.constructors.UntypedConstr(constr.localConstr);
        } else if (variantName.Equals("localExt")) {
          constr.chosen = 2;
          constr.localExtConstr = LocalEnvRef.constructor();
          return constr.localExtConstr.asUntyped();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
      }

      /// <summary>
      /// Counterpart for the payloadless variant: only unknownVariant is accepted, and no
      /// sub-constructor is returned.
      /// </summary>
      public virtual void untypedVariantConstr(String variantName)
      {
        schema.runtime.err.SchemaException.ensure(constr.chosen == -1);
        if (variantName.Equals("unknownVariant")) {
          constr.chosen = 3;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
      }

      public virtual void done()
      {
        // Ensures done runs at most once per Constr.
        schema.runtime.err.SchemaException.ensure(constr.resultOrNull == null);
        // Builds the value through the public factories, so their null checks still apply; a
        // chosen value still at -1 lands in default and throws.
        switch (constr.chosen) {
          case 0:
            constr.resultOrNull = EnvRefKind.createParam(constr.paramConstr.dispose().asString());
            break;
          case 1:
            constr.resultOrNull = EnvRefKind.createLocal(constr.localConstr.dispose().asInt());
            break;
          case 2:
            constr.resultOrNull = EnvRefKind.createLocalExt(constr.localExtConstr.dispose());
            break;
          case 3:
            constr.resultOrNull = EnvRefKind.createUnknownVariant();
            break;
          default:
            throw schema.runtime.err.SchemaException.err();
        }
      }

      public VariantBuilder(EnvRefKind.Constr constr) : base() {
        this.constr = constr;
      }
    }

  }


  public class ValueTraverser : schema.runtime.accessors.traversers.VariantTraverser {

    private EnvRefKind owner;


    /// <summary>
    /// Returns a traverser over the payload, wrapping strings and ints as SimpleVal; unknownVariant
    /// has no payload and yields null.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
    {
      if (owner.isParam()) {
        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.asParam()));
      } else if (owner.isLocal()) {
        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(owner.asLocal()));
      } else if (owner.isLocalExt()) {
        return owner.asLocalExt().traverser();
      } else if (owner.isUnknownVariant()) {
        return null;
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
    }

    /// <summary>
    /// These names match the ones VariantBuilder accepts, so a traversed value can be rebuilt
    /// through Constr.
    /// </summary>
    public virtual String getVariantName()
    {
      if (owner.isParam()) {
        return "param";
      } else if (owner.isLocal()) {
        return "local";
      } else if (owner.isLocalExt()) {
        return "localExt";
      } else if (owner.isUnknownVariant()) {
        return "unknownVariant";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
    }

    public ValueTraverser(EnvRefKind owner) : base() {
      this.owner = owner;
    }
  }

    /*** ACCESSOR_API end ***/
  }
}
