/*
 * Base for scalar immutable values, equal when their asString texts match; it applies only to
 * subclasses that do not override Equals.
 */
using System;
using com.ms.vjsharp.lang;

namespace zalvoza.ocean.datatypes {
  public abstract class ImmSimple : ImmObj {
    public override bool Equals(object obj) {
      return obj == this ||
        (obj != null && obj is ImmSimple && ((ImmSimple)obj).asString().Equals(asString()));
    }
  }
}
