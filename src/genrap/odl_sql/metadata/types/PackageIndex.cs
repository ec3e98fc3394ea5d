/*
 * Keeps an immutable set of PackageIndexEntry values keyed by each entry's package name, on top of
 * an ObjectRecord map. Instances start from the shared EMPTY value that create returns. put and
 * remove each return a new PackageIndex wrapping the map that ObjectRecord hands back, and the
 * receiver is left as it was. Equality matches entries by key rather than by iteration order. The
 * hash XORs the entry hashes, so it also ignores order, and it is cached lazily in a mutable
 * field.
 */
using System;
using schema.runtime.datatypes;

namespace genrap.odl_sql.metadata.types
{
   public class PackageIndex : ImmObject
   {

      /// <summary>
      /// Shared empty index; create returns this same object, so callers build an index by chaining
      /// put calls from it.
      /// </summary>
      public static readonly PackageIndex EMPTY = new PackageIndex();
      /// <summary>Type  !!SEMANTIC CHECKSUM 
      /// (generated before removing semantic comments) </summary>
      private const int TYPE_HASH = -1733159860;
      /// <summary>
      /// Backing record with entries stored under their package names; never reassigned, so every
      /// change goes through a new instance.
      /// </summary>
      private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
      /// <summary>
      /// Cached hash; 0 means not computed yet, because GetHashCode never stores 0.
      /// </summary>
      private int hash;
      private PackageIndex(schema.runtime.@internal.datatypes.ObjectRecord map)
      {
         hash = 0;
         this.map = map;
      }
      private PackageIndex()
         :
         this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
      {
      }
      public static PackageIndex create()
      {
         return PackageIndex.EMPTY;
      }

      /// <summary>
      /// Two indexes are equal when their sizes match and every entry of this one is found under
      /// its package name in obj with an entry that compares equal; a null argument gives false.
      /// The size check comes first, so an obj holding extra keys is not reported equal.
      /// </summary>
      public virtual Boolean eq(PackageIndex obj)
      {

         PackageIndex _this = this;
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
            PackageIndexEntry c1 = castElem(o1);
            PackageIndexEntry e2 = obj.tryGet(_this.getKey(c1));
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
      /// Null-tolerant compare: two nulls are equal, one null is not, and otherwise o1.eq decides.
      /// </summary>
      private static Boolean eqElem(PackageIndexEntry o1, PackageIndexEntry o2)
      {
         return (Object)o1 == null? (Boolean)((Object)o2 == null? true : (Object)false): (Boolean)((Object)o2 != null&& o1.eq(o2)? true : (Object)false);
      }

      public override Boolean Equals(Object obj)
      {
         return (Object)obj is PackageIndex&& eq((PackageIndex)obj);
      }

      public virtual Boolean hasKey(String key)
      {
         return map.hasField(key);
      }

      private static PackageIndexEntry castElem(Object obj)
      {
         return (PackageIndexEntry)obj;
      }

      /// <summary>Returns the tryGet component corresponding to the given index<p> </summary>
      public virtual PackageIndexEntry tryGet(String key)
      {
         return (PackageIndexEntry)(Object)map.get(key);
      }

      public virtual PackageIndexEntry[] getAll()
      {
         if (map.size() < 0)
         {
            throw new java.lang.NegativeArraySizeException();
         }
         // The array is sized to the map and filled in the map's iteration order, one slot per
         // entry.
         var allocated = new PackageIndexEntry[map.size()];
         PackageIndexEntry[] retVal = allocated;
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
      public virtual PackageIndex put(PackageIndexEntry elem)
      {
         PackageIndex _this = this;
         // Precondition: elem and its package name are non-null. The result stores elem under
         // getPackageName(), and this index is unchanged, so callers must keep the returned one.
         schema.runtime.err.SchemaException.ensure((Object)elem != null&& _this.getKey(elem) != null);
         return new PackageIndex(map.put(_this.getKey(elem), (Object)elem));
      }

      private String getKey(PackageIndexEntry elem)
      {
         return elem.getPackageName();
      }

      /// <summary>
      /// Precondition: key is non-null; returns a new index without that key.
      /// </summary>
      public virtual PackageIndex remove(String key)
      {
         schema.runtime.err.SchemaException.ensure((Object)key != null);
         return new PackageIndex(map.removeKey(key));
      }


      /// <summary>
      /// Renders entries in map order, each through its own ToString, for example "[{packageName=a,
      /// idxVal=1}, {packageName=b, idxVal=2}]", or "[]" when the index is empty.
      /// </summary>
      public  override String ToString()
      {

         PackageIndexEntry[] allElements = getAll();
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
      /// XOR of the entry hashes is order-independent, which matches eq matching by key; entries
      /// hashing to 5 and 3 give 6 in either order. An empty index yields 0, which is replaced by
      /// TYPE_HASH so the cache stays non-zero.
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
