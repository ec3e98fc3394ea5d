/*
 * Holds an immutable style record with a required fontStyle and three optional fields (align,
 * margin, isHidden), where null marks an absent optional value. Values come from create or the
 * setters, which return modified copies, or from a single-use Constr driven by the schema runtime.
 * For each field in order, the runtime either opens a sub-builder with nextFieldConstr or, for
 * optional fields, calls skipNextOptField; it then calls done, and Constr.dispose builds the
 * record. FieldTraverser goes the other way, handing the runtime a traverser per field index, or
 * null for an absent optional field.
 */
using System;


namespace genrap.fileformat.types.document {
/**
 * <code>RSStyleModifier</code> represents an immutable instance of the <code>RSStyleModifier</code>
 * schema type.
 * <p>
 * Element option.
 */
public class RSStyleModifier : schema.runtime.datatypes.ImmObject {
  public static readonly schema.runtime.types.Schema SCHEMA=genrap.fileformat.types.document.SchemaClassImplementation.getSchema();
  public const String TYPE_NAME="RSStyleModifier";

  private const int TYPE_HASH=-1586963737;

  /// <summary>
  /// Lazily filled hash cache; zero means not yet computed.
  /// </summary>
  private int hash;

  private readonly genrap.fileformat.types.document.RSFontModifier fontStyle;

  private readonly genrap.fileformat.types.document.RSHAlign align;

  private readonly genrap.fileformat.types.document.RSMargin margin;

  /// <summary>
  /// Boxed boolean; null marks the option as absent, apart from true and false.
  /// </summary>
  private readonly java.lang.Boolean isHidden;

  private RSStyleModifier(genrap.fileformat.types.document.RSFontModifier fontStyle,
      genrap.fileformat.types.document.RSHAlign align,
      genrap.fileformat.types.document.RSMargin margin,
      java.lang.Boolean isHidden)
  {
    hash=0;
    this.fontStyle=fontStyle;
    this.align=align;
    this.margin=margin;
    this.isHidden=isHidden;
  }

  /**
   * Accessor. Checked for nullness.
   */
  public static genrap.fileformat.types.document.RSStyleModifier create(genrap.fileformat.types.document.RSFontModifier fontStyle,
      genrap.fileformat.types.document.RSHAlign alignOrNull,
      genrap.fileformat.types.document.RSMargin marginOrNull,
      java.lang.Boolean isHiddenOrNull)
  {
    // Only fontStyle is checked; the three OrNull arguments may be null to leave those options
    // absent.
    schema.runtime.err.SchemaException.ensure(fontStyle!=null);
    return new genrap.fileformat.types.document.RSStyleModifier(fontStyle,alignOrNull,marginOrNull,isHiddenOrNull);
  }

  /**
   * Accessor.
   */
  public virtual genrap.fileformat.types.document.RSFontModifier getFontStyle()
  {
    return this.fontStyle;
  }

  /**
   * Accesses optional field.
   */
  public virtual genrap.fileformat.types.document.RSHAlign tryGetAlign()
  {
    return this.align;
  }

  /**
   * Accesses optional field.
   */
  public virtual genrap.fileformat.types.document.RSMargin tryGetMargin()
  {
    return this.margin;
  }

  /**
   * Accesses optional field.
   */
  public virtual java.lang.Boolean tryGetIsHidden()
  {
    return this.isHidden;
  }

  /**
   * Accessor. Checked for nullness.
   */
  public virtual genrap.fileformat.types.document.RSStyleModifier setFontStyle(genrap.fileformat.types.document.RSFontModifier fontStyle)
  {
    // Same non-null rule as create, so no setter can produce a record without fontStyle; setAlign,
    // setMargin and setIsHidden accept null to clear an option.
    schema.runtime.err.SchemaException.ensure(fontStyle!=null);
    return new genrap.fileformat.types.document.RSStyleModifier(fontStyle,this.align,this.margin,this.isHidden);
  }

  /**
   * Accessor.
   */
  public virtual genrap.fileformat.types.document.RSStyleModifier setAlign(genrap.fileformat.types.document.RSHAlign alignOrNull)
  {
    return new genrap.fileformat.types.document.RSStyleModifier(this.fontStyle,alignOrNull,this.margin,this.isHidden);
  }

