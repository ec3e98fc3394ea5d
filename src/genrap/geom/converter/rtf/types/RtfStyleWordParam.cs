/*
 * Holds an immutable pair of a string name and an integer parameter. Instances are built through
 * create, and setName and setParam return a new instance instead of changing the receiver.
 * Equality compares the name by string content and the parameter by value. The hash code mixes
 * both fields and is cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.@base;
using java.awt;
using java.io;
using java.lang;
using java.math;
using java.util;
using schema.runtime.err;

namespace genrap.geom.converter.rtf.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RtfStyleWordParam : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = (unchecked((int)2823149654));
    /// <summary>
    /// Cached hash code, where 0 means it has not been computed yet. Because name and param never
    /// change after construction, the cached value stays valid for the object's lifetime.
    /// </summary>
    private int hash;
    private RtfStyleWordParam(string name, int param)
      : base() {
      hash = 0;
      this.name = name;
      this.param = param;
    }

    public static RtfStyleWordParam create(string name, int param) {
      // A null name is refused here, so instances built through create or setName always carry a
      // name.
      SchemaException.ensure(name != null);
      SchemaException.ensure(true);
      return new RtfStyleWordParam(name, param);
    }


    private readonly string name;

    public virtual string getName() {
      return this.name;
    }


    private readonly int param;

    public virtual int getParam() {
      return this.param;
    }


    /// <summary>
    /// Builds a new instance with the given name and the current param; this object keeps its old
    /// name.
    /// </summary>
    public virtual RtfStyleWordParam setName(string name) {
      SchemaException.ensure(name != null);
      return new RtfStyleWordParam(name, param);
    }

    public virtual RtfStyleWordParam setParam(int param) {
      SchemaException.ensure(true);
      return new RtfStyleWordParam(name, param);
    }

    public override bool Equals(object obj) {
      return obj is RtfStyleWordParam && eq((RtfStyleWordParam)obj);
    }

    public virtual bool eq(RtfStyleWordParam obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      if (!eqName(this, obj)) return false;
      if (!eqParam(this, obj)) return false;
      return true;
    }

    private static bool eqName(RtfStyleWordParam o1, RtfStyleWordParam o2) {
      string v1 = o1.getName();
      string v2 = o2.getName();
      if (v1 == null) {
        if (v2 != null) return false;
      }
      else {
        if (v2 == null || !StringImpl.equals(v1, v2)) return false;
      }
      return true;
    }

    private static bool eqParam(RtfStyleWordParam o1, RtfStyleWordParam o2) {
      int v1 = o1.getParam();
      int v2 = o2.getParam();
      if (!(v1 == v2)) return false;
      return true;
    }

    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("name=");
      buf.append(getName());
      buf.append(", ");
      buf.append("param=");
      buf.append(getParam());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int _hash = TYPE_HASH;
        // Each field is offset by its own constant before being XORed in, so name and param feed
        // the hash differently even when their raw values match.
        _hash ^= (-605825061) + StringImpl.hashCode(name);
        _hash ^= (-1598855875) + param;
        // If the mixed result is exactly 0, TYPE_HASH is stored instead. Otherwise the cache would
        // look empty and be recomputed on every call.
        hash = _hash != 0 ? _hash : TYPE_HASH;
      }
      return hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(0x00408005)]
    public virtual new object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
