/*
 * Holds an immutable grid column made of an optional width Length and a required RSCell detail.
 * Values come from create, from setters that return a new instance, or from the nested Constr. The
 * schema runtime fills a Constr through StructConstrImpl in the order width then detail, and width
 * may be skipped. FieldTraverser exposes the same two fields by index and returns null for an
 * absent width. Equality, hashing and ToString all treat a null width as a valid state rather than
 * an error.
 */
using System;
using System.ComponentModel;
using System.Text;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document {

public class RSGridColumn : ImmObject {

  public static readonly Schema SCHEMA = new Schema(typeof(RSGridColumn));

  public const string TYPE_NAME = "RSGridColumn";

  /// <summary>
  /// Seed for GetHashCode and its replacement value when the mixed result is zero.
  /// </summary>
  private const int TYPE_HASH = 1104349021;

  private int hash;

  /// <summary>
  /// Null when the column has no width; it is read through tryGetWidth.
  /// </summary>
  private readonly genrap.fileformat.types.@base.Length width;

  private readonly genrap.fileformat.types.document.RSCell detail;

  private RSGridColumn(genrap.fileformat.types.@base.Length width, genrap.fileformat.types.document.RSCell detail) {
    hash = 0;
    this.width = width;
    this.detail = detail;
  }

  /// <summary>
  /// Only detail is checked; a null widthOrNull is accepted and stored as an absent width.
  /// </summary>
  public static genrap.fileformat.types.document.RSGridColumn create(genrap.fileformat.types.@base.Length widthOrNull, genrap.fileformat.types.document.RSCell detail) {
    RSGridColumn ret;

    SchemaException.ensure(detail != null);
    ret = new genrap.fileformat.types.document.RSGridColumn(widthOrNull, detail);
    return ret;
  }

  public virtual genrap.fileformat.types.@base.Length tryGetWidth() {
    return width;
  }

  public virtual genrap.fileformat.types.document.RSCell getDetail() {
    return detail;
  }

  /// <summary>
  /// Accepts null to remove the width, and returns a new instance while leaving this one unchanged.
  /// </summary>
  public virtual genrap.fileformat.types.document.RSGridColumn setWidth(genrap.fileformat.types.@base.Length widthOrNull) {
    genrap.fileformat.types.document.RSGridColumn ret;

    ret = new genrap.fileformat.types.document.RSGridColumn(widthOrNull, detail);
    return ret;
  }

  public virtual genrap.fileformat.types.document.RSGridColumn setDetail(genrap.fileformat.types.document.RSCell detail) {
    genrap.fileformat.types.document.RSGridColumn ret;

    SchemaException.ensure(detail != null);
    ret = new genrap.fileformat.types.document.RSGridColumn(width, detail);
    return ret;
  }

  public override bool Equals(object obj) {
    return obj is genrap.fileformat.types.document.RSGridColumn && this.eq((genrap.fileformat.types.document.RSGridColumn)obj);
  }

  public virtual bool eq(genrap.fileformat.types.document.RSGridColumn obj) {
    if ((obj == null)) {
      return false;
    }
    if ((this == obj)) {
      return true;
    }
    return genrap.fileformat.types.document.RSGridColumn.eqWidth(this, obj) && genrap.fileformat.types.document.RSGridColumn.eqDetail(this, obj);
  }

  /// <summary>
  /// Two absent widths count as equal; one absent and one present do not.
  /// </summary>
  private static bool eqWidth(genrap.fileformat.types.document.RSGridColumn o1, genrap.fileformat.types.document.RSGridColumn o2) {
    genrap.fileformat.types.@base.Length v1;
    genrap.fileformat.types.@base.Length v2;

    v1 = o1.tryGetWidth();
    v2 = o2.tryGetWidth();
    return (v1 == null)
        ? (v2 == null)
        : ((v2 != null) && v1.eq(v2));
  }

  private static bool eqDetail(genrap.fileformat.types.document.RSGridColumn o1, genrap.fileformat.types.document.RSGridColumn o2) {
    genrap.fileformat.types.document.RSCell v1;
    genrap.fileformat.types.document.RSCell v2;

    v1 = o1.getDetail();
    v2 = o2.getDetail();
    return (v1 == null)
        ? (v2 == null)
        : ((v2 != null) && v1.eq(v2));
  }

  /// <summary>
  /// Without the ?? fallback, Append would add nothing for a null width, so an absent width prints
  /// as width=null; the cast to object lets ?? mix the Length and string types.
  /// </summary>
  public override string ToString() {
    StringBuilder buf;
    string ret;

    buf = new StringBuilder();
    buf.Append("{");
    buf.Append("width=");
    buf.Append((object)this.tryGetWidth() ?? "null");
    buf.Append(", ");
    buf.Append("detail=");
    buf.Append(this.getDetail());
    buf.Append("}");
    ret = buf.ToString();
    return ret;
  }

  /// <summary>
  /// An absent width contributes only its constant, so with a null width the first step gives
  /// TYPE_HASH ^ -1592165770 before detail is mixed in. A zero result is replaced by TYPE_HASH so
  /// the cache never holds zero.
  /// </summary>
  public override int GetHashCode() {
    if ((this.hash == 0)) {
      int ret;

      ret = RSGridColumn.TYPE_HASH;
      ret = (ret ^ ((this.width != null) ? this.width.GetHashCode() + -1592165770 : -1592165770));
      ret = (ret ^ (this.detail.GetHashCode() + 1635279265));
      this.hash = ((ret == 0)) ? RSGridColumn.TYPE_HASH : ret;
    }
    return this.hash;
  }

  public virtual SchemaTraverser traverser() {
    return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.document.RSGridColumn.FieldTraverser(this));
  }

  public static genrap.fileformat.types.document.RSGridColumn.Constr constructor() {
    return new genrap.fileformat.types.document.RSGridColumn.Constr();
  }

  /*
   * Java.lang.Object API.
   */
  public new virtual object MemberwiseClone() {
      // The copy from base.MemberwiseClone is shallow and shares width, detail and the cached
      // hash.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
  }


/// <summary>
/// Builder for the two fields. next counts opened or skipped fields, and widthConstrOrNull stays
/// null when width was skipped.
/// </summary>
public class Constr {

  private int next;

  private bool isDone;

  private genrap.fileformat.types.@base.Length.Constr widthConstrOrNull;

  private genrap.fileformat.types.document.RSCell.Constr detailConstrOrNull;

  private genrap.fileformat.types.@base.Length widthVal;

  private genrap.fileformat.types.document.RSCell detailVal;
  public Constr() {
    next = 0;
    isDone = false;
    widthConstrOrNull = null;
    detailConstrOrNull = null;
  }

  public virtual UntypedConstr asUntyped() {
    return new UntypedConstr(new genrap.fileformat.types.document.RSGridColumn.Constr.StructConstrImpl(this));
  }

  /// <summary>
  /// Valid only after done; create then checks that detailVal is set, while widthVal may stay null.
  /// </summary>
  public virtual genrap.fileformat.types.document.RSGridColumn dispose() {
    SchemaException.ensure(this.isDone);
    return genrap.fileformat.types.document.RSGridColumn.create(this.widthVal, this.detailVal);
  }

  /*
   * Java.lang.Object API.
   */
  public new virtual object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
  }

  public override string ToString() {
      return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
  }


public class StructConstrImpl : StructConstr {

  [EditorBrowsable(EditorBrowsableState.Never)]
  private genrap.fileformat.types.document.RSGridColumn.Constr owner;

  /// <summary>
  /// Closes the field at next - 1. For width, a missing child builder is normal because
  /// skipNextOptField never creates one.
  /// </summary>
  private void disposePrevious() {
    switch ((this.owner.next - 1)) {
      case 0: {
        if ((this.owner.widthConstrOrNull != null)) {
          this.owner.widthVal = this.owner.widthConstrOrNull.dispose();
          this.owner.widthConstrOrNull = null;
        }
        break;
      }
      case 1: {
        // Detail is required, so its builder must exist by the time it is closed.
        SchemaException.ensure(this.owner.detailConstrOrNull != null);
        this.owner.detailVal = this.owner.detailConstrOrNull.dispose();
        this.owner.detailConstrOrNull = null;
        break;
      }
      case -1: {
        break;
      }
      default: {
        throw SchemaException.err();
      }
    }
  }

  /// <summary>
  /// Opens width at index 0 or detail at index 1 and advances next; a third call throws.
  /// </summary>
  public virtual UntypedConstr nextFieldConstr() {
    this.disposePrevious();
    switch (this.owner.next++) {
      case 0: {
        return (this.owner.widthConstrOrNull = genrap.fileformat.types.@base.Length.constructor()).asUntyped();
      }
      case 1: {
        return (this.owner.detailConstrOrNull = genrap.fileformat.types.document.RSCell.constructor()).asUntyped();
      }
      default: {
        throw SchemaException.err();
      }
    }
  }

  /// <summary>
  /// Only width, at index 0, can be skipped, and skipping records widthVal as null. Trace: a skip
  /// moves next from 0 to 1, nextFieldConstr for detail moves it to 2 with nothing to close, done
  /// closes detail, and dispose builds a column with no width. Skipping at index 1 throws after
  /// closing width.
  /// </summary>
  public virtual void skipNextOptField() {
    this.disposePrevious();
    switch (this.owner.next++) {
      case 0: {
        this.owner.widthVal = null;
        break;
      }
      default: {
        throw SchemaException.err();
      }
    }
  }

  public virtual void skipNextDefField() {
    throw SchemaException.err();
  }

  /// <summary>
  /// Requires both fields opened or skipped and no earlier done call, then closes detail and marks
  /// the builder finished.
  /// </summary>
  public virtual void done() {
    SchemaException.ensure(!this.owner.isDone);
    SchemaException.ensure(this.owner.next == 2);
    this.disposePrevious();
    this.owner.isDone = true;
  }

  public StructConstrImpl(genrap.fileformat.types.document.RSGridColumn.Constr owner) {
    this.owner = owner;
    if ((owner == null)) {
      com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
    }
  }

  /*
   * Java.lang.Object API.
   */
  public new virtual object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
  }

  public override string ToString() {
      return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
  }

}

}

