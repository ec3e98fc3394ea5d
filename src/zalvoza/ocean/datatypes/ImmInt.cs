/*
 * Stores an integer or boolean as a long and converts it to other forms on request; conversion to
 * int range-checks first.
 */
using zalvoza.ocean.common;
using java.lang;
using java.io;
using Integer = java.lang.Integer;

namespace zalvoza.ocean.datatypes {
  public class ImmInt : ImmSimple {

    private readonly long v;

    public ImmInt(bool v) {
      // Booleans are stored as 1 or 0, so new ImmInt(true) equals new ImmInt(1).
      this.v = v == false ? 0 : 1;
    }

    public ImmInt(int v) {
      this.v = v;
    }

    public ImmInt(long v) {
      this.v = v;
    }

    public override string asString() {
      return Long.toString(v);
    }

    public override double asDouble() {
      // The implicit long-to-double widening can round values beyond 2^53.
      return v;
    }

    public override int asInt() {
      // Values outside int range, such as 3000000000 (above 2147483647), are handed to errB before
      // the narrowing cast.
      OceanException.errB(v < Integer.MIN_VALUE || v > Integer.MAX_VALUE);
      return (int)v;
    }

    public override long asLong() {
      return v;
    }

    public override bool asBoolean() {
      return v != 0L ? true : false;
    }

    public override void writeDbg(Writer @out) {
      @out.write("" + v);
    }

    public override object unbox(java.lang.Class cls) {
      if(cls == java.lang.Class.FromType(typeof(Integer)) || cls == Integer.TYPE) {
        // Integer goes through asInt, so it gets the same range check; Long and Boolean do not.
        return new Integer(asInt());
      } else if(cls == java.lang.Class.FromType(typeof(Long)) || cls == Long.TYPE) {
        return new Long(asLong());
      } else if(cls == java.lang.Class.FromType(typeof(Boolean)) || cls == Boolean.TYPE) {
        return new Boolean(asBoolean());
      } else {
        return base.unbox(cls);
      }
    }

    public override bool Equals(object obj) {
      return obj == this || (obj != null && obj is ImmInt && ((ImmInt)obj).v == v);
    }
  }
}
