/*
 * Immutable value that pairs a package name with an integer index; PackageIndex stores these under
 * their package names. create and the setters each build a new instance, so an entry never changes
 * after construction. Equality compares both fields, and the hash is computed once and cached.
 */
using System;
using schema.runtime.datatypes;

namespace genrap.odl_sql.metadata.types
{
   public class PackageIndexEntry : ImmObject
   {

      /// <summary>Type  !!SEMANTIC CHECKSUM 
      /// (generated before removing semantic comments) </summary>
      private const int TYPE_HASH = -1389702266;
      /// <summary>
      /// Cached hash; 0 means not computed yet.
      /// </summary>
      private int hash;
      private readonly String packageName;
      private readonly int idxVal;
      private PackageIndexEntry(String packageName, int idxVal)
      {
         hash = 0;
         this.packageName = packageName;
         this.idxVal = idxVal;
      }
      /// <summary>
      /// Precondition: packageName is non-null; idxVal may be any int.
      /// </summary>
      public static PackageIndexEntry create(String packageName, int idxVal)
      {
         schema.runtime.err.SchemaException.ensure((Object)packageName != null);
         schema.runtime.err.SchemaException.ensure(true);
         return new PackageIndexEntry(packageName, idxVal);
      }
      public virtual String getPackageName()
      {
         return packageName;
      }
      public virtual int getIdxVal()
      {
         return idxVal;
      }
      /// <summary>
      /// Returns a copy with the new name and the same idxVal; the name must be non-null, and the
      /// receiver is unchanged.
      /// </summary>
      public virtual PackageIndexEntry setPackageName(String packageName)
      {
         schema.runtime.err.SchemaException.ensure((Object)packageName != null);
         return new PackageIndexEntry(packageName, idxVal);
      }
      public virtual PackageIndexEntry setIdxVal(int idxVal)
      {
         schema.runtime.err.SchemaException.ensure(true);
         return new PackageIndexEntry(packageName, idxVal);
      }
      public override Boolean Equals(Object obj)
      {
         return (Object)obj is PackageIndexEntry&& eq((PackageIndexEntry)obj);
      }

      public virtual Boolean eq(PackageIndexEntry obj)
      {
         if ((Object)obj == null)
         {
            return false;
         }
         if ((Object)(this) == (Object)obj)
            return true;

         // Equal only when both the package name (ordinal string equality) and idxVal match; a
         // null argument gives false.
         return eqPackageName(this, obj) && eqIdxVal(this, obj);
      }

      private static Boolean eqPackageName(PackageIndexEntry o1, PackageIndexEntry o2)
      {
         String c1 = o1.getPackageName();
         String c2 = o2.getPackageName();
         return (Object)c1 == null? (Boolean)((Object)c2 == null? true : (Object)false): (Boolean)((Object)c2 != null&& c1.Equals(c2)? true : (Object)false);
      }

      private static Boolean eqIdxVal(PackageIndexEntry o1, PackageIndexEntry o2)
      {
         int c1 = o1.getIdxVal();
         int c2 = o2.getIdxVal();
         return  c1==c2  ;
      }
      /// <summary>
      /// Produces text such as "{packageName=pkg, idxVal=3}".
      /// </summary>
      public override String ToString()
      {
         java.lang.StringBuffer buffer = new java.lang.StringBuffer();
         buffer.append("{");
         buffer.append("packageName=");
         buffer.append(getPackageName());
         buffer.append(", ");
         buffer.append("idxVal=");
         buffer.append(getIdxVal());
         buffer.append("}");
         return buffer.ToString();
      }

      /// <summary>
      /// Seeds with TYPE_HASH and XORs in each field's hash plus a fixed offset, so equal entries
      /// hash alike. A 0 result becomes TYPE_HASH, so the cache is never left at 0.
      /// </summary>
      public  override int GetHashCode()
      {
         // do actual hashCode calculation
         if (hash == 0)
         {
            Int32 h = TYPE_HASH;
            h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(packageName) + 405117089);
            h = h ^ (((Int32)idxVal).GetHashCode() + 1777609844);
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