  /**
   * Accessor.
   */
  public virtual genrap.fileformat.types.document.RSStyleModifier setMargin(genrap.fileformat.types.document.RSMargin marginOrNull)
  {
    return new genrap.fileformat.types.document.RSStyleModifier(this.fontStyle,this.align,marginOrNull,this.isHidden);
  }

  /**
   * Accessor.
   */
  public virtual genrap.fileformat.types.document.RSStyleModifier setIsHidden(java.lang.Boolean isHiddenOrNull)
  {
    return new genrap.fileformat.types.document.RSStyleModifier(this.fontStyle,this.align,this.margin,isHiddenOrNull);
  }

  /**
   * Implements Object.equals().
   */
  public override bool Equals(Object obj)
  {
    return (obj is genrap.fileformat.types.document.RSStyleModifier && eq((genrap.fileformat.types.document.RSStyleModifier)obj)) ? true : false;
  }

  /**
   * Implements ImmObject.eq().
   */
  public virtual bool eq(genrap.fileformat.types.document.RSStyleModifier obj)
  {
    if (obj==null) return false;
    if (this==obj) return true;
    // Compares fields in declaration order and stops at the first mismatch; each helper treats two
    // absent values as equal and absent versus present as unequal, and compares present values
    // with eq, or with Equals for the boxed isHidden.
    return (eqFontStyle(this,obj) && eqAlign(this,obj) && eqMargin(this,obj) && eqIsHidden(this,obj)) ? true : false;
  }

  private static bool eqFontStyle(genrap.fileformat.types.document.RSStyleModifier o1,genrap.fileformat.types.document.RSStyleModifier o2)
  {
    genrap.fileformat.types.document.RSFontModifier val1=o1.getFontStyle();
    genrap.fileformat.types.document.RSFontModifier val2=o2.getFontStyle();
    return val1==null ? val2==null : (val2!=null && val1.eq(val2)) ? true : false;
  }

  private static bool eqAlign(genrap.fileformat.types.document.RSStyleModifier o1,genrap.fileformat.types.document.RSStyleModifier o2)
  {
    genrap.fileformat.types.document.RSHAlign val1=o1.tryGetAlign();
    genrap.fileformat.types.document.RSHAlign val2=o2.tryGetAlign();
    return val1==null ? val2==null : (val2!=null && val1.eq(val2)) ? true : false;
  }

  private static bool eqMargin(genrap.fileformat.types.document.RSStyleModifier o1,genrap.fileformat.types.document.RSStyleModifier o2)
  {
    genrap.fileformat.types.document.RSMargin val1=o1.tryGetMargin();
    genrap.fileformat.types.document.RSMargin val2=o2.tryGetMargin();
    return val1==null ? val2==null : (val2!=null && val1.eq(val2)) ? true : false;
  }

  private static bool eqIsHidden(genrap.fileformat.types.document.RSStyleModifier o1,genrap.fileformat.types.document.RSStyleModifier o2)
  {
    java.lang.Boolean val1=o1.tryGetIsHidden();
    java.lang.Boolean val2=o2.tryGetIsHidden();
    return val1==null ? val2==null : (val2!=null && val1.Equals(val2)) ? true : false;
  }

  /**
   * Implements ImmObject.toString().
   */
  public override String ToString()
  {
    System.Text.StringBuilder sb=new System.Text.StringBuilder();
    sb.Append("{");
    sb.Append("fontStyle");
    sb.Append("=");
    sb.Append(getFontStyle());
    sb.Append(", ");
    sb.Append("align");
    sb.Append("=");
    // The cast to Object selects the object overload so that an absent option prints as the text
    // null, e.g. {fontStyle=..., align=null, margin=null, isHidden=true}.
    sb.Append((Object)tryGetAlign() ?? "null");
    sb.Append(", ");
    sb.Append("margin");
    sb.Append("=");
    sb.Append((Object)tryGetMargin() ?? "null");
    sb.Append(", ");
    sb.Append("isHidden");
    sb.Append("=");
    sb.Append((Object)tryGetIsHidden() ?? "null");
    sb.Append("}");
    return sb.ToString();
  }

