/*
 * Pairs a DocumentStore and an UfnDocument with an optional Document in one immutable value. The
 * store and ufn must be non-null. The document, unlike the other two fields, may be null; it is
 * read through tryGetDocument and set through setDocument, which has no check. Equality and
 * hashing treat a missing document as a state of its own, so two options that differ only in
 * whether a document is present are unequal.
 */
namespace genrap.logic.intf.appliers
{
   using System.Text;
   
   public  class DocumentOption : schema.runtime.datatypes.ImmObject
   {
      private  DocumentOption (DocumentStore store, UfnDocument ufn, Document document)
      {
         this.store = store;
         this.ufn = ufn;
         this.document = document;
      }
      
      // Factory: 
      //   genrap.logic.intf.appliers.DocumentOption(genrap.logic.intf.appliers.DocumentStore,genrap.logic.intf.appliers.UfnD
      //   ocument,genrap.reportschema.document.Document)
      public static DocumentOption  create (DocumentStore store, UfnDocument ufn, Document documentOrNull)
      {
         // documentOrNull is passed through unchecked, so an option without a document is a valid
         // state; only the store and ufn are required.
         schema.runtime.err.SchemaException.ensure(store != null);
         schema.runtime.err.SchemaException.ensure(ufn != null);
         return new DocumentOption(store, ufn, documentOrNull);
      }
      
      public virtual DocumentStore  getStore ()
      {
         return store;
      }
      
      public virtual UfnDocument  getUfn ()
      {
         return this.ufn;
      }
      
      /// <summary>
      /// May return null when no document is set, so callers must test the result before using it.
      /// </summary>
      public virtual Document  tryGetDocument ()
      {
         return document;
      }
      
      public virtual DocumentOption  setStore (DocumentStore store)
      {
         schema.runtime.err.SchemaException.ensure(store != null);
         return new DocumentOption(store, this.ufn, document);
      }
      
      public virtual DocumentOption  setUfn (UfnDocument ufn)
      {
         schema.runtime.err.SchemaException.ensure(ufn != null);
         return new DocumentOption(store, ufn, document);
      }
      
      /// <summary>
      /// The only set method without a guard, so passing null clears the document; the store and
      /// ufn carry over unchanged.
      /// </summary>
      public virtual DocumentOption  setDocument (Document documentOrNull)
      {
         return new DocumentOption(store, this.ufn, documentOrNull);
      }
      
      public  override bool Equals (object obj)
      {
         return (obj is DocumentOption) && eq((DocumentOption) obj);
      }
      
      public virtual bool  eq (DocumentOption obj)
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
         return eqStore(this, obj) && eqUfn(this, obj) && eqDocument(this, obj);
      }
      
      private static bool  eqStore (DocumentOption o1, DocumentOption o2)
      {
         DocumentStore v1 = o1.getStore();
         DocumentStore v2 = o2.getStore();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqUfn (DocumentOption o1, DocumentOption o2)
      {
         UfnDocument v1 = o1.getUfn();
         UfnDocument v2 = o2.getUfn();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqDocument (DocumentOption o1, DocumentOption o2)
      {
         Document v1 = o1.tryGetDocument();
         Document v2 = o2.tryGetDocument();
         // Two options with no document are equal on this field, and an option with a document
         // never equals one without a document.
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      public override string  ToString ()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("{");
         sb.Append("store=");
         sb.Append(getStore());
         sb.Append(", ");
         sb.Append("ufn=");
         sb.Append(getUfn());
         sb.Append(", ");
         sb.Append("document=");
         // StringBuilder.Append with a null object appends nothing, so a missing document prints
         // as "document=}".
         sb.Append(tryGetDocument());
         sb.Append("}");
         return sb.ToString();
      }
      
      public override int  GetHashCode ()
      {
         // A null document contributes only -637663637, while a present one contributes its hash
         // plus the same constant. A document whose GetHashCode is 0 therefore hashes like no
         // document at all, and eq still tells the two apart.
         if (hash == 0)
         {
            // auto-generated GetHashCode for immutable datatype DocumentOption
            int newHash = TYPE_HASH;

            // field 'store'
            newHash ^= store.GetHashCode() + -1595521647;
            // field 'ufn'
            newHash ^= ufn.GetHashCode() + 1227390125;
            // field 'document'
            newHash ^= (document != null ? document.GetHashCode() + -637663637 : -637663637);

            // A combined 0 is replaced by TYPE_HASH (444240272) so that the cached value never
            // reads as "not computed".
            hash = (newHash != 0 ? newHash : TYPE_HASH);


         }
         return hash;
      }
      
      private const int TYPE_HASH = 444240272;
      private int hash;
      private readonly DocumentStore store;
      private readonly UfnDocument ufn;
      private readonly Document document;
   }
}
