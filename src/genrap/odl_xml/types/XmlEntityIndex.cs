/*
 * Holds an immutable pair of a column name and a RecordKeys value. It is built by create(), and
 * setColName and setRecordKeys return changed copies. Every construction path first passes the new
 * part to SchemaException.ensure against null. eq compares colName by string content and
 * recordKeys through RecordKeys.eq. GetHashCode combines both parts into a value cached in hash.
 */
namespace genrap.odl_xml.types
{
/**
 * <code>genrap::odl_xml::types::XmlEntityIndex</code>
 */
public class XmlEntityIndex
  : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Seeds the hash and replaces a computed 0, so a 0 in hash only ever means the hash has not been
  /// computed.
  /// </summary>
  private const int TYPE_HASH = 529451576;

  private int hash;

  private readonly string colName;

  private readonly genrap.odl_xml.types.RecordKeys recordKeys;

  /// <summary>
  /// Stores the parts unchecked; every caller inside the class checks them first.
  /// </summary>
  private XmlEntityIndex(string colName, genrap.odl_xml.types.RecordKeys recordKeys)
  {
    hash = 0;
    this.colName = colName;
    this.recordKeys = recordKeys;
  }

  public static genrap.odl_xml.types.XmlEntityIndex create(string colName, genrap.odl_xml.types.RecordKeys recordKeys)
  {
    schema.runtime.err.SchemaException.ensure(colName != null);
    schema.runtime.err.SchemaException.ensure(recordKeys != null);
    return new genrap.odl_xml.types.XmlEntityIndex(colName, recordKeys);
  }

  public virtual string getColName()
  {
    return colName;
  }

  public virtual genrap.odl_xml.types.RecordKeys getRecordKeys()
  {
    return recordKeys;
  }

  public virtual genrap.odl_xml.types.XmlEntityIndex setColName(string colName)
  {
    schema.runtime.err.SchemaException.ensure(colName != null);
    // Only colName changes; the same recordKeys object is carried into the new instance.
    return new genrap.odl_xml.types.XmlEntityIndex(colName, recordKeys);
  }

  public virtual genrap.odl_xml.types.XmlEntityIndex setRecordKeys(genrap.odl_xml.types.RecordKeys recordKeys)
  {
    schema.runtime.err.SchemaException.ensure(recordKeys != null);
    // Only recordKeys changes; colName is carried over unchanged.
    return new genrap.odl_xml.types.XmlEntityIndex(colName, recordKeys);
  }

  public override bool Equals(object obj)
  {
    if(!(obj is genrap.odl_xml.types.XmlEntityIndex) || !eq((genrap.odl_xml.types.XmlEntityIndex)obj))
    {
      return false;
    }
    return true;
  }

  public virtual bool eq(genrap.odl_xml.types.XmlEntityIndex obj)
  {
    if(obj == null)
    {
      return false;
    }
    if((object)this == (object)obj)
    {
      return true;
    }
    // The RecordKeys comparison runs only after the column names have matched.
    if(!eqColName(this, obj) || !eqRecordKeys(this, obj))
    {
      return false;
    }
    return true;
  }

  private static bool eqColName(genrap.odl_xml.types.XmlEntityIndex o1, genrap.odl_xml.types.XmlEntityIndex o2)
  {
    string v1 = o1.getColName();
    string v2 = o2.getColName();
    if(v1 == null)
    {
      if(v2 != null)
      {
        return false;
      }
    }
    else
    {
      // Names are compared by content with StringImpl.equals.
      if(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2))
      {
        return false;
      }
    }
    return true;
  }

  private static bool eqRecordKeys(genrap.odl_xml.types.XmlEntityIndex o1, genrap.odl_xml.types.XmlEntityIndex o2)
  {
    genrap.odl_xml.types.RecordKeys v1 = o1.getRecordKeys();
    genrap.odl_xml.types.RecordKeys v2 = o2.getRecordKeys();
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
    buf.append("colName=");
    buf.append(getColName());
    buf.append(", ");
    buf.append("recordKeys=");
    // Produces text of the form {colName=c, recordKeys=r}, using the RecordKeys ToString for r.
    buf.append((object)getRecordKeys());
    buf.append("}");
    return buf.ToString();
  }

  public override int GetHashCode()
  {
    // Each field's hash is shifted by its own constant before being XORed into TYPE_HASH. The
    // result is computed once and then read back from hash.
    if(hash == 0)
    {
      int h = TYPE_HASH;
      h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(colName) + -1455124261);
      // Relies on recordKeys being set, which create and setRecordKeys require.
      h = h ^ (recordKeys.GetHashCode() + -1359831243);
      hash = h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }

  public new virtual object MemberwiseClone()
  {
    // The copy from base.MemberwiseClone is shallow, so it shares colName, recordKeys and the
    // cached hash.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
