/*
 * Optional expression held as a two-case union: variant 0 is none, with no payload, and variant 1
 * wraps an ExprWithEnvs. createNone always returns one shared instance, while createExpr builds a
 * new one and the constructor rejects a null payload. isExpr must be true before asExpr is called.
 * Equality and hashing go by variant and payload, in the same way as for the other union types
 * here.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using ocean.common;

namespace genrap.manip.intf.types {
   public class ExprOption : schema.runtime.datatypes.ImmObject {
      const int TYPE_HASH = -434569494;
      int hash;

      /// <summary>
      /// Shared none instance; every createNone call returns this reference.
      /// </summary>
      static readonly genrap.manip.intf.types.ExprOption CONST_NONE = new genrap.manip.intf.types.ExprOption(0);
      readonly System.Int32 variant;
      readonly System.Object value;
      private ExprOption(System.Int32 variant){
         hash = 0;
         this.variant = variant;
         value = null;
      }

      /// <summary>
      /// The ensure rejects a null payload, so createExpr(null) fails instead of giving an empty
      /// option.
      /// </summary>
      private ExprOption(System.Int32 variant,System.Object value){
         hash = 0;
         schema.runtime.err.SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }

      public static genrap.manip.intf.types.ExprOption createNone(){
         return genrap.manip.intf.types.ExprOption.CONST_NONE;
      }

      public static genrap.manip.intf.types.ExprOption createExpr(genrap.reportschema.ExprWithEnvs value){
         genrap.manip.intf.types.ExprOption result;
         result = new genrap.manip.intf.types.ExprOption(1, value);
         return result;
      }

      public virtual System.Boolean isNone(){
         return variant == 0;
      }

      public virtual System.Boolean isExpr(){
         return variant == 1;
      }

      /// <summary>
      /// Fails on none; otherwise the cast holds because only createExpr sets variant 1.
      /// </summary>
      public virtual genrap.reportschema.ExprWithEnvs asExpr(){
         schema.runtime.err.SchemaException.ensure(this.isExpr());
         return (genrap.reportschema.ExprWithEnvs)this.value;
      }

      /// <summary>
      /// Throws only for a variant other than 0 or 1, which neither create method produces.
      /// </summary>
      public virtual void match(){
         if(this.isNone()){
            }
         else if(this.isExpr()){
            }
         else {
            throw ocean.common.Err.errM(this);
            }
      }

      public virtual void matchUnpack(){
         if(this.isNone()){
            }
         else if(this.isExpr()){
            this.asExpr();
            }
         else {
            throw ocean.common.Err.errM(this);
            }
      }

      public override System.String ToString(){
         System.String result;
         if(this.isNone()){
            result = "none";
            }
         else if(this.isExpr()){
            // The payload text comes from the ExprWithEnvs ToString, giving expr(...).
            result = "expr(" + this.asExpr() + ")";
            }
         else {
            throw schema.runtime.err.SchemaException.err();
            }
         return result;
      }

      public virtual System.Boolean eq(genrap.manip.intf.types.ExprOption obj){
         System.Boolean result;
         if(obj == null){
            result = false;
            return result;
            }
         else if((System.Object)this == (System.Object)obj){
            result = true;
            }
         else if(this.variant == obj.variant && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals((System.Object)obj.value)))){
            result = true;
            }
         else {
            result = false;
            }
         return result;
      }

      public override System.Boolean Equals(System.Object obj){
         System.Boolean result;
         if(obj is genrap.manip.intf.types.ExprOption && this.eq((genrap.manip.intf.types.ExprOption)obj)){
            result = true;
            }
         else {
            result = false;
            }
         return result;
      }

      public override int GetHashCode(){
         if(this.hash == 0){
            const int const1 = genrap.manip.intf.types.ExprOption.TYPE_HASH;
            const int a = -79;
            const int b = 1601;
            int h;
            // Variant term: 1601 for none, and 1*(1-79)+1601 = 1523 for expr.
            h = this.variant * (this.variant + a) + b;
            {
               System.Object c;
               c = this.value;
               if(c != null){
                  int previous = h;
                  System.Object held;
                  System.Object target;
                  held = c;
                  target = held;
                  h = previous ^ (!(target is System.String)?target.GetHashCode():target.GetHashCode());
                  }
               else {
                  // Reached only for none, so every none hashes to 1601 ^ TYPE_HASH.
                  h ^= const1;
                  }
               }
            // A mix of 0 is stored as TYPE_HASH, so the cache, where 0 means empty, is filled only
            // once.
            this.hash = h != 0?h:const1;
            }
         return this.hash;
      }

      /// <summary>
      /// Public shallow copy made by base.MemberwiseClone, sharing the payload and the cached hash.
      /// </summary>
      public new virtual System.Object MemberwiseClone(){
         System.Object result;
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         result = base.MemberwiseClone();
         return result;
      }
   }
}
