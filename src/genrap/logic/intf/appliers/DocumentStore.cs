/*
 * Holds a ServerState and an ODDLValue as one immutable, non-null pair. create and the two set
 * methods check the incoming value before building a new instance, so no instance has a null
 * field. The set methods return fresh objects rather than changing the receiver. eq compares
 * serverState first and oddlValue second, and GetHashCode caches its combined hash in the hash
 * field.
 */
namespace genrap.logic.intf.appliers
{
   using System.Text;
   
   public  class DocumentStore : schema.runtime.datatypes.ImmObject
   {
      /// <summary>
      /// Private; stores both values unchecked, so the checks live only in create and the set
      /// methods.
      /// </summary>
      private  DocumentStore (ServerState serverState, ODDLValue oddlValue)
      {
         this.serverState = serverState;
         this.oddlValue = oddlValue;
      }
      
      // Factory: 
      //   genrap.logic.intf.appliers.DocumentStore(genrap.logic.intf.appliers.ServerState,genrap.logic.intf.appliers.ODD
      //   LValue)
      public static DocumentStore  create (ServerState serverState, ODDLValue oddlValue)
      {
         // Both values are required; GetHashCode dereferences both fields without a null guard.
         schema.runtime.err.SchemaException.ensure(serverState != null);
         schema.runtime.err.SchemaException.ensure(oddlValue != null);
         return new DocumentStore(serverState, oddlValue);
      }
      
      public virtual ServerState  getServerState ()
      {
         return serverState;
      }
      
      public virtual ODDLValue  getOddlValue ()
      {
         return oddlValue;
      }
      
      public virtual DocumentStore  setServerState (ServerState serverState)
      {
         schema.runtime.err.SchemaException.ensure(serverState != null);
         // The new instance keeps this instance's oddlValue; only serverState changes.
         return new DocumentStore(serverState, oddlValue);
      }
      
      public virtual DocumentStore  setOddlValue (ODDLValue oddlValue)
      {
         schema.runtime.err.SchemaException.ensure(oddlValue != null);
         return new DocumentStore(serverState, oddlValue);
      }
      
      public  override bool Equals (object obj)
      {
         return (obj is DocumentStore) && eq((DocumentStore) obj);
      }
      
      public virtual bool  eq (DocumentStore obj)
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
         // Stops after serverState when it differs, without comparing oddlValue.
         return eqServerState(this, obj) && eqOddlValue(this, obj);
      }
      
      private static bool  eqServerState (DocumentStore o1, DocumentStore o2)
      {
         ServerState v1 = o1.getServerState();
         ServerState v2 = o2.getServerState();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      private static bool  eqOddlValue (DocumentStore o1, DocumentStore o2)
      {
         ODDLValue v1 = o1.getOddlValue();
         ODDLValue v2 = o2.getOddlValue();
         return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
      }
      
      public override string  ToString ()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("{");
         sb.Append("serverState=");
         sb.Append(getServerState());
         sb.Append(", ");
         sb.Append("oddlValue=");
         sb.Append(getOddlValue());
         sb.Append("}");
         return sb.ToString();
      }
      
      public override int  GetHashCode ()
      {
         // Lazily XORs TYPE_HASH with each field hash plus that field's own constant, then stores
         // the result so later calls skip the field hashing.
         if (hash == 0)
         {
            // auto-generated GetHashCode for immutable datatype DocumentStore
            int newHash = TYPE_HASH;

            // field 'serverState'
            newHash ^= serverState.GetHashCode() + -1273315394;
            // field 'oddlValue'
            newHash ^= oddlValue.GetHashCode() + 1917536004;

            // A result of exactly 0 becomes TYPE_HASH (-1921523610), because 0 in hash means "not
            // computed yet".
            hash = (newHash != 0 ? newHash : TYPE_HASH);


         }
         return hash;
      }
      
      private const int TYPE_HASH = -1921523610;
      /// <summary>
      /// Cached hash, never reset; the readonly fields keep it valid for the instance's lifetime.
      /// </summary>
      private int hash;
      private readonly ServerState serverState;
      private readonly ODDLValue oddlValue;
   }
}
