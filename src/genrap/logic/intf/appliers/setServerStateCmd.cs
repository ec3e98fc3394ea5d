/*
 * Wraps one ServerState in an immutable value object that serves as a command to set the server
 * state. The constructor is private, so instances come only from create or setState. Both pass the
 * state through SchemaException.ensure against null, and setState returns a new object instead of
 * changing this one. Equality, hashing and ToString each work on the single state field.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
   // Immutable data object.
   /// <summary>
   /// SetServerStateCmd = struct {
   ///    state: ServerState
   /// }
   /// </summary>
   public class SetServerStateCmd : ImmObject {
      /// <summary>
      /// Non-null for every instance built through create or setState; GetHashCode calls
      /// state.GetHashCode without a null test and relies on this.
      /// </summary>
      private readonly ServerState state;
      
      private SetServerStateCmd(ServerState state) {
         this.state = state;
      }
      
      public static SetServerStateCmd create(ServerState state) {
         SchemaException.ensure(state != null);
         
         return new SetServerStateCmd(state);
      }
      
      public virtual ServerState getState() {
         return this.state;
      }
      
      /// <summary>
      /// Ignores the current state entirely and builds a fresh command, so it is equivalent to
      /// create(state).
      /// </summary>
      public virtual SetServerStateCmd setState(ServerState state) {
         SchemaException.ensure(state != null);
         
         return new SetServerStateCmd(state);
      }
      
      public override bool Equals(object obj) {   
         return  obj is SetServerStateCmd && this.eq( (SetServerStateCmd) obj);
      }
      
      public virtual bool eq(SetServerStateCmd obj) {
         if (obj == null) return false;
         if ((object)this == (object)obj) return true;
         return SetServerStateCmd.eqState(this, obj);
      }
      
      private static bool eqState(SetServerStateCmd o1, SetServerStateCmd o2) {
         ServerState v1 = o1.getState();
         ServerState v2 = o2.getState();
         return v1 == null? v2 == null
              : v2 == null? false
              : v1.eq(v2); 
      }
      
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("state=");  buf.append((object)this.getState());
         buf.append("}");
         return buf.ToString();
      }
      
      /// <summary>
      /// Lazily cached hash where zero means not yet computed, which is why a computed zero is
      /// replaced by TYPE_HASH below.
      /// </summary>
      private int hash = 0;
      private const int TYPE_HASH = -99957714;
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            hash ^= this.state.GetHashCode() + -1595535039;
            hash = hash != 0 ? hash : TYPE_HASH;
            this.hash = hash;
         }
         return this.hash;
      }
      
      /// <summary>
      /// Hides the protected Object.MemberwiseClone with a public one; the shallow copy shares the
      /// same state reference and carries over the cached hash.
      /// </summary>
      public new virtual object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
