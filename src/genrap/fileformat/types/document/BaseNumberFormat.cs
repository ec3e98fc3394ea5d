/*
 * Holds an immutable record of five number-formatting settings, a separator string, an int and
 * three nested sub-formats, and offers three ways to build or read it. create and the set* methods
 * check their arguments and build whole values. Constr, through StructConstrImpl, assembles a
 * value field by field in index order 0 to 4. StructTraverserImpl exposes the same five fields by
 * index for reading. The last two fields have defaults that the step-by-step constructor can fill
 * in and the traverser can report. Equality compares all five fields, and the hash is computed
 * lazily and cached in the instance.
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
using schema.runtime;
using com.ms.vjsharp.lang;
namespace genrap.fileformat.types.document {
using genrap.fileformat.types;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BaseNumberFormat : ImmObject {
  // ----------------------------------------------------
  // schema
  // ----------------------------------------------------

  public static readonly Schema SCHEMA = new Schema(typeof(BaseNumberFormat));

  // ----------------------------------------------------
  // constants
  // ----------------------------------------------------

  public const String TYPE_NAME = "BaseNumberFormat";
  /// <summary>
  /// Seed for the hash in GetHashCode, and also the value stored there when the mixed result comes
  /// out as zero.
  /// </summary>
  private const int TYPE_HASH = -162442703;

  // ----------------------------------------------------
  // representation
  // ----------------------------------------------------

  private int hash;
  /// <summary>
  /// The field order here, index 0 to 4, is the order both Constr and StructTraverserImpl use.
  /// Every path into the private constructor checks that the reference fields are non-null.
  /// </summary>
  private readonly String digtSep;
  private readonly int digtsAfterSep;
  private readonly GroupFormat grouping;
  private readonly NumberFormat numberFormat;
  private readonly NegFormat negFormat;
  /// <summary>
  /// Defaults for fields 3 and 4. skipNextDefField stores these shared instances directly, and
  /// StructTraverserImpl.isDefault compares against them with eq.
  /// </summary>
  private static readonly NumberFormat DEFAULT_NUMBERFORMAT_VALUE = NumberFormat.createEuropean();
  private static readonly NegFormat DEFAULT_NEGFORMAT_VALUE = NegFormat.createMinus();

  /// <summary>
  /// Do not call manually, only if you really know what you are doing!
  /// </summary>
  private BaseNumberFormat(String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat) {
    // Zero marks the hash as not yet computed; see GetHashCode.
    hash = 0;
    this.digtSep = digtSep;
    this.digtsAfterSep = digtsAfterSep;
    this.grouping = grouping;
    this.numberFormat = numberFormat;
    this.negFormat = negFormat;
  }

  // ----------------------------------------------------
  // factory methods
  // ----------------------------------------------------

  static public BaseNumberFormat create(String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat) {
    // Every reference argument must be non-null. The int argument is not range-checked, so zero
    // and negative values are accepted as they are.
    SchemaException.ensure(digtSep != null);
    SchemaException.ensure(true);
    SchemaException.ensure(grouping != null);
    SchemaException.ensure(numberFormat != null);
    SchemaException.ensure(negFormat != null);
    return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat, negFormat);
  }

  // ----------------------------------------------------
  // non-presence queries and non-variant-specific accessors
  // and "mutators" (returning new value)
  // ----------------------------------------------------

  public virtual String getDigtSep() {
    return digtSep;
  }

  public virtual int getDigtsAfterSep() {
    return digtsAfterSep;
  }

  public virtual GroupFormat getGrouping() {
    return grouping;
  }

  public virtual NumberFormat getNumberFormat() {
    return numberFormat;
  }

  public virtual NegFormat getNegFormat() {
    return negFormat;
  }

  /// <summary>
  /// Each set* method returns a new instance that copies the other four fields and leaves this one
  /// unchanged. The new instance starts with an uncomputed hash.
  /// </summary>
  public virtual BaseNumberFormat setDigtSep(String digtSep) {
    SchemaException.ensure(digtSep != null);
    return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat, negFormat);
  }

  public virtual BaseNumberFormat setDigtsAfterSep(int digtsAfterSep) {
    SchemaException.ensure(true);
    return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat, negFormat);
  }

  public virtual BaseNumberFormat setGrouping(GroupFormat grouping) {
    SchemaException.ensure(grouping != null);
    return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat, negFormat);
  }

  public virtual BaseNumberFormat setNumberFormat(NumberFormat numberFormat) {
    SchemaException.ensure(numberFormat != null);
    return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat, negFormat);
  }

  public virtual BaseNumberFormat setNegFormat(NegFormat negFormat) {
    SchemaException.ensure(negFormat != null);
    return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat, negFormat);
  }

  // ----------------------------------------------------
  // immutable object
  // ----------------------------------------------------

  public override bool Equals(Object obj) {
    // Null, and any object that is not a BaseNumberFormat, is unequal; otherwise the
    // field-by-field eq decides.
    return (obj is BaseNumberFormat) && this.eq((BaseNumberFormat) obj);
  }

  public virtual bool eq(BaseNumberFormat obj) {
    if (obj == null) return false;
    // When both sides are the same reference, the five field comparisons are skipped.
    if ((Object) this == (Object) obj) return true;
    return eqDigtSep(this, obj) && eqDigtsAfterSep(this, obj) && eqGrouping(this, obj) && eqNumberFormat(this, obj) && eqNegFormat(this, obj);
  }

  private static bool eqDigtSep(BaseNumberFormat o1, BaseNumberFormat o2) {
    String v1 = o1.getDigtSep(), v2 = o2.getDigtSep();
    // Both null counts as equal and exactly one null as unequal; otherwise the strings are
    // compared with StringImpl.equals.
    return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, v2);
  }

  private static bool eqDigtsAfterSep(BaseNumberFormat o1, BaseNumberFormat o2) {
    int v1 = o1.getDigtsAfterSep(), v2 = o2.getDigtsAfterSep();
    return v1 == v2;
  }

  private static bool eqGrouping(BaseNumberFormat o1, BaseNumberFormat o2) {
    GroupFormat v1 = o1.getGrouping(), v2 = o2.getGrouping();
    // Nested formats are compared with their own eq method, not by reference.
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  private static bool eqNumberFormat(BaseNumberFormat o1, BaseNumberFormat o2) {
    NumberFormat v1 = o1.getNumberFormat(), v2 = o2.getNumberFormat();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  private static bool eqNegFormat(BaseNumberFormat o1, BaseNumberFormat o2) {
    NegFormat v1 = o1.getNegFormat(), v2 = o2.getNegFormat();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  /// <summary>
  /// Produces text of the form {digtSep=..., digtsAfterSep=2, grouping=..., numberFormat=...,
  /// negFormat=...}, with nested values appended through their own string form.
  /// </summary>
  public override String ToString() {
    java.lang.StringBuffer strBuf = new java.lang.StringBuffer();
    strBuf.append("{");
    strBuf.append("digtSep=");
    strBuf.append(this.getDigtSep());
    strBuf.append(", ");
    strBuf.append("digtsAfterSep=");
    strBuf.append(this.getDigtsAfterSep());
    strBuf.append(", ");
    strBuf.append("grouping=");
    strBuf.append((Object) this.getGrouping());
    strBuf.append(", ");
    strBuf.append("numberFormat=");
    strBuf.append((Object) this.getNumberFormat());
    strBuf.append(", ");
    strBuf.append("negFormat=");
    strBuf.append((Object) this.getNegFormat());
    strBuf.append("}");
    return strBuf.ToString();
  }

  public override int GetHashCode() {
    // The hash is computed on the first call and then cached. Because zero means "not yet
    // computed", a mixed result of zero is replaced by TYPE_HASH so that it is not recomputed on
    // every call.
    if (hash == 0) {
      int h = TYPE_HASH;
      // In each step + binds tighter than ^, so each field's hash is first offset by its own
      // constant and then XORed into h. The field hashes are taken without null checks, which
      // relies on create rejecting null fields.
      h = h ^ StringImpl.hashCode(digtSep) + -742894724;
      h = h ^ digtsAfterSep + 370051891;
      h = h ^ grouping.GetHashCode() + -993013165;
      h = h ^ numberFormat.GetHashCode() + -2049281552;
      h = h ^ negFormat.GetHashCode() + -1523935657;
      hash = h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }

  public virtual SchemaTraverser traverser() {
    // Reading goes through StructTraverserImpl, which indexes the fields in the same 0 to 4 order
    // as Constr.
    return new SchemaTraverser((StructTraverser) new StructTraverserImpl(this));
  }

  [com.ms.vjsharp.cor.JavaFlags(25)]
  static public BaseNumberFormat.Constr constructor() {
    // Each call returns a fresh Constr with its own independent progress state.
    return new BaseNumberFormat.Constr();
  }

  [com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions(
      "1;java/lang/CloneNotSupportedException;"
    )]
  public new virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    // The base MemberwiseClone makes a shallow copy, so the clone shares its nested formats with
    // the original and also copies the cached hash.
    return base.MemberwiseClone();
  }

  /// <summary>
  /// Public constructor to create the value partially (step by step).
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(41)]
  public class Constr {
    /// <summary>
    /// Index of the next field to hand out. next - 1 is the field whose sub-constructor was handed
    /// out most recently and has not yet been read.
    /// </summary>
    int next;
    /// <summary>
    /// Set by StructConstrImpl.done; dispose refuses to build a value until it is true.
    /// </summary>
    bool isDone;
    /// <summary>
    /// Sub-constructor for a field while that field is being built. Each is set when handed out and
    /// cleared once its result has been moved into the matching *Val field.
    /// </summary>
    SimpleConstr digtSepConstrOrNull;
    SimpleConstr digtsAfterSepConstrOrNull;
    GroupFormat.Constr groupingConstrOrNull;
    NumberFormat.Constr numberFormatConstrOrNull;
    NegFormat.Constr negFormatConstrOrNull;
    /// <summary>
    /// Finished field values, filled in as the caller advances past each field or skips it with its
    /// default.
    /// </summary>
    String digtSepVal;
    int digtsAfterSepVal;
    GroupFormat groupingVal;
    NumberFormat numberFormatVal;
    NegFormat negFormatVal;

    /// <summary>
    /// Do not call manually, only if you really know what you are doing!
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(2)]
    public Constr() {
      next = 0;
      isDone = false;
      digtSepConstrOrNull = null;
      digtsAfterSepConstrOrNull = null;
      groupingConstrOrNull = null;
      numberFormatConstrOrNull = null;
      negFormatConstrOrNull = null;
    }

    public virtual UntypedConstr asUntyped() {
      // The wrapper shares this Constr's state, so every step made through it fills this object.
      return new UntypedConstr((StructConstr) new StructConstrImpl(this));
    }

    public virtual BaseNumberFormat dispose() {
      // Valid only after done. create then re-checks that the three nested values are non-null.
      SchemaException.ensure(isDone);
      return BaseNumberFormat.create(digtSepVal, digtsAfterSepVal, groupingVal, numberFormatVal, negFormatVal);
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
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
[com.ms.vjsharp.cor.InnerAttribute]
    public class StructConstrImpl : StructConstr {
      [com.ms.vjsharp.cor.JavaFlags(32770)]
      [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
      BaseNumberFormat.Constr owner;

      private void disposePrevious() {
        // Moves the result of the last handed-out sub-constructor into its value field. For
        // example, after nextFieldConstr for field 1, next is 2, so case 1 reads the int from
        // digtsAfterSepConstrOrNull. With next at 0 nothing has been handed out, so there is
        // nothing to do.
        switch (owner.next - 1) {
          case -1:
            break;
          case 0:
            SchemaException.ensure(owner.digtSepConstrOrNull != null);
            owner.digtSepVal = owner.digtSepConstrOrNull.dispose().asString();
            owner.digtSepConstrOrNull = null;
            break;
          case 1:
            SchemaException.ensure(owner.digtsAfterSepConstrOrNull != null);
            owner.digtsAfterSepVal = owner.digtsAfterSepConstrOrNull.dispose().asInt();
            owner.digtsAfterSepConstrOrNull = null;
            break;
          case 2:
            SchemaException.ensure(owner.groupingConstrOrNull != null);
            owner.groupingVal = owner.groupingConstrOrNull.dispose();
            owner.groupingConstrOrNull = null;
            break;
          case 3:
            // Fields 3 and 4 may have been filled by skipNextDefField without any sub-constructor.
            // A null sub-constructor here therefore just keeps the default already stored.
            if (owner.numberFormatConstrOrNull != null) {
              owner.numberFormatVal = owner.numberFormatConstrOrNull.dispose();
              owner.numberFormatConstrOrNull = null;
            }
            break;
          case 4:
            if (owner.negFormatConstrOrNull != null) {
              owner.negFormatVal = owner.negFormatConstrOrNull.dispose();
              owner.negFormatConstrOrNull = null;
            }
            break;
          default:
            throw SchemaException.err();
        }
      }

      public virtual UntypedConstr nextFieldConstr() {
        // The previous field is finalized first, so its sub-constructor must be filled before the
        // caller asks for the next one.
        disposePrevious();
        // The counter advances before the switch runs. A call made after field 4 therefore throws
        // and also leaves next above 5, which done then rejects.
        switch (owner.next++) {
          case 0:
            // Simple fields get a SimpleConstr; nested fields get the nested type's own Constr,
            // exposed in untyped form.
            return new UntypedConstr(owner.digtSepConstrOrNull = SimpleConstr.create());
          case 1:
            return new UntypedConstr(owner.digtsAfterSepConstrOrNull = SimpleConstr.create());
          case 2:
            return (owner.groupingConstrOrNull = GroupFormat.constructor()).asUntyped();
          case 3:
            return (owner.numberFormatConstrOrNull = NumberFormat.constructor()).asUntyped();
          case 4:
            return (owner.negFormatConstrOrNull = NegFormat.constructor()).asUntyped();
          default:
            throw SchemaException.err();
        }
      }

      public virtual void skipNextOptField() {
        disposePrevious();
        // Every index falls through to the default branch, so no field of this record can be
        // skipped as optional.
        switch (owner.next++) {
          default:
            throw SchemaException.err();
        }
      }

      public virtual void skipNextDefField() {
        disposePrevious();
        // Only fields 3 and 4 have defaults. Their shared default instances are stored directly
        // and no sub-constructor is created, which case 3 and case 4 of disposePrevious tolerate.
        switch (owner.next++) {
          case 3:
            owner.numberFormatVal = BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE;
            break;
          case 4:
            owner.negFormatVal = BaseNumberFormat.DEFAULT_NEGFORMAT_VALUE;
            break;
          default:
            throw SchemaException.err();
        }
      }

      public virtual void done() {
        // done may be called only once, and only after all five fields have been either requested
        // or skipped. It then finalizes field 4.
        SchemaException.ensure(!owner.isDone);
        SchemaException.ensure(owner.next == 5);
        disposePrevious();
        owner.isDone = true;
      }

      public StructConstrImpl(BaseNumberFormat.Constr constr) {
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
      "1;schema/runtime/accessors/traversers/StructTraverser;"
    )]
[com.ms.vjsharp.cor.InnerAttribute]
  public class StructTraverserImpl : StructTraverser {
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    [com.ms.vjsharp.cor.JavaFlags(32770)]
    BaseNumberFormat owner;

    /// <summary>
    /// Indices match those of Constr. Simple fields are wrapped as SimpleVal, nested fields return
    /// their own traversers, and any other index throws.
    /// </summary>
    public virtual SchemaTraverser tryGetField(int fieldIndex) {
      switch (fieldIndex) {
        case 0:
          return new SchemaTraverser(SimpleVal.createString(owner.getDigtSep()));
        case 1:
          return new SchemaTraverser(SimpleVal.createInt(owner.getDigtsAfterSep()));
        case 2:
          return owner.getGrouping().traverser();
        case 3:
          return owner.getNumberFormat().traverser();
        case 4:
          return owner.getNegFormat().traverser();
        default:
          throw SchemaException.err();
      }
    }

    /// <summary>
    /// Only fields 3 and 4 can report true, by comparing the stored value with the default instance
    /// via eq. Fields 0 to 2 have no default and always report false.
    /// </summary>
    public virtual bool isDefault(int fieldIndex) {
      switch (fieldIndex) {
        case 3:
          return BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE == null ? owner.getNumberFormat() == null : owner.getNumberFormat() != null && BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE.eq(owner.getNumberFormat());
        case 4:
          return BaseNumberFormat.DEFAULT_NEGFORMAT_VALUE == null ? owner.getNegFormat() == null : owner.getNegFormat() != null && BaseNumberFormat.DEFAULT_NEGFORMAT_VALUE.eq(owner.getNegFormat());
        default:
          return false;
      }
    }

    public StructTraverserImpl(BaseNumberFormat field0) {
      owner = field0;
      if (field0 == null) {
        ObjectImpl.getClass(field0);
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
