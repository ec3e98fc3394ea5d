/*
 * Holds four required values as an immutable record: an expression, an entity name, an environment
 * and a second, mapped expression. Instances come only from create, which rejects any null
 * argument. Each set method builds a new instance with one field replaced and leaves the original
 * unchanged. Equality compares the four fields in order, using the ValueExpr and ExtendedEnv eq
 * methods and ordinal string equality. GetHashCode folds the fields' own hash codes into a value
 * cached in the hash field.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;
using ocean.common;

namespace genrap.manip.intf.types {
   public class ExprData : schema.runtime.datatypes.ImmObject {
      /// <summary>
      /// Seed for the hash mix, and the fallback stored when the mix comes out as 0, so a computed
      /// cache value is never 0.
      /// </summary>
      const int TYPE_HASH = -1860010145;
      /// <summary>
      /// Cached hash code, where 0 means not yet computed; since every other field is readonly, the
      /// cached value never goes stale.
      /// </summary>
      int hash;

      readonly genrap.odl.intf.types.expr.ValueExpr expr;
      readonly System.String entityName;
      readonly genrap.odl.intf.types.query.ExtendedEnv env;
      readonly genrap.odl.intf.types.expr.ValueExpr mapedExpr;
      /// <summary>
      /// Private so that every instance passes the null checks in create or a set method; the
      /// constructor itself checks nothing.
      /// </summary>
      private ExprData(genrap.odl.intf.types.expr.ValueExpr expr,System.String entityName,genrap.odl.intf.types.query.ExtendedEnv env,genrap.odl.intf.types.expr.ValueExpr mapedExpr){
         hash = 0;
         this.expr = expr;
         this.entityName = entityName;
         this.env = env;
         this.mapedExpr = mapedExpr;
      }

      public static genrap.manip.intf.types.ExprData create(genrap.odl.intf.types.expr.ValueExpr expr,System.String entityName,genrap.odl.intf.types.query.ExtendedEnv env,genrap.odl.intf.types.expr.ValueExpr mapedExpr){
         genrap.manip.intf.types.ExprData result;
         // Each ensure fails for a null argument, so no field is ever null and GetHashCode can
         // hash the fields without a null test.
         schema.runtime.err.SchemaException.ensure(expr != null);
         schema.runtime.err.SchemaException.ensure(entityName != null);
         schema.runtime.err.SchemaException.ensure(env != null);
         schema.runtime.err.SchemaException.ensure(mapedExpr != null);
         result = new genrap.manip.intf.types.ExprData(expr, entityName, env, mapedExpr);
         return result;
      }

      public virtual genrap.odl.intf.types.expr.ValueExpr getExpr(){
         return expr;
      }

      public virtual System.String getEntityName(){
         return entityName;
      }

      public virtual genrap.odl.intf.types.query.ExtendedEnv getEnv(){
         return env;
      }

      public virtual genrap.odl.intf.types.expr.ValueExpr getMapedExpr(){
         return mapedExpr;
      }

      /// <summary>
      /// Returns a copy with expr replaced; the receiver keeps its value and cached hash, and the
      /// copy starts with hash 0.
      /// </summary>
      public virtual genrap.manip.intf.types.ExprData setExpr(genrap.odl.intf.types.expr.ValueExpr expr){
         genrap.manip.intf.types.ExprData result;
         schema.runtime.err.SchemaException.ensure(expr != null);
         result = new genrap.manip.intf.types.ExprData(expr, this.entityName, this.env, this.mapedExpr);
         return result;
      }

      public virtual genrap.manip.intf.types.ExprData setEntityName(System.String entityName){
         genrap.manip.intf.types.ExprData result;
         schema.runtime.err.SchemaException.ensure(entityName != null);
         result = new genrap.manip.intf.types.ExprData(this.expr, entityName, this.env, this.mapedExpr);
         return result;
      }

      public virtual genrap.manip.intf.types.ExprData setEnv(genrap.odl.intf.types.query.ExtendedEnv env){
         genrap.manip.intf.types.ExprData result;
         schema.runtime.err.SchemaException.ensure(env != null);
         result = new genrap.manip.intf.types.ExprData(this.expr, this.entityName, env, this.mapedExpr);
         return result;
      }

      public virtual genrap.manip.intf.types.ExprData setMapedExpr(genrap.odl.intf.types.expr.ValueExpr mapedExpr){
         genrap.manip.intf.types.ExprData result;
         schema.runtime.err.SchemaException.ensure(mapedExpr != null);
         result = new genrap.manip.intf.types.ExprData(this.expr, this.entityName, this.env, mapedExpr);
         return result;
      }

      public override System.Boolean Equals(System.Object obj){
         System.Boolean result;
         if(obj is genrap.manip.intf.types.ExprData && this.eq((genrap.manip.intf.types.ExprData)obj)){
            result = true;
            }
         else {
            result = false;
            }
         return result;
      }

      public virtual System.Boolean eq(genrap.manip.intf.types.ExprData obj){
         System.Boolean result;
         if(obj == null){
            result = false;
            return result;
            }
         else if((System.Object)this == (System.Object)obj){
            result = true;
            }
         else {
            // The && chain stops at the first differing field; ValueExpr and ExtendedEnv are
            // compared with their own eq, not with Equals.
            result = genrap.manip.intf.types.ExprData.eqExpr(this, obj) && genrap.manip.intf.types.ExprData.eqEntityName(this, obj) && genrap.manip.intf.types.ExprData.eqEnv(this, obj) && genrap.manip.intf.types.ExprData.eqMapedExpr(this, obj);
            }
         return result;
      }

      private static System.Boolean eqExpr(genrap.manip.intf.types.ExprData o1,genrap.manip.intf.types.ExprData o2){
         System.Boolean result;
         genrap.odl.intf.types.expr.ValueExpr ov1;
         genrap.odl.intf.types.expr.ValueExpr ov2;
         ov1 = o1.getExpr();
         ov2 = o2.getExpr();
         // Null on both sides counts as equal and null on one side as unequal; after create's
         // checks, both values are non-null here.
         result = ov1 == null?ov2 == null:(ov2 != null && ov1.eq(ov2));
         return result;
      }

      private static System.Boolean eqEntityName(genrap.manip.intf.types.ExprData o1,genrap.manip.intf.types.ExprData o2){
         System.Boolean result;
         System.String ov1;
         System.String ov2;
         ov1 = o1.getEntityName();
         ov2 = o2.getEntityName();
         result = ov1 == null?ov2 == null:(ov2 != null && (ov1).Equals(ov2));
         return result;
      }

      private static System.Boolean eqEnv(genrap.manip.intf.types.ExprData o1,genrap.manip.intf.types.ExprData o2){
         System.Boolean result;
         genrap.odl.intf.types.query.ExtendedEnv ov1;
         genrap.odl.intf.types.query.ExtendedEnv ov2;
         ov1 = o1.getEnv();
         ov2 = o2.getEnv();
         result = ov1 == null?ov2 == null:(ov2 != null && ov1.eq(ov2));
         return result;
      }

      private static System.Boolean eqMapedExpr(genrap.manip.intf.types.ExprData o1,genrap.manip.intf.types.ExprData o2){
         System.Boolean result;
         genrap.odl.intf.types.expr.ValueExpr ov1;
         genrap.odl.intf.types.expr.ValueExpr ov2;
         ov1 = o1.getMapedExpr();
         ov2 = o2.getMapedExpr();
         result = ov1 == null?ov2 == null:(ov2 != null && ov1.eq(ov2));
         return result;
      }

      /// <summary>
      /// Produces text like {expr=..., entityName=..., env=..., mapedExpr=...}, each part taken
      /// from the field's own ToString.
      /// </summary>
      public override System.String ToString(){
         System.String result;
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         sb.Append("{");
         sb.Append("expr=");
         sb.Append(this.getExpr());
         sb.Append(", ");
         sb.Append("entityName=");
         sb.Append(this.getEntityName());
         sb.Append(", ");
         sb.Append("env=");
         sb.Append(this.getEnv());
         sb.Append(", ");
         sb.Append("mapedExpr=");
         sb.Append(this.getMapedExpr());
         sb.Append("}");
         result = sb.ToString();
         return result;
      }

      /// <summary>
      /// The mix uses each field's GetHashCode, so equal instances hash alike only when the
      /// ValueExpr and ExtendedEnv hash codes agree with their eq.
      /// </summary>
      public override int GetHashCode(){
         if(hash == 0){
            const int c = ExprData.TYPE_HASH;
            int h = c;
            // Each field's hash is offset by its own constant before the XOR, so two fields with
            // equal hashes do not cancel each other out.
            h ^= expr.GetHashCode() + -606070971;
            h ^= (entityName).GetHashCode() + 717310558;
            h ^= env.GetHashCode() + 1227375005;
            h ^= mapedExpr.GetHashCode() + -2119141312;
            // If the mix is exactly 0, the seed is stored instead, because a stored 0 would make
            // the next call compute the hash again.
            hash = h != 0?h:c;
            }
         return hash;
      }

      /// <summary>
      /// Makes MemberwiseClone public. base.MemberwiseClone gives a shallow copy that shares the
      /// field objects and keeps the cached hash, which stays correct because the fields are
      /// identical.
      /// </summary>
      public new virtual System.Object MemberwiseClone(){
         System.Object result;
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         result = base.MemberwiseClone();
         return result;
      }
   }
}
