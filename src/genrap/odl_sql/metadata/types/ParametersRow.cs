/*
 * Immutable row of five required strings: specific_schema, specific_name, parameter_mode,
 * parameter_name and data_type. create checks that all five are non-null. Each setter returns a
 * copy with one field replaced. eq compares all five with ordinal string equality, and GetHashCode
 * folds the five string hashes into one cached value. ParametersRowset holds these rows in order.
 */
using System;
using schema.runtime.datatypes;

namespace genrap.odl_sql.metadata.types
{
   public class ParametersRow : ImmObject
   {

      /// <summary>Type  !!SEMANTIC CHECKSUM 
      /// (generated before removing semantic comments) </summary>
      private const int TYPE_HASH = 420441968;
      /// <summary>
      /// Cached hash; 0 means not computed yet, because a computed 0 is stored as TYPE_HASH
      /// instead.
      /// </summary>
      private int hash;
      private readonly String specific_schema;
      private readonly String specific_name;
      private readonly String parameter_mode;
      private readonly String parameter_name;
      private readonly String data_type;
      /// <summary>
      /// Private, so every instance comes through create or a setter, and those enforce the
      /// non-null fields.
      /// </summary>
      private ParametersRow(String specific_schema, String specific_name, String parameter_mode, String parameter_name, String data_type)
      {
         hash = 0;
         this.specific_schema = specific_schema;
         this.specific_name = specific_name;
         this.parameter_mode = parameter_mode;
         this.parameter_name = parameter_name;
         this.data_type = data_type;
      }
      /// <summary>
      /// Precondition: all five strings are non-null; empty strings are accepted.
      /// </summary>
      public static ParametersRow create(String specific_schema, String specific_name, String parameter_mode, String parameter_name, String data_type)
      {
         schema.runtime.err.SchemaException.ensure((Object)specific_schema != null);
         schema.runtime.err.SchemaException.ensure((Object)specific_name != null);
         schema.runtime.err.SchemaException.ensure((Object)parameter_mode != null);
         schema.runtime.err.SchemaException.ensure((Object)parameter_name != null);
         schema.runtime.err.SchemaException.ensure((Object)data_type != null);
         return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
      }
      public virtual String getSpecific_schema()
      {
         return specific_schema;
      }
      public virtual String getSpecific_name()
      {
         return specific_name;
      }
      public virtual String getParameter_mode()
      {
         return parameter_mode;
      }
      public virtual String getParameter_name()
      {
         return parameter_name;
      }
      public virtual String getData_type()
      {
         return data_type;
      }
      /// <summary>
      /// Returns a new row that differs only in specific_schema, which must be non-null. The
      /// receiver is unchanged, so callers must use the returned row.
      /// </summary>
      public virtual ParametersRow setSpecific_schema(String specific_schema)
      {
         schema.runtime.err.SchemaException.ensure((Object)specific_schema != null);
         return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
      }
      public virtual ParametersRow setSpecific_name(String specific_name)
      {
         schema.runtime.err.SchemaException.ensure((Object)specific_name != null);
         return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
      }
      /// <summary>
      /// Same copy-on-set pattern for parameter_mode; the value is stored as given, with no check
      /// of its content.
      /// </summary>
      public virtual ParametersRow setParameter_mode(String parameter_mode)
      {
         schema.runtime.err.SchemaException.ensure((Object)parameter_mode != null);
         return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
      }
      public virtual ParametersRow setParameter_name(String parameter_name)
      {
         schema.runtime.err.SchemaException.ensure((Object)parameter_name != null);
         return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
      }
      /// <summary>
      /// Returns a copy with data_type replaced; it must be non-null.
      /// </summary>
      public virtual ParametersRow setData_type(String data_type)
      {
         schema.runtime.err.SchemaException.ensure((Object)data_type != null);
         return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
      }
      public override Boolean Equals(Object obj)
      {
         return (Object)obj is ParametersRow&& eq((ParametersRow)obj);
      }

