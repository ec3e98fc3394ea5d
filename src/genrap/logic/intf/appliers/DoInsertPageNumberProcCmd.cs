/*
 * Holds an immutable command value made of three settings: a PageNumberPlace, a PageNumberAlign
 * and a FirstLastInsertPgNr. Instances come only from create, which checks that each setting is
 * non-null. Each set method returns a new instance with one setting replaced and leaves the
 * receiver unchanged. Equality compares the three settings through their own eq methods, and
 * GetHashCode combines their hashes once and caches the result. Behaviour in hashed collections
 * therefore depends on each setting type keeping its eq and GetHashCode in agreement.
 */
namespace genrap.logic.intf.appliers
{
   using System.Text;
   
   public  class DoInsertPageNumberProcCmd : schema.runtime.datatypes.ImmObject
   {
      /// <summary>
      /// Private, so every instance is built through create or a set method, where the non-null
      /// checks run first; the constructor itself stores its arguments without checking them.
      /// </summary>
      private  DoInsertPageNumberProcCmd (genrap.logic.intf.types.PageNumberPlace headerOrFooter, genrap.logic.intf.types.PageNumberAlign pageAlign, genrap.logic.intf.types.FirstLastInsertPgNr firstLastPgNr)
      {
         this.headerOrFooter = headerOrFooter;
         this.pageAlign = pageAlign;
         this.firstLastPgNr = firstLastPgNr;
      }
      
      // Factory: 
      //   genrap.logic.intf.appliers.DoInsertPageNumberProcCmd(genrap.logic.intf.types.PageNumberPlace,genrap.logic.intf.
      //   types.PageNumberAlign,genrap.logic.intf.types.FirstLastInsertPgNr)
      public static DoInsertPageNumberProcCmd  create (genrap.logic.intf.types.PageNumberPlace headerOrFooter, genrap.logic.intf.types.PageNumberAlign pageAlign, genrap.logic.intf.types.FirstLastInsertPgNr firstLastPgNr)
      {
         // All three settings are required, and GetHashCode below calls GetHashCode on each field
         // with no null guard, so it relies on these checks.
         schema.runtime.err.SchemaException.ensure(headerOrFooter != null);
         schema.runtime.err.SchemaException.ensure(pageAlign != null);
         schema.runtime.err.SchemaException.ensure(firstLastPgNr != null);
         return new DoInsertPageNumberProcCmd(headerOrFooter, pageAlign, firstLastPgNr);
      }
      
      public virtual genrap.logic.intf.types.PageNumberPlace  getHeaderOrFooter ()
      {
         return headerOrFooter;
      }
      
      public virtual genrap.logic.intf.types.PageNumberAlign  getPageAlign ()
      {
         return pageAlign;
      }
      
      public virtual genrap.logic.intf.types.FirstLastInsertPgNr  getFirstLastPgNr ()
      {
         return firstLastPgNr;
      }
      
      /// <summary>
      /// Builds a new command from the given place and the current alignment and first/last choice;
      /// the new instance starts with an empty hash cache and computes its own hash.
      /// </summary>
      public virtual DoInsertPageNumberProcCmd  setHeaderOrFooter (genrap.logic.intf.types.PageNumberPlace headerOrFooter)
      {
         schema.runtime.err.SchemaException.ensure(headerOrFooter != null);
         return new DoInsertPageNumberProcCmd(headerOrFooter, pageAlign, firstLastPgNr);
      }
      
      public virtual DoInsertPageNumberProcCmd  setPageAlign (genrap.logic.intf.types.PageNumberAlign pageAlign)
      {
         schema.runtime.err.SchemaException.ensure(pageAlign != null);
         return new DoInsertPageNumberProcCmd(headerOrFooter, pageAlign, firstLastPgNr);
      }
      
      /// <summary>
      /// Like the other set methods, only the incoming value is checked; the carried-over settings
      /// were already checked when this instance was built.
      /// </summary>
      public virtual DoInsertPageNumberProcCmd  setFirstLastPgNr (genrap.logic.intf.types.FirstLastInsertPgNr firstLastPgNr)
      {
         schema.runtime.err.SchemaException.ensure(firstLastPgNr != null);
         return new DoInsertPageNumberProcCmd(headerOrFooter, pageAlign, firstLastPgNr);
      }
      
