/*
 * Holds an immutable list of RSBorderLines values, that is, a list of border-line lists, built on
 * ObjectArray in the same way as RSBorderLines. Each add, put, insert, remove or move returns a
 * new wrapper around the array that ObjectArray returns.
 */
using System;
using System.Text;
using genrap.reportschema;
using genrap.reportschema.@base;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.reportschema.document {

public class RSBorderLinesArray : ImmObject {
  public static readonly RSBorderLinesArray EMPTY = new RSBorderLinesArray();
  /// <summary>
  /// Backing array whose elements are RSBorderLines; get relies on that for its cast.
  /// </summary>
  private readonly ObjectArray arr;
  private RSBorderLinesArray(ObjectArray arr) {
    this.arr = arr;
  }
  public RSBorderLinesArray() :
      this(ObjectArray.ZERO) {
  }
  /// <summary>
  /// Compares the backing arrays, so how nested lists are matched depends on ObjectArray.Equals.
  /// obj must not be null.
  /// </summary>
  public virtual bool eq(RSBorderLinesArray obj) {
    return arr.Equals(obj.arr);
  }
  public override bool Equals(object obj) {
    if (!(obj is RSBorderLinesArray) || !eq((RSBorderLinesArray)obj)) {
      return false;
    }
    return true;
  }
  public virtual int size() {
    return arr.size();
  }
  /// <summary>
  /// Null elements are refused here and in put and insert before the array is touched.
  /// </summary>
  public virtual RSBorderLinesArray add(RSBorderLines elem) {
    SchemaException.ensure(elem != null);
    return new RSBorderLinesArray(arr.add(elem));
  }
  public virtual RSBorderLinesArray put(int i, RSBorderLines elem) {
    SchemaException.ensure(elem != null);
    return new RSBorderLinesArray(arr.put(i, elem));
  }
  public virtual RSBorderLinesArray insert(int pos, RSBorderLines elem) {
    SchemaException.ensure(elem != null);
    return new RSBorderLinesArray(arr.insert(pos, elem));
  }
  public virtual RSBorderLinesArray remove(int index) {
    return new RSBorderLinesArray(arr.remove(index));
  }
  public virtual RSBorderLinesArray move(int oldpos, int newpos) {
    return new RSBorderLinesArray(arr.move(oldpos, newpos));
  }
  /// <summary>
  /// Appends obj's inner lists in order through add. For example, [x].concat([y, z]) gives [x, y,
  /// z], and concatenating an empty array returns this.
  /// </summary>
  public virtual RSBorderLinesArray concat(RSBorderLinesArray obj) {
    RSBorderLinesArray a = this;
    for (int i = 0;i < obj.size();i++) {
      a = a.add(obj.get(i));
    }
    return a;
  }
  public virtual RSBorderLines get(int ix) {
    return (RSBorderLines)arr.get(ix);
  }
  public virtual int find(RSBorderLines elem) {
    return arr.find(elem);
  }
  /// <summary>
  /// Nested lists print inside their own brackets, for example [[a, b], []].
  /// </summary>
  public override string ToString() {
    StringBuilder a = new StringBuilder();
    a.Append("[");
    for (int i = 0;i < size();i++) {
      a.Append(get(i));
      if (i < size() - 1) {
        a.Append(", ");
      }
    }
    a.Append("]");
    return a.ToString();
  }
  public override int GetHashCode() {
    return arr.GetHashCode();
  }
}

}
