/*
 * Defines an immutable value pairing an EnumValues with an EnumDefault, and a step-by-step builder
 * for it. Instances come only from create, which rejects null fields, so every instance holds two
 * non-null parts; setters return a copy. FieldTraverser exposes the two parts by index (0 =
 * values, 1 = defaultValue) for generic reading. Constr builds an instance through a FieldConstr:
 * nextFieldConstr opens a sub-builder for each field in index order, done finalizes the last one,
 * and only then does dispose return the finished EnumFormat.
 */
using schema.runtime;

namespace genrap{namespace fileformat{namespace types{namespace document{

public class EnumFormat : schema.runtime.datatypes.ImmObject {

  public static readonly schema.runtime.types.Schema SCHEMA = null;
  public const System.String TYPE_NAME = "EnumFormat";
  private const int TYPE_HASH = 183029880;
  /// <summary>
  /// Cached hash; 0 means not yet computed, so GetHashCode fills it on first use.
  /// </summary>
  private int hash = 0;
  private readonly genrap.fileformat.types.document.EnumValues values;
  private readonly genrap.fileformat.types.document.EnumDefault defaultValue;

  // -------- constructors -------------

  private EnumFormat(genrap.fileformat.types.document.EnumValues values, genrap.fileformat.types.document.EnumDefault defaultValue) {
    this.values = values;
    this.defaultValue = defaultValue;
  }

  /// <summary>
  /// The only public way to make an instance; both SchemaException checks run before the private
  /// constructor, so null parts never get in.
  /// </summary>
  public static genrap.fileformat.types.document.EnumFormat create(genrap.fileformat.types.document.EnumValues values, genrap.fileformat.types.document.EnumDefault defaultValue) {
    schema.runtime.err.SchemaException.ensure(values != null);
    schema.runtime.err.SchemaException.ensure(defaultValue != null);
    return new genrap.fileformat.types.document.EnumFormat(values, defaultValue);
  }

  public virtual genrap.fileformat.types.document.EnumValues getValues() {
    return this.values;
  }
  public virtual genrap.fileformat.types.document.EnumDefault getDefaultValue() {
    return this.defaultValue;
  }


  /// <summary>
  /// Returns a new instance with the new values and the current default; this instance is left as
  /// it was.
  /// </summary>
  public virtual genrap.fileformat.types.document.EnumFormat setValues(genrap.fileformat.types.document.EnumValues values) {
    schema.runtime.err.SchemaException.ensure(values != null);
    return new genrap.fileformat.types.document.EnumFormat(values, this.defaultValue);
  }

  public virtual genrap.fileformat.types.document.EnumFormat setDefaultValue(genrap.fileformat.types.document.EnumDefault defaultValue) {
    schema.runtime.err.SchemaException.ensure(defaultValue != null);
    return new genrap.fileformat.types.document.EnumFormat(this.values, defaultValue);
  }

  // -------- equals -------------

  public override bool Equals(object obj) {
    // Non-EnumFormat arguments, including null, give false before the cast, so the cast cannot
    // fail.
    return (obj is genrap.fileformat.types.document.EnumFormat && this.eq((genrap.fileformat.types.document.EnumFormat)obj));
  }

  public virtual bool eq(genrap.fileformat.types.document.EnumFormat obj) {
    if (obj == null)
      return false;
    if (this == obj)
      return true;
    return eqValues(this, obj) && eqDefaultValue(this, obj);
  }

  private static bool eqValues(genrap.fileformat.types.document.EnumFormat o1, genrap.fileformat.types.document.EnumFormat o2) {
    genrap.fileformat.types.document.EnumValues f1 = o1.getValues();
    genrap.fileformat.types.document.EnumValues f2 = o2.getValues();
    // Null-aware field compare: two nulls match, one null does not, otherwise EnumValues.eq
    // decides.
    return (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
  }

  private static bool eqDefaultValue(genrap.fileformat.types.document.EnumFormat o1, genrap.fileformat.types.document.EnumFormat o2) {
    genrap.fileformat.types.document.EnumDefault f1 = o1.getDefaultValue();
    genrap.fileformat.types.document.EnumDefault f2 = o2.getDefaultValue();
    return (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
  }

  // -------- toString -------------

  public override System.String ToString() {
    // Produces text like "{values=<values text>, defaultValue=<default text>}", using each part's
    // own ToString.
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("values="); sb.append((object)getValues());
    sb.append(", ");
    sb.append("defaultValue="); sb.append((object)getDefaultValue());
    sb.append("}");
    return sb.ToString();
  }

  // -------- hashCode -------------

  public override int GetHashCode() {
    if (this.hash == 0) {
      int h = TYPE_HASH;
      // Addition binds tighter than XOR, so this is h ^ (values.GetHashCode() + 2146690674); the
      // int sum may wrap around.
      h = h ^ values.GetHashCode() + 2146690674;
      h = h ^ defaultValue.GetHashCode() + 907843840;
      // A computed hash of 0 is replaced by TYPE_HASH so that the cache above is not recomputed on
      // every call.
      this.hash = (h == 0 ? TYPE_HASH : h);
    }
    return this.hash;
  }

  // -------- schema -------------

  public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
    return new schema.runtime.accessors.traversers.SchemaTraverser(new EnumFormat.FieldTraverser(this));
  }

  /// <summary>
  /// Reads the fields of one EnumFormat by index for the schema traverser machinery.
  /// </summary>
  public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {

  private genrap.fileformat.types.document.EnumFormat cmq;

  // ------------ tryGetField -------

  public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
    // Index 0 yields the values traverser and 1 the default's; any other index throws a
    // SchemaException.
    switch (fieldIndex) {
    case 0:
      return this.cmq.getValues().traverser();
    case 1:
      return this.cmq.getDefaultValue().traverser();
    default:
      throw schema.runtime.err.SchemaException.err();
    }
  }

  // ------------ isDefault -------

  public virtual bool isDefault(int fieldIndex) {
    // No field of this type is reported as holding a default, whatever the index.
    return false;
  }

  // --------------------------

  public FieldTraverser(genrap.fileformat.types.document.EnumFormat a) {
    this.cmq = a;
  }


  }

