/*
 * Immutable value pairing a page orientation with width and height held as strings, all three
 * required to be non-null. Instances come from create or from the setters, and each setter checks
 * its one argument and copies the other two fields into a new object. eq compares the orientation
 * through its own eq and the strings by content. GetHashCode mixes the same three fields, so equal
 * values hash alike, and it caches the result in hash after the first call.
 */
#pragma warning disable 108

using System;

namespace genrap.ui.appLogic.mgrs.types {
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class PageDimControl : schema.runtime.datatypes.ImmObject {
      private const int TYPE_HASH = 1443640260;
      private int hash;
      private readonly genrap.reportschema.document.RSPageOrient orient;
      /// <summary>
      /// Width is kept as text exactly as given; nothing here parses it or checks its format, and
      /// only null is refused.
      /// </summary>
      private readonly String width;
      private readonly String height;

      private PageDimControl(genrap.reportschema.document.RSPageOrient orient,String width,String height) {
         this.hash = 0;
         this.orient = orient;
         this.width = width;
         this.height = height;
      }

      public static  genrap.ui.appLogic.mgrs.types.PageDimControl create(genrap.reportschema.document.RSPageOrient orient,String width,String height) {
         // These three checks make no field ever null, which GetHashCode depends on when it calls
         // orient.GetHashCode and hashes both strings without null tests.
         schema.runtime.err.SchemaException.ensure(orient != null);
         schema.runtime.err.SchemaException.ensure(width != null);
         schema.runtime.err.SchemaException.ensure(height != null);
         return  new genrap.ui.appLogic.mgrs.types.PageDimControl(orient,width,height);
      }

      virtual public genrap.reportschema.document.RSPageOrient getOrient() {
         return this.orient;
      }

      virtual public String getWidth() {
         return this.width;
      }

      virtual public String getHeight() {
         return this.height;
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageDimControl setOrient(genrap.reportschema.document.RSPageOrient orient) {
         schema.runtime.err.SchemaException.ensure(orient != null);
         return  new genrap.ui.appLogic.mgrs.types.PageDimControl(orient,this.width,this.height);
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageDimControl setWidth(String width) {
         schema.runtime.err.SchemaException.ensure(width != null);
         // Only width is replaced; orient and height come from the receiver, which is left
         // unchanged.
         return  new genrap.ui.appLogic.mgrs.types.PageDimControl(this.orient,width,this.height);
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageDimControl setHeight(String height) {
         schema.runtime.err.SchemaException.ensure(height != null);
         return  new genrap.ui.appLogic.mgrs.types.PageDimControl(this.orient,this.width,height);
      }

      override public bool Equals(Object obj) {
         return  obj is genrap.ui.appLogic.mgrs.types.PageDimControl && this.eq((genrap.ui.appLogic.mgrs.types.PageDimControl)obj);
      }

      virtual public bool eq(genrap.ui.appLogic.mgrs.types.PageDimControl obj) {
         // Fields are compared in the order orientation, width, height, and evaluation stops at
         // the first mismatch.
         return obj != null && (this == obj || eqOrient(this,obj) && eqWidth(this,obj) && eqHeight(this,obj));
      }

      private static bool eqOrient(genrap.ui.appLogic.mgrs.types.PageDimControl o1,genrap.ui.appLogic.mgrs.types.PageDimControl o2) {
         genrap.reportschema.document.RSPageOrient f1 = o1.getOrient();
         genrap.reportschema.document.RSPageOrient f2 = o2.getOrient();
         return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
      }

      private static bool eqWidth(genrap.ui.appLogic.mgrs.types.PageDimControl o1,genrap.ui.appLogic.mgrs.types.PageDimControl o2) {
         String f1 = o1.getWidth();
         String f2 = o2.getWidth();
         // Strings compare by content through Equals, so two instances built from distinct but
         // equal strings are equal.
         return f1 == null ? f2 == null : f2 != null && f1.Equals(f2);
      }

      private static bool eqHeight(genrap.ui.appLogic.mgrs.types.PageDimControl o1,genrap.ui.appLogic.mgrs.types.PageDimControl o2) {
         String f1 = o1.getHeight();
         String f2 = o2.getHeight();
         return f1 == null ? f2 == null : f2 != null && f1.Equals(f2);
      }

      override public String ToString() {
         java.lang.StringBuffer sb = new java.lang.StringBuffer();
         sb.append("{");
         sb.append("orient=");
         sb.append(this.getOrient());
         sb.append(", ");
         sb.append("width=");
         sb.append(this.getWidth());
         sb.append(", ");
         sb.append("height=");
         sb.append(this.getHeight());
         sb.append("}");
         return sb.ToString();
      }

      override public int GetHashCode() {
         if (this.hash == 0) {
            int tmp = TYPE_HASH;
            tmp = tmp ^ (this.orient.GetHashCode() + 1961882005);
            // Each field's hash gets its own constant added before the XOR, so swapping the width
            // and height values generally changes the combined result instead of cancelling out.
            tmp = tmp ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.width) + -1592165770);
            tmp = tmp ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.height) + 1749473911);
            // A zero result is replaced by TYPE_HASH, so a computed hash can never be mistaken for
            // the uncomputed state tested above.
            this.hash = tmp != 0 ? tmp : TYPE_HASH;
         }
         return this.hash;
      }

      /// <exception cref="java.lang.CloneNotSupportedException"></exception>
      virtual public Object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
