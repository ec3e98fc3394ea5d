/*
 * Pairs an EVCell with its column and row span counts as an immutable value. create and setCell
 * reject a null cell, but the spans take any int. Setters return new instances, eq compares the
 * three fields, and GetHashCode caches its result.
 */
namespace genrap.geom.converter.rtfimport.types
{

public class EVTableCell
  : schema.runtime.datatypes.ImmObject
{
  private readonly int colspan;
  private readonly int rowspan;
  private readonly EVCell cell;

  private EVTableCell(int colspan, int rowspan, EVCell cell) {
    this.colspan = colspan;
    this.rowspan = rowspan;
    this.cell = cell;
  }

  /// <summary>
  /// colspan and rowspan are unchecked (both ensure(true) calls always pass), so zero and negative
  /// spans are stored as given. Only a null cell is refused.
  /// </summary>
  public static EVTableCell create(int colspan, int rowspan, EVCell cell) {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(cell != null);
    return new EVTableCell(colspan, rowspan, cell);
  }

  public virtual int getColspan() {
    return colspan;
  }

  public virtual int getRowspan() {
    return rowspan;
  }

  public virtual EVCell getCell() {
    return cell;
  }

  /// <summary>
  /// Returns a new cell with the span replaced. Any int is accepted, as in create.
  /// </summary>
  public virtual EVTableCell setColspan(int colspan) {
    schema.runtime.err.SchemaException.ensure(true);
    return new EVTableCell(colspan, rowspan, cell);
  }

  public virtual EVTableCell setRowspan(int rowspan) {
    schema.runtime.err.SchemaException.ensure(true);
    return new EVTableCell(colspan, rowspan, cell);
  }

  public virtual EVTableCell setCell(EVCell cell) {
    schema.runtime.err.SchemaException.ensure(cell != null);
    return new EVTableCell(colspan, rowspan, cell);
  }
  
  public override bool Equals(object obj) {
    return obj is EVTableCell && this.eq((EVTableCell)obj);
  }
  
  /// <summary>
  /// A null argument gives false and the same reference gives true. Otherwise the spans must match
  /// as ints, and the cells must match through EVCell.eq.
  /// </summary>
  public virtual bool eq(EVTableCell obj) {
    if (obj == null)
      return false;
    
    if ((object)this == (object)obj)
      return true;
    
    return eqColspan(this, obj) && eqRowspan(this, obj) && eqCell(this, obj);
  }
  
  private static bool eqColspan(EVTableCell o1, EVTableCell o2) {
    int f1 = o1.getColspan(), f2 = o2.getColspan();
    return f1 == f2;
  }
  
  private static bool eqRowspan(EVTableCell o1, EVTableCell o2) {
    int f1 = o1.getRowspan(), f2 = o2.getRowspan();
    return f1 == f2;
  }
  
  private static bool eqCell(EVTableCell o1, EVTableCell o2) {
    EVCell f1 = o1.getCell();
    EVCell f2 = o2.getCell();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  public override string ToString() {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    
    b.append("{");
    b.append("colspan=");
    b.append(this.getColspan());
    b.append(", ");
    
    b.append("rowspan=");
    b.append(this.getRowspan());
    b.append(", ");
    
    b.append("cell=");
    b.append((object)this.getCell());
    
    b.append("}");
    return b.ToString();
  }
  
  private int hash = 0;  
  private const int TYPE_HASH = 859041951;
  
  /// <summary>
  /// The int spans are added to their offsets directly, with no hashing step. For example, colspan
  /// 2 contributes 2 + -1454007942 = -1454007940 to the XOR. A result of 0 is replaced by TYPE_HASH
  /// so the cache sentinel stays meaningful.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      
      h ^= colspan + -1454007942;
      
      h ^= rowspan + -1016195884;
      
      h ^= cell.GetHashCode() + -606148942;
      
      hash = h != 0 ? h : TYPE_HASH;
    }
    
    return hash;
  }
  
  public new virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}

}
