/*
 * Immutable page format made of a PageFormatKind and a label string, both required to be non-null.
 * create and the setters validate their input and return new instances, leaving the receiver
 * intact. eq compares the kind with PageFormatKind.eq and the label by string content. GetHashCode
 * combines the same two fields and caches the result, so hashing agrees with Equals.
 * PageFormatArray stores these values.
 */
#pragma warning disable 108

using System;

namespace genrap.ui.appLogic.mgrs.types {
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class PageFormat : schema.runtime.datatypes.ImmObject {
      private const int TYPE_HASH = -1391150202;
      private int hash;
      private readonly genrap.ui.appLogic.mgrs.types.PageFormatKind kind;
      /// <summary>
      /// The label is free text; apart from the null check in create and setLabel, nothing
      /// constrains its content.
      /// </summary>
      private readonly String label;

      private PageFormat(genrap.ui.appLogic.mgrs.types.PageFormatKind kind,String label) {
         this.hash = 0;
         this.kind = kind;
         this.label = label;
      }

      public static  genrap.ui.appLogic.mgrs.types.PageFormat create(genrap.ui.appLogic.mgrs.types.PageFormatKind kind,String label) {
         schema.runtime.err.SchemaException.ensure(kind != null);
         // These checks keep both fields non-null, so GetHashCode can call kind.GetHashCode and
         // hash the label without guarding against null.
         schema.runtime.err.SchemaException.ensure(label != null);
         return  new genrap.ui.appLogic.mgrs.types.PageFormat(kind,label);
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormatKind getKind() {
         return this.kind;
      }

      virtual public String getLabel() {
         return this.label;
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormat setKind(genrap.ui.appLogic.mgrs.types.PageFormatKind kind) {
         schema.runtime.err.SchemaException.ensure(kind != null);
         // The kind is replaced and the label is copied from the receiver, which itself stays
         // unchanged.
         return  new genrap.ui.appLogic.mgrs.types.PageFormat(kind,this.label);
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormat setLabel(String label) {
         schema.runtime.err.SchemaException.ensure(label != null);
         return  new genrap.ui.appLogic.mgrs.types.PageFormat(this.kind,label);
      }

      override public bool Equals(Object obj) {
         return  obj is genrap.ui.appLogic.mgrs.types.PageFormat && this.eq((genrap.ui.appLogic.mgrs.types.PageFormat)obj);
      }

      virtual public bool eq(genrap.ui.appLogic.mgrs.types.PageFormat obj) {
         // Identity short-circuits; otherwise the kind is compared before the label, and the label
         // is checked only when the kinds match.
         return obj != null && (this == obj || eqKind(this,obj) && eqLabel(this,obj));
      }

      private static bool eqKind(genrap.ui.appLogic.mgrs.types.PageFormat o1,genrap.ui.appLogic.mgrs.types.PageFormat o2) {
         genrap.ui.appLogic.mgrs.types.PageFormatKind f1 = o1.getKind();
         genrap.ui.appLogic.mgrs.types.PageFormatKind f2 = o2.getKind();
         // Delegates to PageFormatKind.eq, which requires the same variant and then compares the
         // payloads with Equals, so distinct kind objects can still be equal.
         return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
      }

      private static bool eqLabel(genrap.ui.appLogic.mgrs.types.PageFormat o1,genrap.ui.appLogic.mgrs.types.PageFormat o2) {
         String f1 = o1.getLabel();
         String f2 = o2.getLabel();
         return f1 == null ? f2 == null : f2 != null && f1.Equals(f2);
      }

      override public String ToString() {
         java.lang.StringBuffer sb = new java.lang.StringBuffer();
         sb.append("{");
         sb.append("kind=");
         sb.append(this.getKind());
         sb.append(", ");
         sb.append("label=");
         sb.append(this.getLabel());
         sb.append("}");
         return sb.ToString();
      }

      override public int GetHashCode() {
         if (this.hash == 0) {
            int tmp = TYPE_HASH;
            tmp = tmp ^ (this.kind.GetHashCode() + -605906716);
            // The label goes through StringImpl.hashCode, a content-based string hash, so labels
            // that compare equal in eqLabel also contribute equal hash values.
            tmp = tmp ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.label) + -1602565212);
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
