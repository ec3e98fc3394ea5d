/*
 * Keeps an immutable list of non-null RSBorderLine values on top of ObjectArray. Every change
 * method wraps the array returned by the matching ObjectArray call in a new RSBorderLines, and
 * size, get, find, equality and hashing all defer to that array.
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

public class RSBorderLines : ImmObject {
  /// <summary>
  /// Shared empty list backed by ObjectArray.ZERO, the same array the public constructor uses.
  /// </summary>
  public static readonly RSBorderLines EMPTY = new RSBorderLines();
  private readonly ObjectArray arr;
  private RSBorderLines(ObjectArray arr) {
    this.arr = arr;
  }
  public RSBorderLines() :
      this(ObjectArray.ZERO) {
  }
  /// <summary>
  /// Expects a non-null argument, since obj.arr is read directly; Equals only calls it after its
  /// type test.
  /// </summary>
  public virtual bool eq(RSBorderLines obj) {
    return arr.Equals(obj.arr);
  }
  public override bool Equals(object obj) {
    if (!(obj is RSBorderLines) || !eq((RSBorderLines)obj)) {
      return false;
    }
    return true;
  }
  public virtual int size() {
    return arr.size();
  }
  public virtual RSBorderLines add(RSBorderLine elem) {
    SchemaException.ensure(elem != null);
    return new RSBorderLines(arr.add(elem));
  }
  public virtual RSBorderLines put(int i, RSBorderLine elem) {
    SchemaException.ensure(elem != null);
    return new RSBorderLines(arr.put(i, elem));
  }
  public virtual RSBorderLines insert(int pos, RSBorderLine elem) {
    SchemaException.ensure(elem != null);
    return new RSBorderLines(arr.insert(pos, elem));
  }
  public virtual RSBorderLines remove(int index) {
    return new RSBorderLines(arr.remove(index));
  }
  public virtual RSBorderLines move(int oldpos, int newpos) {
    return new RSBorderLines(arr.move(oldpos, newpos));
  }
  /// <summary>
  /// Starts from this list and adds obj's elements one by one, so [a, b].concat([c]) yields [a, b,
  /// c]. An empty obj returns this same reference.
  /// </summary>
  public virtual RSBorderLines concat(RSBorderLines obj) {
    RSBorderLines a = this;
    for (int i = 0;i < obj.size();i++) {
      a = a.add(obj.get(i));
    }
    return a;
  }
  public virtual RSBorderLine get(int ix) {
    return (RSBorderLine)arr.get(ix);
  }
  public virtual int find(RSBorderLine elem) {
    return arr.find(elem);
  }
  /// <summary>
  /// Joins each element's text with ", " inside brackets, giving [] for an empty list.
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
