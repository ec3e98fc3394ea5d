/*
 * Wraps one non-null GeomBoxCache in an immutable value object. create and setGeom reject null
 * through SchemaException.ensure and build a fresh instance. Equality delegates to
 * GeomBoxCache.eq, the hash is computed once from the wrapped object's GetHashCode and cached, and
 * ToString prints {geom=...}.
 */
using System;
using System.Text;
using com.ms.vjsharp.util;
using schema.runtime.err;
using genrap.geom.intf.cache.types;
using schema.runtime.datatypes;


namespace genrap.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderCache: ImmObject  {
    
    private const int TYPE_HASH = 13874028;
    
    /// <summary>
    /// Zero until the first GetHashCode call fills it.
    /// </summary>
    private int hash;
    
    private readonly GeomBoxCache geom;
    
    private RenderCache(GeomBoxCache geom)  {
      hash = 0;
      this.geom = geom;
    }
    
    public static RenderCache create(GeomBoxCache geom)  {
      SchemaException.ensure(geom != null);
      return new RenderCache(geom);
    }
    
    public virtual GeomBoxCache getGeom() {
      return this.geom;
    }
    
    public virtual RenderCache setGeom(GeomBoxCache geom) {
      SchemaException.ensure(geom != null);
      // Ignores the receiver's field entirely, since geom is the only one.
      return new RenderCache(geom);
    }
    
    public  override System.Boolean Equals(Object obj) {
      return (obj is RenderCache) && eq((RenderCache) obj);
    }
    
    public virtual System.Boolean eq(RenderCache obj) {
      if (obj == null) {
        return false;
      }
      if (((System.Object) this) == ((System.Object) obj)) {
        return true;
      }
      // Reached only for distinct non-null instances; the result rests wholly on GeomBoxCache.eq.
      return  eqGeom(this, obj);
    }
    
    private static System.Boolean eqGeom(RenderCache o1, RenderCache o2) {
      return (o1.getGeom() != null) ? ((o2.getGeom() != null) && o1.getGeom().eq(o2.getGeom())) : (o2.getGeom() == null);
    }
    
    public  override System.String ToString() {
      StringBuilder s = new StringBuilder();
      s.Append("{");
      s.Append("geom=").Append(getGeom());
      s.Append("}");
      return s.ToString();
    }
    
    public  override System.Int32 GetHashCode() {
      if (hash == 0) {
        int result = TYPE_HASH;
        // geom is non-null here because only create and setGeom reach the constructor, and both
        // check it.
        result = result ^ ((((System.Object) geom).GetHashCode()) + -606029684);
        // Caching TYPE_HASH in place of a zero result keeps zero meaning not computed.
        hash = (result != 0) ? result : TYPE_HASH;
      }
      return hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone() {
      System.Object obj2 = com.ms.vjsharp.lang.ObjectImpl.clone(this);
      // Shallow copy: the same GeomBoxCache reference and the same cached hash.
      return base.MemberwiseClone();
    }
  }
}
