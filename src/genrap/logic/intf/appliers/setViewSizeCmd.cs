/*
 * Immutable w and h int pair used as a view-size command. No value is range-checked, so any int,
 * including zero or negative, is kept. setW and setH copy the other dimension into a new object.
 * eq compares both ints directly, ToString prints them in the form {w=<w>, h=<h>}, and GetHashCode
 * caches a mix of both fields.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
   // Immutable data object.
   /// <summary>
   /// SetViewSizeCmd = struct {
   ///    w: int,
   ///    h: int
   /// }
   /// </summary>
   public class SetViewSizeCmd : ImmObject {
      /// <summary>
      /// Accepts any int; nothing here enforces a minimum or maximum size.
      /// </summary>
      private readonly int w;
      private readonly int h;
      
      private SetViewSizeCmd(int w, int h) {
         this.w = w;
         this.h = h;
      }
      
      public static SetViewSizeCmd create(int w, int h) {
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         
         return new SetViewSizeCmd(w, h);
      }
      
      public virtual int getW() {
         return this.w;
      }
      
      public virtual int getH() {
         return this.h;
      }
      
      /// <summary>
      /// Returns a new command with w replaced and h kept, leaving the receiver untouched.
      /// </summary>
      public virtual SetViewSizeCmd setW(int w) {
         SchemaException.ensure(true);
         
         return new SetViewSizeCmd(w, this.h);
      }
      
      public virtual SetViewSizeCmd setH(int h) {
         SchemaException.ensure(true);
         
         return new SetViewSizeCmd(this.w, h);
      }
      
      public override bool Equals(object obj) {   
         return  obj is SetViewSizeCmd && this.eq( (SetViewSizeCmd) obj);
      }
      
      public virtual bool eq(SetViewSizeCmd obj) {
         if (obj == null) return false;
         if ((object)this == (object)obj) return true;
         // The reference check and the && chain avoid comparing h once w already differs.
         return SetViewSizeCmd.eqW(this, obj) && SetViewSizeCmd.eqH(this, obj);
      }
      
      private static bool eqW(SetViewSizeCmd o1, SetViewSizeCmd o2) {
         int v1 = o1.getW();
         int v2 = o2.getW();
         return v1 == v2; 
      }
      
      private static bool eqH(SetViewSizeCmd o1, SetViewSizeCmd o2) {
         int v1 = o1.getH();
         int v2 = o2.getH();
         return v1 == v2; 
      }
      
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("w=");  buf.append(this.getW());  buf.append(", ");
         buf.append("h=");  buf.append(this.getH());
         buf.append("}");
         return buf.ToString();
      }
      
      /// <summary>
      /// Cached hash; zero stands for "not yet computed".
      /// </summary>
      private int hash = 0;
      private const int TYPE_HASH = -1318048398;
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            // Each dimension is offset by its own constant before the XOR, so swapping w and h
            // usually changes the hash; a plain XOR of both would not notice the swap.
            hash ^= this.w + -874699481;
            hash ^= this.h + -874699496;
            // Maps a computed zero to TYPE_HASH so the cache is never left looking empty after a
            // call.
            hash = hash != 0 ? hash : TYPE_HASH;
            this.hash = hash;
         }
         return this.hash;
      }
      
      /// <summary>
      /// Public shallow copy that also carries over the cached hash, which stays valid because w
      /// and h cannot change.
      /// </summary>
      public new virtual object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
