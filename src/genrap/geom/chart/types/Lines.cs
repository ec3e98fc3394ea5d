/*
 * Immutable list of Line values backed by an ObjectArray. Each editing method (add, put, insert,
 * remove, move) hands the work to the array and wraps whatever array it returns in a new Lines.
 * The methods that take a Line first check that it is non-null. EMPTY and the public constructor
 * start from ObjectArray.ZERO, and get casts each stored object back to Line.
 */
namespace genrap.geom.chart.types {

using schema.runtime.err;
using java.lang;


public class Lines: schema.runtime.datatypes.ImmObject {

  public static readonly genrap.geom.chart.types.Lines EMPTY = new genrap.geom.chart.types.Lines();

  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

  private Lines(schema.runtime.@internal.datatypes.ObjectArray arr) {
    this.arr = arr;
  }

  public Lines() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
  }

  /// <summary>
  /// Equality and GetHashCode both delegate to the backing array, so two Lines compare and hash
  /// alike whenever their arrays do.
  /// </summary>
  public virtual bool eq(genrap.geom.chart.types.Lines obj) {
    return arr.Equals(obj.arr);
  }

  public override bool Equals(object obj) {
    return obj is genrap.geom.chart.types.Lines && eq( (genrap.geom.chart.types.Lines) obj);
  }

  public virtual int size() {
    return arr.size();
  }

  public virtual genrap.geom.chart.types.Lines @add(genrap.geom.chart.types.Line elem) {
  {
    SchemaException.ensure(elem != null);
    return new genrap.geom.chart.types.Lines(arr.add(elem));
  }
  }

  public virtual genrap.geom.chart.types.Lines put(int i, genrap.geom.chart.types.Line elem) {
  {
    SchemaException.ensure(elem != null);
    return new genrap.geom.chart.types.Lines(arr.put(i, elem));
  }
  }

  public virtual genrap.geom.chart.types.Lines insert(int pos, genrap.geom.chart.types.Line elem) {
  {
    SchemaException.ensure(elem != null);
    return new genrap.geom.chart.types.Lines(arr.insert(pos, elem));
  }
  }

  public virtual genrap.geom.chart.types.Lines @remove(int index) {
    return new genrap.geom.chart.types.Lines(arr.remove(index));
  }

  public virtual genrap.geom.chart.types.Lines move(int oldpos, int newpos) {
    return new genrap.geom.chart.types.Lines(arr.move(oldpos, newpos));
  }

  /// <summary>
  /// Appends obj's elements one at a time through add and creates an intermediate Lines for each
  /// element. For [a].concat([b, c]) the steps are [a], [a, b], [a, b, c]. An empty obj returns
  /// this instance itself.
  /// </summary>
  public virtual genrap.geom.chart.types.Lines concat(genrap.geom.chart.types.Lines obj) {
    int i;
    genrap.geom.chart.types.Lines ret;

    ret = this;
    for(i=0;i<obj.size();i++) {
      ret = ret.add(obj.get(i));
    }
    return ret;
  }

  public virtual genrap.geom.chart.types.Line get(int ix) {
    object r;

    r = arr.get(ix);
    return (genrap.geom.chart.types.Line)r;
  }

  public virtual int find(genrap.geom.chart.types.Line elem) {
    int r;
    r = arr.find(elem);
    return r;
  }

  /// <summary>
  /// Gives [] for an empty list and [e1, e2] for two elements, each element written by
  /// StringBuffer.append.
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
