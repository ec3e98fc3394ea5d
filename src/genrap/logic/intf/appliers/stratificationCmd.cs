/*
 * Wraps a single Stratification in an immutable command. create and setStrat both check the value
 * against null through SchemaException.ensure, and the private constructor leaves no other way to
 * build an instance. Equality defers to Stratification.eq, and the hash is computed once from the
 * wrapped value and then cached.
 */
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
   // Immutable data object.
   /// <summary>
   /// StratificationCmd = struct {
   ///    strat: Stratification
   /// }
   /// </summary>
   public class StratificationCmd : ImmObject {
      /// <summary>
      /// Non-null for any instance, which GetHashCode relies on when it calls strat.GetHashCode
      /// without a check.
      /// </summary>
      private readonly Stratification strat;
      
      private StratificationCmd(Stratification strat) {
         this.strat = strat;
      }
      
      public static StratificationCmd create(Stratification strat) {
         SchemaException.ensure(strat != null);
         
         return new StratificationCmd(strat);
      }
      
      public virtual Stratification getStrat() {
         return this.strat;
      }
      
      /// <summary>
      /// Ignores the current value and builds a fresh command, so it is equivalent to
      /// create(strat).
      /// </summary>
      public virtual StratificationCmd setStrat(Stratification strat) {
         SchemaException.ensure(strat != null);
         
         return new StratificationCmd(strat);
      }
      
      public override bool Equals(object obj) {   
         return  obj is StratificationCmd && this.eq( (StratificationCmd) obj);
      }
      
      public virtual bool eq(StratificationCmd obj) {
         if (obj == null) return false;
         if ((object)this == (object)obj) return true;
         return StratificationCmd.eqStrat(this, obj);
      }
      
      /// <summary>
      /// The null branches cover either side, but with the create invariant both values are
      /// non-null and Stratification.eq decides.
      /// </summary>
      private static bool eqStrat(StratificationCmd o1, StratificationCmd o2) {
         Stratification v1 = o1.getStrat();
         Stratification v2 = o2.getStrat();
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
      private const int TYPE_HASH = 452753920;
      public override int GetHashCode() {
         // Computed on the first call only; zero in the cache means "not yet computed".
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            hash ^= this.strat.GetHashCode() + -1595519276;
            // A computed zero is replaced by TYPE_HASH so it is not mistaken for an empty cache.
            hash = hash != 0 ? hash : TYPE_HASH;
            this.hash = hash;
         }
         return this.hash;
      }
      
      /// <summary>
      /// Public shallow copy that shares the same Stratification and its cached hash.
      /// </summary>
      public new virtual object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
