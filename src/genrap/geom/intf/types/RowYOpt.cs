/*
 * Immutable optional long value with two variants: y, which holds a boxed Long, and none, which
 * has no payload and is one cached instance. Callers build values with createY and createNone,
 * test the variant with isY or isNone, and read the number with asY only after isY holds.
 * Equality, hashing and ToString all branch on the private variant number and the payload. The
 * hash is computed on first use and cached in a mutable field.
 */
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.intf.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RowYOpt : ImmObject {

    /// <summary>
    /// Mixed into the hash of the payload-less variant, and stored as the hash whenever the
    /// computed one comes out zero.
    /// </summary>
    private const int TYPE_HASH = -1243643820;
    /// <summary>
    /// Cached hash, where zero means not yet computed, which is why GetHashCode never stores zero.
    /// </summary>
    private int hash;

    private RowYOpt(int variant) : base() {
      this.hash = 0;
      
      this.variant = variant;
      this.value = null;
    }

    /// <summary>
    /// Shared none instance, so eq on two none values returns early at the reference check.
    /// </summary>
    private static readonly RowYOpt CONST_NONE = new RowYOpt(1);

    private RowYOpt(int variant, object value) : base() {
      this.hash = 0;
      
      // Payload variants need a non-null value; only the one-argument constructor leaves value
      // null.
      SchemaException.ensure(value != null);
      
      this.variant = variant;
      this.value = value;
    }

    public static RowYOpt createY(long value) {
      return new RowYOpt(0, new Long(value));
    }

    public static RowYOpt createNone() {
      return CONST_NONE;
    }

    private readonly int variant;
    
    private readonly object value;

    public virtual bool isY() {
      return variant == 0;
    }

    public virtual long asY() {
      SchemaException.ensure(isY());
      return ((Long) value).longValue();
    }

    public virtual bool isNone() {
      return variant == 1;
    }

    public virtual void match() {
      if (isY()) {
      }
      else if (isNone()) {
      }
      else throw Err.errM(this);
    }

    public virtual void matchUnpack() {
      if (isY()) {
        asY();
      }
      else if (isNone()) {
      }
      else throw Err.errM(this);
    }

    /// <summary>
    /// This method should only be used for debugging purposes: format of the returned 
    /// string representation is unstable.
    /// </summary>
    public override string ToString() {
      if (isY()) return new StringBuffer().append("y(").append(asY()).append(")").ToString();
      else if (isNone()) return "none";
      else throw SchemaException.err();
    }
    
    /// <summary>
    /// Check if the given object is equal to this one.
    /// </summary>
    public virtual bool eq(RowYOpt obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return this.variant == obj.variant &&
             (this.value == null ? obj.value == null : ((obj.value != null) && (this.value.Equals(obj.value))));
    }

    /// <summary>
    /// Check if an object is equal to this object (may be a subtype)
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RowYOpt && eq((RowYOpt) obj);
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        // The seed depends only on the variant: y (0) gives 1601 and none (1) gives 1*(1-79)+1601
        // = 1523.
        int hash = variant * (variant - 79) + 1601;
        {
         if (this.value != null) {
              hash ^= value is string ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value);
            } else hash ^= TYPE_HASH; 
        }
        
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