      public virtual Boolean eq(ParametersRow obj)
      {
         if ((Object)obj == null)
         {
            return false;
         }
         if ((Object)(this) == (Object)obj)
            return true;

         // Compares the five fields in declaration order and stops at the first mismatch. Rows
         // that differ only in letter case are unequal, because each field uses string Equals,
         // which is ordinal.
         return eqSpecific_schema(this, obj) && eqSpecific_name(this, obj) && eqParameter_mode(this, obj) && eqParameter_name(this, obj) && eqData_type(this, obj);
      }

      private static Boolean eqSpecific_schema(ParametersRow o1, ParametersRow o2)
      {
         String c1 = o1.getSpecific_schema();
         String c2 = o2.getSpecific_schema();
         // The same null-tolerant compare is repeated for each field: two nulls are equal, one
         // null is unequal, and otherwise string Equals decides.
         return (Object)c1 == null? (Boolean)((Object)c2 == null? true : (Object)false): (Boolean)((Object)c2 != null&& c1.Equals(c2)? true : (Object)false);
      }

      private static Boolean eqSpecific_name(ParametersRow o1, ParametersRow o2)
      {
         String c1 = o1.getSpecific_name();
         String c2 = o2.getSpecific_name();
         return (Object)c1 == null? (Boolean)((Object)c2 == null? true : (Object)false): (Boolean)((Object)c2 != null&& c1.Equals(c2)? true : (Object)false);
      }

      private static Boolean eqParameter_mode(ParametersRow o1, ParametersRow o2)
      {
         String c1 = o1.getParameter_mode();
         String c2 = o2.getParameter_mode();
         return (Object)c1 == null? (Boolean)((Object)c2 == null? true : (Object)false): (Boolean)((Object)c2 != null&& c1.Equals(c2)? true : (Object)false);
      }

      private static Boolean eqParameter_name(ParametersRow o1, ParametersRow o2)
      {
         String c1 = o1.getParameter_name();
         String c2 = o2.getParameter_name();
         return (Object)c1 == null? (Boolean)((Object)c2 == null? true : (Object)false): (Boolean)((Object)c2 != null&& c1.Equals(c2)? true : (Object)false);
      }

      private static Boolean eqData_type(ParametersRow o1, ParametersRow o2)
      {
         String c1 = o1.getData_type();
         String c2 = o2.getData_type();
         return (Object)c1 == null? (Boolean)((Object)c2 == null? true : (Object)false): (Boolean)((Object)c2 != null&& c1.Equals(c2)? true : (Object)false);
      }
      /// <summary>
      /// Produces text such as "{specific_schema=s, specific_name=n, parameter_mode=IN,
      /// parameter_name=p, data_type=int}".
      /// </summary>
      public override String ToString()
      {
         java.lang.StringBuffer buffer = new java.lang.StringBuffer();
         buffer.append("{");
         buffer.append("specific_schema=");
         buffer.append(getSpecific_schema());
         buffer.append(", ");
         buffer.append("specific_name=");
         buffer.append(getSpecific_name());
         buffer.append(", ");
         buffer.append("parameter_mode=");
         buffer.append(getParameter_mode());
         buffer.append(", ");
         buffer.append("parameter_name=");
         buffer.append(getParameter_name());
         buffer.append(", ");
         buffer.append("data_type=");
         buffer.append(getData_type());
         buffer.append("}");
         return buffer.ToString();
      }

      /// <summary>
      /// Seeds with TYPE_HASH and XORs in each field's string hash plus an offset; the offsets
      /// differ between fields, so swapping values between two fields usually changes the hash.
      /// </summary>
      public  override int GetHashCode()
      {
         // do actual hashCode calculation
         if (hash == 0)
         {
            Int32 h = TYPE_HASH;
            h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(specific_schema) + -143909378);
            h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(specific_name) + -1658399192);
            h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(parameter_mode) + -543024695);
            h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(parameter_name) + -543008079);
            h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(data_type) + 400361311);
            // A 0 result becomes TYPE_HASH, which keeps the lazy hash == 0 check meaningful.
            hash = h != 0? h : TYPE_HASH;
         }
         return hash;
      }
      /// <summary>
      /// Returns a shallow copy from base.MemberwiseClone; the copy shares the same field strings
      /// and the cached hash value.
      /// </summary>
      public virtual Object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
