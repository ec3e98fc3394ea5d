/*
 * Immutable ordered collection of LineWithDepth values stored in an ObjectArray. Editing methods
 * never touch this instance: each passes the request to the array and wraps the returned array in
 * a new LinesWithDepth. Before that, any element passed in is checked for non-null with
 * SchemaException.ensure. EMPTY and the parameterless constructor both start from
 * ObjectArray.ZERO, and get casts stored objects back to LineWithDepth.
 */
namespace genrap.geom.chart.types {

using schema.runtime.err;
using java.lang;


public class LinesWithDepth: schema.runtime.datatypes.ImmObject {

  public static readonly genrap.geom.chart.types.LinesWithDepth EMPTY = new genrap.geom.chart.types.LinesWithDepth();

  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

  private LinesWithDepth(schema.runtime.@internal.datatypes.ObjectArray arr) {
    this.arr = arr;
  }

  public LinesWithDepth() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
  }

  /// <summary>
  /// Compares the backing arrays, and GetHashCode below hashes the same array. Equal collections
  /// therefore get equal hash codes as long as ObjectArray keeps that rule.
  /// </summary>
  public virtual bool eq(genrap.geom.chart.types.LinesWithDepth obj) {
    return arr.Equals(obj.arr);
  }

  public override bool Equals(object obj) {
    return obj is genrap.geom.chart.types.LinesWithDepth && eq( (genrap.geom.chart.types.LinesWithDepth) obj);
  }

  public virtual int size() {
    return arr.size();
  }

  public virtual genrap.geom.chart.types.LinesWithDepth @add(genrap.geom.chart.types.LineWithDepth elem) {
  {
    SchemaException.ensure(elem != null);
    return new genrap.geom.chart.types.LinesWithDepth(arr.add(elem));
  }
  }

  public virtual genrap.geom.chart.types.LinesWithDepth put(int i, genrap.geom.chart.types.LineWithDepth elem) {
  {
    SchemaException.ensure(elem != null);
    return new genrap.geom.chart.types.LinesWithDepth(arr.put(i, elem));
  }
  }

  public virtual genrap.geom.chart.types.LinesWithDepth insert(int pos, genrap.geom.chart.types.LineWithDepth elem) {
  {
    SchemaException.ensure(elem != null);
    return new genrap.geom.chart.types.LinesWithDepth(arr.insert(pos, elem));
  }
  }

  public virtual genrap.geom.chart.types.LinesWithDepth @remove(int index) {
    return new genrap.geom.chart.types.LinesWithDepth(arr.remove(index));
  }

  public virtual genrap.geom.chart.types.LinesWithDepth move(int oldpos, int newpos) {
    return new genrap.geom.chart.types.LinesWithDepth(arr.move(oldpos, newpos));
  }

  /// <summary>
  /// Folds add over obj, so appending three elements builds three intermediate collections and
  /// returns the last. With an empty obj the loop does not run and this instance is returned
  /// unchanged.
  /// </summary>
  public virtual genrap.geom.chart.types.LinesWithDepth concat(genrap.geom.chart.types.LinesWithDepth obj) {
    int i;
    genrap.geom.chart.types.LinesWithDepth ret;

    ret = this;
    for(i=0;i<obj.size();i++) {
      ret = ret.add(obj.get(i));
    }
    return ret;
  }

  /// <summary>
  /// Index handling, including out-of-range values, is left to ObjectArray.get. The cast relies on
  /// every stored element being a LineWithDepth, which the parameter types of add, put and insert
  /// require.
  /// </summary>
  public virtual genrap.geom.chart.types.LineWithDepth get(int ix) {
    object r;

    r = arr.get(ix);
    return (genrap.geom.chart.types.LineWithDepth)r;
  }

  public virtual int find(genrap.geom.chart.types.LineWithDepth elem) {
    int r;
    r = arr.find(elem);
    return r;
  }

  /// <summary>
  /// A comma follows each element except the last, so two elements give [e1, e2] and an empty
  /// collection gives [].
  /// </summary>
  public override string ToString() {
    StringBuffer sb = new StringBuffer();
    sb.append("[");
    for(int i=0;i<size();i++) {
      sb.append(get(i));
      if (i < size()-1) {
        sb.append(", ");
      }
    }
    sb.append("]");
    return sb.ToString();
  }

  public override int GetHashCode() {
    return arr.GetHashCode();
  }

  public virtual object MemberwiseClone()/* throws CloneNotSupportedException*/ {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
