/*
 * Holds an immutable set of four border-line values named top, middle, bottom and vertical, none
 * of which may be null. Instances come from create, from setters that return a new object, or from
 * the nested Constr. The schema runtime fills a Constr through its untyped StructConstrImpl view
 * in the fixed order top, middle, bottom, vertical, then finishes it with done and dispose.
 * FieldTraverser reads the same four fields back by index 0 to 3. Equality compares the fields
 * pairwise, and the hash code is computed once and then cached.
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

public class RSGridBorder : ImmObject {

  public static readonly Schema SCHEMA = new Schema(typeof(RSGridBorder));

  public const string TYPE_NAME = "RSGridBorder";

  /// <summary>
  /// Seed for GetHashCode, and also its fallback when the mixed result comes out zero, so the cache
  /// field never stores zero once a hash has been computed.
  /// </summary>
  private const int TYPE_HASH = 1075882035;

  /// <summary>
  /// Lazily filled hash cache where zero means not yet computed; it is not readonly because
  /// GetHashCode writes it after construction.
  /// </summary>
  private int hash;

  private readonly genrap.fileformat.types.document.RSBorderLines top;

  private readonly genrap.fileformat.types.document.RSBorderLines middle;

  private readonly genrap.fileformat.types.document.RSBorderLines bottom;

  private readonly genrap.fileformat.types.document.RSBorderLines vertical;

  /// <summary>
  /// Does no null checks itself. create and the setters check the incoming argument, and the
  /// setters reuse fields that were already checked, so every field stays non-null.
  /// </summary>
  private RSGridBorder(genrap.fileformat.types.document.RSBorderLines top, genrap.fileformat.types.document.RSBorderLines middle, genrap.fileformat.types.document.RSBorderLines bottom, genrap.fileformat.types.document.RSBorderLines vertical) {
    hash = 0;
    this.top = top;
    this.middle = middle;
    this.bottom = bottom;
    this.vertical = vertical;
  }

  /// <summary>
  /// A null argument fails SchemaException.ensure before any object is made.
  /// </summary>
  public static genrap.fileformat.types.document.RSGridBorder create(genrap.fileformat.types.document.RSBorderLines top, genrap.fileformat.types.document.RSBorderLines middle, genrap.fileformat.types.document.RSBorderLines bottom, genrap.fileformat.types.document.RSBorderLines vertical) {
    RSGridBorder ret;

    SchemaException.ensure(top != null);
    SchemaException.ensure(middle != null);
    SchemaException.ensure(bottom != null);
    SchemaException.ensure(vertical != null);
    ret = new genrap.fileformat.types.document.RSGridBorder(top, middle, bottom, vertical);
    return ret;
  }

  public virtual genrap.fileformat.types.document.RSBorderLines getTop() {
    return top;
  }

  public virtual genrap.fileformat.types.document.RSBorderLines getMiddle() {
    return middle;
  }

  public virtual genrap.fileformat.types.document.RSBorderLines getBottom() {
    return bottom;
  }

  public virtual genrap.fileformat.types.document.RSBorderLines getVertical() {
    return vertical;
  }

  /// <summary>
  /// Leaves this instance unchanged and returns a copy with top replaced; the copy starts with a
  /// hash of zero and computes its own. The other three setters follow the same pattern.
  /// </summary>
  public virtual genrap.fileformat.types.document.RSGridBorder setTop(genrap.fileformat.types.document.RSBorderLines top) {
    genrap.fileformat.types.document.RSGridBorder ret;

    SchemaException.ensure(top != null);
    ret = new genrap.fileformat.types.document.RSGridBorder(top, middle, bottom, vertical);
    return ret;
  }

  public virtual genrap.fileformat.types.document.RSGridBorder setMiddle(genrap.fileformat.types.document.RSBorderLines middle) {
    genrap.fileformat.types.document.RSGridBorder ret;

    SchemaException.ensure(middle != null);
    ret = new genrap.fileformat.types.document.RSGridBorder(top, middle, bottom, vertical);
    return ret;
  }

  public virtual genrap.fileformat.types.document.RSGridBorder setBottom(genrap.fileformat.types.document.RSBorderLines bottom) {
    genrap.fileformat.types.document.RSGridBorder ret;

    SchemaException.ensure(bottom != null);
    ret = new genrap.fileformat.types.document.RSGridBorder(top, middle, bottom, vertical);
    return ret;
  }

  public virtual genrap.fileformat.types.document.RSGridBorder setVertical(genrap.fileformat.types.document.RSBorderLines vertical) {
    genrap.fileformat.types.document.RSGridBorder ret;

    SchemaException.ensure(vertical != null);
    ret = new genrap.fileformat.types.document.RSGridBorder(top, middle, bottom, vertical);
    return ret;
  }

  public override bool Equals(object obj) {
    return obj is genrap.fileformat.types.document.RSGridBorder && this.eq((genrap.fileformat.types.document.RSGridBorder)obj);
  }

  /// <summary>
  /// Null and reference identity are handled first. The fields are then compared in declaration
  /// order with &amp;&amp;, so the first difference stops the comparison.
  /// </summary>
  public virtual bool eq(genrap.fileformat.types.document.RSGridBorder obj) {
    if ((obj == null)) {
      return false;
    }
    if ((this == obj)) {
      return true;
    }
    return genrap.fileformat.types.document.RSGridBorder.eqTop(this, obj) && genrap.fileformat.types.document.RSGridBorder.eqMiddle(this, obj) && genrap.fileformat.types.document.RSGridBorder.eqBottom(this, obj) && genrap.fileformat.types.document.RSGridBorder.eqVertical(this, obj);
  }

  /// <summary>
  /// Treats two nulls as equal and one null as unequal, then defers to RSBorderLines.eq; the same
  /// shape is repeated for the other three fields.
  /// </summary>
  private static bool eqTop(genrap.fileformat.types.document.RSGridBorder o1, genrap.fileformat.types.document.RSGridBorder o2) {
    genrap.fileformat.types.document.RSBorderLines v1;
    genrap.fileformat.types.document.RSBorderLines v2;

    v1 = o1.getTop();
    v2 = o2.getTop();
    return (v1 == null)
        ? (v2 == null)
        : ((v2 != null) && v1.eq(v2));
  }

  private static bool eqMiddle(genrap.fileformat.types.document.RSGridBorder o1, genrap.fileformat.types.document.RSGridBorder o2) {
    genrap.fileformat.types.document.RSBorderLines v1;
    genrap.fileformat.types.document.RSBorderLines v2;

    v1 = o1.getMiddle();
    v2 = o2.getMiddle();
    return (v1 == null)
        ? (v2 == null)
        : ((v2 != null) && v1.eq(v2));
  }

  private static bool eqBottom(genrap.fileformat.types.document.RSGridBorder o1, genrap.fileformat.types.document.RSGridBorder o2) {
    genrap.fileformat.types.document.RSBorderLines v1;
    genrap.fileformat.types.document.RSBorderLines v2;

    v1 = o1.getBottom();
    v2 = o2.getBottom();
    return (v1 == null)
        ? (v2 == null)
        : ((v2 != null) && v1.eq(v2));
  }

  private static bool eqVertical(genrap.fileformat.types.document.RSGridBorder o1, genrap.fileformat.types.document.RSGridBorder o2) {
    genrap.fileformat.types.document.RSBorderLines v1;
    genrap.fileformat.types.document.RSBorderLines v2;

    v1 = o1.getVertical();
    v2 = o2.getVertical();
    return (v1 == null)
        ? (v2 == null)
        : ((v2 != null) && v1.eq(v2));
  }

  /// <summary>
  /// Produces text of the form {top=..., middle=..., bottom=..., vertical=...}, each value coming
  /// from the field's own ToString through StringBuilder.Append(object).
  /// </summary>
  public override string ToString() {
    StringBuilder buf;
    string ret;

    buf = new StringBuilder();
    buf.Append("{");
    buf.Append("top=");
    buf.Append(this.getTop());
    buf.Append(", ");
    buf.Append("middle=");
    buf.Append(this.getMiddle());
    buf.Append(", ");
    buf.Append("bottom=");
    buf.Append(this.getBottom());
    buf.Append(", ");
    buf.Append("vertical=");
    buf.Append(this.getVertical());
    buf.Append("}");
    ret = buf.ToString();
    return ret;
  }

  /// <summary>
  /// XORs the seed with each field's hash plus a per-field constant, and the sums wrap on overflow
  /// in the default unchecked context. A zero result is replaced by TYPE_HASH, so a stored zero
  /// always means not computed and the mixing does not repeat once a value is cached.
  /// </summary>
  public override int GetHashCode() {
    if ((this.hash == 0)) {
      int ret;

      ret = RSGridBorder.TYPE_HASH;
      ret = (ret ^ (this.top.GetHashCode() + 1227389445));
      ret = (ret ^ (this.middle.GetHashCode() + 1896162021));
      ret = (ret ^ (this.bottom.GetHashCode() + 1587274619));
      ret = (ret ^ (this.vertical.GetHashCode() + 811441350));
      this.hash = ((ret == 0)) ? RSGridBorder.TYPE_HASH : ret;
    }
    return this.hash;
  }

  /// <summary>
  /// Wraps a FieldTraverser over this instance so the schema runtime can walk the four fields by
  /// index.
  /// </summary>
  public virtual SchemaTraverser traverser() {
    return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.document.RSGridBorder.FieldTraverser(this));
  }

  /// <summary>
  /// Each call returns a fresh builder with next at 0 and no field opened.
  /// </summary>
  public static genrap.fileformat.types.document.RSGridBorder.Constr constructor() {
    return new genrap.fileformat.types.document.RSGridBorder.Constr();
  }

  /*
   * Java.lang.Object API.
   */
  public new virtual object MemberwiseClone() {
      // The returned object is the shallow copy from base.MemberwiseClone, so it shares the same
      // four RSBorderLines references and the cached hash value.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
  }


