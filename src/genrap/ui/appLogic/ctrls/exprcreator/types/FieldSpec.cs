namespace genrap.ui.appLogic.ctrls.exprcreator.types;

using System;
using ocean.common;		// Err
using schema.runtime.datatypes;	// ImmObject
using schema.runtime.err;	// SchemaException
using java.lang;		// StringBuffer

/// <summary>
/// Immutable pair of two non-null strings, name and field.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
/// <summary>
/// producer type: ProdType.DEFAULT
/// producer common: ProdCommon.DEFAULT
/// immutable-type.info.tmpl
///
/// Class for ... FieldSpec.
/// </summary>
public class FieldSpec : ImmObject {
  private const int TYPE_HASH = -1025826891;
  /// <summary>
  /// Zero means the hash has not been computed yet.
  /// </summary>
  private int hash;

  private readonly string name;
  private readonly string field;

  /// <summary>
  /// Create a new instance witout any argument validation (faster).
  /// Use it if you are sure all arguments are in the correct object domain.
  ///
  /// immutable-type.in.tmpl
  ///
  /// The constructor for ... FieldSpec.
  /// </summary>
  private FieldSpec(string name, string field) {
    // No null checks here; create and the setters are the only paths that enforce non-null
    // strings.
    this.hash = 0;

    this.name = name;
    this.field = field;
  }

  /// <summary>
  /// immutable-type.f-create.declpref.tmpl
  /// </summary>

  /// <summary>
  /// The factory method for ... create.
  /// </summary>
  public static FieldSpec create(string name, string field) {
    SchemaException.ensure(name != null);
    SchemaException.ensure(field != null);

    return new FieldSpec(name, field);
  }

  /// <summary>
  /// immutable-type.f-fld-accessor.tmpl
  /// </summary>

  public virtual string getName() {
    return this.name;
  }

  public virtual string getField() {
    return this.field;
  }

  /// <summary>
  /// immutable-type.f-fld-setter.tmpl
  /// </summary>

  public virtual FieldSpec setName(string name) {
    SchemaException.ensure(name != null);
    return new FieldSpec(name, this.field);
  }

  public virtual FieldSpec setField(string field) {
    SchemaException.ensure(field != null);
    return new FieldSpec(this.name, field);
  }

  /// <summary>
  /// immutable-type.f-eq.tmpl
  /// </summary>

  public override bool Equals(object obj) {
    return (obj is FieldSpec) && eq((FieldSpec) obj);
  }

  public virtual bool eq(FieldSpec obj) {
    if (obj == null) {
      return false;
    } else if (this == obj) {
      return true;
    } else {
      return eqName(this, obj) && eqField(this, obj);
    }
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqName(FieldSpec o1, FieldSpec o2) {
    string a = o1.getName();
    string b = o2.getName();
    // Uses ordinal string equality, so case and culture differences make two specs unequal.
    return (a == null) ? (b == null) : ((b != null) && a.Equals(b));
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqField(FieldSpec o1, FieldSpec o2) {
    string a = o1.getField();
    string b = o2.getField();
    return (a == null) ? (b == null) : ((b != null) && a.Equals(b));
  }

  /// <summary>
  /// immutable-type.f-tostring.tmpl
  /// </summary>

  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("{");
    buf.append("name=");
    buf.append(getName());
    buf.append(", ");
    buf.append("field=");
    buf.append(getField());
    buf.append("}");
    return buf.ToString();
  }

  /// <summary>
  /// immutable-type.f-hash.tmpl
  /// </summary>

  public override int GetHashCode() {
    if (this.hash == 0) {
      // Safe to call name.GetHashCode without a guard only because every public path rejects null.
      this.hash = TYPE_HASH ^ (this.name.GetHashCode() + -605825061);

      // A distinct constant per field means name="a", field="b" and name="b", field="a" hash
      // differently.
      this.hash ^= this.field.GetHashCode() + -1607864918;
      // A genuine zero result is replaced so the cache check above does not recompute forever.
      if (this.hash == 0) {
        this.hash = TYPE_HASH;
      }
    }
    return this.hash;
  }
}
