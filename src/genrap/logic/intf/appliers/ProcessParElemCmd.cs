/*
 * Holds a single ParElem as an immutable value; the element must be non-null in create and
 * setElem, equality goes through ParElem.eq, and the hash code is computed once and cached in
 * hash.
 */
using System.Text;

namespace genrap.logic.intf.appliers {
public class ProcessParElemCmd : schema.runtime.datatypes.ImmObject {
  private const int TYPE_HASH = 795867897;
  private int hash;
  /// <summary>
  /// Cannot be null in any instance, which GetHashCode relies on when it calls elem.GetHashCode()
  /// without a null test.
  /// </summary>
  private readonly genrap.logic.intf.types.ParElem elem;

  private ProcessParElemCmd(genrap.logic.intf.types.ParElem elem) {
    hash = 0;
    this.elem = elem;
  }

  public static ProcessParElemCmd create(genrap.logic.intf.types.ParElem elem) {
    int tmp = elem != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new ProcessParElemCmd(elem);
  }

  public virtual genrap.logic.intf.types.ParElem getElem() {
    return elem;
  }

  public virtual ProcessParElemCmd setElem(genrap.logic.intf.types.ParElem elem) {
    int tmp = elem != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new ProcessParElemCmd(elem);
  }

  public override bool Equals(object obj) {
    int tmp_0 = ((obj is ProcessParElemCmd) && this.eq((ProcessParElemCmd)obj)) ? 1 : 0;
    return tmp_0 != 0;
  }

  /// <summary>
  /// Reference equality short-circuits before eqElem, and a null argument gives false.
  /// </summary>
  public virtual bool eq(genrap.logic.intf.appliers.ProcessParElemCmd obj) {
    if (obj == null) {
      return false;
    }

    if ((object)this == (object)obj) {
      return true;
    }

    return eqElem(this, obj);
  }

  private static bool eqElem(genrap.logic.intf.appliers.ProcessParElemCmd o1, genrap.logic.intf.appliers.ProcessParElemCmd o2) {
    genrap.logic.intf.types.ParElem f1 = o1.getElem();
    genrap.logic.intf.types.ParElem f2 = o2.getElem();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  public override string ToString() {
    StringBuilder sb = new StringBuilder();
    sb.Append("{");
    sb.Append("elem=");
    sb.Append(getElem());
    sb.Append("}");
    return sb.ToString();
  }

  /// <summary>
  /// Mixes TYPE_HASH with elem's hash offset by a fixed constant; if the XOR comes out 0, the
  /// stored value becomes TYPE_HASH, because 0 in hash marks an uncomputed cache.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int a = TYPE_HASH;
      a = a ^ (elem.GetHashCode() + -606082849);
      hash = a != 0 ? a : TYPE_HASH;
    }

    return hash;
  }
}
}
