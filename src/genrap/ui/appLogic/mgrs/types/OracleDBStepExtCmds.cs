/*
 * Holds an immutable, ordered list of commands on top of an ObjectArray. Every change (add, put,
 * insert, remove, move, concat) returns a new wrapper around the array that the operation returns.
 * The nested AccST builds such a list one post at a time, starting from the shared EMPTY list, and
 * hands it out once through getResult.
 */
namespace genrap.ui.appLogic.mgrs.types {
using System;

using schema.runtime.err;

using ocean.common;

using genrap;

using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

using genrap.config;


public class OracleDBStepExtCmds : ImmObject {
  /// <summary>
  /// Assigned in the static constructor at the end of the class, before any instance or AccST can
  /// read it.
  /// </summary>
  public static readonly OracleDBStepExtCmds EMPTY;

  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

  private OracleDBStepExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr) {
    this.arr = arr;
  }

  public OracleDBStepExtCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
  }

  public virtual bool eq(OracleDBStepExtCmds obj) {
    return arr.Equals(obj.arr);
  }

  public override bool Equals(Object obj) {
    return obj is OracleDBStepExtCmds && this.eq((OracleDBStepExtCmds) obj);
  }

  public virtual int size() {
    return arr.size();
  }

  public virtual OracleDBStepExtCmds add(OracleDBStepExtCmd elem) {
    // Null elements are refused here, and put and insert use the same check.
    SchemaException.ensure(elem != null);
    return new OracleDBStepExtCmds(arr.add(elem));
  }
  public virtual OracleDBStepExtCmds put(int i, OracleDBStepExtCmd elem) {
    SchemaException.ensure(elem != null);
    return new OracleDBStepExtCmds(arr.put(i, elem));
  }
  public virtual OracleDBStepExtCmds insert(int pos, OracleDBStepExtCmd elem) {
    SchemaException.ensure(elem != null);
    return new OracleDBStepExtCmds(arr.insert(pos, elem));
  }
  public virtual OracleDBStepExtCmds remove(int index) {
    return new OracleDBStepExtCmds(arr.remove(index));
  }
  public virtual OracleDBStepExtCmds move(int oldpos,
                           int newpos) {
    return new OracleDBStepExtCmds(arr.move(oldpos, newpos));
  }
  /// <summary>
  /// Appends obj's elements in order through add, so each one is null-checked again. For example,
  /// [a, b].concat([c]) gives [a, b, c], and an empty obj returns this unchanged.
  /// </summary>
  public virtual OracleDBStepExtCmds concat(OracleDBStepExtCmds obj) {
    OracleDBStepExtCmds res = this;
    for(int i = 0; i < obj.size(); ++i) {
      res = res.add(obj.get(i));
    }
    return res;
  }
  public virtual OracleDBStepExtCmd get(int ix) {
    return (OracleDBStepExtCmd) arr.get(ix);
  }
  public virtual int find(OracleDBStepExtCmd elem) {
    return arr.find(elem);
  }

  /// <summary>
  /// Formats as [x, y] using each command's ToString, with no separator after the last element; an
  /// empty list gives [].
  /// </summary>
  public override String ToString() {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append('[');
    for(int i = 0; i < this.size(); i++) {
      buf.append((Object)this.get(i));
      if(i < (this.size() - 1)) buf.append(", ");
    }
    buf.append(']');
    return buf.ToString();
  }

  public override int GetHashCode() {
    return arr.GetHashCode();
  }
// built-in operations

  public new virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    return (OracleDBStepExtCmds) base.MemberwiseClone();
  }

  public class AccST : AccIntfFunc {
    /// <summary>
    /// Starts as EMPTY and is set to null by getResult, which makes the accumulator single-use: a
    /// later post or getResult trips the Err.ensure(res != null) check.
    /// </summary>
    private OracleDBStepExtCmds resOrNull;

    public AccST() {
      this.resOrNull = OracleDBStepExtCmds.EMPTY;
    }

    public virtual OracleDBStepExtCmds getResult() {
      OracleDBStepExtCmds res = this.resOrNull;
      this.resOrNull = null;
      ocean.common.Err.ensure(res != null);
      return res;
    }

    /// <summary>
    /// Replaces the held list with one that has cmd appended; add rejects a null cmd.
    /// </summary>
    public virtual void post(OracleDBStepExtCmd cmd) {
      OracleDBStepExtCmds res = this.resOrNull;
      ocean.common.Err.ensure(res != null);
      res = res.add(cmd);
      this.resOrNull = res;
    }

// built-in operations

    public new virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return (AccST) base.MemberwiseClone();
    }

    public override String ToString() {
      return ObjectImpl.jloToString(this);
    }
  }

  public interface AccIntfFunc {
    void post(OracleDBStepExtCmd cmd);
  }

  static OracleDBStepExtCmds() {
    EMPTY = new OracleDBStepExtCmds(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
  }
}



} // package genrap.ui.appLogic.mgrs.types
