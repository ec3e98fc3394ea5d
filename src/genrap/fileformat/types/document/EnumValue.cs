/*
 * Defines an immutable key/value pair of strings and a step-by-step builder for it. create rejects
 * null strings, so every instance holds two non-null strings; the setters return copies.
 * FieldTraverser exposes key (index 0) and value (index 1) as simple string values. Constr
 * collects the two strings through SimpleConstr sub-builders opened in index order by
 * nextFieldConstr, finalized by done, and turned into an EnumValue by dispose.
 */
using schema.runtime;

namespace genrap{namespace fileformat{namespace types{namespace document{

public class EnumValue : schema.runtime.datatypes.ImmObject {

  public static readonly schema.runtime.types.Schema SCHEMA = null;
  public const System.String TYPE_NAME = "EnumValue";
  private const int TYPE_HASH = -2057952048;
  /// <summary>
  /// Cached hash; 0 means not yet computed.
  /// </summary>
  private int hash = 0;
  private readonly string key;
  private readonly string value;

  // -------- constructors -------------

  private EnumValue(string key, string value) {
    this.key = key;
    this.value = value;
  }

  /// <summary>
  /// The only public way to build an instance; null key or value fails with a SchemaException.
  /// </summary>
  public static genrap.fileformat.types.document.EnumValue create(string key, string value) {
    schema.runtime.err.SchemaException.ensure(key != null);
    schema.runtime.err.SchemaException.ensure(value != null);
    return new genrap.fileformat.types.document.EnumValue(key, value);
  }

  public virtual string getKey() {
    return this.key;
  }
  public virtual string getValue() {
    return this.value;
  }


  /// <summary>
  /// Returns a new pair with the new key and the current value; this instance stays unchanged.
  /// </summary>
  public virtual genrap.fileformat.types.document.EnumValue setKey(string key) {
    schema.runtime.err.SchemaException.ensure(key != null);
    return new genrap.fileformat.types.document.EnumValue(key, this.value);
  }

  public virtual genrap.fileformat.types.document.EnumValue setValue(string value) {
    schema.runtime.err.SchemaException.ensure(value != null);
    return new genrap.fileformat.types.document.EnumValue(this.key, value);
  }

  // -------- equals -------------

  public override bool Equals(object obj) {
    return (obj is genrap.fileformat.types.document.EnumValue && this.eq((genrap.fileformat.types.document.EnumValue)obj));
  }

  public virtual bool eq(genrap.fileformat.types.document.EnumValue obj) {
    if (obj == null)
      return false;
    if (this == obj)
      return true;
    return eqKey(this, obj) && eqValue(this, obj);
  }

  private static bool eqKey(genrap.fileformat.types.document.EnumValue o1, genrap.fileformat.types.document.EnumValue o2) {
    string f1 = o1.getKey();
    string f2 = o2.getKey();
    // String.Equals is an ordinal, case-sensitive compare, so "A" and "a" are different keys.
    return (f1 == null) ? (f2 == null) : (f2 != null && f1.Equals(f2));
  }

  private static bool eqValue(genrap.fileformat.types.document.EnumValue o1, genrap.fileformat.types.document.EnumValue o2) {
    string f1 = o1.getValue();
    string f2 = o2.getValue();
    return (f1 == null) ? (f2 == null) : (f2 != null && f1.Equals(f2));
  }

  // -------- toString -------------

  public override System.String ToString() {
    // Produces text like "{key=k, value=v}", with the strings inserted unquoted.
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("key="); sb.append(getKey());
    sb.append(", ");
    sb.append("value="); sb.append(getValue());
    sb.append("}");
    return sb.ToString();
  }

  // -------- hashCode -------------

  public override int GetHashCode() {
    if (this.hash == 0) {
      int h = TYPE_HASH;
      // Addition binds tighter than XOR, so the string hash plus 1227380495 is XORed into h,
      // wrapping on int overflow.
      h = h ^ com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
      h = h ^ com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
      // A result of 0 is swapped for TYPE_HASH so the cached value never looks uncomputed.
      this.hash = (h == 0 ? TYPE_HASH : h);
    }
    return this.hash;
  }

  // -------- schema -------------

  public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
    return new schema.runtime.accessors.traversers.SchemaTraverser(new EnumValue.FieldTraverser(this));
  }

