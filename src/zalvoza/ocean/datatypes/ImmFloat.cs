/*
 * Wraps one double as an immutable simple value, converting it to int, long, string, boolean or a
 * boxed Double on request.
 */
using System;
using java.io;
using java.lang;
using Double = java.lang.Double;

namespace zalvoza.ocean.datatypes {
  public class ImmFloat : ImmSimple {
    private readonly double v;

    public ImmFloat(double v) {
      this.v = v;
    }

    public override int asInt() {
      return com.ms.vjsharp.util.Utilities.doubleToInt(v);
    }

    public override long asLong() {
      return com.ms.vjsharp.util.Utilities.doubleToLong(v);
    }

    public override string asString() {
      return Double.toString(v);
    }

    public override double asDouble() {
      return v;
    }

    public override bool asBoolean() {
      // Any nonzero value is true, NaN included, because NaN != 0 holds.
      return v != 0 ? true : false;
    }

    public override void writeDbg(Writer @out) {
      @out.write("" + Double.toString(v));
    }


    public override object unbox(java.lang.Class cls) {
      // Both the boxed Double class and the primitive double type yield a new Double.
      if(cls == java.lang.Class.FromType(typeof(Double)) || cls == Double.TYPE) {
        return new Double(asDouble());
      } else {
        return base.unbox(cls);
      }
    }

    public override bool Equals(object obj) {
      // Compares the raw doubles with ==, so 0.0 equals -0.0, and NaN equals only the same
      // instance through the reference check.
      return obj == this || (obj != null && obj is ImmFloat && ((ImmFloat)obj).v == v);
    }

  }
}
