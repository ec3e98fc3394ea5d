/*
 * Immutable pair of int width and height used as a view-size command. Neither create nor the
 * setters range-check either value, so zero or negative sizes are stored exactly as given.
 * setWidth and setHeight each return a new object with one dimension replaced. Equality is a plain
 * int comparison of both fields, and hashing mixes them with additive offsets into a lazily cached
 * int.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
   // Immutable data object.
   /// <summary>
   /// SetViewSizeAppCmd = struct {
   ///    width: int,
   ///    height: int
   /// }
   /// </summary>
   public class SetViewSizeAppCmd : ImmObject {
      /// <summary>
      /// Any int is accepted, including zero and negatives, because no check constrains these
      /// fields.
      /// </summary>
      private readonly int width;
      private readonly int height;
      
      private SetViewSizeAppCmd(int width, int height) {
         this.width = width;
         this.height = height;
      }
      
      public static SetViewSizeAppCmd create(int width, int height) {
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         
         return new SetViewSizeAppCmd(width, height);
      }
      
      public virtual int getWidth() {
         return this.width;
      }
      
      public virtual int getHeight() {
         return this.height;
      }
      
      /// <summary>
      /// Returns a copy with the new width and the current height; this instance is unchanged.
      /// </summary>
      public virtual SetViewSizeAppCmd setWidth(int width) {
         SchemaException.ensure(true);
         
         return new SetViewSizeAppCmd(width, this.height);
      }
      
      public virtual SetViewSizeAppCmd setHeight(int height) {
         SchemaException.ensure(true);
         
         return new SetViewSizeAppCmd(this.width, height);
      }
      
      public override bool Equals(object obj) {   
         return  obj is SetViewSizeAppCmd && this.eq( (SetViewSizeAppCmd) obj);
      }
      
      public virtual bool eq(SetViewSizeAppCmd obj) {
         if (obj == null) return false;
         if ((object)this == (object)obj) return true;
         // eqHeight runs only when the widths already match.
         return SetViewSizeAppCmd.eqWidth(this, obj) && SetViewSizeAppCmd.eqHeight(this, obj);
      }
      
      private static bool eqWidth(SetViewSizeAppCmd o1, SetViewSizeAppCmd o2) {
         int v1 = o1.getWidth();
         int v2 = o2.getWidth();
         return v1 == v2; 
      }
      
      private static bool eqHeight(SetViewSizeAppCmd o1, SetViewSizeAppCmd o2) {
         int v1 = o1.getHeight();
         int v2 = o2.getHeight();
         return v1 == v2; 
      }
      
      /// <summary>
      /// A width of 800 and a height of 600 render as {width=800, height=600}.
      /// </summary>
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("width=");  buf.append(this.getWidth());  buf.append(", ");
         buf.append("height=");  buf.append(this.getHeight());
         buf.append("}");
         return buf.ToString();
      }
      
      /// <summary>
      /// Zero means the hash has not been computed yet.
      /// </summary>
      private int hash = 0;
      private const int TYPE_HASH = -1442867167;
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            // The addition wraps silently on overflow in C#'s default unchecked context, for
            // example with a width near int.MaxValue, and the result stays deterministic.
            hash ^= this.width + -1592165770;
            hash ^= this.height + 1749473911;
            // Replaces a computed zero with TYPE_HASH so the cache check above does not treat a
            // real hash as missing.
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