      public  override bool Equals (object obj)
      {
         // Any object that passes the is test, including a subclass instance, goes to eq; null and
         // objects of other types are unequal without a failing cast.
         return (obj is DoInsertPageNumberProcCmd) && eq((DoInsertPageNumberProcCmd) obj);
      }
      
      public virtual bool  eq (DoInsertPageNumberProcCmd obj)
      {
         if (obj == null)
         {
            return false;
         }
         // equal refs means value equality
         if (this == obj)
         {
            return true;
         }
         // Compares fields in declaration order and stops at the first mismatch.
         return eqHeaderOrFooter(this, obj) && eqPageAlign(this, obj) && eqFirstLastPgNr(this, obj);
      }
      
      private static bool  eqHeaderOrFooter (DoInsertPageNumberProcCmd o1, DoInsertPageNumberProcCmd o2)
      {
         genrap.logic.intf.types.PageNumberPlace v1 = o1.getHeaderOrFooter();
         genrap.logic.intf.types.PageNumberPlace v2 = o2.getHeaderOrFooter();
         // Two nulls count as equal and one null as unequal; because create rejects nulls, both
         // values are set here and the result comes from v1.eq(v2).
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqPageAlign (DoInsertPageNumberProcCmd o1, DoInsertPageNumberProcCmd o2)
      {
         genrap.logic.intf.types.PageNumberAlign v1 = o1.getPageAlign();
         genrap.logic.intf.types.PageNumberAlign v2 = o2.getPageAlign();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqFirstLastPgNr (DoInsertPageNumberProcCmd o1, DoInsertPageNumberProcCmd o2)
      {
         genrap.logic.intf.types.FirstLastInsertPgNr v1 = o1.getFirstLastPgNr();
         genrap.logic.intf.types.FirstLastInsertPgNr v2 = o2.getFirstLastPgNr();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      public override string  ToString ()
      {
         // Produces text such as {headerOrFooter=..., pageAlign=..., firstLastPgNr=...}, where
         // each part is that field's own ToString output.
         StringBuilder sb = new StringBuilder();
         sb.Append("{");
         sb.Append("headerOrFooter=");
         sb.Append(getHeaderOrFooter());
         sb.Append(", ");
         sb.Append("pageAlign=");
         sb.Append(getPageAlign());
         sb.Append(", ");
         sb.Append("firstLastPgNr=");
         sb.Append(getFirstLastPgNr());
         sb.Append("}");
         return sb.ToString();
      }
      
      public override int  GetHashCode ()
      {
         // Zero marks the hash as not yet computed. Each field hash is offset by its own constant
         // before being XORed into TYPE_HASH, so swapping equal hash codes between two fields
         // still changes the result.
         if (hash == 0)
         {
            // auto-generated GetHashCode for immutable datatype DoInsertPageNumberProcCmd
            int newHash = TYPE_HASH;

            // field 'headerOrFooter'
            newHash ^= headerOrFooter.GetHashCode() + 230874203;
            // field 'pageAlign'
            newHash ^= pageAlign.GetHashCode() + 1619655270;
            // field 'firstLastPgNr'
            newHash ^= firstLastPgNr.GetHashCode() + 1713399121;

            // A combined value of exactly 0 is replaced by TYPE_HASH (661510472), because a stored
            // 0 would look like "not computed" and force a recomputation on every call.
            hash = (newHash != 0 ? newHash : TYPE_HASH);


         }
         return hash;
      }
      
      private const int TYPE_HASH = 661510472;
      /// <summary>
      /// Cached hash, written by GetHashCode and never reset; this works because the readonly
      /// fields cannot change after construction.
      /// </summary>
      private int hash;
      private readonly genrap.logic.intf.types.PageNumberPlace headerOrFooter;
      private readonly genrap.logic.intf.types.PageNumberAlign pageAlign;
      private readonly genrap.logic.intf.types.FirstLastInsertPgNr firstLastPgNr;
   }
}
