/*
 * Immutable record that pairs a user id string with an array of caret positions. create and both
 * set methods ensure that neither field is null and then call the private constructor, which does
 * no checks of its own. Each set method returns a new instance with one field replaced.
 * VisibleSelectionsDict stores these records under their user id. Equality compares the id by
 * string content and the positions with CaretPosArray.eq.
 */
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.intf.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VisibleSelections : ImmObject {

    private const int TYPE_HASH = -18258343;
    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private VisibleSelections(string userId, CaretPosArray sel) : base() {
      this.hash = 0;
      
      
      this.userId = userId;
      this.sel = sel;
    }

    public static VisibleSelections create(string userId, CaretPosArray sel) {
      SchemaException.ensure(userId != null);
      SchemaException.ensure(sel != null);
      
      return new VisibleSelections(userId, sel);
    }

    private readonly string userId;
    private readonly CaretPosArray sel;

    public virtual string getUserId() {
      return userId;
    }

    public virtual CaretPosArray getSel() {
      return sel;
    }

    public virtual VisibleSelections setUserId(string userId) {
      SchemaException.ensure(userId != null);
      return new VisibleSelections(userId, this.sel);
    }

    public virtual VisibleSelections setSel(CaretPosArray sel) {
      SchemaException.ensure(sel != null);
      return new VisibleSelections(this.userId, sel);
    }

    /// <summary>
    /// Check if an object is equal to this object (may be a subtype)
    /// </summary>
    public override bool Equals(object obj) {
      return obj is VisibleSelections && eq((VisibleSelections) obj);
    }
    
    /// <summary>
    /// Check if the given object is equal to this one.
    /// </summary>
    public virtual bool eq(VisibleSelections obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return eqUserId(this, obj) &&
             eqSel(this, obj);
    }

    private static bool eqUserId(VisibleSelections o1, VisibleSelections o2) {
      string v1 = o1.getUserId();
      string v2 = o2.getUserId();
      // Ids are compared by string content rather than by reference.
      return v1 == null ? v2 == null : ((v2 != null) && (com.ms.vjsharp.lang.StringImpl.equals(v1, v2)));
    }

    private static bool eqSel(VisibleSelections o1, VisibleSelections o2) {
      CaretPosArray v1 = o1.getSel();
      CaretPosArray v2 = o2.getSel();
      // This uses CaretPosArray.eq, so array comparison follows that type's own rules.
      return v1 == null ? v2 == null : ((v2 != null) && (v1.eq(v2)));
    }

    /// <summary>
    /// This method should only be used for debugging purposes: format of the returned 
    /// string representation is unstable.
    /// </summary>
    public override string ToString() {
      // Produces text such as {userId=..., sel=...}, using each field's own string form.
      StringBuffer b = new StringBuffer();
      b.append("{");
      b.append("userId=");
      b.append(getUserId());
      b.append(", ");
      b.append("sel=");
      b.append(getSel());
      b.append("}");
      return b.ToString();
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        int hash = TYPE_HASH;
        // Each field's hash gets a constant offset before the XOR. Because create and setSel keep
        // sel non-null, sel.GetHashCode is called without a null check.
        hash ^= StringImpl.hashCode(this.userId) + 2134472598;
        hash ^= this.sel.GetHashCode() + 1227388170;
        // A zero result is replaced by TYPE_HASH so that zero keeps meaning the hash is not yet
        // cached.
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
