/*
 * Bundles six parts, DocumentOption, LogicDoc, UFSCompState, CondSelComp, OutlineCompState and
 * DocumentActionsEnabled, into one immutable value. create checks that every part is non-null.
 * Each set method returns a new DocumentDoc with one part replaced, so changing any part means
 * building a new whole while the old value stays intact for comparison. Equality walks the six
 * parts in a fixed order through their eq methods, and GetHashCode folds their hashes into a
 * cached value. Adding a part means changing the constructor, create, every set method, eq,
 * ToString and GetHashCode together, because each one lists the parts by hand.
 */
namespace genrap.logic.intf.appliers
{
   using System.Text;
   
   public  class DocumentDoc : schema.runtime.datatypes.ImmObject
   {
      /// <summary>
      /// Private; stores the parts as given without checks, so the checks live only in create and
      /// the set methods that call it.
      /// </summary>
      private  DocumentDoc (DocumentOption document, LogicDoc logic, UFSCompState ufsComp, CondSelComp condSel, OutlineCompState outline, DocumentActionsEnabled actionsEnabled)
      {
         this.document = document;
         this.logic = logic;
         this.ufsComp = ufsComp;
         this.condSel = condSel;
         this.outline = outline;
         this.actionsEnabled = actionsEnabled;
      }
      
      // Factory: 
      //   genrap.logic.intf.appliers.DocumentDoc(genrap.logic.intf.appliers.DocumentOption,genrap.logic.intf.appliers.LogicDoc,
      //   genrap.logic.intf.appliers.UFSCompState,genrap.logic.intf.appliers.CondSelComp,genrap.logic.intf.appliers.OutlineC
      //   ompState,genrap.logic.intf.appliers.DocumentActionsEnabled)
      public static DocumentDoc  create (DocumentOption document, LogicDoc logic, UFSCompState ufsComp, CondSelComp condSel, OutlineCompState outline, DocumentActionsEnabled actionsEnabled)
      {
         // Every part is required, unlike the Document inside DocumentOption, which may be null.
         // GetHashCode below calls GetHashCode on each part with no null guard.
         schema.runtime.err.SchemaException.ensure(document != null);
         schema.runtime.err.SchemaException.ensure(logic != null);
         schema.runtime.err.SchemaException.ensure(ufsComp != null);
         schema.runtime.err.SchemaException.ensure(condSel != null);
         schema.runtime.err.SchemaException.ensure(outline != null);
         schema.runtime.err.SchemaException.ensure(actionsEnabled != null);

         return new DocumentDoc(document, logic, ufsComp, condSel, outline, actionsEnabled);
      }
      
      public virtual DocumentOption  getDocument ()
      {
         return document;
      }
      
      public virtual LogicDoc  getLogic ()
      {
         return this.logic;
      }
      
      public virtual UFSCompState  getUfsComp ()
      {
         return ufsComp;
      }
      
      public virtual CondSelComp  getCondSel ()
      {
         return condSel;
      }
      
      public virtual OutlineCompState  getOutline ()
      {
         return outline;
      }
      
      public virtual DocumentActionsEnabled  getActionsEnabled ()
      {
         return actionsEnabled;
      }
      
      /// <summary>
      /// Returns a new value with the document option replaced and the other five parts carried
      /// over from this one; the receiver is left unchanged.
      /// </summary>
      public virtual DocumentDoc  setDocument (DocumentOption document)
      {
         schema.runtime.err.SchemaException.ensure(document != null);

         return new DocumentDoc(document, this.logic, ufsComp, condSel, outline, actionsEnabled);
      }
      
      public virtual DocumentDoc  setLogic (LogicDoc logic)
      {
         schema.runtime.err.SchemaException.ensure(logic != null);

         return new DocumentDoc(document, logic, ufsComp, condSel, outline, actionsEnabled);
      }
      
      public virtual DocumentDoc  setUfsComp (UFSCompState ufsComp)
      {
         schema.runtime.err.SchemaException.ensure(ufsComp != null);

         return new DocumentDoc(document, this.logic, ufsComp, condSel, outline, actionsEnabled);
      }
      
      public virtual DocumentDoc  setCondSel (CondSelComp condSel)
      {
         schema.runtime.err.SchemaException.ensure(condSel != null);

         return new DocumentDoc(document, this.logic, ufsComp, condSel, outline, actionsEnabled);
      }
      
      public virtual DocumentDoc  setOutline (OutlineCompState outline)
      {
         schema.runtime.err.SchemaException.ensure(outline != null);

         return new DocumentDoc(document, this.logic, ufsComp, condSel, outline, actionsEnabled);
      }
      
