/*
 * Holds an immutable map from entity name to XmlEntityIndexes, backed by a runtime ObjectRecord
 * whose key for each value is its getEntity(). put and remove leave this map's readonly field
 * untouched and return a new map around the record that ObjectRecord.put or removeKey produces.
 * create() returns the shared EMPTY map. eq looks up every value by entity name in the other map
 * after a size check, so iteration order does not matter. GetHashCode uses an order-independent
 * XOR over the values and caches the result.
 */
namespace genrap.odl_xml.types
{
/**
 * <code>genrap::odl_xml::types::XmlEntityIndexesMap</code>
 */
public class XmlEntityIndexesMap
  : schema.runtime.datatypes.ImmObject
{
 /// <summary>
 /// Returned by create().
 /// </summary>
 public static readonly genrap.odl_xml.types.XmlEntityIndexesMap EMPTY = new genrap.odl_xml.types.XmlEntityIndexesMap();

  /// <summary>
  /// Substituted when the XOR of the value hashes comes out 0, so that hash == 0 only marks a hash
  /// that has not been computed.
  /// </summary>
  private const int TYPE_HASH = -2123132266;

  private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

  /// <summary>
  /// Filled on the first GetHashCode call and reused afterwards.
  /// </summary>
  private int hash;

  private XmlEntityIndexesMap(schema.runtime.@internal.datatypes.ObjectRecord map)
  {
    hash = 0;
    this.map = map;
  }

  private XmlEntityIndexesMap()
    : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
  {
  }

  public static genrap.odl_xml.types.XmlEntityIndexesMap create()
  {
    return EMPTY;
  }

  /// <summary>
  /// Matching sizes plus finding each of this map's entity names in obj proves both maps hold the
  /// same names; the paired values must then satisfy XmlEntityIndexes.eq.
  /// </summary>
  public virtual bool eq(genrap.odl_xml.types.XmlEntityIndexesMap obj)
  {
    if(obj == null)
    {
      return false;
    }
    if((object)this == (object)obj)
    {
      return true;
    }
    if(map.size() != obj.map.size())
    {
      return false;
    }
    for(java.util.Iterator itr = map.iterator(); itr.hasNext(); )
    {
      object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)itr.next()).value;
      genrap.odl_xml.types.XmlEntityIndexes elem = castElem(o);
      // The name is read from the stored value, the same key that put uses; a null from tryGet is
      // taken as the name being absent.
      genrap.odl_xml.types.XmlEntityIndexes elem2 = obj.tryGet(getKey(elem));
      if(elem2 == null)
      {
        return false;
      }
      if(!eqElem(elem, elem2))
      {
        return false;
      }
    }
    return true;
  }

  private static bool eqElem(genrap.odl_xml.types.XmlEntityIndexes o1, genrap.odl_xml.types.XmlEntityIndexes o2)
  {
    if(o1 == null)
    {
      if(o2 != null)
      {
        return false;
      }
    }
    else
    {
      if(o2 == null || !o1.eq(o2))
      {
        return false;
      }
    }
    return true;
  }

  public override bool Equals(object obj)
  {
    if(!(obj is genrap.odl_xml.types.XmlEntityIndexesMap) || !eq((genrap.odl_xml.types.XmlEntityIndexesMap)obj))
    {
      return false;
    }
    return true;
  }

  public virtual bool hasKey(string key)
  {
    return map.hasField(key);
  }

  private static genrap.odl_xml.types.XmlEntityIndexes castElem(object obj)
  {
    return (genrap.odl_xml.types.XmlEntityIndexes)obj;
  }

  public virtual genrap.odl_xml.types.XmlEntityIndexes tryGet(string key)
  {
    return (genrap.odl_xml.types.XmlEntityIndexes)(object)map.get(key);
  }

  public virtual genrap.odl_xml.types.XmlEntityIndexes[] getAll()
  {
    // The array gets one slot per entry and is filled in the record's iteration order.
    genrap.odl_xml.types.XmlEntityIndexes[] ret = new genrap.odl_xml.types.XmlEntityIndexes[map.size()];
    int index = 0;
    for(java.util.Iterator itr = map.iterator(); itr.hasNext(); )
    {
      object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)itr.next()).value;
      ret[index++] = castElem(obj);
    }
    return ret;
  }

  public virtual int size()
  {
    return map.size();
  }

  public virtual genrap.odl_xml.types.XmlEntityIndexesMap put(genrap.odl_xml.types.XmlEntityIndexes elem)
  {
    // Refuses a null value and a value whose entity is null, because the entity string becomes the
    // record key.
    schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
    return new genrap.odl_xml.types.XmlEntityIndexesMap(map.put(getKey(elem), (object)elem));
  }

  private string getKey(genrap.odl_xml.types.XmlEntityIndexes elem)
  {
    return elem.getEntity();
  }

  public virtual genrap.odl_xml.types.XmlEntityIndexesMap remove(string key)
  {
    schema.runtime.err.SchemaException.ensure(key != null);
    // A null key is refused before removeKey is called.
    return new genrap.odl_xml.types.XmlEntityIndexesMap(map.removeKey(key));
  }

  public override string ToString()
  {
    genrap.odl_xml.types.XmlEntityIndexes[] elems = getAll();
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("[");
    for(int j = 0; j < elems.Length; j++)
    {
      // Values are printed in getAll order, e.g. [a, b], or [] when the map is empty.
      buf.append((object)elems[j]);
      if(j < size() - 1)
      {
        buf.append(", ");
      }
    }
    buf.append("]");
    return buf.ToString();
  }

  public override int GetHashCode()
  {
    // Starts from 0 and XORs the value hashes. For example, values hashing to 12 and 10 give 12 ^
    // 10 = 6. An empty map gives 0, which is stored as TYPE_HASH.
    if(hash == 0)
    {
      int h = hash;
      for(java.util.Iterator itr = map.iterator(); itr.hasNext(); )
      {
        object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)itr.next()).value;
        // A string value would be hashed with StringImpl.hashCode; any other value goes through
        // ObjectImpl.hashCode.
        h = h ^ (!(v is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(v) : com.ms.vjsharp.lang.StringImpl.hashCode((string)v));
      }
      hash = h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }

  public new virtual object MemberwiseClone()
  {
    // The shallow copy from base.MemberwiseClone shares map and any cached hash.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
