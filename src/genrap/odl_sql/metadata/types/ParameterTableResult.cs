/*
 * Immutable result record that holds two flags, returnArgs and addTable, plus an ISIndexedTables
 * value and an ISColumns value. create requires both object fields to be non-null. Each setter
 * returns a new instance with one field replaced, so instances are never modified after
 * construction. Equality compares all four fields, with the nested objects checked through their
 * own eq methods, and the hash is computed once and cached.
 */
using System;
using schema.runtime.datatypes;

namespace genrap.odl_sql.metadata.types
{
   public class ParameterTableResult : ImmObject
   {

      /// <summary>Type  !!SEMANTIC CHECKSUM 
      /// (generated before removing semantic comments) </summary>
      private const int TYPE_HASH = 939971138;
      /// <summary>
      /// Cached hash; 0 means not computed yet.
      /// </summary>
      private int hash;
      private readonly Boolean returnArgs;
      private readonly Boolean addTable;
      private readonly ISIndexedTables indexed;
      private readonly ISColumns tableColumns;
      private ParameterTableResult(Boolean returnArgs, Boolean addTable, ISIndexedTables indexed, ISColumns tableColumns)
      {
         hash = 0;
         this.returnArgs = returnArgs;
         this.addTable = addTable;
         this.indexed = indexed;
         this.tableColumns = tableColumns;
      }
      /// <summary>
      /// Precondition: indexed and tableColumns are non-null; the two flags may take either value.
      /// </summary>
      public static ParameterTableResult create(Boolean returnArgs, Boolean addTable, ISIndexedTables indexed, ISColumns tableColumns)
      {
         schema.runtime.err.SchemaException.ensure(true);
         schema.runtime.err.SchemaException.ensure(true);
         schema.runtime.err.SchemaException.ensure((Object)indexed != null);
         schema.runtime.err.SchemaException.ensure((Object)tableColumns != null);
         return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
      }
      public virtual Boolean getReturnArgs()
      {
         return returnArgs;
      }
      public virtual Boolean getAddTable()
      {
         return addTable;
      }
      public virtual ISIndexedTables getIndexed()
      {
         return indexed;
      }
      public virtual ISColumns getTableColumns()
      {
         return tableColumns;
      }
      public virtual ParameterTableResult setReturnArgs(Boolean returnArgs)
      {
         schema.runtime.err.SchemaException.ensure(true);
         return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
      }
      public virtual ParameterTableResult setAddTable(Boolean addTable)
      {
         schema.runtime.err.SchemaException.ensure(true);
         return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
      }
      /// <summary>
      /// Returns a copy with indexed replaced; the non-null rule from create still applies.
      /// </summary>
      public virtual ParameterTableResult setIndexed(ISIndexedTables indexed)
      {
         schema.runtime.err.SchemaException.ensure((Object)indexed != null);
         return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
      }
      /// <summary>
      /// Returns a copy with tableColumns replaced; it must be non-null.
      /// </summary>
      public virtual ParameterTableResult setTableColumns(ISColumns tableColumns)
      {
         schema.runtime.err.SchemaException.ensure((Object)tableColumns != null);
         return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
      }
      public override Boolean Equals(Object obj)
      {
         return (Object)obj is ParameterTableResult&& eq((ParameterTableResult)obj);
      }

      public virtual Boolean eq(ParameterTableResult obj)
      {
         if ((Object)obj == null)
         {
            return false;
         }
         if ((Object)(this) == (Object)obj)
            return true;

         // Fields are compared in declaration order and && stops at the first mismatch, so the
         // cheap flag checks run before the eq calls on the nested objects.
         return eqReturnArgs(this, obj) && eqAddTable(this, obj) && eqIndexed(this, obj) && eqTableColumns(this, obj);
      }

      private static Boolean eqReturnArgs(ParameterTableResult o1, ParameterTableResult o2)
      {
         Boolean c1 = o1.getReturnArgs();
         Boolean c2 = o2.getReturnArgs();
         // True when both flags are true or both are false; for example, (true, false) fails both
         // terms and gives false.
         return (c2 && c1) || (!c2 && !c1);
      }

      private static Boolean eqAddTable(ParameterTableResult o1, ParameterTableResult o2)
      {
         Boolean c1 = o1.getAddTable();
         Boolean c2 = o2.getAddTable();
         return (c2 && c1) || (!c2 && !c1);
      }

      private static Boolean eqIndexed(ParameterTableResult o1, ParameterTableResult o2)
      {
         ISIndexedTables c1 = o1.getIndexed();
         ISIndexedTables c2 = o2.getIndexed();
         // Two nulls count as equal and one null does not; otherwise ISIndexedTables.eq decides.
         // create and setIndexed keep this field non-null.
         return (Object)c1 == null? (Boolean)((Object)c2 == null? true : (Object)false): (Boolean)((Object)c2 != null&& c1.eq(c2)? true : (Object)false);
      }

      private static Boolean eqTableColumns(ParameterTableResult o1, ParameterTableResult o2)
      {
         ISColumns c1 = o1.getTableColumns();
         ISColumns c2 = o2.getTableColumns();
         return (Object)c1 == null? (Boolean)((Object)c2 == null? true : (Object)false): (Boolean)((Object)c2 != null&& c1.eq(c2)? true : (Object)false);
      }
      /// <summary>
      /// Produces text such as "{returnArgs=true, addTable=false, indexed=..., tableColumns=...}",
      /// with the nested values in their own ToString form.
      /// </summary>
      public override String ToString()
      {
         java.lang.StringBuffer buffer = new java.lang.StringBuffer();
         buffer.append("{");
         buffer.append("returnArgs=");
         buffer.append(getReturnArgs());
         buffer.append(", ");
         buffer.append("addTable=");
         buffer.append(getAddTable());
         buffer.append(", ");
         buffer.append("indexed=");
         buffer.append((Object)getIndexed());
         buffer.append(", ");
         buffer.append("tableColumns=");
         buffer.append((Object)getTableColumns());
         buffer.append("}");
         return buffer.ToString();
      }

      public  override int GetHashCode()
      {
         // do actual hashCode calculation
         if (hash == 0)
         {
            Int32 h = TYPE_HASH;
            // Each flag maps to one of two constants that are bitwise complements of each other,
            // so flipping a flag changes every bit of its contribution.
            h = h ^ (!returnArgs? 757822594 : -757822595);
            h = h ^ (!addTable? -1549026558 : 1549026557);
            // Calls GetHashCode on indexed and tableColumns directly and relies on create and the
            // setters having kept both non-null.
            h = h ^ (indexed.GetHashCode() + -460379743);
            h = h ^ (tableColumns.GetHashCode() + -315376257);
            // A 0 result is replaced by TYPE_HASH, so the cache is never left at 0.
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
