/*
 * Holds an immutable two-element value that converts to and from Pnt (through doubles) and PntInt
 * (through ints) and prints as "(first, second)".
 */
using zalvoza.ocean.common;
using Err = global::ocean.common.Err;
using java.io;
using zalvoza.ocean.geom;
using java.lang;
using Integer = java.lang.Integer;
using Boolean = java.lang.Boolean;

namespace zalvoza.ocean.datatypes {
  public class ImmPair : ImmObj {

    public readonly ImmObj first;
    public readonly ImmObj second;

    public ImmPair(ImmObj first, ImmObj second) {
      // Both components go through errB null checks, so Equals and writeDbg can call them without
      // null tests.
      Err.errB(first == null);
      Err.errB(second == null);
      this.first = first;
      this.second = second;
    }

    public override ImmPair asPair() { return this; }

    public override Pnt asPnt() { return toPnt(); }

    public override void writeDbg(Writer @out) {
      @out.write("(");
      first.writeDbg(@out);
      @out.write(", ");
      second.writeDbg(@out);
      @out.write(")");
    }

    public virtual Pnt toPnt() {
      // Each component is converted through its own asDouble, so any ImmObj kinds that support it
      // can form a point.
      return new Pnt(first.asDouble(), second.asDouble());
    }

    public virtual PntInt toPntInt() {
      // Uses asInt, so int components keep their exact values here.
      return new PntInt(first.asInt(), second.asInt());
    }

    public static ImmPair fromPnt(Pnt p) {
      // Reverses toPnt: each coordinate is boxed back through ImmObj.box.
      return new ImmPair(ImmObj.box(p.x), ImmObj.box(p.y));
    }

    public static ImmPair fromPntInt(PntInt p) {
      return new ImmPair(ImmObj.box(p.x), ImmObj.box(p.y));
    }

    public override object unbox(java.lang.Class cls) {
      if(cls == java.lang.Class.FromType(typeof(Pnt))) {
        return toPnt();
      } else if(cls == java.lang.Class.FromType(typeof(PntInt))) {
        return toPntInt();
      } else {
        return base.unbox(cls);
      }
    }

    public override bool Equals(object obj) {
      // Two pairs are equal when both components are equal under the components' own Equals.
      return obj == this || (obj != null && obj is ImmPair && ((ImmPair)obj).first.Equals(first) && ((ImmPair)obj).second.Equals(second));
    }
  }
}
