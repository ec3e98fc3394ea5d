/*
 * Two-case tagged value: variant 0 wraps a FixedPageFormat payload, and variant 1, custom, carries
 * no payload and is one shared instance. Callers test the case with isFixed or isCustom and read
 * the payload with asFixed, which fails for custom. match and matchUnpack walk the same two cases
 * and throw for any other variant. eq and GetHashCode both use the variant and the payload, and
 * the hash is cached after its first use.
 */
#pragma warning disable 108

using System;

namespace genrap.ui.appLogic.mgrs.types {
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class PageFormatKind : schema.runtime.datatypes.ImmObject {
      private const int TYPE_HASH = 1438857274;
      private int hash;
      /// <summary>
      /// Since createCustom always returns this object, every custom kind is the same reference,
      /// and eq takes its identity shortcut for them.
      /// </summary>
      private static readonly  genrap.ui.appLogic.mgrs.types.PageFormatKind CONST_CUSTOM = new genrap.ui.appLogic.mgrs.types.PageFormatKind(1);
      private readonly int variant;
      private readonly Object value;

      private PageFormatKind(int variant) {
         this.hash = 0;
         this.variant = variant;
         this.value = null;
      }

      /// <summary>
      /// The payload constructor rejects null, so a fixed kind always has a value and only the
      /// custom case holds null.
      /// </summary>
      private PageFormatKind(int variant,Object value) {
         this.hash = 0;
         schema.runtime.err.SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }

      public static  genrap.ui.appLogic.mgrs.types.PageFormatKind createFixed(genrap.ui.appLogic.mgrs.types.FixedPageFormat value) {
         return  new genrap.ui.appLogic.mgrs.types.PageFormatKind(0,value);
      }

      public static  genrap.ui.appLogic.mgrs.types.PageFormatKind createCustom() {
         return genrap.ui.appLogic.mgrs.types.PageFormatKind.CONST_CUSTOM;
      }

      public static  genrap.ui.appLogic.mgrs.types.PageFormatKind mkFixed(genrap.ui.appLogic.mgrs.types.FixedPageFormatKind kind,genrap.ui.appLogic.mgrs.types.Dim size) {
         // Builds the FixedPageFormat from its kind and size and wraps it as a fixed kind in one
         // call.
         return  createFixed(genrap.ui.appLogic.mgrs.types.FixedPageFormat.create(kind,size));
      }

      virtual public bool isFixed() {
         return variant == 0;
      }

      virtual public genrap.ui.appLogic.mgrs.types.FixedPageFormat asFixed() {
         // Calling this on a custom kind fails the ensure check rather than returning null.
         schema.runtime.err.SchemaException.ensure(this.isFixed());
         return  (genrap.ui.appLogic.mgrs.types.FixedPageFormat)this.value;
      }

      virtual public bool isCustom() {
         return variant == 1;
      }

      virtual public void match() {
         if (isFixed()) {
             return;
         }
         else  if (isCustom()) {
             return;
         }
         // Reached only for a variant other than 0 or 1, which none of the factories here create.
         throw ocean.common.Err.errM(this);
      }

      virtual public void matchUnpack() {
         if (isFixed()) {
             // The result is discarded; the call only runs asFixed's check and cast on the
             // payload.
             asFixed();
             return;
         }
         else  if (isCustom()) {
             return;
         }
         throw ocean.common.Err.errM(this);
      }

      override public String ToString() {
         if (isFixed()) {
             return "fixed("+asFixed()+")";
         }
         else  if (isCustom()) {
             return "custom";
         }
         else {
             throw schema.runtime.err.SchemaException.err();
         }
      }

      virtual public bool eq(genrap.ui.appLogic.mgrs.types.PageFormatKind obj) {
         // Equal when the variants match and the payloads match by Equals, with a null payload
         // equal only to another null payload.
         return obj != null && (this == obj || (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))));
      }

      override public bool Equals(Object obj) {
         return  obj is genrap.ui.appLogic.mgrs.types.PageFormatKind && this.eq((genrap.ui.appLogic.mgrs.types.PageFormatKind)obj);
      }

      override public int GetHashCode() {
         if (this.hash == 0) {
            // The seed differs by case: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
            // 1*(1-79)+1601 = 1523.
            int tmp = this.variant*(this.variant-79)+1601;
            if (this.value != null) {
                Object o=this.value;
                // Strings use the content-based string hash and other payloads use the object
                // hash; the custom case has no payload, so it mixes in TYPE_HASH instead.
                tmp=tmp^(o is String?com.ms.vjsharp.lang.StringImpl.hashCode((String)o):com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
            }
            else              tmp=tmp^TYPE_HASH;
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
