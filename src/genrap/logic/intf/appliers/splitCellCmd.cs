/*
 * Immutable rows and cols int pair used as a cell-split command. Neither create nor the setters
 * constrain the counts, so zero or negative values are stored as given. setRows and setCols each
 * build a new object that keeps the other count. eq compares both ints, and GetHashCode mixes them
 * with per-field offsets into a lazily cached value.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
   // Immutable data object.
   /// <summary>
   /// SplitCellCmd = struct {
   ///    rows: int,
   ///    cols: int
   /// }
   /// </summary>
   public class SplitCellCmd : ImmObject {
      /// <summary>
      /// Any int is accepted, including zero and negatives; code that consumes these counts has to
      /// cope with such values.
      /// </summary>
      private readonly int rows;
      private readonly int cols;
      
      private SplitCellCmd(int rows, int cols) {
         this.rows = rows;
         this.cols = cols;
      }
      
      public static SplitCellCmd create(int rows, int cols) {
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         
         return new SplitCellCmd(rows, cols);
      }
      
      public virtual int getRows() {
         return this.rows;
      }
      
      public virtual int getCols() {
         return this.cols;
      }
      
      /// <summary>
      /// Returns a copy with the new rows and the current cols, and does not modify this instance.
      /// </summary>
      public virtual SplitCellCmd setRows(int rows) {
         SchemaException.ensure(true);
         
         return new SplitCellCmd(rows, this.cols);
      }
      
      public virtual SplitCellCmd setCols(int cols) {
         SchemaException.ensure(true);
         
         return new SplitCellCmd(this.rows, cols);
      }
      
      public override bool Equals(object obj) {   
         return  obj is SplitCellCmd && this.eq( (SplitCellCmd) obj);
      }
      
      public virtual bool eq(SplitCellCmd obj) {
         if (obj == null) return false;
         if ((object)this == (object)obj) return true;
         // cols is compared only when rows already match.
         return SplitCellCmd.eqRows(this, obj) && SplitCellCmd.eqCols(this, obj);
      }
      
      private static bool eqRows(SplitCellCmd o1, SplitCellCmd o2) {
         int v1 = o1.getRows();
         int v2 = o2.getRows();
         return v1 == v2; 
      }
      
      private static bool eqCols(SplitCellCmd o1, SplitCellCmd o2) {
         int v1 = o1.getCols();
         int v2 = o2.getCols();
         return v1 == v2; 
      }
      
      /// <summary>
      /// A split into 2 rows and 3 columns renders as {rows=2, cols=3}.
      /// </summary>
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("rows=");  buf.append(this.getRows());  buf.append(", ");
         buf.append("cols=");  buf.append(this.getCols());
         buf.append("}");
         return buf.ToString();
      }
      
      /// <summary>
      /// Zero means the hash has not been computed yet.
      /// </summary>
      private int hash = 0;
      private const int TYPE_HASH = 511405086;
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            // Overflowing additions wrap in the default unchecked context, so large counts still
            // give a stable hash.
            hash ^= this.rows + -605692119;
            hash ^= this.cols + -606139325;
            // Replaces a computed zero with TYPE_HASH so that zero keeps its meaning of "not
            // cached".
            hash = hash != 0 ? hash : TYPE_HASH;
            this.hash = hash;
         }
         return this.hash;
      }
      
      /// <summary>
      /// Public shallow copy; the cached hash is copied along with both counts.
      /// </summary>
      public new virtual object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
