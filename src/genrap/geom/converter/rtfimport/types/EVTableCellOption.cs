/*
 * A two-variant value: variant 0 wraps an EVTableCell and variant 1 is "covered", which carries no
 * data. Callers test with isTableCell or isCovered, and asTableCell fails unless the variant is 0.
 * Every createCovered call returns the same shared instance. Equality and hashing use both the
 * variant number and the wrapped value.
 */
namespace genrap.geom.converter.rtfimport.types
{

public class EVTableCellOption
  : schema.runtime.datatypes.ImmObject
{
  private const int TYPE_HASH = 11416052;
  private int hash = 0;
  /// <summary>
  /// One shared covered instance. Because eq checks reference identity first, covered compared to
  /// covered returns true without further work.
  /// </summary>
  private static readonly EVTableCellOption CONST_COVERED = new EVTableCellOption(1);
  private readonly int variant;
  /// <summary>
  /// Null for the covered variant and non-null for a table cell, as enforced by the two-argument
  /// constructor.
  /// </summary>
  private readonly object value;

  private EVTableCellOption(int variant) {
    this.variant = variant;
    this.value = null;
  }

  /// <summary>
  /// Rejects a null value, so createTableCell(null) fails here instead of producing an empty
  /// table-cell variant.
  /// </summary>
  private EVTableCellOption(int variant, object value) {
    schema.runtime.err.SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }
  
  public static EVTableCellOption createTableCell(EVTableCell value) {
    return new EVTableCellOption(0, value);
  }
  
  public static EVTableCellOption createCovered() {
    return CONST_COVERED;
  }
  
  public static EVTableCellOption mkTableCell(
        int colspan,
        int rowspan,
        EVCell cell
      )
  {
    return createTableCell(EVTableCell.create(colspan, rowspan, cell));
  }
  
  
  public virtual bool isTableCell() {
    switch (variant) {
      case 0: return true;
    }
    return false;
  }
  
  /// <summary>
  /// Fails through SchemaException.ensure when called on the covered variant, so callers should
  /// test isTableCell first.
  /// </summary>
  public virtual EVTableCell asTableCell() {
    schema.runtime.err.SchemaException.ensure(isTableCell());
    return (EVTableCell)value;
  }
  
  public virtual bool isCovered() {
    switch (variant) {
      case 1: return true;
    }
    return false;
  }
  
  /// <summary>
  /// Does nothing for either known variant. It throws through Err.errM for any other variant
  /// number.
  /// </summary>
  public virtual void match() {
    if (isTableCell()) { }
    else if (isCovered()) { }
    else throw ocean.common.Err.errM(this);
  }

  public virtual void matchUnpack() {
    if (isTableCell()) {
      EVTableCell tableCell = asTableCell();
    }
    else if (isCovered()) { }
    else throw ocean.common.Err.errM(this);
  }

  
  public override string ToString() {
    if (isTableCell()) {
      EVTableCell tableCell = asTableCell();
      return new java.lang.StringBuffer().append("tableCell(").append((object)tableCell).append(")").ToString();
    }
    else if (isCovered()) return "covered";
    else throw schema.runtime.err.SchemaException.err();
  }
  
  /// <summary>
  /// Requires the same variant and equal values. Two covered options both have a null value and so
  /// compare equal. For table cells, Equals on the wrapped EVTableCell reaches its eq.
  /// </summary>
  public virtual bool eq(EVTableCellOption obj) {
    if (obj == null)
      return false;

    if ((object)this == (object)obj)
      return true;

    if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))) return true;
    else return false;
  }
  
  public override bool Equals(object obj) {
    return obj is EVTableCellOption && this.eq((EVTableCellOption)obj);
  }
  
  public override int GetHashCode() {
    if (hash == 0) {
      // For variant 0 this gives 0*(0-79)+1601 = 1601, then XORs in the cell's hash. For variant 1
      // it gives 1*(1-79)+1601 = 1523, then XORs in TYPE_HASH because covered holds no value.
      int localHash = variant * (variant - 79) + 1601;

      if (value != null) {
        localHash ^= value.GetHashCode();
      } else localHash ^= TYPE_HASH;

      hash = localHash != 0 ? localHash : TYPE_HASH;
    }

    return hash;
  }
  
  public new virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}

}
