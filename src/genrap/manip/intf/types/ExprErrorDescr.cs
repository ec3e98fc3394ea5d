/*
 * Describes an error found in an expression string: the text, an integer index ix, an
 * ExprErrorType and an optional EnvStack. create and the set methods require the text and the
 * error type to be non-null, but they allow a null stack. Every set method returns a new instance
 * instead of changing the receiver. Equality compares the four fields and treats two null stacks
 * as equal. GetHashCode caches a mix of the field hashes, with a fixed term standing in for a
 * missing stack.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;
using ocean.common;

namespace genrap.manip.intf.types {
   public class ExprErrorDescr : schema.runtime.datatypes.ImmObject {
      const int TYPE_HASH = 815221454;
      int hash;

      readonly System.String expr;
      readonly System.Int32 ix;
      readonly genrap.manip.intf.types.ExprErrorType errType;
      /// <summary>
      /// May be null; tryGetStackOrNull returns it unchanged, so callers must test for null.
      /// </summary>
      readonly genrap.odl.intf.types.query.EnvStack stackOrNull;
      private ExprErrorDescr(System.String expr,System.Int32 ix,genrap.manip.intf.types.ExprErrorType errType,genrap.odl.intf.types.query.EnvStack stackOrNull){
         hash = 0;
         this.expr = expr;
         this.ix = ix;
         this.errType = errType;
         this.stackOrNull = stackOrNull;
      }

      /// <summary>
      /// stackOrNullOrNull goes into the stackOrNull field unchecked, so null is accepted here.
      /// </summary>
      public static genrap.manip.intf.types.ExprErrorDescr create(System.String expr,System.Int32 ix,genrap.manip.intf.types.ExprErrorType errType,genrap.odl.intf.types.query.EnvStack stackOrNullOrNull){
         genrap.manip.intf.types.ExprErrorDescr result;
         schema.runtime.err.SchemaException.ensure(expr != null);
         // ix gets no range check: any Int32 value, including a negative one, is accepted.
         schema.runtime.err.SchemaException.ensure(true);
         schema.runtime.err.SchemaException.ensure(errType != null);
         result = new genrap.manip.intf.types.ExprErrorDescr(expr, ix, errType, stackOrNullOrNull);
         return result;
      }

      public virtual System.String getExpr(){
         return expr;
      }

      public virtual System.Int32 getIx(){
         return ix;
      }

      public virtual genrap.manip.intf.types.ExprErrorType getErrType(){
         return errType;
      }

      public virtual genrap.odl.intf.types.query.EnvStack tryGetStackOrNull(){
         return stackOrNull;
      }

      public virtual genrap.manip.intf.types.ExprErrorDescr setExpr(System.String expr){
         genrap.manip.intf.types.ExprErrorDescr result;
         schema.runtime.err.SchemaException.ensure(expr != null);
         result = new genrap.manip.intf.types.ExprErrorDescr(expr, this.ix, this.errType, this.stackOrNull);
         return result;
      }

      /// <summary>
      /// Accepts any Int32, as create does.
      /// </summary>
      public virtual genrap.manip.intf.types.ExprErrorDescr setIx(System.Int32 ix){
         genrap.manip.intf.types.ExprErrorDescr result;
         schema.runtime.err.SchemaException.ensure(true);
         result = new genrap.manip.intf.types.ExprErrorDescr(this.expr, ix, this.errType, this.stackOrNull);
         return result;
      }

      public virtual genrap.manip.intf.types.ExprErrorDescr setErrType(genrap.manip.intf.types.ExprErrorType errType){
         genrap.manip.intf.types.ExprErrorDescr result;
         schema.runtime.err.SchemaException.ensure(errType != null);
         result = new genrap.manip.intf.types.ExprErrorDescr(this.expr, this.ix, errType, this.stackOrNull);
         return result;
      }

      /// <summary>
      /// Has no null check, so passing null here is also how a stack is cleared.
      /// </summary>
      public virtual genrap.manip.intf.types.ExprErrorDescr setStackOrNull(genrap.odl.intf.types.query.EnvStack stackOrNullOrNull){
         genrap.manip.intf.types.ExprErrorDescr result;
         result = new genrap.manip.intf.types.ExprErrorDescr(this.expr, this.ix, this.errType, stackOrNullOrNull);
         return result;
      }

      public override System.Boolean Equals(System.Object obj){
         System.Boolean result;
         if(obj is genrap.manip.intf.types.ExprErrorDescr && this.eq((genrap.manip.intf.types.ExprErrorDescr)obj)){
            result = true;
            }
         else {
            result = false;
            }
         return result;
      }

      public virtual System.Boolean eq(genrap.manip.intf.types.ExprErrorDescr obj){
         System.Boolean result;
         if(obj == null){
            result = false;
            return result;
            }
         else if((System.Object)this == (System.Object)obj){
            result = true;
            }
         else {
            // Fields are compared in order, and the chain stops at the first mismatch; ix is
            // compared by value, while errType and the stack use their eq methods.
            result = genrap.manip.intf.types.ExprErrorDescr.eqExpr(this, obj) && genrap.manip.intf.types.ExprErrorDescr.eqIx(this, obj) && genrap.manip.intf.types.ExprErrorDescr.eqErrType(this, obj) && genrap.manip.intf.types.ExprErrorDescr.eqStackOrNull(this, obj);
            }
         return result;
      }

      private static System.Boolean eqExpr(genrap.manip.intf.types.ExprErrorDescr o1,genrap.manip.intf.types.ExprErrorDescr o2){
         System.Boolean result;
         System.String ov1;
         System.String ov2;
         ov1 = o1.getExpr();
         ov2 = o2.getExpr();
         result = ov1 == null?ov2 == null:(ov2 != null && (ov1).Equals(ov2));
         return result;
      }

      private static System.Boolean eqIx(genrap.manip.intf.types.ExprErrorDescr o1,genrap.manip.intf.types.ExprErrorDescr o2){
         System.Boolean result;
         System.Int32 ov1;
         System.Int32 ov2;
         ov1 = o1.getIx();
         ov2 = o2.getIx();
         // Plain integer comparison; no null case applies to an Int32.
         result = ov1 == ov2;
         return result;
      }

      private static System.Boolean eqErrType(genrap.manip.intf.types.ExprErrorDescr o1,genrap.manip.intf.types.ExprErrorDescr o2){
         System.Boolean result;
         genrap.manip.intf.types.ExprErrorType ov1;
         genrap.manip.intf.types.ExprErrorType ov2;
         ov1 = o1.getErrType();
         ov2 = o2.getErrType();
         result = ov1 == null?ov2 == null:(ov2 != null && ov1.eq(ov2));
         return result;
      }

      private static System.Boolean eqStackOrNull(genrap.manip.intf.types.ExprErrorDescr o1,genrap.manip.intf.types.ExprErrorDescr o2){
         System.Boolean result;
         genrap.odl.intf.types.query.EnvStack ov1;
         genrap.odl.intf.types.query.EnvStack ov2;
         ov1 = o1.tryGetStackOrNull();
         ov2 = o2.tryGetStackOrNull();
         // Two missing stacks are equal and a missing stack never equals a present one, so ov1.eq
         // runs only when both stacks exist.
         result = ov1 == null?ov2 == null:(ov2 != null && ov1.eq(ov2));
         return result;
      }

      public override System.String ToString(){
         System.String result;
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         sb.Append("{");
         sb.Append("expr=");
         sb.Append(this.getExpr());
         sb.Append(", ");
         sb.Append("ix=");
         sb.Append(this.getIx());
         sb.Append(", ");
         sb.Append("errType=");
         sb.Append(this.getErrType());
         sb.Append(", ");
         sb.Append("stackOrNull=");
         // The ?? writes the text null for a missing stack, giving for example {expr=a+, ix=2,
         // errType=internalError, stackOrNull=null}.
         sb.Append((System.Object)this.tryGetStackOrNull() ?? "null");
         sb.Append("}");
         result = sb.ToString();
         return result;
      }

      public override int GetHashCode(){
         if(hash == 0){
            const int c = genrap.manip.intf.types.ExprErrorDescr.TYPE_HASH;
            int h = c;
            // expr and errType are non-null by the create and set checks, so their hashes are
            // taken directly.
            h ^= (expr).GetHashCode() + -606070971;
            // ix is added to its offset directly; for example, ix 0 contributes -1345880449 before
            // the XOR.
            h ^= ix + -1345880449;
            h ^= errType.GetHashCode() + 411513583;
            // A null stack contributes only the constant 2037796706, so it mixes the same as a
            // stack whose hash is 0, and only eq tells the two apart.
            h ^= stackOrNull != null?stackOrNull.GetHashCode() + 2037796706:2037796706;
            // A mix of 0 is replaced by TYPE_HASH, so the cache, where 0 means empty, is not
            // recomputed on every call.
            hash = h != 0?h:c;
            }
         return hash;
      }

      /// <summary>
      /// Public shallow copy made by base.MemberwiseClone; the copy shares the field objects and
      /// the cached hash.
      /// </summary>
      public new virtual System.Object MemberwiseClone(){
         System.Object result;
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         result = base.MemberwiseClone();
         return result;
      }
   }
}