/// <summary>
/// Mutable builder driven through the StructConstrImpl returned by asUntyped. next counts opened
/// fields, each ...ConstrOrNull holds the child builder of the field being filled, and each ...Val
/// holds a finished value.
/// </summary>
public class Constr {

  /// <summary>
  /// Index of the next field to open, from 0 to 4; the field currently being built is at next - 1.
  /// </summary>
  private int next;

  /// <summary>
  /// Set by StructConstrImpl.done; dispose refuses to run before it.
  /// </summary>
  private bool isDone;

  private genrap.fileformat.types.document.RSBorderLines.Constr topConstrOrNull;

  private genrap.fileformat.types.document.RSBorderLines.Constr middleConstrOrNull;

  private genrap.fileformat.types.document.RSBorderLines.Constr bottomConstrOrNull;

  private genrap.fileformat.types.document.RSBorderLines.Constr verticalConstrOrNull;

  private genrap.fileformat.types.document.RSBorderLines topVal;

  private genrap.fileformat.types.document.RSBorderLines middleVal;

  private genrap.fileformat.types.document.RSBorderLines bottomVal;

  private genrap.fileformat.types.document.RSBorderLines verticalVal;
  public Constr() {
    next = 0;
    isDone = false;
    topConstrOrNull = null;
    middleConstrOrNull = null;
    bottomConstrOrNull = null;
    verticalConstrOrNull = null;
  }