      /// <summary>
      /// As in every set method here, only the new part is checked; the carried-over parts passed
      /// the checks when this instance was created.
      /// </summary>
      public virtual DocumentDoc  setActionsEnabled (DocumentActionsEnabled actionsEnabled)
      {
         schema.runtime.err.SchemaException.ensure(actionsEnabled != null);

         return new DocumentDoc(document, this.logic, ufsComp, condSel, outline, actionsEnabled);
      }
      
      public  override bool Equals (object obj)
      {
         // The is test makes null and objects of other types unequal without a failing cast;
         // matching objects go to eq.
         return (obj is DocumentDoc) && eq((DocumentDoc) obj);
      }
      
      public virtual bool  eq (DocumentDoc obj)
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
         // Compares the parts in constructor order and stops at the first mismatch, so two values
         // with equal content run all six part comparisons.
         return eqDocument(this, obj) && eqLogic(this, obj) && eqUfsComp(this, obj) && eqCondSel(this, obj) && 
            eqOutline(this, obj) && eqActionsEnabled(this, obj);
      }
      
      private static bool  eqDocument (DocumentDoc o1, DocumentDoc o2)
      {
         DocumentOption v1 = o1.getDocument();
         DocumentOption v2 = o2.getDocument();
         // The null branches handle both-null and one-null. Because create forbids nulls, both
         // values are set here and the answer comes from v1.eq(v2).
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqLogic (DocumentDoc o1, DocumentDoc o2)
      {
         LogicDoc v1 = o1.getLogic();
         LogicDoc v2 = o2.getLogic();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqUfsComp (DocumentDoc o1, DocumentDoc o2)
      {
         UFSCompState v1 = o1.getUfsComp();
         UFSCompState v2 = o2.getUfsComp();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqCondSel (DocumentDoc o1, DocumentDoc o2)
      {
         CondSelComp v1 = o1.getCondSel();
         CondSelComp v2 = o2.getCondSel();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqOutline (DocumentDoc o1, DocumentDoc o2)
      {
         OutlineCompState v1 = o1.getOutline();
         OutlineCompState v2 = o2.getOutline();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqActionsEnabled (DocumentDoc o1, DocumentDoc o2)
      {
         DocumentActionsEnabled v1 = o1.getActionsEnabled();
         DocumentActionsEnabled v2 = o2.getActionsEnabled();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      public override string  ToString ()
      {
         // Lists the six parts in constructor order, for example {document=..., logic=..., ...,
         // actionsEnabled=...}; nested values contribute their own ToString text.
         StringBuilder sb = new StringBuilder();
         sb.Append("{");
         sb.Append("document=");
         sb.Append(getDocument());
         sb.Append(", ");
         sb.Append("logic=");
         sb.Append(getLogic());
         sb.Append(", ");
         sb.Append("ufsComp=");
         sb.Append(getUfsComp());
         sb.Append(", ");
         sb.Append("condSel=");
         sb.Append(getCondSel());
         sb.Append(", ");
         sb.Append("outline=");
         sb.Append(getOutline());
         sb.Append(", ");
         sb.Append("actionsEnabled=");
         sb.Append(getActionsEnabled());
         sb.Append("}");
         return sb.ToString();
      }
      
      public override int  GetHashCode ()
      {
         // Computed lazily on the first call and then cached. Each part's hash plus its own
         // constant is XORed into TYPE_HASH. Two values that are equal under eq hash alike only if
         // each part's GetHashCode agrees with that part's eq.
         if (hash == 0)
         {
            // auto-generated GetHashCode for immutable datatype DocumentDoc
            int newHash = TYPE_HASH;

            // field 'document'
            newHash ^= document.GetHashCode() + -637663637;
            // field 'logic'
            newHash ^= logic.GetHashCode() + -1602143218;
            // field 'ufsComp'
            newHash ^= ufsComp.GetHashCode() + 1383528161;
            // field 'condSel'
            newHash ^= condSel.GetHashCode() + -1452635512;
            // field 'outline'
            newHash ^= outline.GetHashCode() + 785049842;
            // field 'actionsEnabled'
            newHash ^= actionsEnabled.GetHashCode() + 1254632660;

            // Zero is reserved for "not computed yet", so a combined result of 0 becomes TYPE_HASH
            // (-2120447491) and the cached value is reused on later calls.
            hash = (newHash != 0 ? newHash : TYPE_HASH);


         }
         return hash;
      }
      
      private const int TYPE_HASH = -2120447491;
      /// <summary>
      /// Cache for GetHashCode; stays valid because all six part fields are readonly.
      /// </summary>
      private int hash;
      private readonly DocumentOption document;
      private readonly LogicDoc logic;
      private readonly UFSCompState ufsComp;
      private readonly CondSelComp condSel;
      private readonly OutlineCompState outline;
      private readonly DocumentActionsEnabled actionsEnabled;
   }
}
