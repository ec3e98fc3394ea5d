using System;
using schema.runtime.err;
using java.lang;
using genrap.odl.intf.types.expr;

namespace genrap.reportschema
{
   /// <summary>
   /// ADT with comparison and copying<p>
   /// Immutable objects
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class RemapperKey : schema.runtime.datatypes.ImmObject
   {
      private const int TYPE_HASH = unchecked((int)2035095403);
      private int hash;
      private readonly int variant;
      /// <summary>
      /// Never null; for variant 3 it is an Integer rather than a System.Int32, so Equals and
      /// hashing go through the boxed Java object.
      /// </summary>
      private readonly object value;

      private RemapperKey(int variant, object value)
      {
         hash = 0;
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }
      
      public static RemapperKey createEnvRef(genrap.odl.intf.types.expr.EnvRef value)
      {
         return new RemapperKey(0, value);
      }

      public static RemapperKey createVParam(System.String value)
      {
         return new RemapperKey(1, value);
      }

      public static RemapperKey createDomainAll(System.String value)
      {
         return new RemapperKey(2, value);
      }

      /// <summary>
      /// Boxes the int so every variant stores an object; asIterGroup unboxes it with intValue, so
      /// createIterGroup(5).asIterGroup() returns 5.
      /// </summary>
      public static RemapperKey createIterGroup(System.Int32 value)
      {
         return new RemapperKey(3, new Integer(value));
      }

      public virtual bool isEnvRef()
      {
         return variant == 0;
      }
      
      public virtual EnvRef asEnvRef()
      {
         SchemaException.ensure(isEnvRef());
         return (EnvRef) value;
      }

      public virtual bool isVParam()
      {
         return variant == 1;
      }
      
      public virtual System.String asVParam()
      {
         SchemaException.ensure(isVParam());
         return (System.String) value;
      }

      public virtual bool isDomainAll()
      {
         return variant == 2;
      }
      
      /// <summary>
      /// Variants 1 and 2 both carry strings, so only the tag tells a VParam key from a DomainAll
      /// key with the same text, and such keys are never equal.
      /// </summary>
      public virtual System.String asDomainAll()
      {
         SchemaException.ensure(isDomainAll());
         return (System.String) value;
      }

      public virtual bool isIterGroup()
      {
         return variant == 3;
      }
      
      public virtual System.Int32 asIterGroup()
      {
         SchemaException.ensure(isIterGroup());
         return ((Integer) value).intValue();
      }

      public virtual void match()
      {
         if (isEnvRef())
         {
         }
         else if (isVParam())
         {
         }
         else if (isDomainAll())
         {
         }
         else if (isIterGroup())
         {
         }
         else
         {
            throw ocean.common.Err.errM(this);
         }
      }

      public virtual void matchUnpack()
      {
         if (isEnvRef())
         {
            asEnvRef();
         }
         else if (isVParam())
         {
            asVParam();
         }
         else if (isDomainAll())
         {
            asDomainAll();
         }
         else if (isIterGroup())
         {
            asIterGroup();
         }
         else
         {
            throw ocean.common.Err.errM(this);
         }
      }

      public override System.String ToString()
      {
         if (isEnvRef())
         {
            return new StringBuffer().append("envRef(").append(asEnvRef()).append(")").ToString();
         }
         else if (isVParam())
         {
            return new StringBuffer().append("vParam(").append(asVParam()).append(")").ToString();
         }
         else if (isDomainAll())
         {
            return new StringBuffer().append("domainAll(").append(asDomainAll()).append(")").ToString();
         }
         else if (isIterGroup())
         {
            // Prints the unboxed int, for example iterGroup(5).
            return new StringBuffer().append("iterGroup(").append(asIterGroup()).append(")").ToString();
         }
         else 
         {
            throw SchemaException.err();
         }
      }

      public virtual bool eq(RemapperKey obj)
      {
         if (obj == null)
         {
            return false;
         }
         if (this == obj)
         {
            return true;
         }
         // The payload is non-null by construction, so this is tag equality plus value.Equals; for
         // IterGroup keys it compares the two boxed Integers.
         return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
      }

      public override bool Equals(object obj)
      {
         return obj is RemapperKey && eq((RemapperKey) obj);
      }

      public override int GetHashCode()
      {
         if (hash == 0)
         {
            // Seeds differ per tag before the XOR with the payload hash; for example, variant 2
            // gives 2 * (2 - 79) + 1601 = 1447.
            int h = variant * (variant - 79) + 1601;
            if (value != null)
            {
               // Variants 1 and 2 take the StringImpl.hashCode path, while EnvRef and Integer
               // payloads use ObjectImpl.hashCode.
               h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            }
            else
            {
               h ^= TYPE_HASH;
            }
            // A value of 0 marks an empty cache, so a computed 0 is stored as TYPE_HASH instead.
            hash = h != 0 ? h : TYPE_HASH;
         }
         return hash;
      }

      /// <summary>
      /// Returns the shallow copy from base.MemberwiseClone, which shares the payload and the
      /// cached hash.
      /// </summary>
      public virtual object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
