/*
 * Holds an immutable pair of an entity name and its EntityIndexes. XmlEntityIndexesMap files each
 * instance under the entity string. Instances come from create(), and the two setters return
 * altered copies. Both paths reject a null part through SchemaException.ensure. Equality checks
 * the entity by content and then the EntityIndexes through EntityIndexes.eq, and the hash is
 * computed once and cached.
 */
namespace genrap.odl_xml.types
{
/**
 * <code>genrap::odl_xml::types::XmlEntityIndexes</code>
 */
public class XmlEntityIndexes
  : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Seeds the hash and stands in for a computed 0, keeping 0 in hash reserved for the
  /// not-yet-computed state.
  /// </summary>
  private const int TYPE_HASH = 1996826854;

  private int hash;

  /// <summary>
  /// Serves as the key when the instance is put into XmlEntityIndexesMap.
  /// </summary>
  private readonly string entity;

  private readonly genrap.odl_xml.types.EntityIndexes entityIndexes;

  /// <summary>
  /// No validation happens here; create and the setters do it before calling.
  /// </summary>
  private XmlEntityIndexes(string entity, genrap.odl_xml.types.EntityIndexes entityIndexes)
  {
    hash = 0;
    this.entity = entity;
    this.entityIndexes = entityIndexes;
  }

  public static genrap.odl_xml.types.XmlEntityIndexes create(string entity, genrap.odl_xml.types.EntityIndexes entityIndexes)
  {
    schema.runtime.err.SchemaException.ensure(entity != null);
    schema.runtime.err.SchemaException.ensure(entityIndexes != null);
    return new genrap.odl_xml.types.XmlEntityIndexes(entity, entityIndexes);
  }

  public virtual string getEntity()
  {
    return entity;
  }

  public virtual genrap.odl_xml.types.EntityIndexes getEntityIndexes()
  {
    return entityIndexes;
  }

  public virtual genrap.odl_xml.types.XmlEntityIndexes setEntity(string entity)
  {
    schema.runtime.err.SchemaException.ensure(entity != null);
    // Replacing the entity gives a new instance whose map key differs, while the same
    // entityIndexes object is kept.
    return new genrap.odl_xml.types.XmlEntityIndexes(entity, entityIndexes);
  }

  public virtual genrap.odl_xml.types.XmlEntityIndexes setEntityIndexes(genrap.odl_xml.types.EntityIndexes entityIndexes)
  {
    schema.runtime.err.SchemaException.ensure(entityIndexes != null);
    return new genrap.odl_xml.types.XmlEntityIndexes(entity, entityIndexes);
  }

  public override bool Equals(object obj)
  {
    if(!(obj is genrap.odl_xml.types.XmlEntityIndexes) || !eq((genrap.odl_xml.types.XmlEntityIndexes)obj))
    {
      return false;
    }
    return true;
  }

  public virtual bool eq(genrap.odl_xml.types.XmlEntityIndexes obj)
  {
    if(obj == null)
    {
      return false;
    }
    if((object)this == (object)obj)
    {
      return true;
    }
    // The EntityIndexes comparison is skipped when the entity names already differ.
    if(!eqEntity(this, obj) || !eqEntityIndexes(this, obj))
    {
      return false;
    }
    return true;
  }

  private static bool eqEntity(genrap.odl_xml.types.XmlEntityIndexes o1, genrap.odl_xml.types.XmlEntityIndexes o2)
  {
    string v1 = o1.getEntity();
    string v2 = o2.getEntity();
    if(v1 == null)
    {
      if(v2 != null)
      {
        return false;
      }
    }
    else
    {
      // Entity names are compared by content through StringImpl.equals.
      if(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2))
      {
        return false;
      }
    }
    return true;
  }

  private static bool eqEntityIndexes(genrap.odl_xml.types.XmlEntityIndexes o1, genrap.odl_xml.types.XmlEntityIndexes o2)
  {
    genrap.odl_xml.types.EntityIndexes v1 = o1.getEntityIndexes();
    genrap.odl_xml.types.EntityIndexes v2 = o2.getEntityIndexes();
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

  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("entity=");
    buf.append(getEntity());
    buf.append(", ");
    buf.append("entityIndexes=");
    // Produces text of the form {entity=e, entityIndexes=x}.
    buf.append((object)getEntityIndexes());
    buf.append("}");
    return buf.ToString();
  }

  public override int GetHashCode()
  {
    if(hash == 0)
    {
      // XORs each field's hash, offset by a per-field constant, into TYPE_HASH. Instances that eq
      // treats as equal therefore hash alike, provided EntityIndexes hashes consistently with its
      // eq.
      int h = TYPE_HASH;
      h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147);
      // Relies on entityIndexes being set, which create and setEntityIndexes require.
      h = h ^ (entityIndexes.GetHashCode() + -2136996787);
      hash = h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }

  public new virtual object MemberwiseClone()
  {
    // The shallow copy from base.MemberwiseClone shares entity, entityIndexes and the cached hash.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
