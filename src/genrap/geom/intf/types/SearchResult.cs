/*
 * Immutable search result with two variants: notFound, a shared instance with no payload, and
 * found, which wraps a CaretPos. mkFound builds the CaretPos from a begin and an end RSCaret and
 * wraps it, while createFound takes a ready CaretPos. Callers test isFound before asFound, because
 * asFound ensures the found variant before it casts. Equality and hashing use the variant number
 * together with the payload's own Equals and hash, and the hash is cached after it is first
 * computed.
 */
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.intf.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SearchResult : ImmObject {

    private const int TYPE_HASH = 242192389;
    private int hash;

    private SearchResult(int variant) : base() {
      this.hash = 0;
      
      this.variant = variant;
      this.value = null;
    }

    /// <summary>
    /// Variants are numbered with notFound at 0 and found at 1. Because there is a single shared
    /// instance, eq on two notFound values succeeds at the reference check.
    /// </summary>
    private static readonly SearchResult CONST_NOTFOUND = new SearchResult(0);

    private SearchResult(int variant, object value) : base() {
      this.hash = 0;
      
      // A found result must carry a caret position; only the notFound constructor leaves value
      // null.
      SchemaException.ensure(value != null);
      
      this.variant = variant;
      this.value = value;
    }

    public static SearchResult createNotFound() {
      return CONST_NOTFOUND;
    }

    public static SearchResult createFound(genrap.geom.intf.types.CaretPos value) {
      return new SearchResult(1, value);
    }

    public static SearchResult mkFound(genrap.reportschema.selAndPtrs.RSCaret beg, genrap.reportschema.selAndPtrs.RSCaret end) {
      // Range construction is handed to CaretPos.create, so any checks on beg and end happen
      // there.
      return createFound(CaretPos.create(beg, end));
    }

    private readonly int variant;
    
    private readonly object value;

    public virtual bool isNotFound() {
      return variant == 0;
    }

    public virtual bool isFound() {
      return variant == 1;
    }

    public virtual CaretPos asFound() {
      SchemaException.ensure(isFound());
      return (CaretPos) value;
    }

    public virtual void match() {
      if (isNotFound()) {
      }
      else if (isFound()) {
      }
      else throw Err.errM(this);
    }

    public virtual void matchUnpack() {
      if (isNotFound()) {
      }
      else if (isFound()) {
        asFound();
      }
      else throw Err.errM(this);
    }

    /// <summary>
    /// This method should only be used for debugging purposes: format of the returned 
    /// string representation is unstable.
    /// </summary>
    public override string ToString() {
      if (isNotFound()) return "notFound";
      else if (isFound()) return new StringBuffer().append("found(").append(asFound()).append(")").ToString();
      else throw SchemaException.err();
    }
    
    /// <summary>
    /// Check if the given object is equal to this one.
    /// </summary>
    public virtual bool eq(SearchResult obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      
      // Two results are equal when their variants match and either both payloads are null or the
      // payloads are Equals.
      return this.variant == obj.variant &&
             (this.value == null ? obj.value == null : ((obj.value != null) && (this.value.Equals(obj.value))));
    }

    /// <summary>
    /// Check if an object is equal to this object (may be a subtype)
    /// </summary>
    public override bool Equals(object obj) {
      return obj is SearchResult && eq((SearchResult) obj);
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        // For notFound, the variant is 0 and the value is null, so the hash is 1601 ^ TYPE_HASH.
        // For found, the hash starts from 1523 and XORs in the CaretPos hash.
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
