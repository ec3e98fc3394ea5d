/*
 * Holds either a ReportSchema (variant 0) or a ValidationErrors value (variant 1) as an immutable
 * tagged value with a non-null payload. Callers test isReport or isError and then take the payload
 * with the matching as* accessor. Equality, hashing and ToString branch on the same two tags.
 */
using System;
using schema.runtime.err;
using java.lang;
using genrap.reportschema.document;

namespace genrap.reportschema
{
   /// <summary>
   /// ADT with comparison and copying<p>
   /// Immutable objects
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class ReportSchemaOrError : schema.runtime.datatypes.ImmObject
   {
      private const int TYPE_HASH = unchecked((int)-1509770224);
      private int hash;
      private readonly int variant;
      private readonly object value;

      /// <summary>
      /// Private, so only createReport and createError choose the tag, and a null payload is
      /// refused for both.
      /// </summary>
      private ReportSchemaOrError(int variant, object value)
      {
         hash = 0;
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }
      
      public static ReportSchemaOrError createReport(genrap.reportschema.document.ReportSchema value)
      {
         return new ReportSchemaOrError(0, value);
      }

      public static ReportSchemaOrError createError(ValidationErrors value)
      {
         return new ReportSchemaOrError(1, value);
      }

      public virtual bool isReport()
      {
         return variant == 0;
      }
      
      /// <summary>
      /// Call only after isReport is true; on an error value the ensure check fails before the
      /// cast.
      /// </summary>
      public virtual ReportSchema asReport()
      {
         SchemaException.ensure(isReport());
         return (ReportSchema) value;
      }

      public virtual bool isError()
      {
         return variant == 1;
      }
      
      public virtual ValidationErrors asError()
      {
         SchemaException.ensure(isError());
         return (ValidationErrors) value;
      }

      public virtual void match()
      {
         if (isReport())
         {
         }
         else if (isError())
         {
         }
         else
         {
            throw ocean.common.Err.errM(this);
         }
      }

      /// <summary>
      /// Each branch calls its accessor, which re-checks the tag and casts the payload.
      /// </summary>
      public virtual void matchUnpack()
      {
         if (isReport())
         {
            asReport();
         }
         else if (isError())
         {
            asError();
         }
         else
         {
            throw ocean.common.Err.errM(this);
         }
      }

      public override System.String ToString()
      {
         if (isReport())
         {
            return new StringBuffer().append("report(").append(asReport()).append(")").ToString();
         }
         else if (isError())
         {
            return new StringBuffer().append("error(").append(asError()).append(")").ToString();
         }
         else 
         {
            // Reached only for a tag other than 0 or 1, which neither factory produces.
            throw SchemaException.err();
         }
      }

      public virtual bool eq(ReportSchemaOrError obj)
      {
         if (obj == null)
         {
            return false;
         }
         if (this == obj)
         {
            return true;
         }
         // A report never equals an error, because their tags differ; values with the same tag
         // compare their payloads with Equals.
         return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
      }

      public override bool Equals(object obj)
      {
         return obj is ReportSchemaOrError && eq((ReportSchemaOrError) obj);
      }

      public override int GetHashCode()
      {
         if (hash == 0)
         {
            // The seed is 1601 for a report and 1 * (1 - 79) + 1601 = 1523 for an error; it is
            // then XORed with the payload's hash and cached, and a 0 result becomes TYPE_HASH.
            int h = variant * (variant - 79) + 1601;
            if (value != null)
            {
               h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            }
            else
            {
               h ^= TYPE_HASH;
            }
            hash = h != 0 ? h : TYPE_HASH;
         }
         return hash;
      }

      public virtual object MemberwiseClone()
      {
         // Makes a shallow copy that shares the payload and the cached hash.
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
