/*
 * Result of a check. It is either the shared ok instance with no payload, or an error carrying a
 * non-null message string. The two factories are the only way to build values, so variant is 0 or
 * 1. isOk, isError, asError, match and ToString branch on that variant. Equality needs the same
 * variant and equal messages, and the hash code is cached after the first call.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

/* java imports */
using com.ms.vjsharp.lang;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types {

public class CheckRes: ImmObject {
  private const int TYPE_HASH=1601520280;
  /// <summary>
  /// Cached hash code; 0 means it has not been computed yet.
  /// </summary>
  private int hash;

  private static readonly CheckRes CONST_OK = new CheckRes(0);
  public static CheckRes createOk() {
    return CONST_OK;
  }

  /// <summary>
  /// A null message fails the ensure check in the two-argument constructor.
  /// </summary>
  public static CheckRes createError(String /* ? extends Object */ value) {
    return new CheckRes(1,value);
  }

  private readonly int variant;
  private readonly Object /* ? extends Object */ value;

  private CheckRes(int variant) {
    this.variant=variant;
    this.value=null;
  }

  private CheckRes(int variant,Object /* ? extends Object */ value) {
    SchemaException.ensure(!(value == null));
    this.variant=variant;
    this.value=value;
  }
  public virtual bool isOk() {
    return variant==0;
  }

  public virtual bool isError() {
    return variant==1;
  }

  /// <summary>
  /// Fails the ensure check on the ok instance, so callers test isError first.
  /// </summary>
  public virtual String /* ? extends Object */ asError() {
    SchemaException.ensure(isError());
    return ((String)value);
  }

  public virtual void match() {
    if (isOk()) {
    } else if (isError()) {
    } else {
      throw Err.errM(this);
    }
  }

  public virtual void matchUnpack() {
    if (isOk()) {
    } else if (isError()) {
      String /* ? extends Object */ _0 = asError();
    } else {
      throw Err.errM(this);
    }
  }

  public override String ToString() {
    if (isOk()) {
      return "ok";
    } else if (isError()) {
      // An error with the message "no data" prints as "error(no data)".
      return new StringBuffer().append("error").append("(").append(asError()).append(")").ToString();
    } else {
      throw SchemaException.err();
    }
  }

  public virtual bool eq(CheckRes obj) {
    if (obj==null) {
      return false;
    }
    if (this==obj) {
      return true;
    }
    if (variant==obj.variant) {
      // The messages are compared with String.Equals, so two errors with the same text are equal.
      if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) {
      } else {
        return false;
      }
      return true;
    }
    return false;
  }

  public override bool Equals(Object /* ? extends Object */ obj) {
    return obj is CheckRes && eq((CheckRes)obj);
  }

  public override int GetHashCode() {
    if (hash==0) {
      // ok hashes to 1601 ^ TYPE_HASH. An error starts at 1*(1-79)+1601 = 1523, then XORs in
      // StringImpl.hashCode of its message.
      int h=variant*(variant-79)+1601;
      if (value!=null)
        h ^= (((value is String) ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value)));
      else
        h ^= TYPE_HASH;
      // A computed 0 is replaced by TYPE_HASH so that 0 stays reserved for "not computed".
      hash= h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }
} /* CheckRes.cs */
} /* ns genrap.ui.appLogic.mgrs.types */
