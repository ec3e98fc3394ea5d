/*
 * Wraps one CaretMove in an immutable value object with field-based equality and a lazily cached
 * hash code; create and setCm both hand a non-null test for cm to SchemaException.ensure.
 */
using System.Text;

namespace genrap.logic.intf.appliers {
public class ProcessCaretMoveCmd : schema.runtime.datatypes.ImmObject {
  private const int TYPE_HASH = -2020752747;
  /// <summary>
  /// Zero means the hash has not been computed yet.
  /// </summary>
  private int hash;
  private readonly genrap.logic.intf.types.CaretMove cm;

  private ProcessCaretMoveCmd(genrap.logic.intf.types.CaretMove cm) {
    hash = 0;
    this.cm = cm;
  }

  public static ProcessCaretMoveCmd create(genrap.logic.intf.types.CaretMove cm) {
    int tmp = cm != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new ProcessCaretMoveCmd(cm);
  }

  public virtual genrap.logic.intf.types.CaretMove getCm() {
    return cm;
  }

  /// <summary>
  /// Builds a new instance from the argument alone, so it behaves like create and leaves this one
  /// unchanged.
  /// </summary>
  public virtual ProcessCaretMoveCmd setCm(genrap.logic.intf.types.CaretMove cm) {
    int tmp = cm != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new ProcessCaretMoveCmd(cm);
  }

  public override bool Equals(object obj) {
    int tmp_0 = ((obj is ProcessCaretMoveCmd) && this.eq((ProcessCaretMoveCmd)obj)) ? 1 : 0;
    return tmp_0 != 0;
  }

  public virtual bool eq(genrap.logic.intf.appliers.ProcessCaretMoveCmd obj) {
    if (obj == null) {
      return false;
    }

    if ((object)this == (object)obj) {
      return true;
    }

    return eqCm(this, obj);
  }

  private static bool eqCm(genrap.logic.intf.appliers.ProcessCaretMoveCmd o1, genrap.logic.intf.appliers.ProcessCaretMoveCmd o2) {
    genrap.logic.intf.types.CaretMove f1 = o1.getCm();
    genrap.logic.intf.types.CaretMove f2 = o2.getCm();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  public override string ToString() {
    StringBuilder sb = new StringBuilder();
    sb.Append("{");
    sb.Append("cm=");
    sb.Append(getCm());
    sb.Append("}");
    return sb.ToString();
  }

  /// <summary>
  /// Computed on the first call as TYPE_HASH XOR (cm's hash plus a constant), wrapping on overflow
  /// in the default unchecked context; a result of 0 is stored as TYPE_HASH instead, so 0 keeps
  /// meaning "not computed" and the work is not redone.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int a = TYPE_HASH;
      a = a ^ (cm.GetHashCode() + -1345880646);
      hash = a != 0 ? a : TYPE_HASH;
    }

    return hash;
  }
}
}
