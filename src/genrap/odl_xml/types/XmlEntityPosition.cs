/*
 * Holds an immutable pair of an entity name and its XmlRecordPositions. create() builds instances,
 * and setEntity and setRecords return a new instance with one part replaced. Each new part first
 * passes a non-null SchemaException.ensure check. eq compares the entity by string content and the
 * records through XmlRecordPositions.eq, and GetHashCode mixes both into a value cached in hash.
 */
namespace genrap.odl_xml.types
{
/**
 * <code>genrap::odl_xml::types::XmlEntityPosition</code>
 */
public class XmlEntityPosition
  : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Seeds the hash and replaces a computed result of 0, so a stored 0 always means the hash has
  /// not been computed.
  /// </summary>
  private const int TYPE_HASH = -1887586813;

  private int hash;

  private readonly string entity;

  private readonly genrap.odl_xml.types.XmlRecordPositions records;

  /// <summary>
  /// Assigns without checks; create and the setters do the null checks first.
  /// </summary>
  private XmlEntityPosition(string entity, genrap.odl_xml.types.XmlRecordPositions records)
  {
    hash = 0;
    this.entity = entity;
    this.records = records;
  }

  public static genrap.odl_xml.types.XmlEntityPosition create(string entity, genrap.odl_xml.types.XmlRecordPositions records)
  {
    schema.runtime.err.SchemaException.ensure(entity != null);
    schema.runtime.err.SchemaException.ensure(records != null);
    return new genrap.odl_xml.types.XmlEntityPosition(entity, records);
  }

  public virtual string getEntity()
  {
    return entity;
  }

  public virtual genrap.odl_xml.types.XmlRecordPositions getRecords()
  {
    return records;
  }

  public virtual genrap.odl_xml.types.XmlEntityPosition setEntity(string entity)
  {
    schema.runtime.err.SchemaException.ensure(entity != null);
    // The new position keeps the same records object and only the entity name changes.
    return new genrap.odl_xml.types.XmlEntityPosition(entity, records);
  }

  public virtual genrap.odl_xml.types.XmlEntityPosition setRecords(genrap.odl_xml.types.XmlRecordPositions records)
  {
    schema.runtime.err.SchemaException.ensure(records != null);
    // The new position keeps the entity name and takes the supplied records.
    return new genrap.odl_xml.types.XmlEntityPosition(entity, records);
  }

  public override bool Equals(object obj)
  {
    if(!(obj is genrap.odl_xml.types.XmlEntityPosition) || !eq((genrap.odl_xml.types.XmlEntityPosition)obj))
    {
      return false;
    }
    return true;
  }

  public virtual bool eq(genrap.odl_xml.types.XmlEntityPosition obj)
  {
    if(obj == null)
    {
      return false;
    }
    if((object)this == (object)obj)
    {
      return true;
    }
    // Record positions are compared only after the entity names have matched.
    if(!eqEntity(this, obj) || !eqRecords(this, obj))
    {
      return false;
    }
    return true;
  }

  private static bool eqEntity(genrap.odl_xml.types.XmlEntityPosition o1, genrap.odl_xml.types.XmlEntityPosition o2)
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
      // Entity names must match by content according to StringImpl.equals.
      if(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2))
      {
        return false;
      }
    }
    return true;
  }

  private static bool eqRecords(genrap.odl_xml.types.XmlEntityPosition o1, genrap.odl_xml.types.XmlEntityPosition o2)
  {
    genrap.odl_xml.types.XmlRecordPositions v1 = o1.getRecords();
    genrap.odl_xml.types.XmlRecordPositions v2 = o2.getRecords();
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
    buf.append("records=");
    // Produces text of the form {entity=e, records=r}, using the XmlRecordPositions ToString for
    // r.
    buf.append((object)getRecords());
    buf.append("}");
    return buf.ToString();
  }

  public override int GetHashCode()
  {
    if(hash == 0)
    {
      // XORs each field's hash, offset by its own constant, into TYPE_HASH, so equal entity and
      // records values give equal hashes.
      int h = TYPE_HASH;
      h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147);
      // Relies on records being set, which create and setRecords require.
      h = h ^ (records.GetHashCode() + -1321074958);
      hash = h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }

  public new virtual object MemberwiseClone()
  {
    // The copy from base.MemberwiseClone is shallow and shares entity, records and the cached
    // hash.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
