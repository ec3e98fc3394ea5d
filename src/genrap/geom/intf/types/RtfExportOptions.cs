/*
 * Immutable set of three boolean RTF export flags: highResPic, wmf and autofit. Instances come
 * only from create or from the set methods. Each set method returns a new object with one flag
 * replaced and the other two copied, so an existing instance never changes. eq compares the three
 * flags pair by pair, ToString prints them as a brace list, and GetHashCode folds them into a
 * value that is cached after the first call.
 */
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.intf.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RtfExportOptions : ImmObject {

    private const int TYPE_HASH = 474018918;
    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private RtfExportOptions(bool highResPic, bool wmf, bool autofit) : base() {
      this.hash = 0;
      
      
      this.highResPic = highResPic;
      this.wmf = wmf;
      this.autofit = autofit;
    }

    /// <summary>
    /// Every flag combination is accepted; the ensure calls here always receive true.
    /// </summary>
    public static RtfExportOptions create(bool highResPic, bool wmf, bool autofit) {
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      
      return new RtfExportOptions(highResPic, wmf, autofit);
    }

    private readonly bool highResPic;
    private readonly bool wmf;
    private readonly bool autofit;

    public virtual bool getHighResPic() {
      return highResPic;
    }

    public virtual bool getWmf() {
      return wmf;
    }

    public virtual bool getAutofit() {
      return autofit;
    }

    public virtual RtfExportOptions setHighResPic(bool highResPic) {
      SchemaException.ensure(true);
      return new RtfExportOptions(highResPic, this.wmf, this.autofit);
    }

    public virtual RtfExportOptions setWmf(bool wmf) {
      SchemaException.ensure(true);
      return new RtfExportOptions(this.highResPic, wmf, this.autofit);
    }

    public virtual RtfExportOptions setAutofit(bool autofit) {
      SchemaException.ensure(true);
      return new RtfExportOptions(this.highResPic, this.wmf, autofit);
    }

    /// <summary>
    /// Check if an object is equal to this object (may be a subtype)
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RtfExportOptions && eq((RtfExportOptions) obj);
    }
    
    /// <summary>
    /// Check if the given object is equal to this one.
    /// </summary>
    public virtual bool eq(RtfExportOptions obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      
      // Two instances are equal exactly when all three flags match; no other state takes part.
      return eqHighResPic(this, obj) &&
             eqWmf(this, obj) &&
             eqAutofit(this, obj);
    }

    private static bool eqHighResPic(RtfExportOptions o1, RtfExportOptions o2) {
      bool v1 = o1.getHighResPic();
      bool v2 = o2.getHighResPic();
      return v1 == v2;
    }

    private static bool eqWmf(RtfExportOptions o1, RtfExportOptions o2) {
      bool v1 = o1.getWmf();
      bool v2 = o2.getWmf();
      return v1 == v2;
    }

    private static bool eqAutofit(RtfExportOptions o1, RtfExportOptions o2) {
      bool v1 = o1.getAutofit();
      bool v2 = o2.getAutofit();
      return v1 == v2;
    }

    /// <summary>
    /// This method should only be used for debugging purposes: format of the returned 
    /// string representation is unstable.
    /// </summary>
    public override string ToString() {
      // Produces text such as {highResPic=true, wmf=false, autofit=true}.
      StringBuffer b = new StringBuffer();
      b.append("{");
      b.append("highResPic=");
      b.append(getHighResPic());
      b.append(", ");
      b.append("wmf=");
      b.append(getWmf());
      b.append(", ");
      b.append("autofit=");
      b.append(getAutofit());
      b.append("}");
      return b.ToString();
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        int hash = TYPE_HASH;
        // Each flag XORs in one of two constants that are bitwise complements of each other
        // (~1810097756 is -1810097757). Flipping a flag therefore inverts every bit of its term,
        // so two option sets that differ in one flag never share a hash.
        hash ^= this.highResPic ? 1810097756 : -1810097757;
        hash ^= this.wmf ? 1227392256 : -1227392257;
        hash ^= this.autofit ? 1244986546 : -1244986547;
        // A zero result would look the same as the not-computed marker, so TYPE_HASH is stored
        // instead.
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
