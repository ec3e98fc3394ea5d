/*
 * Immutable ordered list of RSLinkParam entries over an ObjectArray. Each add, put, insert, remove
 * and move returns a new RSLinkParams around the ObjectArray that the call produced, leaving the
 * original untouched; the inserting methods refuse null elements. EMPTY and the public constructor
 * both start from ObjectArray.ZERO, and equality and hashing follow the wrapped array.
 */
using System;

using schema.runtime;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

using java.lang;

using ocean.common;

namespace genrap.reportschema.document {

public class RSLinkParams : ImmObject {

  public static readonly RSLinkParams EMPTY = new RSLinkParams();

  private readonly ObjectArray arr;

  private RSLinkParams(ObjectArray arr) {
    this.arr = arr;
  }

  public RSLinkParams() : this(ObjectArray.ZERO) {
  }

  /// <summary>
  /// Reads obj.arr without a null test, so obj must be non-null; Equals checks the type first.
  /// </summary>
  public virtual bool eq(RSLinkParams obj) {
    return arr.Equals(obj.arr);
  }

  public override bool Equals(Object obj) {
    return ((obj is RSLinkParams) && eq((RSLinkParams)obj));
  }

  public virtual int size() {
    return arr.size();
  }

  public virtual RSLinkParams add(RSLinkParam elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new RSLinkParams(arr.add(elem));
  }

  public virtual RSLinkParams put(int i, RSLinkParam elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new RSLinkParams(arr.put(i, elem));
  }

  public virtual RSLinkParams insert(int pos, RSLinkParam elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new RSLinkParams(arr.insert(pos, elem));
  }

  public virtual RSLinkParams remove(int index) {
    return new RSLinkParams(arr.remove(index));
  }

  public virtual RSLinkParams move(int oldpos, int newpos) {
    return new RSLinkParams(arr.move(oldpos, newpos));
  }

  /// <summary>
  /// Adds obj's entries in order through add, so the result is this followed by obj; an empty obj
  /// returns this unchanged.
  /// </summary>
  public virtual RSLinkParams concat(RSLinkParams obj) {
    RSLinkParams res = this;
    for (var i = 0; i < obj.size(); i++) {
      res = res.add(obj.get(i));
    }
    return res;
  }

  public virtual RSLinkParam get(int ix) {
    return (RSLinkParam)arr.get(ix);
  }

  public virtual int find(RSLinkParam elem) {
    return arr.find(elem);
  }

  public override String ToString() {
    var sb = new StringBuffer();
    sb.append("[");
    for (var i = 0; i < this.size(); i++) {
      sb.append(get(i));
      // The separator goes only between entries, so two entries render as [{…}, {…}] and none as
      // [].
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
