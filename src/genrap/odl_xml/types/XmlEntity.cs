/*
 * Holds an immutable pair of a string key and a TreePosition. Instances come from create(), and
 * setKey or setTreePos return a new XmlEntity with one part replaced. Both paths run each new part
 * through SchemaException.ensure against null before the private constructor stores it. eq
 * compares the key by string equality and the position through TreePosition.eq, and GetHashCode
 * mixes both parts into a value cached in hash.
 */
namespace genrap.odl_xml.types
{
/**
 * <code>genrap::odl_xml::types::XmlEntity</code>
 */
public class XmlEntity
  : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Seeds the hash and replaces a computed result of 0, so a cached 0 always means the hash has
  /// not been computed.
  /// </summary>
  private const int TYPE_HASH = -7728454;

  private int hash;

  private readonly string key;

  private readonly genrap.odl_xml.types.TreePosition treePos;

  /// <summary>
  /// Performs no checks itself; create and the setters do the null checks before calling it.
  /// </summary>
  private XmlEntity(string key, genrap.odl_xml.types.TreePosition treePos)
  {
    hash = 0;
    this.key = key;
    this.treePos = treePos;
  }

  public static genrap.odl_xml.types.XmlEntity create(string key, genrap.odl_xml.types.TreePosition treePos)
  {
    schema.runtime.err.SchemaException.ensure(key != null);
    schema.runtime.err.SchemaException.ensure(treePos != null);
    return new genrap.odl_xml.types.XmlEntity(key, treePos);
  }

  public virtual string getKey()
  {
    return key;
  }

  public virtual genrap.odl_xml.types.TreePosition getTreePos()
  {
    return treePos;
  }

  /// <summary>
  /// The new instance reuses this instance's treePos, and setTreePos likewise reuses key.
  /// </summary>
  public virtual genrap.odl_xml.types.XmlEntity setKey(string key)
  {
    schema.runtime.err.SchemaException.ensure(key != null);
    return new genrap.odl_xml.types.XmlEntity(key, treePos);
  }

  public virtual genrap.odl_xml.types.XmlEntity setTreePos(genrap.odl_xml.types.TreePosition treePos)
  {
    schema.runtime.err.SchemaException.ensure(treePos != null);
    return new genrap.odl_xml.types.XmlEntity(key, treePos);
  }

  public override bool Equals(object obj)
  {
    if(!(obj is genrap.odl_xml.types.XmlEntity) || !eq((genrap.odl_xml.types.XmlEntity)obj))
    {
      return false;
    }
    return true;
  }

  public virtual bool eq(genrap.odl_xml.types.XmlEntity obj)
  {
    if(obj == null)
    {
      return false;
    }
    if((object)this == (object)obj)
    {
      return true;
    }
    // The key is checked first, and the TreePosition comparison runs only when the keys match.
    if(!eqKey(this, obj) || !eqTreePos(this, obj))
    {
      return false;
    }
    return true;
  }

  private static bool eqKey(genrap.odl_xml.types.XmlEntity o1, genrap.odl_xml.types.XmlEntity o2)
  {
    string v1 = o1.getKey();
    string v2 = o2.getKey();
    if(v1 == null)
    {
      if(v2 != null)
      {
        return false;
      }
    }
    else
    {
      // Compares content through StringImpl.equals, not by reference.
      if(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2))
      {
        return false;
      }
    }
    return true;
  }

  private static bool eqTreePos(genrap.odl_xml.types.XmlEntity o1, genrap.odl_xml.types.XmlEntity o2)
  {
    genrap.odl_xml.types.TreePosition v1 = o1.getTreePos();
    genrap.odl_xml.types.TreePosition v2 = o2.getTreePos();
    if(v1 == null)
    {
      if(v2 != null)
      {
        return false;
      }
    }
    else
    {
      if(v2 == null || !v1.eq(v2))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>
  /// Produces text of the form {key=k, treePos=p}, where p is the TreePosition's own ToString.
  /// </summary>
  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("key=");
    buf.append(getKey());
    buf.append(", ");
    buf.append("treePos=");
    buf.append((object)getTreePos());
    buf.append("}");
    return buf.ToString();
  }

  public override int GetHashCode()
  {
    // Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant. Adding
    // the constant means the key and the position contribute differently even when their own
    // hashes are equal.
    if(hash == 0)
    {
      int h = TYPE_HASH;
      h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495);
      // Calls treePos.GetHashCode directly, so this relies on treePos being set, which create and
      // setTreePos require.
      h = h ^ (treePos.GetHashCode() + 827628166);
      hash = h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }

  public new virtual object MemberwiseClone()
  {
    // The shallow copy from base.MemberwiseClone shares key, treePos and any cached hash.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
