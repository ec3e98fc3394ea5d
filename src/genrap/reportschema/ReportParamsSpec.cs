/*
 * Pairs a report's value-parameter mappings with its array of selected entity remappers in an
 * immutable value. The create factory and both set* methods refuse null parts and return a fresh
 * instance, so the shared private constructor never sees null. Equality, the cached hash and
 * ToString all combine both parts.
 */
using System;
using schema.runtime.err;
using java.lang;

namespace genrap.reportschema
{
   /// <summary>
   /// Parametry raportu<p>
   /// Immutable objects
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class ReportParamsSpec : schema.runtime.datatypes.ImmObject
   {
      private const int TYPE_HASH = unchecked((int)1740551893);
      private int hash;
      private readonly ValueParamMappings valueParams;
      private readonly SelectedRemapperArray entityParams;

      /// <summary>
      /// Makes no null checks itself; create and the two setters each check their arguments before
      /// calling it.
      /// </summary>
      private ReportParamsSpec(ValueParamMappings valueParams, SelectedRemapperArray entityParams)
      {
         hash = 0;
         this.valueParams = valueParams;
         this.entityParams = entityParams;
      }
      
      public static ReportParamsSpec create(ValueParamMappings valueParams, SelectedRemapperArray entityParams)
      {
         SchemaException.ensure(valueParams != null);
         SchemaException.ensure(entityParams != null);
         return new ReportParamsSpec(valueParams, entityParams);
      }

      public virtual ValueParamMappings getValueParams()
      {
         return valueParams;
      }
      
      public virtual SelectedRemapperArray getEntityParams()
      {
         return entityParams;
      }

      /// <summary>
      /// Returns a new spec with valueParams replaced and entityParams shared, leaving this
      /// instance as it was.
      /// </summary>
      public virtual ReportParamsSpec setValueParams(ValueParamMappings valueParams)
      {
         SchemaException.ensure(valueParams != null);
         return new ReportParamsSpec(valueParams, entityParams);
      }

      public virtual ReportParamsSpec setEntityParams(SelectedRemapperArray entityParams)
      {
         SchemaException.ensure(entityParams != null);
         return new ReportParamsSpec(valueParams, entityParams);
      }

      public override bool Equals(object obj)
      {
         return obj is ReportParamsSpec && eq((ReportParamsSpec) obj);
      }

      public virtual bool eq(ReportParamsSpec obj)
      {
         if (obj == null)
         {
            return false;
         }
         if (this == obj)
         {
            return true;
         }
         // Both parts must match through their own eq methods; the helpers below also count two
         // nulls as equal.
         return eqValueParams(this, obj) && eqEntityParams(this, obj);
      }

      private static bool eqValueParams(ReportParamsSpec o1, ReportParamsSpec o2)
      {
         ValueParamMappings i1 = o1.getValueParams();
         ValueParamMappings i2 = o2.getValueParams();
         return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
      }

      private static bool eqEntityParams(ReportParamsSpec o1, ReportParamsSpec o2)
      {
         SelectedRemapperArray i1 = o1.getEntityParams();
         SelectedRemapperArray i2 = o2.getEntityParams();
         return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
      }

      /// <summary>
      /// The output looks like {valueParams=..., entityParams=...}, with each part printed by its
      /// own ToString.
      /// </summary>
      public override System.String ToString()
      {
         StringBuffer buff = new StringBuffer();
         buff.append("{");
         buff.append("valueParams=");
         buff.append(getValueParams());
         buff.append(", ");
         buff.append("entityParams=");
         buff.append(getEntityParams());
         buff.append("}");
         return buff.ToString();
      }

      public override int GetHashCode()
      {
         if (hash == 0)
         {
            int h = TYPE_HASH;
            // Each part's hash plus a fixed offset is XORed into TYPE_HASH; neither part is null
            // here, because create and the setters refuse null.
            h ^= valueParams.GetHashCode() + unchecked((int)-2031687929);
            h ^= entityParams.GetHashCode() + unchecked((int)-2096881511);
            // A value of 0 marks an empty cache, so a 0 result is replaced by TYPE_HASH.
            hash = h != 0 ? h : TYPE_HASH;
         }
         return hash;
      }

      /// <summary>
      /// Makes a shallow copy from base.MemberwiseClone, so both parts and the cached hash are
      /// shared.
      /// </summary>
      public virtual object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