  /**
   * Implements Object.hashCode().
   */
  public override int GetHashCode()
  {
    if (this.hash==0) {
      int hash=TYPE_HASH;
      // fontStyle is used without a null test; create and setFontStyle never let it be null.
      hash ^= fontStyle.GetHashCode()+(-787222702);
      // An absent option still XORs in its field's offset, so each field always makes a
      // contribution; a result of zero is replaced by TYPE_HASH below because zero marks the cache
      // as empty.
      hash ^= align!=null ? align.GetHashCode()+(-1612389451) : -1612389451;
      hash ^= margin!=null ? margin.GetHashCode()+(1889193726) : 1889193726;
      hash ^= (isHidden!=null) ? isHidden.GetHashCode()+(-2042837820) : -2042837820;
      this.hash=hash!=0 ? hash : TYPE_HASH;
    }
    return this.hash;
  }

  /**
   * Implements ImmObject.traverser().
   */
  public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
  {
    return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
  }

  private class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private readonly RSStyleModifier impl;

    public FieldTraverser(RSStyleModifier impl)
    {
      this.impl=impl;
      if (impl==null) throw new System.NullReferenceException();
    }

    /// <summary>
    /// Index 0 returns fontStyle's own traverser, 1 and 2 return those of align and margin, and 3
    /// wraps isHidden as a bool SimpleVal; an absent option yields null rather than throwing, and
    /// any index past 3 throws SchemaException.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
    {
      switch (fieldIndex) {
      case 0:
        return impl.getFontStyle().traverser();
      case 1:
        return impl.tryGetAlign()!=null ? impl.tryGetAlign().traverser() : null;
      case 2:
        return impl.tryGetMargin()!=null ? impl.tryGetMargin().traverser() : null;
      case 3:
        return impl.tryGetIsHidden()!=null ? new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(impl.tryGetIsHidden().booleanValue())) : null;
      default:
        throw schema.runtime.err.SchemaException.err();
      }
    }

