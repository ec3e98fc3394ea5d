/*
 * Models a caret as two integer indexes, contElemIx and parElemIx, plus a non-null EVParElemType,
 * held in an immutable object. create and the three setters each build a new instance. Each setter
 * copies the two fields it does not change from the receiver. Equality compares both indexes by
 * value and the element type through its eq method. The hash mixes all three fields and is cached
 * after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.math;
using java.util;
using schema.runtime.err;

namespace genrap.geom.converter.rtfimport.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EVCaret : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = (-659770030);
    private int hash;
    private EVCaret(int contElemIx, int parElemIx, EVParElemType parElemType)
      : base() {
      hash = 0;
      this.contElemIx = contElemIx;
      this.parElemIx = parElemIx;
      this.parElemType = parElemType;
    }

    public static EVCaret create(int contElemIx, int parElemIx, EVParElemType parElemType) {
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      // Only parElemType is checked; the two indexes accept any int, including negative values.
      SchemaException.ensure(parElemType != null);
      return new EVCaret(contElemIx, parElemIx, parElemType);
    }


    private readonly int contElemIx;

    public virtual int getContElemIx() {
      return this.contElemIx;
    }


    private readonly int parElemIx;

    public virtual int getParElemIx() {
      return this.parElemIx;
    }


    /// <summary>
    /// Never null for instances built through create or setParElemType. GetHashCode relies on this
    /// when it calls parElemType.GetHashCode without a null test.
    /// </summary>
    private readonly EVParElemType parElemType;

    public virtual EVParElemType getParElemType() {
      return this.parElemType;
    }


    public virtual EVCaret setContElemIx(int contElemIx) {
      SchemaException.ensure(true);
      return new EVCaret(contElemIx, parElemIx, parElemType);
    }

    public virtual EVCaret setParElemIx(int parElemIx) {
      SchemaException.ensure(true);
      return new EVCaret(contElemIx, parElemIx, parElemType);
    }

    public virtual EVCaret setParElemType(EVParElemType parElemType) {
      SchemaException.ensure(parElemType != null);
      return new EVCaret(contElemIx, parElemIx, parElemType);
    }

    public override bool Equals(object obj) {
      return obj is EVCaret && eq((EVCaret)obj);
    }

    public virtual bool eq(EVCaret obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      if (!eqContElemIx(this, obj)) return false;
      if (!eqParElemIx(this, obj)) return false;
      if (!eqParElemType(this, obj)) return false;
      return true;
    }

    private static bool eqContElemIx(EVCaret o1, EVCaret o2) {
      int v1 = o1.getContElemIx();
      int v2 = o2.getContElemIx();
      if (!(v1 == v2)) return false;
      return true;
    }

    private static bool eqParElemIx(EVCaret o1, EVCaret o2) {
      int v1 = o1.getParElemIx();
      int v2 = o2.getParElemIx();
      if (!(v1 == v2)) return false;
      return true;
    }

    private static bool eqParElemType(EVCaret o1, EVCaret o2) {
      EVParElemType v1 = o1.getParElemType();
      EVParElemType v2 = o2.getParElemType();
      if (v1 == null) {
        if (v2 != null) return false;
      }
      else {
        // Element types are compared with EVParElemType.eq, not by reference.
        if (v2 == null || !v1.eq(v2)) return false;
      }
      return true;
    }

    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("contElemIx=");
      buf.append(getContElemIx());
      buf.append(", ");
      buf.append("parElemIx=");
      buf.append(getParElemIx());
      buf.append(", ");
      buf.append("parElemType=");
      buf.append(getParElemType());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int _hash = TYPE_HASH;
        // Each field is offset by its own constant before the XOR. Swapping the values of
        // contElemIx and parElemIx therefore generally gives a different hash.
        _hash ^= ((int)1546648640) + contElemIx;
        _hash ^= ((int)1915634127) + parElemIx;
        _hash ^= (-1616241702) + parElemType.GetHashCode();
        // A zero result is swapped for TYPE_HASH, because 0 is the not-yet-computed marker in
        // hash.
        hash = _hash != 0 ? _hash : TYPE_HASH;
      }
      return hash;
    }

    [JavaFlags(0x00408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