  public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {

  private genrap.fileformat.types.document.EnumValue cms;

  // ------------ tryGetField -------

  public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
    // Each string is wrapped in a fresh SimpleVal traverser; indexes other than 0 and 1 throw.
    switch (fieldIndex) {
    case 0:
      return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.cms.getKey()));
    case 1:
      return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.cms.getValue()));
    default:
      throw schema.runtime.err.SchemaException.err();
    }
  }

  // ------------ isDefault -------

  public virtual bool isDefault(int fieldIndex) {
    // Neither field is ever reported as holding a default.
    return false;
  }

  // --------------------------

  public FieldTraverser(genrap.fileformat.types.document.EnumValue a) {
    this.cms = a;
  }


  }

  // -------- CONSTRUCTOR -------------

  public static EnumValue.Constr constructor() {
    return new EnumValue.Constr();
  }

  /// <summary>
  /// next counts the fields opened so far; each string passes from its SimpleConstr slot to its Val
  /// slot when finalized.
  /// </summary>
  public class Constr {

  private int next;
  private bool isDone;
  private schema.runtime.accessors.constructors.SimpleConstr keyConstrOrNull;
  private schema.runtime.accessors.constructors.SimpleConstr valueConstrOrNull;
  private string keyVal;
  private string valueVal;

  public Constr() {
    this.next = 0;
    this.isDone = false;
    this.keyConstrOrNull = null;
    this.valueConstrOrNull = null;
  }

  public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
    return new schema.runtime.accessors.constructors.UntypedConstr(new EnumValue.Constr.FieldConstr(this));
  }

  /// <summary>
  /// Requires done to have run; create then rejects a missing string.
  /// </summary>
  public virtual genrap.fileformat.types.document.EnumValue dispose() {
    schema.runtime.err.SchemaException.ensure(this.isDone);
    return genrap.fileformat.types.document.EnumValue.create(this.keyVal, this.valueVal);
  }

  public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private genrap.fileformat.types.document.EnumValue.Constr cmr;

  private void disposePrevious() {
    // Finalizes the field opened last: at next = 1 the key builder's result is read with asString,
    // at next = 2 the value's, and the builder slot is cleared.
    switch (this.cmr.next - 1) {
    case -1:
      break;
    case 0:
      schema.runtime.err.SchemaException.ensure(this.cmr.keyConstrOrNull != null);
      this.cmr.keyVal = this.cmr.keyConstrOrNull.dispose().asString();
      this.cmr.keyConstrOrNull = null;
      break;
    case 1:
      schema.runtime.err.SchemaException.ensure(this.cmr.valueConstrOrNull != null);
      this.cmr.valueVal = this.cmr.valueConstrOrNull.dispose().asString();
      this.cmr.valueConstrOrNull = null;
      break;
    default:
      throw schema.runtime.err.SchemaException.err();
    }
  }

  public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
    this.disposePrevious();
    // Trace: first call opens the key builder (next becomes 1), second finalizes the key and opens
    // the value builder (next becomes 2); any later call throws.
    switch (this.cmr.next++) {
    case 0:
      this.cmr.keyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
      return new schema.runtime.accessors.constructors.UntypedConstr(this.cmr.keyConstrOrNull);
    case 1:
      this.cmr.valueConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
      return new schema.runtime.accessors.constructors.UntypedConstr(this.cmr.valueConstrOrNull);
    default:
      throw schema.runtime.err.SchemaException.err();
    }
  }

  /// <summary>
  /// Finalizes the pending field and advances next, then throws a SchemaException in every case.
  /// </summary>
  public virtual void skipNextOptField() {
    this.disposePrevious();
    this.cmr.next++;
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
      // Passes only while isDone is false, so a second done throws.
      schema.runtime.err.SchemaException.ensure(this.cmr.isDone ^ c);
      // Both key and value must have been opened before finishing.
      schema.runtime.err.SchemaException.ensure((this.cmr.next == 2) ? true : false);
      // Finalizes the value string so dispose has both strings.
      this.disposePrevious();
      this.cmr.isDone = true;
    
}

  }


  /// <summary>
  /// Keeps a reference to the builder; its fields are updated directly, not copied.
  /// </summary>
  public FieldConstr(genrap.fileformat.types.document.EnumValue.Constr a) {
    this.cmr = a;
  }
  }


  }

}
}}}}
