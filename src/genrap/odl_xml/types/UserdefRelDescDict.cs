/*
 * Holds an immutable dictionary of UserdefRelDesc values keyed by each value's getName(), stored
 * in a runtime ObjectRecord. put and remove return a new dictionary around the record that
 * ObjectRecord.put or removeKey returns, and create() hands out the shared EMPTY instance. eq
 * first compares sizes and then looks up each entry of this dictionary by name in the other, so
 * the result does not depend on iteration order. GetHashCode XORs the value hashes for the same
 * reason and caches the result in hash.
 */
namespace genrap.odl_xml.types
{
/**
 * <code>genrap::odl_xml::types::UserdefRelDescDict</code>
 */
public class UserdefRelDescDict
  : schema.runtime.datatypes.ImmObject
{
 /// <summary>
 /// Returned by create().
 /// </summary>
 public static readonly genrap.odl_xml.types.UserdefRelDescDict EMPTY = new genrap.odl_xml.types.UserdefRelDescDict();

  /// <summary>
  /// Used in place of a computed hash of 0, so that a stored 0 in hash always means the hash has
  /// not been computed yet.
  /// </summary>
  private const int TYPE_HASH = -944977658;

  private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

  /// <summary>
  /// Lazily filled by GetHashCode; it is not readonly only because of that caching.
  /// </summary>
  private int hash;

  private UserdefRelDescDict(schema.runtime.@internal.datatypes.ObjectRecord map)
  {
    hash = 0;
    this.map = map;
  }

  private UserdefRelDescDict()
    : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
  {
  }

  public static genrap.odl_xml.types.UserdefRelDescDict create()
  {
    return EMPTY;
  }

  /// <summary>
  /// Equal sizes together with every key of this dictionary being found in obj means both hold the
  /// same set of names; each pair of values is then compared with UserdefRelDesc.eq.
  /// </summary>
  public virtual bool eq(genrap.odl_xml.types.UserdefRelDescDict obj)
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
      genrap.odl_xml.types.UserdefRelDesc elem = castElem(o);
      // The lookup key comes from the stored element's name rather than from the record entry,
      // which matches the key that put stores; a null result counts as a missing name.
      genrap.odl_xml.types.UserdefRelDesc elem2 = obj.tryGet(getKey(elem));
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

  private static bool eqElem(genrap.odl_xml.types.UserdefRelDesc o1, genrap.odl_xml.types.UserdefRelDesc o2)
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
    if(!(obj is genrap.odl_xml.types.UserdefRelDescDict) || !eq((genrap.odl_xml.types.UserdefRelDescDict)obj))
    {
      return false;
    }
    return true;
  }

  public virtual bool hasKey(string key)
  {
    return map.hasField(key);
  }

  private static genrap.odl_xml.types.UserdefRelDesc castElem(object obj)
  {
    return (genrap.odl_xml.types.UserdefRelDesc)obj;
  }

  public virtual genrap.odl_xml.types.UserdefRelDesc tryGet(string key)
  {
    return (genrap.odl_xml.types.UserdefRelDesc)(object)map.get(key);
  }

  public virtual genrap.odl_xml.types.UserdefRelDesc[] getAll()
  {
    // Fills the array in the record's iteration order, one slot per entry, so its length always
    // equals size().
    genrap.odl_xml.types.UserdefRelDesc[] ret = new genrap.odl_xml.types.UserdefRelDesc[map.size()];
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

  public virtual genrap.odl_xml.types.UserdefRelDescDict put(genrap.odl_xml.types.UserdefRelDesc elem)
  {
    // Rejects both a null element and an element whose getName() is null, since the name becomes
    // the record key.
    schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
    return new genrap.odl_xml.types.UserdefRelDescDict(map.put(getKey(elem), (object)elem));
  }

  private string getKey(genrap.odl_xml.types.UserdefRelDesc elem)
  {
    return elem.getName();
  }

  public virtual genrap.odl_xml.types.UserdefRelDescDict remove(string key)
  {
    schema.runtime.err.SchemaException.ensure(key != null);
    // A null key is refused before the record is asked to drop it.
    return new genrap.odl_xml.types.UserdefRelDescDict(map.removeKey(key));
  }

  public override string ToString()
  {
    genrap.odl_xml.types.UserdefRelDesc[] elems = getAll();
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("[");
    for(int j = 0; j < elems.Length; j++)
    {
      // Elements come from getAll, so they print in record iteration order, e.g. [x, y].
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
    // XOR does not depend on order, so dictionaries that eq treats as equal get the same hash. For
    // example, values hashing to 5 and 3 give 5 ^ 3 = 6. An empty dictionary, or two values with
    // equal hashes that cancel, gives 0, which is stored as TYPE_HASH.
    if(hash == 0)
    {
      int h = hash;
      for(java.util.Iterator itr = map.iterator(); itr.hasNext(); )
      {
        object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)itr.next()).value;
        // String values are hashed with StringImpl.hashCode and all other values with
        // ObjectImpl.hashCode.
        h = h ^ (!(v is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(v) : com.ms.vjsharp.lang.StringImpl.hashCode((string)v));
      }
      hash = h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }

  public new virtual object MemberwiseClone()
  {
    // The shallow copy from base.MemberwiseClone shares map and carries over any cached hash.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
