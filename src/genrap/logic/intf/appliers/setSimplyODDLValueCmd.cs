/*
 * Immutable command that carries an ODDLValue plus a checkChangedUfn flag. create and the two
 * setters are the only ways to build an instance, because the constructor is private. Each of them
 * checks value against null through SchemaException.ensure, while the flag accepts any bool. Each
 * setter copies the untouched field into a new object and leaves the receiver as it was. eq
 * compares value with ODDLValue.eq and the flag with ==, and GetHashCode folds both fields into a
 * lazily cached int.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
   // Immutable data object.
   /// <summary>
   /// SetSimplyODDLValueCmd = struct {
   ///    value: ODDLValue,
   ///    checkChangedUfn: boolean
   /// }
   /// </summary>
   public class SetSimplyODDLValueCmd : ImmObject {
      /// <summary>
      /// Non-null for any instance reached through create or setValue, which GetHashCode depends
      /// on.
      /// </summary>
      private readonly ODDLValue value;
      private readonly bool checkChangedUfn;
      
      private SetSimplyODDLValueCmd(ODDLValue value, bool checkChangedUfn) {
         this.value = value;
         this.checkChangedUfn = checkChangedUfn;
      }
      
      public static SetSimplyODDLValueCmd create(ODDLValue value, bool checkChangedUfn) {
         SchemaException.ensure(value != null);
         SchemaException.ensure(true);
         
         return new SetSimplyODDLValueCmd(value, checkChangedUfn);
      }
      
      public virtual ODDLValue getValue() {
         return this.value;
      }
      
      public virtual bool getCheckChangedUfn() {
         return this.checkChangedUfn;
      }
      
      /// <summary>
      /// Returns a copy that differs only in value; checkChangedUfn is carried over from this
      /// instance.
      /// </summary>
      public virtual SetSimplyODDLValueCmd setValue(ODDLValue value) {
         SchemaException.ensure(value != null);
         
         return new SetSimplyODDLValueCmd(value, this.checkChangedUfn);
      }
      
      public virtual SetSimplyODDLValueCmd setCheckChangedUfn(bool checkChangedUfn) {
         SchemaException.ensure(true);
         
         return new SetSimplyODDLValueCmd(this.value, checkChangedUfn);
      }
      
      public override bool Equals(object obj) {   
         return  obj is SetSimplyODDLValueCmd && this.eq( (SetSimplyODDLValueCmd) obj);
      }
      
      /// <summary>
      /// The reference check short-circuits the field comparisons; otherwise value is compared
      /// through ODDLValue.eq, not by reference, and the flag must match too.
      /// </summary>
      public virtual bool eq(SetSimplyODDLValueCmd obj) {
         if (obj == null) return false;
         if ((object)this == (object)obj) return true;
         return SetSimplyODDLValueCmd.eqValue(this, obj) && SetSimplyODDLValueCmd.eqCheckChangedUfn(this, obj);
      }
      
      private static bool eqValue(SetSimplyODDLValueCmd o1, SetSimplyODDLValueCmd o2) {
         ODDLValue v1 = o1.getValue();
         ODDLValue v2 = o2.getValue();
         return v1 == null? v2 == null
              : v2 == null? false
              : v1.eq(v2); 
      }
      
      private static bool eqCheckChangedUfn(SetSimplyODDLValueCmd o1, SetSimplyODDLValueCmd o2) {
         bool v1 = o1.getCheckChangedUfn();
         bool v2 = o2.getCheckChangedUfn();
         return v1 == v2; 
      }
      
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         // Produces text of the form {value=<value>, checkChangedUfn=<flag>}, where the value part
         // is the ODDLValue's own string form.
         buf.append("value=");  buf.append((object)this.getValue());  buf.append(", ");
         buf.append("checkChangedUfn=");  buf.append(this.getCheckChangedUfn());
         buf.append("}");
         return buf.ToString();
      }
      
      /// <summary>
      /// Zero marks "not computed yet"; the cache is filled on the first GetHashCode call and
      /// reused afterwards.
      /// </summary>
      private int hash = 0;
      private const int TYPE_HASH = 1600654062;
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            hash ^= this.value.GetHashCode() + -1593319903;
            // The two flag contributions are bitwise complements (~1348680574 == -1348680575), so
            // toggling the flag flips every bit of the hash for the same value.
            hash ^= ! this.checkChangedUfn ? 1348680574 : -1348680575;
            // Keeps zero reserved as the "not computed" marker so a real hash of zero does not
            // cause recomputation on every call.
            hash = hash != 0 ? hash : TYPE_HASH;
            this.hash = hash;
         }
         return this.hash;
      }
      
      public new virtual object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
