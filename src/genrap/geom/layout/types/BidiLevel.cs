/*
 * Immutable pair of an LParLinePtr position and an integer level. create and setPos ensure the
 * position is non-null, while any int level is accepted. Each set method returns a new instance
 * with one field replaced. eq compares positions with LParLinePtr.eq and levels by value, and
 * GetHashCode folds both into a value that is cached on first use.
 */
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.layout.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BidiLevel : ImmObject {

    private const int TYPE_HASH = 914010040;
    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private BidiLevel(genrap.geom.intf.cache.layout.types.LParLinePtr pos, int level) : base() {
      this.hash = 0;
      
      
      this.pos = pos;
      this.level = level;
    }

    public static BidiLevel create(genrap.geom.intf.cache.layout.types.LParLinePtr pos, int level) {
      SchemaException.ensure(pos != null);
      SchemaException.ensure(true);
      
      return new BidiLevel(pos, level);
    }

    private readonly genrap.geom.intf.cache.layout.types.LParLinePtr pos;
    private readonly int level;

    public virtual genrap.geom.intf.cache.layout.types.LParLinePtr getPos() {
      return pos;
    }

    public virtual int getLevel() {
      return level;
    }

    public virtual BidiLevel setPos(genrap.geom.intf.cache.layout.types.LParLinePtr pos) {
      SchemaException.ensure(pos != null);
      return new BidiLevel(pos, this.level);
    }

    public virtual BidiLevel setLevel(int level) {
      SchemaException.ensure(true);
      return new BidiLevel(this.pos, level);
    }

    /// <summary>
    /// Check if an object is equal to this object (may be a subtype)
    /// </summary>
    public override bool Equals(object obj) {
      return obj is BidiLevel && eq((BidiLevel) obj);
    }
    
    /// <summary>
    /// Check if the given object is equal to this one.
    /// </summary>
    public virtual bool eq(BidiLevel obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return eqPos(this, obj) &&
             eqLevel(this, obj);
    }

    private static bool eqPos(BidiLevel o1, BidiLevel o2) {
      genrap.geom.intf.cache.layout.types.LParLinePtr v1 = o1.getPos();
      genrap.geom.intf.cache.layout.types.LParLinePtr v2 = o2.getPos();
      // Positions are compared with their own eq method, not by reference.
      return v1 == null ? v2 == null : ((v2 != null) && (v1.eq(v2)));
    }

    private static bool eqLevel(BidiLevel o1, BidiLevel o2) {
      int v1 = o1.getLevel();
      int v2 = o2.getLevel();
      return v1 == v2;
    }

    /// <summary>
    /// This method should only be used for debugging purposes: format of the returned 
    /// string representation is unstable.
    /// </summary>
    public override string ToString() {
      // Produces text such as {pos=..., level=3}.
      StringBuffer b = new StringBuffer();
      b.append("{");
      b.append("pos=");
      b.append(getPos());
      b.append(", ");
      b.append("level=");
      b.append(getLevel());
      b.append("}");
      return b.ToString();
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        int hash = TYPE_HASH;
        // create and setPos reject a null pos, and setLevel copies the existing one, so the
        // position's hash is read without a null check. pos and level each get a constant offset
        // before the XOR.
        hash ^= this.pos.GetHashCode() + 1227385604;
        // For example, level 0 contributes 0 + -1602426828, so only the constant enters this term.
        hash ^= this.level + -1602426828;
        // Zero is replaced by TYPE_HASH so the cached value is never mistaken for not yet
        // computed.
        this.hash = hash != 0 ? hash : TYPE_HASH;
      }
      
      return this.hash;
    }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
