/*
 * Immutable pair of a location point and a size, both required to be non-null by create. The set
 * methods never change an instance; each returns a new Bounds that keeps the other field's
 * reference. Equality compares both parts with their own eq methods. The hash is computed on first
 * request and cached in the hash field.
 */
using System;
using java.io;
using java.lang;

namespace genrap.ui.compLib.types
{
public class Bounds:schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Cached hash, where 0 means not yet computed, which is why GetHashCode never stores 0.
  /// </summary>
  private int hash=0;
  private readonly seeshell.types.Point location;
  private readonly seeshell.types.Size size;
  
  /// <summary>
  /// Private, so callers must go through create's null checks; setLocation and setSize call it
  /// directly after checking only the field they replace.
  /// </summary>
  private Bounds(seeshell.types.Point location,seeshell.types.Size size)
  {
    this.location=location;
    this.size=size;
  }

  public static Bounds create(seeshell.types.Point location,seeshell.types.Size size)
  {
    schema.runtime.err.SchemaException.ensure(location!=null);
    schema.runtime.err.SchemaException.ensure(size!=null);
    return new Bounds(location,size);
  }

  public virtual seeshell.types.Point getLocation()
  {
    return this.location;
  }

  public virtual seeshell.types.Size getSize()
  {
    return this.size;
  }

  public virtual Bounds setLocation(seeshell.types.Point location)
  {
    schema.runtime.err.SchemaException.ensure(location!=null);
    return new Bounds(location,size);
  }

  public virtual Bounds setSize(seeshell.types.Size size)
  {
    schema.runtime.err.SchemaException.ensure(size!=null);
    return new Bounds(location,size);
  }

  public override bool Equals(Object obj)
  {
    return (obj is Bounds) && eq((Bounds)obj);
  }

  public virtual bool eq(Bounds obj)
  {
    if(obj==null){return false;}
    if(this==obj){return true;}
    return eqLocation(this,obj)&&eqSize(this,obj);
  }

  private static bool eqLocation(Bounds o1,Bounds o2)
  {
    seeshell.types.Point v1=o1.getLocation();
    seeshell.types.Point v2=o2.getLocation();
    return v1==null?(v2==null):(v2!=null&&v1.eq(v2));
  }

  private static bool eqSize(Bounds o1,Bounds o2)
  {
    seeshell.types.Size v1=o1.getSize();
    seeshell.types.Size v2=o2.getSize();
    return v1==null?(v2==null):(v2!=null&&v1.eq(v2));
  }

  public override String ToString()
  {
    StringBuffer strBuff=new StringBuffer();
    strBuff.append("{");
    strBuff.append("location=");
    strBuff.append(getLocation());
    strBuff.append(", ");
    strBuff.append("size=");
    strBuff.append(getSize());
    strBuff.append("}");
    return strBuff.ToString();
  }

  private const int TYPE_HASH = 1995629269;
  public override int GetHashCode()
  {
    if(hash==0)
    {
      int h=TYPE_HASH;
      h^=this.location.GetHashCode()+401659141;
      h^=this.size.GetHashCode()+(-605668015);
      // If the mixed value happens to be 0, TYPE_HASH is stored instead; otherwise the cache would
      // look empty and be recomputed on every call.
      hash = h!=0?h:TYPE_HASH;
    }
    return hash;
  }
}
}