  // -------- CONSTRUCTOR -------------

  public static EnumFormat.Constr constructor() {
    return new EnumFormat.Constr();
  }

  /// <summary>
  /// Mutable builder state: next is the index of the next field to open, and each field moves from
  /// its OrNull sub-builder into its Val slot once finalized.
  /// </summary>
  public class Constr {

  private int next;
  private bool isDone;
  private genrap.fileformat.types.document.EnumValues.Constr valuesConstrOrNull;
  private genrap.fileformat.types.document.EnumDefault.Constr defaultValueConstrOrNull;
  private genrap.fileformat.types.document.EnumValues valuesVal;
  private genrap.fileformat.types.document.EnumDefault defaultValueVal;

  public Constr() {
    this.next = 0;
    this.isDone = false;
    this.valuesConstrOrNull = null;
    this.defaultValueConstrOrNull = null;
  }

  public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
    return new schema.runtime.accessors.constructors.UntypedConstr(new EnumFormat.Constr.FieldConstr(this));
  }

  /// <summary>
  /// Valid only after done; create then checks again that both parts are non-null.
  /// </summary>
  public virtual genrap.fileformat.types.document.EnumFormat dispose() {
    schema.runtime.err.SchemaException.ensure(this.isDone);
    return genrap.fileformat.types.document.EnumFormat.create(this.valuesVal, this.defaultValueVal);
  }

  /// <summary>
  /// Drives a Constr; all progress lives in the Constr's fields, so every FieldConstr made by
  /// asUntyped shares it.
  /// </summary>
  public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private genrap.fileformat.types.document.EnumFormat.Constr cmp;

  private void disposePrevious() {
    // Finalizes the field opened last (index next - 1). At next = 0 there is nothing to finalize;
    // index 0 disposes the values sub-builder and 1 the default's, clearing the OrNull slot
    // afterwards.
    switch (this.cmp.next - 1) {
    case -1:
      break;
    case 0:
      schema.runtime.err.SchemaException.ensure(this.cmp.valuesConstrOrNull != null);
      this.cmp.valuesVal = this.cmp.valuesConstrOrNull.dispose();
      this.cmp.valuesConstrOrNull = null;
      break;
    case 1:
      schema.runtime.err.SchemaException.ensure(this.cmp.defaultValueConstrOrNull != null);
      this.cmp.defaultValueVal = this.cmp.defaultValueConstrOrNull.dispose();
      this.cmp.defaultValueConstrOrNull = null;
      break;
    default:
      throw schema.runtime.err.SchemaException.err();
    }
  }

  public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
    this.disposePrevious();
    // Trace: first call (next 0) opens values and sets next to 1; second call finalizes values,
    // opens defaultValue, next becomes 2; a third call finalizes defaultValue, moves next to 3 and
    // throws.
    switch (this.cmp.next++) {
    case 0:
      this.cmp.valuesConstrOrNull = genrap.fileformat.types.document.EnumValues.constructor();
      return this.cmp.valuesConstrOrNull.asUntyped();
    case 1:
      this.cmp.defaultValueConstrOrNull = genrap.fileformat.types.document.EnumDefault.constructor();
      return this.cmp.defaultValueConstrOrNull.asUntyped();
    default:
      throw schema.runtime.err.SchemaException.err();
    }
  }

  /// <summary>
  /// Finalizes the pending field and moves next forward, then throws a SchemaException in every
  /// case.
  /// </summary>
  public virtual void skipNextOptField() {
    this.disposePrevious();
    this.cmp.next++;
    throw schema.runtime.err.SchemaException.err();
  }

  /// <summary>
  /// Throws a SchemaException in every case.
  /// </summary>
  public virtual void skipNextDefField() {
    throw schema.runtime.err.SchemaException.err();
  }

  public virtual void done() {
{
      bool c = true;
      // XOR with true passes only while isDone is false, so done succeeds at most once.
      schema.runtime.err.SchemaException.ensure(this.cmp.isDone ^ c);
      // Both fields must have been opened (next == 2) before building can finish.
      schema.runtime.err.SchemaException.ensure((this.cmp.next == 2) ? true : false);
      // Finalizes defaultValue, the last field opened, so dispose finds both Val slots filled.
      this.disposePrevious();
      this.cmp.isDone = true;
    
}

  }


  public FieldConstr(genrap.fileformat.types.document.EnumFormat.Constr a) {
    this.cmp = a;
  }
  }


  }

}
}}}}
