/*
 * Immutable command holding an optional FSPath, and the only command here whose field may be null.
 * create and setPath accept null without any check, which is why the getter is named tryGetPath
 * and why eqPath and GetHashCode both branch on null. Two instances with null paths compare equal
 * and produce the same hash.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
   // Immutable data object.
   /// <summary>
   /// SetUfnFilePathCmd = struct {
   ///    path: FSPath?
   /// }
   /// </summary>
   public class SetUfnFilePathCmd : ImmObject {
      /// <summary>
      /// May be null, and a null path is a valid state for this command.
      /// </summary>
      private readonly FSPath path;
      
      private SetUfnFilePathCmd(FSPath path) {
         this.path = path;
      }
      
      public static SetUfnFilePathCmd create(FSPath pathOrNull) {
         return new SetUfnFilePathCmd(pathOrNull);
      }
      
      public virtual FSPath tryGetPath() {
         return this.path;
      }
      
      /// <summary>
      /// Builds a fresh command from the argument alone, so it is equivalent to create(pathOrNull).
      /// </summary>
      public virtual SetUfnFilePathCmd setPath(FSPath pathOrNull) {
         return new SetUfnFilePathCmd(pathOrNull);
      }
      
      public override bool Equals(object obj) {   
         return  obj is SetUfnFilePathCmd && this.eq( (SetUfnFilePathCmd) obj);
      }
      
      public virtual bool eq(SetUfnFilePathCmd obj) {
         if (obj == null) return false;
         if ((object)this == (object)obj) return true;
         return SetUfnFilePathCmd.eqPath(this, obj);
      }
      
      /// <summary>
      /// Null equals null, null against a non-null path is false, and two non-null paths are
      /// compared through FSPath.eq.
      /// </summary>
      private static bool eqPath(SetUfnFilePathCmd o1, SetUfnFilePathCmd o2) {
         FSPath v1 = o1.tryGetPath();
         FSPath v2 = o2.tryGetPath();
         return v1 == null? v2 == null
              : v2 == null? false
              : v1.eq(v2); 
      }
      
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         // StringBuffer's object append writes "null" for a missing path, giving {path=null}.
         buf.append("path=");  buf.append((object)this.tryGetPath());
         buf.append("}");
         return buf.ToString();
      }
      
      private int hash = 0;
      private const int TYPE_HASH = -677208482;
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            // A null path contributes only the bare offset, so every null-path instance hashes to
            // TYPE_HASH ^ -605765259.
            hash ^= this.path != null ? this.path.GetHashCode() + -605765259 : -605765259;
            // Keeps zero reserved as the "not computed" marker for the cache.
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
