/*
 * Immutable list of RSHTabPos built over an ObjectArray. Every changing call (add, put, insert,
 * remove, move) wraps the ObjectArray it gets back in a new RSHTabPosArray, so existing instances
 * never change. Insertions reject null elements, and reads cast stored objects back to RSHTabPos.
 * Equality and hashing are delegated to the wrapped ObjectArray.
 */
using System;

using schema.runtime;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

using java.lang;

using ocean.common;

namespace genrap.reportschema.document {

public class RSHTabPosArray : ImmObject {

  public static readonly RSHTabPosArray EMPTY = new RSHTabPosArray();

  private readonly ObjectArray arr;

  private RSHTabPosArray(ObjectArray arr) {
    this.arr = arr;
  }

  public RSHTabPosArray() : this(ObjectArray.ZERO) {
  }

  /// <summary>
  /// obj must be non-null, because obj.arr is read directly; Equals screens out nulls with its type
  /// test first.
  /// </summary>
  public virtual bool eq(RSHTabPosArray obj) {
    return arr.Equals(obj.arr);
  }

  public override bool Equals(Object obj) {
    return ((obj is RSHTabPosArray) && eq((RSHTabPosArray)obj));
  }

  public virtual int size() {
    return arr.size();
  }

  public virtual RSHTabPosArray add(RSHTabPos elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new RSHTabPosArray(arr.add(elem));
  }

  public virtual RSHTabPosArray put(int i, RSHTabPos elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new RSHTabPosArray(arr.put(i, elem));
  }

  public virtual RSHTabPosArray insert(int pos, RSHTabPos elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new RSHTabPosArray(arr.insert(pos, elem));
  }

  public virtual RSHTabPosArray remove(int index) {
    return new RSHTabPosArray(arr.remove(index));
  }

  public virtual RSHTabPosArray move(int oldpos, int newpos) {
    return new RSHTabPosArray(arr.move(oldpos, newpos));
  }

  /// <summary>
  /// Appends obj's elements one at a time through add, so each passes the null check; when obj is
  /// empty, this itself is returned. For example, [a, b].concat([c]) gives [a, b, c].
  /// </summary>
  public virtual RSHTabPosArray concat(RSHTabPosArray obj) {
    RSHTabPosArray res = this;
    for (var i = 0; i < obj.size(); i++) {
      res = res.add(obj.get(i));
    }
    return res;
  }

  public virtual RSHTabPos get(int ix) {
    return (RSHTabPos)arr.get(ix);
  }

  public virtual int find(RSHTabPos elem) {
    return arr.find(elem);
  }

  public override String ToString() {
    var sb = new StringBuffer();
    sb.append("[");
    for (var i = 0; i < this.size(); i++) {
      sb.append(get(i));
      if (i < this.size() - 1) sb.append(", ");
    }
    sb.append("]");
    return sb.ToString();
  }

  public override int GetHashCode() {
    return arr.GetHashCode();
  }
}
}
