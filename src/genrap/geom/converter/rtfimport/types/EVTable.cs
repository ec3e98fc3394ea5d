/*
 * Holds an immutable table description: alignment, indent, border arrays for both directions, an
 * optional repeatedRow, declared and measured columns, rows, a border-thickness flag and a
 * background style. create and the setters check every reference argument for null except
 * repeatedRow, which is the only field allowed to be empty. Each setter returns a new instance and
 * leaves the receiver untouched. eq compares the ten fields in declaration order. GetHashCode XORs
 * per-field terms into a cached value, with fixed terms used for the null repeatedRow and for the
 * bool.
 */
namespace genrap.geom.converter.rtfimport.types
{

public class EVTable
  : schema.runtime.datatypes.ImmObject
{
  private readonly genrap.reportschema.document.RSHAlign hAlign;
  private readonly genrap.reportschema.@base.Length indent;
  private readonly genrap.reportschema.document.RSBorderLinesArray horizBorders;
  private readonly genrap.reportschema.document.RSBorderLinesArray vertBorders;
  /// <summary>
  /// The only nullable field. A null value means the table has none, which is why its accessor is
  /// named tryGetRepeatedRow and the create parameter is named repeatedRowOrNull.
  /// </summary>
  private readonly java.lang.Integer repeatedRow;
  private readonly genrap.reportschema.document.RSTableCols cols;
  private readonly EVRealWidths realCols;
  private readonly EVTableRows rows;
  /// <summary>
  /// A plain bool, so it has no null case. Its equality, hash and string forms each use their own
  /// bool-specific paths below.
  /// </summary>
  private readonly bool addBorderThickness;
  private readonly EVBackgroundStyle backgroundStyle;

  /// <summary>
  /// Assigns fields without checks. It is reached only through create and the setters, which have
  /// already validated their arguments.
  /// </summary>
  private EVTable(
        genrap.reportschema.document.RSHAlign hAlign,
        genrap.reportschema.@base.Length indent,
        genrap.reportschema.document.RSBorderLinesArray horizBorders,
        genrap.reportschema.document.RSBorderLinesArray vertBorders,
        java.lang.Integer repeatedRow,
        genrap.reportschema.document.RSTableCols cols,
        EVRealWidths realCols,
        EVTableRows rows,
        bool addBorderThickness,
        EVBackgroundStyle backgroundStyle
      )
  {
    this.hAlign = hAlign;
    this.indent = indent;
    this.horizBorders = horizBorders;
    this.vertBorders = vertBorders;
    this.repeatedRow = repeatedRow;
    this.cols = cols;
    this.realCols = realCols;
    this.rows = rows;
    this.addBorderThickness = addBorderThickness;
    this.backgroundStyle = backgroundStyle;
  }

  /// <summary>
  /// Requires non-null values for every reference argument except repeatedRowOrNull. Any null among
  /// the others fails through SchemaException.ensure before construction.
  /// </summary>
  public static EVTable create(
        genrap.reportschema.document.RSHAlign hAlign,
        genrap.reportschema.@base.Length indent,
        genrap.reportschema.document.RSBorderLinesArray horizBorders,
        genrap.reportschema.document.RSBorderLinesArray vertBorders,
        java.lang.Integer repeatedRowOrNull,
        genrap.reportschema.document.RSTableCols cols,
        EVRealWidths realCols,
        EVTableRows rows,
        bool addBorderThickness,
        EVBackgroundStyle backgroundStyle
      )
  {
    schema.runtime.err.SchemaException.ensure(hAlign != null);
    schema.runtime.err.SchemaException.ensure(indent != null);
    schema.runtime.err.SchemaException.ensure(horizBorders != null);
    schema.runtime.err.SchemaException.ensure(vertBorders != null);
    schema.runtime.err.SchemaException.ensure(cols != null);
    schema.runtime.err.SchemaException.ensure(realCols != null);
    schema.runtime.err.SchemaException.ensure(rows != null);
    // Checks nothing: addBorderThickness is a bool with no invalid value, so this call always
    // passes.
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRowOrNull, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  public virtual genrap.reportschema.document.RSHAlign getHAlign() {
    return hAlign;
  }

  public virtual genrap.reportschema.@base.Length getIndent() {
    return indent;
  }

  public virtual genrap.reportschema.document.RSBorderLinesArray getHorizBorders() {
    return horizBorders;
  }

  public virtual genrap.reportschema.document.RSBorderLinesArray getVertBorders() {
    return vertBorders;
  }

  /// <summary>
  /// Returns null when no repeatedRow was given. Callers must test for that before using the value.
  /// </summary>
  public virtual java.lang.Integer tryGetRepeatedRow() {
    return repeatedRow;
  }

  public virtual genrap.reportschema.document.RSTableCols getCols() {
    return cols;
  }

  public virtual EVRealWidths getRealCols() {
    return realCols;
  }

  public virtual EVTableRows getRows() {
    return rows;
  }

  public virtual bool getAddBorderThickness() {
    return addBorderThickness;
  }

  public virtual EVBackgroundStyle getBackgroundStyle() {
    return backgroundStyle;
  }

  /// <summary>
  /// Like every setter here apart from setRepeatedRow and setAddBorderThickness, this one checks
  /// its argument for null and then rebuilds the table with the other nine fields copied over.
  /// </summary>
  public virtual EVTable setHAlign(genrap.reportschema.document.RSHAlign hAlign) {
    schema.runtime.err.SchemaException.ensure(hAlign != null);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRow, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  public virtual EVTable setIndent(genrap.reportschema.@base.Length indent) {
    schema.runtime.err.SchemaException.ensure(indent != null);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRow, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  public virtual EVTable setHorizBorders(genrap.reportschema.document.RSBorderLinesArray horizBorders) {
    schema.runtime.err.SchemaException.ensure(horizBorders != null);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRow, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  public virtual EVTable setVertBorders(genrap.reportschema.document.RSBorderLinesArray vertBorders) {
    schema.runtime.err.SchemaException.ensure(vertBorders != null);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRow, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  /// <summary>
  /// Has no check, so passing null returns a copy without a repeatedRow. This is the way to clear
  /// one.
  /// </summary>
  public virtual EVTable setRepeatedRow(java.lang.Integer repeatedRowOrNull) {
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRowOrNull, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  public virtual EVTable setCols(genrap.reportschema.document.RSTableCols cols) {
    schema.runtime.err.SchemaException.ensure(cols != null);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRow, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  public virtual EVTable setRealCols(EVRealWidths realCols) {
    schema.runtime.err.SchemaException.ensure(realCols != null);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRow, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  public virtual EVTable setRows(EVTableRows rows) {
    schema.runtime.err.SchemaException.ensure(rows != null);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRow, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  /// <summary>
  /// Accepts either bool value, since the ensure(true) always passes, and rebuilds with all other
  /// fields unchanged.
  /// </summary>
  public virtual EVTable setAddBorderThickness(bool addBorderThickness) {
    schema.runtime.err.SchemaException.ensure(true);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRow, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }

  public virtual EVTable setBackgroundStyle(EVBackgroundStyle backgroundStyle) {
    schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
    return new EVTable(hAlign, indent, horizBorders, vertBorders, repeatedRow, cols, realCols, rows, addBorderThickness, backgroundStyle);
  }
  
  public override bool Equals(object obj) {
    return obj is EVTable && this.eq((EVTable)obj);
  }
  
  /// <summary>
  /// A null argument gives false and the same reference gives true. Otherwise all ten fields must
  /// match, tested in declaration order with short-circuiting, so cheaper scalar fields late in the
  /// list are still reached only after the earlier object comparisons succeed.
  /// </summary>
  public virtual bool eq(EVTable obj) {
    if (obj == null)
      return false;
    
    if ((object)this == (object)obj)
      return true;
    
    return eqHAlign(this, obj) && eqIndent(this, obj) && eqHorizBorders(this, obj) && eqVertBorders(this, obj) && eqRepeatedRow(this, obj) && eqCols(this, obj) && eqRealCols(this, obj) && eqRows(this, obj) && eqAddBorderThickness(this, obj) && eqBackgroundStyle(this, obj);
  }
  
  private static bool eqHAlign(EVTable o1, EVTable o2) {
    genrap.reportschema.document.RSHAlign f1 = o1.getHAlign(), f2 = o2.getHAlign();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  private static bool eqIndent(EVTable o1, EVTable o2) {
    genrap.reportschema.@base.Length f1 = o1.getIndent(), f2 = o2.getIndent();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  private static bool eqHorizBorders(EVTable o1, EVTable o2) {
    genrap.reportschema.document.RSBorderLinesArray f1 = o1.getHorizBorders(), f2 = o2.getHorizBorders();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  private static bool eqVertBorders(EVTable o1, EVTable o2) {
    genrap.reportschema.document.RSBorderLinesArray f1 = o1.getVertBorders(), f2 = o2.getVertBorders();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  /// <summary>
  /// repeatedRow is compared by value through Equals rather than an eq method. The casts to object
  /// make the null tests plain reference checks. Two absent values are equal, while one absent and
  /// one present are not.
  /// </summary>
  private static bool eqRepeatedRow(EVTable o1, EVTable o2) {
    java.lang.Integer f1 = o1.tryGetRepeatedRow(), f2 = o2.tryGetRepeatedRow();
    return (object)f1 == null ? (object)f2 == null : (object)f2 != null && f1.Equals((object)f2);
  }
  
  private static bool eqCols(EVTable o1, EVTable o2) {
    genrap.reportschema.document.RSTableCols f1 = o1.getCols(), f2 = o2.getCols();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  private static bool eqRealCols(EVTable o1, EVTable o2) {
    EVRealWidths f1 = o1.getRealCols(), f2 = o2.getRealCols();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  private static bool eqRows(EVTable o1, EVTable o2) {
    EVTableRows f1 = o1.getRows(), f2 = o2.getRows();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  /// <summary>
  /// Compares the two flags directly. It needs no null handling because bool cannot be null.
  /// </summary>
  private static bool eqAddBorderThickness(EVTable o1, EVTable o2) {
    bool f1 = o1.getAddBorderThickness(), f2 = o2.getAddBorderThickness();
    return f1 == f2;
  }
  
  private static bool eqBackgroundStyle(EVTable o1, EVTable o2) {
    EVBackgroundStyle f1 = o1.getBackgroundStyle(), f2 = o2.getBackgroundStyle();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  /// <summary>
  /// Builds "{hAlign=..., indent=..., ..., backgroundStyle=...}" with the fields in declaration
  /// order and ", " between them.
  /// </summary>
  public override string ToString() {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    
    b.append("{");
    b.append("hAlign=");
    b.append((object)this.getHAlign());
    b.append(", ");
    
    b.append("indent=");
    b.append((object)this.getIndent());
    b.append(", ");
    
    b.append("horizBorders=");
    b.append((object)this.getHorizBorders());
    b.append(", ");
    
    b.append("vertBorders=");
    b.append((object)this.getVertBorders());
    b.append(", ");
    
    b.append("repeatedRow=");
    b.append((object)this.tryGetRepeatedRow());
    b.append(", ");
    
    b.append("cols=");
    b.append((object)this.getCols());
    b.append(", ");
    
    b.append("realCols=");
    b.append((object)this.getRealCols());
    b.append(", ");
    
    b.append("rows=");
    b.append((object)this.getRows());
    b.append(", ");
    
    b.append("addBorderThickness=");
    // Uses the bool overload of append, so no object cast is needed here, unlike for the reference
    // fields.
    b.append(this.getAddBorderThickness());
    b.append(", ");
    
    b.append("backgroundStyle=");
    b.append((object)this.getBackgroundStyle());
    
    b.append("}");
    return b.ToString();
  }
  
  /// <summary>
  /// Zero marks the hash as not yet computed. GetHashCode fills it on first call.
  /// </summary>
  private int hash = 0;  
  private const int TYPE_HASH = -644085347;
  
  /// <summary>
  /// Starts at TYPE_HASH and XORs in each field's hash plus a per-field offset. Every reference
  /// field except repeatedRow is dereferenced directly, which relies on create's null checks.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      
      h ^= hAlign.GetHashCode() + 1716318413;
      
      h ^= indent.GetHashCode() + 1786264060;
      
      h ^= horizBorders.GetHashCode() + -1911902021;
      
      h ^= vertBorders.GetHashCode() + 1679522822;
      
      // An absent repeatedRow contributes the bare offset, so null still changes the hash in a
      // fixed way instead of being skipped.
      h ^= (object)repeatedRow != null ? repeatedRow.GetHashCode() + 1098916016 : 1098916016;
      
      h ^= cols.GetHashCode() + -606139325;
      
      h ^= realCols.GetHashCode() + 1934930689;
      
      h ^= rows.GetHashCode() + -605692119;
      
      // The two constants are bitwise complements (~1606209768 equals -1606209769), so switching
      // the flag flips every bit of this term.
      h ^= !addBorderThickness ? 1606209768 : -1606209769;
      
      h ^= backgroundStyle.GetHashCode() + 881006035;
      
      // A final result of 0 would be indistinguishable from "not computed", so TYPE_HASH is stored
      // in its place.
      hash = h != 0 ? h : TYPE_HASH;
    }
    
    return hash;
  }
  
  /// <summary>
  /// Runs ObjectImpl.clone on this, then returns the base shallow copy. The copy shares the field
  /// references and the cached hash.
  /// </summary>
  public new virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}

}