    /**
     * Implements StructTraverser.isDefault().
     */
    public virtual bool isDefault(int fieldIndex)
    {
      // Reports false for every index, so no field is ever presented as holding a default.
      return false;
    }
  }

  public static Constr constructor()
  {
    return new Constr();
  }

  /**
   * Non-thread-safe implementation of the constructor pattern.
   * Can be used for at most 1 invocation and needs synchronization
   * if the same instance is shared by several threads.
   */
  public class Constr {
    /// <summary>
    /// Count of fields handled so far (0 to 4), whether opened or skipped; done requires all four.
    /// </summary>
    private int next=0;

    private bool isDone=false;

    /// <summary>
    /// Open sub-builder for the current field, or null when that field was skipped or its result is
    /// already stored in the matching Val field.
    /// </summary>
    private genrap.fileformat.types.document.RSFontModifier.Constr fontStyleConstrOrNull=null;

    private genrap.fileformat.types.document.RSHAlign.Constr alignConstrOrNull=null;

    private genrap.fileformat.types.document.RSMargin.Constr marginConstrOrNull=null;

    private schema.runtime.accessors.constructors.SimpleConstr isHiddenConstrOrNull=null;

    private genrap.fileformat.types.document.RSFontModifier fontStyleVal;

    private genrap.fileformat.types.document.RSHAlign alignVal;

    private genrap.fileformat.types.document.RSMargin marginVal;

    /// <summary>
    /// Stays null unless a value is built, and is set to null again when the field is skipped.
    /// </summary>
    private java.lang.Boolean isHiddenVal;

    public Constr()
    {
    }

    /**
     * Implements ObjectConstr.untypedPatch().
     */
    public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
    {
      return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
    }

    /**
     * Accessor.
     */
    public virtual genrap.fileformat.types.document.RSStyleModifier dispose()
    {
      // Fails unless done has completed; create then repeats the fontStyle non-null check.
      schema.runtime.err.SchemaException.ensure(isDone);
      return genrap.fileformat.types.document.RSStyleModifier.create(fontStyleVal,alignVal,marginVal,isHiddenVal);
    }

    private class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      private readonly Constr owner;

      private void disposePrevious()
      {
        // Stores the field opened or skipped by the previous step. fontStyle must have an open
        // builder because it cannot be skipped; for the optional fields, a null builder means
        // skipNextOptField already set the value to null, so nothing is read.
        switch (this.owner.next-1) {
        case -1:
          break;
        case 0:
          schema.runtime.err.SchemaException.ensure(this.owner.fontStyleConstrOrNull!=null);
          this.owner.fontStyleVal=this.owner.fontStyleConstrOrNull.dispose();
          this.owner.fontStyleConstrOrNull=null;
          break;
        case 1:
          if (this.owner.alignConstrOrNull!=null) {
            this.owner.alignVal=this.owner.alignConstrOrNull.dispose();
            this.owner.alignConstrOrNull=null;
          }
          break;
        case 2:
          if (this.owner.marginConstrOrNull!=null) {
            this.owner.marginVal=this.owner.marginConstrOrNull.dispose();
            this.owner.marginConstrOrNull=null;
          }
          break;
        case 3:
          if (this.owner.isHiddenConstrOrNull!=null) {
            // The runtime's bool result is boxed again so that isHiddenVal can also hold null for
            // an absent option.
            this.owner.isHiddenVal=new java.lang.Boolean(this.owner.isHiddenConstrOrNull.dispose().asBool());
            this.owner.isHiddenConstrOrNull=null;
          }
          break;
        default:
          throw schema.runtime.err.SchemaException.err();
        }
      }

      /**
       * Implements StructConstr.nextFieldConstr().
       */
      public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
      {
        disposePrevious();
        int __temp_next;
        __temp_next=this.owner.next++;
        switch (__temp_next) {
        case 0:
          // The assignment keeps the sub-builder in the owner so that disposePrevious can collect
          // its result on the next step.
          return (this.owner.fontStyleConstrOrNull=genrap.fileformat.types.document.RSFontModifier.constructor()).asUntyped();
        case 1:
          return (this.owner.alignConstrOrNull=genrap.fileformat.types.document.RSHAlign.constructor()).asUntyped();
        case 2:
          return (this.owner.marginConstrOrNull=genrap.fileformat.types.document.RSMargin.constructor()).asUntyped();
        case 3:
          this.owner.isHiddenConstrOrNull=schema.runtime.accessors.constructors.SimpleConstr.create();
          return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.isHiddenConstrOrNull);
        default:
          throw schema.runtime.err.SchemaException.err();
        }
      }

      /**
       * Implements StructConstr.skipOptField().
       */
      public virtual void skipNextOptField()
      {
        // Trace: after fontStyle is opened (next 1), skipping stores fontStyle, moves next to 2
        // and clears alignVal; the later disposePrevious for index 1 finds no align builder and
        // leaves the value null. Skipping at index 0 throws because fontStyle is required, but
        // next has already advanced.
        disposePrevious();
        int __temp_next;
        __temp_next=this.owner.next++;
        switch (__temp_next) {
        case 1:
          this.owner.alignVal=null;
          break;
        case 2:
          this.owner.marginVal=null;
          break;
        case 3:
          this.owner.isHiddenVal=null;
          break;
        default:
          throw schema.runtime.err.SchemaException.err();
        }
      }

      /**
       * Implements StructConstr.skipDefField().
       */
      public virtual void skipNextDefField()
      {
        // Always throws; this builder offers no default-value skipping, only optional skipping.
        throw schema.runtime.err.SchemaException.err();
      }

      /**
       * Implements StructConstr.done().
       */
      public virtual void done()
      {
        schema.runtime.err.SchemaException.ensure(!(this.owner.isDone));
        // All four fields must be opened or skipped first; then the last one is stored and the
        // builder is locked against a second done.
        schema.runtime.err.SchemaException.ensure(this.owner.next==4);
        disposePrevious();
        this.owner.isDone=true;
      }

      public FieldConstr(Constr impl)
      {
        this.owner=impl;
        // A null owner is rejected at construction, so each FieldConstr method can use owner
        // without a null test.
        if (impl==null) throw new System.NullReferenceException();
      }
    }
  }
}
}
