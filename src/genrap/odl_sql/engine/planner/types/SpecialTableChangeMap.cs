/*
 * Keeps an immutable map of TableIdxChange entries in an ObjectRecord, each keyed by the entry's
 * getSrcidx value. Every change goes through put or remove, which wrap the record's updated copy
 * in a new map. The empty map is the single shared EMPTY instance, which create returns. Equality
 * and hashing depend only on the stored entries, not on iteration order.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace genrap.odl_sql.engine.planner.types
{
public class SpecialTableChangeMap : ICloneable, schema.runtime.datatypes.ImmObject 
{
  /// <summary>
  /// Shared empty map. create returns this same instance instead of allocating a new one.
  /// </summary>
  public static readonly SpecialTableChangeMap EMPTY = new SpecialTableChangeMap();

  private const int TYPE_HASH = 2040245335;
  private readonly ObjectRecord map;
  private int hash;

  private SpecialTableChangeMap(ObjectRecord map)
  {
    this.hash = 0;
    this.map = map;
  }

  private SpecialTableChangeMap() : this(ObjectRecord.ZERO) 
  {
  }

  public static SpecialTableChangeMap create()
  {
    return EMPTY;
  }

  /// <summary>
  /// Two maps are equal when they have the same size and every entry of this map appears in obj
  /// under the same srcidx key with an eq-equal value. Because the sizes are checked first, the
  /// one-way lookup is enough.
  /// </summary>
  public virtual Boolean eq(SpecialTableChangeMap obj)
  {
    {
      if( obj==null ) return false;
      if( this==obj ) return true;
      if( this.map.size()!=obj.map.size() ) return false;
      java.util.Iterator it0 = this.map.iterator();
      while( it0.hasNext() ) {
        ObjectRecord.Entry entry0 = (ObjectRecord.Entry)(Object)it0.next();
        Object val0 = entry0.value;
        
        TableIdxChange val1 = this.castElem(val0);
        TableIdxChange val2 = obj.tryGet(this.getKey(val1));
        if( val2==null ) return false;
        if( !eqElem(val1, val2) ) return false;
      }
      return true;
    }
  }

  private static Boolean eqElem(TableIdxChange o1, TableIdxChange o2)
  {
    return o1==null ? o2==null : o2!=null&&o1.eq(o2);
  }

  public override Boolean Equals(Object obj)
  {
    return (obj is SpecialTableChangeMap) && eq((SpecialTableChangeMap)obj);
  }

  public virtual Boolean hasKey(String key)
  {
    return map.hasField(key);
  }

  private TableIdxChange castElem(Object obj)
  {
    return (TableIdxChange)obj;
  }

  public virtual TableIdxChange tryGet(String key)
  {
    return (TableIdxChange)map.get(key);
  }

  /// <summary>
  /// Copies the values, in the record's iteration order, into a new array sized from map.size().
  /// Callers can change the array without affecting the map.
  /// </summary>
  public virtual TableIdxChange[] getAll()
  {
    TableIdxChange[] arr0;
    int idxW0;
    
    int len0 = this.map.size();
    if( len0<0 ) throw new java.lang.NegativeArraySizeException();
    arr0 = new TableIdxChange[len0];
    idxW0 = 0;
    {
      java.util.Iterator it0 = this.map.iterator();
      while( it0.hasNext() ) {
        ObjectRecord.Entry entry0 = (ObjectRecord.Entry)(Object)it0.next();
        Object val0 = entry0.value;
        arr0[idxW0++] = castElem(val0); 
      }
    }
    return arr0;
  }

  public virtual int size()
  {
    return map.size();
  }

  /// <summary>
  /// The key is taken from the element itself, so both a null element and an element whose
  /// getSrcidx is null fail the ensure check.
  /// </summary>
  public virtual SpecialTableChangeMap put(TableIdxChange elem)
  {
    SchemaException.ensure(elem!=null && this.getKey(elem)!=null);
    return new SpecialTableChangeMap(map.put(this.getKey(elem), elem)); 
  }

  private String getKey(TableIdxChange elem)
  {
    return elem.getSrcidx();
  }

  public virtual SpecialTableChangeMap remove(String key)
  {
    SchemaException.ensure(key!=null);
    return new SpecialTableChangeMap(map.removeKey(key)); 
  }

  public override String ToString() {
    {
      TableIdxChange[] arr0 = this.getAll();
      StringBuilder s0 = new StringBuilder();
      s0.Append("[");
      for( int idx0=0; idx0<arr0.Length; idx0++ ) {
        s0.Append(arr0[idx0]);
        if( idx0<this.size()-1 ) s0.Append(", ");
      }
      s0.Append("]");
      return s0.ToString();
    }
  }

  /// <summary>
  /// XORs together the hash of every stored value. Because XOR ignores order, the result matches
  /// eq, which also ignores order. A result of 0, including the one for an empty map, is replaced
  /// by TYPE_HASH so the cache can keep 0 as "not computed".
  /// </summary>
  public override int GetHashCode()
  {
    if( hash==0 ) {
      int h = this.hash;
      {
        java.util.Iterator it0 = map.iterator();
        while( it0.hasNext() ) {
          ObjectRecord.Entry entry0 = (ObjectRecord.Entry)(Object)it0.next();
          Object val0 = entry0.value;
          h ^= val0 is String ? ((String)val0).GetHashCode() : val0.GetHashCode();
        }
      }
      hash = h==0 ? TYPE_HASH : h;
    } 
    return hash;
  }

  public virtual Object Clone()
  {
    return MemberwiseClone();
  }
}
}
