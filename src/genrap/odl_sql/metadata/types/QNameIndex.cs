/*
 * Immutable index of SchemaIndexEntry values keyed by each entry's getSchema() value, backed by an
 * ObjectRecord. Callers start from EMPTY through create and chain put and remove; each returns a
 * new index and leaves the receiver as it was. Equality matches entries by key regardless of
 * iteration order. The cached hash XORs the entry hashes, so it is order-independent too.
 */
using System;
using schema.runtime.datatypes;

namespace genrap.odl_sql.metadata.types
{
   public class QNameIndex : ImmObject
   {

      /// <summary>
      /// Shared empty index returned by create.
      /// </summary>
      public static readonly QNameIndex EMPTY = new QNameIndex();
      /// <summary>Type  !!SEMANTIC CHECKSUM 
      /// (generated before removing semantic comments) </summary>
      private const int TYPE_HASH = 184649654;
      /// <summary>
      /// Backing record that maps schema keys to entries; it changes only by building a new
      /// QNameIndex.
      /// </summary>
      private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
      /// <summary>
      /// Cached hash; 0 means not computed yet.
      /// </summary>
      private int hash;
      private QNameIndex(schema.runtime.@internal.datatypes.ObjectRecord map)
      {
         hash = 0;
         this.map = map;
      }
      private QNameIndex()
         :
         this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
      {
      }
      public static QNameIndex create()
      {
         return QNameIndex.EMPTY;
      }

      /// <summary>
      /// Equal when the sizes match and each entry here has an entry in obj under the same key that
      /// compares equal through SchemaIndexEntry.eq; a null argument gives false. The size check is
      /// what makes an obj with extra keys unequal.
      /// </summary>
      public virtual Boolean eq(QNameIndex obj)
      {

         QNameIndex _this = this;
         if ((Object)obj == null)
         {
            return false;
         }
         if ((Object)(this) == (Object)obj)
            return true;

         if (map.size() != obj.map.size())
         {
            return false;
         }
         java.util.Iterator itr = map.iterator();
         while (itr.hasNext())
         {
            Object o1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(Object)(itr.next())).value;
            SchemaIndexEntry c1 = castElem(o1);
            SchemaIndexEntry e2 = obj.tryGet(_this.getKey(c1));
            if ((Object)e2 == null)
            {
               return false;
            }
            if (! eqElem(c1, e2))
            {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Null-tolerant compare: two nulls are equal, one null is unequal, and otherwise o1.eq
      /// decides.
      /// </summary>
      private static Boolean eqElem(SchemaIndexEntry o1, SchemaIndexEntry o2)
      {
         return (Object)o1 == null? (Boolean)((Object)o2 == null? true : (Object)false): (Boolean)((Object)o2 != null&& o1.eq(o2)? true : (Object)false);
      }

      public override Boolean Equals(Object obj)
      {
         return (Object)obj is QNameIndex&& eq((QNameIndex)obj);
      }

      public virtual Boolean hasKey(String key)
      {
         return map.hasField(key);
      }

      private static SchemaIndexEntry castElem(Object obj)
      {
         return (SchemaIndexEntry)obj;
      }

      /// <summary>Returns the tryGet component corresponding to the given index<p> </summary>
      public virtual SchemaIndexEntry tryGet(String key)
      {
         return (SchemaIndexEntry)(Object)map.get(key);
      }

      /// <summary>
      /// Returns the entries in the map's iteration order, in an array sized to the map.
      /// </summary>
      public virtual SchemaIndexEntry[] getAll()
      {
         if (map.size() < 0)
         {
            throw new java.lang.NegativeArraySizeException();
         }
         var allocated = new SchemaIndexEntry[map.size()];
         SchemaIndexEntry[] retVal = allocated;
         Int32 j = 0;
         java.util.Iterator itr = map.iterator();
         while (itr.hasNext())
         {
            Object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(Object)(itr.next())).value;
            retVal[j++] = castElem(o);
         }
         return retVal;
      }
      public virtual int  size()
      {
         return map.size();
      }

      /// <summary>Adds a component to this rowset<p> </summary>
      public virtual QNameIndex put(SchemaIndexEntry elem)
      {
         QNameIndex _this = this;
         // Precondition: elem and its getSchema() key are non-null; the result stores elem under
         // that key.
         schema.runtime.err.SchemaException.ensure((Object)elem != null&& _this.getKey(elem) != null);
         return new QNameIndex(map.put(_this.getKey(elem), (Object)elem));
      }

      private String getKey(SchemaIndexEntry elem)
      {
         return elem.getSchema();
      }

      /// <summary>
      /// Precondition: key is non-null; returns a new index without that key.
      /// </summary>
      public virtual QNameIndex remove(String key)
      {
         schema.runtime.err.SchemaException.ensure((Object)key != null);
         return new QNameIndex(map.removeKey(key));
      }


      /// <summary>
      /// Lists the entries in map order, in brackets and separated by commas; an empty index gives
      /// "[]".
      /// </summary>
      public  override String ToString()
      {

         SchemaIndexEntry[] allElements = getAll();
         java.lang.StringBuffer buffer = new java.lang.StringBuffer();
         buffer.append("[");
         for (Int32 n = 0; n < allElements.Length; n++)
         {
            buffer.append((Object)(allElements[n]));
            if (n < size() - 1)
            {
               buffer.append(", ");
            }
         }
         buffer.append("]");
         return buffer.ToString();
      }

      /// <summary>
      /// XOR over the entry hashes, so two entries hashing to 5 and 3 give 6 in either order. An
      /// empty index yields 0, which is stored as TYPE_HASH to keep the cache non-zero.
      /// </summary>
      public  override int GetHashCode()
      {
         // do actual hashCode calculation
         if (hash == 0)
         {
            Int32 h = hash;
            java.util.Iterator itr = map.iterator();
            while (itr.hasNext())
            {
               Object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(Object)(itr.next())).value;
               h = h ^ (!((Object)o is String)? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((String)o));
            }
            hash = h != 0? h : TYPE_HASH;
         }
         return hash;
      }

      public virtual Object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