  public virtual UntypedConstr asUntyped() {
    return new UntypedConstr(new genrap.fileformat.types.document.RSGridBorder.Constr.StructConstrImpl(this));
  }

  /// <summary>
  /// Valid only after done; create then checks again that all four values are non-null.
  /// </summary>
  public virtual genrap.fileformat.types.document.RSGridBorder dispose() {
    SchemaException.ensure(this.isDone);
    return genrap.fileformat.types.document.RSGridBorder.create(this.topVal, this.middleVal, this.bottomVal, this.verticalVal);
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


/// <summary>
/// Untyped adapter over one Constr. Adapters made by repeated asUntyped calls all read and write
/// the same owner state.
/// </summary>
public class StructConstrImpl : StructConstr {

  [EditorBrowsable(EditorBrowsableState.Never)]
  private genrap.fileformat.types.document.RSGridBorder.Constr owner;

  /// <summary>
  /// Finishes the field opened last, at index next - 1, by disposing its child builder into the
  /// matching ...Val field and clearing the builder. Index -1 means nothing was opened yet. For
  /// example, after three nextFieldConstr calls next is 3, so bottom is disposed.
  /// </summary>
  private void disposePrevious() {
    switch ((this.owner.next - 1)) {
      case 0: {
        // All four fields are required, so the child builder must exist here; no skipped state
        // exists for any of them.
        SchemaException.ensure(this.owner.topConstrOrNull != null);
        this.owner.topVal = this.owner.topConstrOrNull.dispose();
        this.owner.topConstrOrNull = null;
        break;
      }
      case 1: {
        SchemaException.ensure(this.owner.middleConstrOrNull != null);
        this.owner.middleVal = this.owner.middleConstrOrNull.dispose();
        this.owner.middleConstrOrNull = null;
        break;
      }
      case 2: {
        SchemaException.ensure(this.owner.bottomConstrOrNull != null);
        this.owner.bottomVal = this.owner.bottomConstrOrNull.dispose();
        this.owner.bottomConstrOrNull = null;
        break;
      }
      case 3: {
        SchemaException.ensure(this.owner.verticalConstrOrNull != null);
        this.owner.verticalVal = this.owner.verticalConstrOrNull.dispose();
        this.owner.verticalConstrOrNull = null;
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
  /// Closes the previous field first, then opens a new RSBorderLines builder for index next and
  /// increments next. A fifth call disposes vertical, moves next to 5 and throws, after which done
  /// can no longer succeed.
  /// </summary>
  public virtual UntypedConstr nextFieldConstr() {
    this.disposePrevious();
    switch (this.owner.next++) {
      case 0: {
        return (this.owner.topConstrOrNull = genrap.fileformat.types.document.RSBorderLines.constructor()).asUntyped();
      }
      case 1: {
        return (this.owner.middleConstrOrNull = genrap.fileformat.types.document.RSBorderLines.constructor()).asUntyped();
      }
      case 2: {
        return (this.owner.bottomConstrOrNull = genrap.fileformat.types.document.RSBorderLines.constructor()).asUntyped();
      }
      case 3: {
        return (this.owner.verticalConstrOrNull = genrap.fileformat.types.document.RSBorderLines.constructor()).asUntyped();
      }
      default: {
        throw SchemaException.err();
      }
    }
  }

  /// <summary>
  /// No field of this type is optional, so this always throws, but only after closing the previous
  /// field and advancing next.
  /// </summary>
  public virtual void skipNextOptField() {
    this.disposePrevious();
    switch (this.owner.next++) {
      case 0: default: {
        throw SchemaException.err();
      }
    }
  }

  /// <summary>
  /// No field has a default value, which matches FieldTraverser.isDefault always returning false.
  /// </summary>
  public virtual void skipNextDefField() {
    throw SchemaException.err();
  }

  /// <summary>
  /// Requires exactly four opened fields and no earlier done call, then closes vertical and marks
  /// the builder finished. For example, four nextFieldConstr calls, each child filled, then done,
  /// let Constr.dispose return the RSGridBorder.
  /// </summary>
  public virtual void done() {
    SchemaException.ensure(!this.owner.isDone);
    SchemaException.ensure(this.owner.next == 4);
    this.disposePrevious();
    this.owner.isDone = true;
  }

  public StructConstrImpl(genrap.fileformat.types.document.RSGridBorder.Constr owner) {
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
/// Read-only view of an RSGridBorder for the schema runtime, using the same field order as Constr.
/// </summary>
public class FieldTraverser : StructTraverser {

  [EditorBrowsable(EditorBrowsableState.Never)]
  private genrap.fileformat.types.document.RSGridBorder owner;

  /// <summary>
  /// Maps index 0 to 3 onto top, middle, bottom and vertical and returns that value's own
  /// traverser; any other index throws.
  /// </summary>
  public virtual SchemaTraverser tryGetField(int fieldIndex) {
    switch (fieldIndex) {
      case 0: {
        return this.owner.getTop().traverser();
      }
      case 1: {
        return this.owner.getMiddle().traverser();
      }
      case 2: {
        return this.owner.getBottom().traverser();
      }
      case 3: {
        return this.owner.getVertical().traverser();
      }
      default: {
        throw SchemaException.err();
      }
    }
  }

  public virtual bool isDefault(int fieldIndex) {
    return false;
  }

  public FieldTraverser(genrap.fileformat.types.document.RSGridBorder owner) {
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
