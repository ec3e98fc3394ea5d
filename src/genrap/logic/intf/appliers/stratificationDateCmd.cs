/*
 * Wraps a single StratificationDate in an immutable command. create and setStrat check the value
 * against null through SchemaException.ensure, and the constructor is private. Equality defers to
 * StratificationDate.eq and requires the other object to be a StratificationDateCmd, so it never
 * equals a StratificationCmd. The hash is computed once from the wrapped value and then cached.
 */
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
   // Immutable data object.
   /// <summary>
   /// StratificationDateCmd = struct {
   ///    strat: StratificationDate
   /// }
   /// </summary>
   public class StratificationDateCmd : ImmObject {
      /// <summary>
      /// Non-null for any instance, which GetHashCode depends on.
      /// </summary>
      private readonly StratificationDate strat;
      
      private StratificationDateCmd(StratificationDate strat) {
         this.strat = strat;
      }
      
      public static StratificationDateCmd create(StratificationDate strat) {
         SchemaException.ensure(strat != null);
         
         return new StratificationDateCmd(strat);
      }
      
      public virtual StratificationDate getStrat() {
         return this.strat;
      }
      
      /// <summary>
      /// Returns a new command built from the argument alone, leaving this instance unchanged.
      /// </summary>
      public virtual StratificationDateCmd setStrat(StratificationDate strat) {
         SchemaException.ensure(strat != null);
         
         return new StratificationDateCmd(strat);
      }
      
      public override bool Equals(object obj) {   
         return  obj is StratificationDateCmd && this.eq( (StratificationDateCmd) obj);
      }
      
      public virtual bool eq(StratificationDateCmd obj) {
         if (obj == null) return false;
         if ((object)this == (object)obj) return true;
         return StratificationDateCmd.eqStrat(this, obj);
      }
      
      /// <summary>
      /// Either side may be null in principle, but create keeps both non-null, so
      /// StratificationDate.eq makes the decision.
      /// </summary>
      private static bool eqStrat(StratificationDateCmd o1, StratificationDateCmd o2) {
         StratificationDate v1 = o1.getStrat();
         StratificationDate v2 = o2.getStrat();
         return v1 == null? v2 == null
              : v2 == null? false
              : v1.eq(v2); 
      }
      
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("strat=");  buf.append((object)this.getStrat());
         buf.append("}");
         return buf.ToString();
      }
      
      private int hash = 0;
      /// <summary>
      /// This value differs from StratificationCmd's TYPE_HASH even though the field offset below
      /// is the same, so the two command types hash differently when their wrapped values have
      /// equal hashes.
      /// </summary>
      private const int TYPE_HASH = 363591794;
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            hash ^= this.strat.GetHashCode() + -1595519276;
            // Keeps zero reserved as the "not computed" marker for the cache.
            hash = hash != 0 ? hash : TYPE_HASH;
            this.hash = hash;
         }
         return this.hash;
      }
      
      /// <summary>
      /// Public shallow copy that shares the wrapped StratificationDate and copies the cached hash.
      /// </summary>
      public new virtual object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
