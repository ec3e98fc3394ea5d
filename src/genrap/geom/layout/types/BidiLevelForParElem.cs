/*
 * Immutable pair of a ParLineElemPtr position and an integer level, built the same way as
 * BidiLevel but holding a genrap.reportschema.ParLineElemPtr. create and setPos ensure the
 * position is non-null, setLevel accepts any int, and every change returns a new instance.
 * Equality uses ParLineElemPtr.eq plus an integer comparison. The hash mixes both fields with the
 * same offsets BidiLevel uses, but from a different TYPE_HASH seed.
 */
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.layout.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BidiLevelForParElem : ImmObject {

    private const int TYPE_HASH = -864844641;
    /// <summary>
    /// Cached hash, which stays zero until it is first computed.
    /// </summary>
    private int hash;

    private BidiLevelForParElem(genrap.reportschema.ParLineElemPtr pos, int level) : base() {
      this.hash = 0;
      
      
      this.pos = pos;
      this.level = level;
    }

    public static BidiLevelForParElem create(genrap.reportschema.ParLineElemPtr pos, int level) {
      SchemaException.ensure(pos != null);
      SchemaException.ensure(true);
      
      return new BidiLevelForParElem(pos, level);
    }

    private readonly genrap.reportschema.ParLineElemPtr pos;
    private readonly int level;

    public virtual genrap.reportschema.ParLineElemPtr getPos() {
      return pos;
    }

    public virtual int getLevel() {
      return level;
    }

    public virtual BidiLevelForParElem setPos(genrap.reportschema.ParLineElemPtr pos) {
      SchemaException.ensure(pos != null);
      // Returns a copy with the new position; this instance keeps its old one.
      return new BidiLevelForParElem(pos, this.level);
    }

    public virtual BidiLevelForParElem setLevel(int level) {
      SchemaException.ensure(true);
      return new BidiLevelForParElem(this.pos, level);
    }

    /// <summary>
    /// Check if an object is equal to this object (may be a subtype)
    /// </summary>
    public override bool Equals(object obj) {
      return obj is BidiLevelForParElem && eq((BidiLevelForParElem) obj);
    }
    
    /// <summary>
    /// Check if the given object is equal to this one.
    /// </summary>
    public virtual bool eq(BidiLevelForParElem obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      
      // Both the position and the level must match. The position is checked first, and a mismatch
      // there skips the level test.
      return eqPos(this, obj) &&
             eqLevel(this, obj);
    }

    private static bool eqPos(BidiLevelForParElem o1, BidiLevelForParElem o2) {
      genrap.reportschema.ParLineElemPtr v1 = o1.getPos();
      genrap.reportschema.ParLineElemPtr v2 = o2.getPos();
      return v1 == null ? v2 == null : ((v2 != null) && (v1.eq(v2)));
    }

    private static bool eqLevel(BidiLevelForParElem o1, BidiLevelForParElem o2) {
      int v1 = o1.getLevel();
      int v2 = o2.getLevel();
      return v1 == v2;
    }

    /// <summary>
    /// This method should only be used for debugging purposes: format of the returned 
    /// string representation is unstable.
    /// </summary>
    public override string ToString() {
      // Produces text such as {pos=..., level=-1}.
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
        // This type's TYPE_HASH differs from BidiLevel's, so fields that hash the same in the two
        // types still give different results here.
        int hash = TYPE_HASH;
        hash ^= this.pos.GetHashCode() + 1227385604;
        hash ^= this.level + -1602426828;
        // A computed zero is stored as TYPE_HASH so the check for zero still works as the cache
        // test.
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
