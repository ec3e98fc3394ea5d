/*
 * Holds either a ReposedReport (variant 0) or a ValidationErrors value (variant 1) as an immutable
 * tagged value whose payload is never null. The two create* factories fix the tag, and isReport
 * and isError test it. asReport and asError check the tag again before casting, and Equals,
 * GetHashCode and ToString branch on the same two numbers.
 */
using System;
using schema.runtime.err;
using java.lang;
using genrap.reportschema.repository;

namespace genrap.reportschema
{
   /// <summary>
   /// ADT with comparison and copying<p>
   /// Immutable objects
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class ReposedReportOrError : schema.runtime.datatypes.ImmObject
   {
      private const int TYPE_HASH = unchecked((int)55623281);
      private int hash;
      private readonly int variant;
      private readonly object value;

      /// <summary>
      /// Every instance comes here from one of the two factories, so the tag is 0 or 1 and the
      /// payload is non-null.
      /// </summary>
      private ReposedReportOrError(int variant, object value)
      {
         hash = 0;
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }
      
      public static ReposedReportOrError createReport(genrap.reportschema.repository.ReposedReport value)
      {
         return new ReposedReportOrError(0, value);
      }

      public static ReposedReportOrError createError(ValidationErrors value)
      {
         return new ReposedReportOrError(1, value);
      }

      public virtual bool isReport()
      {
         return variant == 0;
      }
      
      public virtual ReposedReport asReport()
      {
         SchemaException.ensure(isReport());
         return (ReposedReport) value;
      }

      public virtual bool isError()
      {
         return variant == 1;
      }
      
      /// <summary>
      /// Fails the ensure check when the value holds a report, so test isError first.
      /// </summary>
      public virtual ValidationErrors asError()
      {
         SchemaException.ensure(isError());
         return (ValidationErrors) value;
      }

      /// <summary>
      /// Dispatches on the tag; a tag other than 0 or 1 throws the error that Err.errM builds from
      /// this instance.
      /// </summary>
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
            // Prints report(...) or error(...) with the payload's own text inside.
            return new StringBuffer().append("report(").append(asReport()).append(")").ToString();
         }
         else if (isError())
         {
            return new StringBuffer().append("error(").append(asError()).append(")").ToString();
         }
         else 
         {
            throw SchemaException.err();
         }
      }

      public virtual bool eq(ReposedReportOrError obj)
      {
         if (obj == null)
         {
            return false;
         }
         if (this == obj)
         {
            return true;
         }
         // Payloads are non-null by construction, so this is tag equality plus value.Equals.
         return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
      }

      public override bool Equals(object obj)
      {
         return obj is ReposedReportOrError && eq((ReposedReportOrError) obj);
      }

      public override int GetHashCode()
      {
         if (hash == 0)
         {
            // The seed is 1601 for a report and 1523 for an error (1 * (1 - 79) + 1601). It is
            // XORed with the payload hash from ObjectImpl.hashCode, since neither payload type is
            // a string.
            int h = variant * (variant - 79) + 1601;
            if (value != null)
            {
               h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            }
            else
            {
               h ^= TYPE_HASH;
            }
            // A value of 0 stands for an empty cache, so a computed 0 is stored as TYPE_HASH to
            // keep the cache filled.
            hash = h != 0 ? h : TYPE_HASH;
         }
         return hash;
      }

      public virtual object MemberwiseClone()
      {
         // Returns the shallow copy from base.MemberwiseClone, which shares the payload and the
         // cached hash.
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
