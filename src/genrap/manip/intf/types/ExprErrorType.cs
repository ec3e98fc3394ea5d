/*
 * Tagged union of three expression error kinds, stored as an integer variant plus an optional
 * payload. Variant 0 is an internal error with no payload, 1 is a syntax error carrying an
 * ExprSyntaxErrorType, and 2 is a parse error carrying an ExprParseErrorType. Callers test the
 * kind with an is method before calling the matching as method, which fails on the wrong kind. The
 * internal error is one shared instance, while each syntax or parse error is built new, so
 * comparisons must go through eq or Equals, which compare variant and payload.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using ocean.common;

namespace genrap.manip.intf.types {
   public class ExprErrorType : schema.runtime.datatypes.ImmObject {
      const int TYPE_HASH = 1550813901;
      int hash;

      /// <summary>
      /// Shared instance returned by every createInternalError call, so all internal errors are the
      /// same reference.
      /// </summary>
      static readonly genrap.manip.intf.types.ExprErrorType CONST_INTERNALERROR = new genrap.manip.intf.types.ExprErrorType(0);
      readonly System.Int32 variant;
      readonly System.Object value;
      private ExprErrorType(System.Int32 variant){
         hash = 0;
         this.variant = variant;
         value = null;
      }

      /// <summary>
      /// Used for the payload variants; the ensure rejects a null payload, so
      /// createSyntaxError(null) and createParseError(null) fail.
      /// </summary>
      private ExprErrorType(System.Int32 variant,System.Object value){
         hash = 0;
         schema.runtime.err.SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }

      public static genrap.manip.intf.types.ExprErrorType createInternalError(){
         return genrap.manip.intf.types.ExprErrorType.CONST_INTERNALERROR;
      }

      public static genrap.manip.intf.types.ExprErrorType createSyntaxError(genrap.manip.intf.types.ExprSyntaxErrorType value){
         genrap.manip.intf.types.ExprErrorType result;
         result = new genrap.manip.intf.types.ExprErrorType(1, value);
         return result;
      }

      public static genrap.manip.intf.types.ExprErrorType createParseError(genrap.manip.intf.types.ExprParseErrorType value){
         genrap.manip.intf.types.ExprErrorType result;
         result = new genrap.manip.intf.types.ExprErrorType(2, value);
         return result;
      }

      public virtual System.Boolean isInternalError(){
         return variant == 0;
      }

      public virtual System.Boolean isSyntaxError(){
         return variant == 1;
      }

      /// <summary>
      /// ensure fails unless variant is 1; the cast then holds because only createSyntaxError
      /// builds variant 1, and it passes an ExprSyntaxErrorType.
      /// </summary>
      public virtual genrap.manip.intf.types.ExprSyntaxErrorType asSyntaxError(){
         schema.runtime.err.SchemaException.ensure(this.isSyntaxError());
         return (genrap.manip.intf.types.ExprSyntaxErrorType)this.value;
      }

      public virtual System.Boolean isParseError(){
         return variant == 2;
      }

      public virtual genrap.manip.intf.types.ExprParseErrorType asParseError(){
         schema.runtime.err.SchemaException.ensure(this.isParseError());
         return (genrap.manip.intf.types.ExprParseErrorType)this.value;
      }

      /// <summary>
      /// Does nothing for the three known variants and throws for any other variant value, which
      /// none of the create methods produce.
      /// </summary>
      public virtual void match(){
         if(this.isInternalError()){
            }
         else if(this.isSyntaxError()){
            }
         else if(this.isParseError()){
            }
         else {
            throw ocean.common.Err.errM(this);
            }
      }

      /// <summary>
      /// Like match, but it also calls the as method for payload variants, so their ensure checks
      /// and casts run.
      /// </summary>
      public virtual void matchUnpack(){
         if(this.isInternalError()){
            }
         else if(this.isSyntaxError()){
            this.asSyntaxError();
            }
         else if(this.isParseError()){
            this.asParseError();
            }
         else {
            throw ocean.common.Err.errM(this);
            }
      }

      public override System.String ToString(){
         System.String result;
         if(this.isInternalError()){
            result = "internalError";
            }
         else if(this.isSyntaxError()){
            // The payload's own ToString fills the brackets, giving syntaxError(...) for variant
            // 1.
            result = "syntaxError(" + this.asSyntaxError() + ")";
            }
         else if(this.isParseError()){
            result = "parseError(" + this.asParseError() + ")";
            }
         else {
            throw schema.runtime.err.SchemaException.err();
            }
         return result;
      }

      public virtual System.Boolean eq(genrap.manip.intf.types.ExprErrorType obj){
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
         if(obj is genrap.manip.intf.types.ExprErrorType && this.eq((genrap.manip.intf.types.ExprErrorType)obj)){
            result = true;
            }
         else {
            result = false;
            }
         return result;
      }

      public override int GetHashCode(){
         if(this.hash == 0){
            const int const1 = genrap.manip.intf.types.ExprErrorType.TYPE_HASH;
            const int a = -79;
            const int b = 1601;
            int h;
            // Variant term: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2 gives 2*(2-79)+1601
            // = 1447.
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
                  // The payload's hash is XORed into the variant term, for example 1523 ^ payload
                  // hash for a syntax error.
                  h = previous ^ (!(target is System.String)?target.GetHashCode():target.GetHashCode());
                  }
               else {
                  // Only variant 0 has no payload, so every internal error hashes to 1601 ^
                  // TYPE_HASH.
                  h ^= const1;
                  }
               }
            // A mix of 0 is stored as TYPE_HASH, so a computed hash is never mistaken for an empty
            // cache.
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