/// <summary>
/// Read-only view using the same field order as Constr.
/// </summary>
public class FieldTraverser : StructTraverser {

  [EditorBrowsable(EditorBrowsableState.Never)]
  private genrap.fileformat.types.document.RSGridColumn owner;

  /// <summary>
  /// Index 0 returns null instead of a traverser when width is absent, index 1 returns the detail's
  /// traverser, and other indexes throw.
  /// </summary>
  public virtual SchemaTraverser tryGetField(int fieldIndex) {
    switch (fieldIndex) {
      case 0: {
        return (this.owner.tryGetWidth() != null) ? this.owner.tryGetWidth().traverser() : ((SchemaTraverser)null);
      }
      case 1: {
        return this.owner.getDetail().traverser();
      }
      default: {
        throw SchemaException.err();
      }
    }
  }

  /// <summary>
  /// No field has a default, which matches skipNextDefField always throwing.
  /// </summary>
  public virtual bool isDefault(int fieldIndex) {
    return false;
  }

  public FieldTraverser(genrap.fileformat.types.document.RSGridColumn owner) {
    this.owner = owner;
    if ((owner == null)) {
      com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
    }
  }

  /*
   * Java.lang.Object API.
   */
  public new virtual object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
  }

  public override string ToString() {
      return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
  }

}
}
}
