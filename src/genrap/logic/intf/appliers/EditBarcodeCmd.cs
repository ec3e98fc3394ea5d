/*
 * Wraps a single BarcodeDesc as an immutable command value, so the command's equality, hashing and
 * text output follow those of the barcode description it carries. create and setBarcode both
 * require a non-null barcode and always build a new instance.
 */
namespace genrap.logic.intf.appliers
{
   using System.Text;
   
   public  class EditBarcodeCmd : schema.runtime.datatypes.ImmObject
   {
      private  EditBarcodeCmd (genrap.reportschema.document.BarcodeDesc barcode)
      {
         this.barcode = barcode;
      }
      
      // Factory: 
      //   genrap.logic.intf.appliers.EditBarcodeCmd(genrap.reportschema.document.BarcodeDesc)
      public static EditBarcodeCmd  create (genrap.reportschema.document.BarcodeDesc barcode)
      {
         // Required non-null; GetHashCode calls barcode.GetHashCode with no null guard.
         schema.runtime.err.SchemaException.ensure(barcode != null);
         return new EditBarcodeCmd(barcode);
      }
      
      public virtual genrap.reportschema.document.BarcodeDesc  getBarcode ()
      {
         return barcode;
      }
      
      public virtual EditBarcodeCmd  setBarcode (genrap.reportschema.document.BarcodeDesc barcode)
      {
         schema.runtime.err.SchemaException.ensure(barcode != null);

         // Nothing else is carried over because the barcode is the only field; the new instance
         // starts with an empty hash cache.
         return new EditBarcodeCmd(barcode);
      }
      
      public  override bool Equals (object obj)
      {
         return (obj is EditBarcodeCmd) && eq((EditBarcodeCmd) obj);
      }
      
      public virtual bool  eq (EditBarcodeCmd obj)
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
         // With one field, equality of two distinct commands comes down to BarcodeDesc.eq.
         return eqBarcode(this, obj);
      }
      
      private static bool  eqBarcode (EditBarcodeCmd o1, EditBarcodeCmd o2)
      {
         genrap.reportschema.document.BarcodeDesc v1 = o1.getBarcode();
         genrap.reportschema.document.BarcodeDesc v2 = o2.getBarcode();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      public override string  ToString ()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("{");
         sb.Append("barcode=");
         sb.Append(getBarcode());
         sb.Append("}");
         return sb.ToString();
      }
      
      public override int  GetHashCode ()
      {
         // Zero means "not computed". The result is TYPE_HASH XOR (barcode hash + 1557711152), and
         // a result of 0 is stored as TYPE_HASH (1320804964) instead.
         if (hash == 0)
         {
            // auto-generated GetHashCode for immutable datatype EditBarcodeCmd
            int newHash = TYPE_HASH;

            // field 'barcode'
            newHash ^= barcode.GetHashCode() + 1557711152;

            hash = (newHash != 0 ? newHash : TYPE_HASH);


         }
         return hash;
      }
      
      private const int TYPE_HASH = 1320804964;
      /// <summary>
      /// Cached hash; stays valid because barcode is readonly.
      /// </summary>
      private int hash;
      private readonly genrap.reportschema.document.BarcodeDesc barcode;
   }
}
