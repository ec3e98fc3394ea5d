namespace genrap.reportschema.document
{

using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

/// <summary>
///ExprFormat Type
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprFormat : schema.runtime.datatypes.ImmObject {
    ///
    ///Internal null hash value.
    ///
    private const  int TYPE_HASH = -693211540;
    ///
    ///Internal hash value.
    ///
    private  int hash;

    /// <summary>
    /// Never null; create and setKind reject null, which GetHashCode relies on.
    /// </summary>
    private readonly ExprFormatKind kind;

    /// <summary>
    /// Never null; create and setBreakSymbol reject null, so GetHashCode calls it directly.
    /// </summary>
    private readonly BreakSymbolFormat breakSymbol;

    ///
    ///Internal constructor for dumb instances.
    ///
    private ExprFormat(ExprFormatKind kind, BreakSymbolFormat breakSymbol) {
        this.hash = 0;
        this.kind = kind;
        this.breakSymbol = breakSymbol;
    } //ExprFormat
    //already documented: kind, breakSymbol

    //documentation start(ExprFormat.create)

    /// <summary>
    /// Factory for non-dumb instances.
    /// </summary>

    //documentation end(ExprFormat.create)
    public static ExprFormat create(ExprFormatKind kind, BreakSymbolFormat breakSymbol) {
        // Both format parts are required at creation time.
        SchemaException.ensure(kind != null);
        SchemaException.ensure(breakSymbol != null);
        return new ExprFormat(kind, breakSymbol);
    } //create

    //documentation start(ExprFormat.getKind)

    /// <summary>
    /// Getter for kind field.
    /// </summary>

    //documentation end(ExprFormat.getKind)
    public virtual ExprFormatKind getKind() {
        return this.kind;
    } //getKind

    //documentation start(ExprFormat.getBreakSymbol)

    /// <summary>
    /// Getter for breakSymbol field.
    /// </summary>

    //documentation end(ExprFormat.getBreakSymbol)
    public virtual BreakSymbolFormat getBreakSymbol() {
        return this.breakSymbol;
    } //getBreakSymbol

    //documentation start(ExprFormat.setKind)

    /// <summary>
    /// Setter for kind field.
    /// </summary>

    //documentation end(ExprFormat.setKind)
    public virtual ExprFormat setKind(ExprFormatKind kind) {
        SchemaException.ensure(kind != null);
        // The copy keeps the current breakSymbol; each setter changes exactly one field.
        return new ExprFormat(kind, this.breakSymbol);
    } //setKind

    //documentation start(ExprFormat.setBreakSymbol)

    /// <summary>
    /// Setter for breakSymbol field.
    /// </summary>

    //documentation end(ExprFormat.setBreakSymbol)
    public virtual ExprFormat setBreakSymbol(BreakSymbolFormat breakSymbol) {
        SchemaException.ensure(breakSymbol != null);
        return new ExprFormat(this.kind, breakSymbol);
    } //setBreakSymbol

    //documentation start(ExprFormat.equals)

    /// <summary>
    /// Returns true if obj is an instance of same type and has equal field values.
    /// </summary>

    //documentation end(ExprFormat.equals)
    public override bool Equals(object obj) {
        return (obj is ExprFormat && this.eq((ExprFormat)obj));
    } //equals

    //documentation start(ExprFormat.eq)

    /// <summary>
    /// Returns true if obj is not null and has equal field values.
    /// </summary>

    //documentation end(ExprFormat.eq)
    public virtual bool eq(ExprFormat obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Kind is compared first; break symbol only when kinds are equal.
        return eqKind(this, obj) && eqBreakSymbol(this, obj);
    } //eq

    private static bool eqKind(ExprFormat o1, ExprFormat o2) {
        ExprFormatKind f1 = o1.getKind();
        ExprFormatKind f2 = o2.getKind();
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    } //eqKind

    private static bool eqBreakSymbol(ExprFormat o1, ExprFormat o2) {
        BreakSymbolFormat f1 = o1.getBreakSymbol();
        BreakSymbolFormat f2 = o2.getBreakSymbol();
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    } //eqBreakSymbol

    //documentation start(ExprFormat.toString)

    /// <summary>
    /// Returns string representation.
    /// </summary>

    //documentation end(ExprFormat.toString)
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("kind=");
        buf.append(this.getKind());
        buf.append(", ");
        buf.append("breakSymbol=");
        buf.append(this.getBreakSymbol());
        buf.append("}");
        return buf.ToString();
    } //toString

    //documentation start(ExprFormat.hashCode)

    /// <summary>
    /// Returns hashValue.
    /// </summary>

    //documentation end(ExprFormat.hashCode)
    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = TYPE_HASH;
            // Kind and break symbol each add their own constant before XOR so they are not
            // interchangeable.
            h ^= (this.kind.GetHashCode() + -605906716);
            h ^= (this.breakSymbol.GetHashCode() + 910608423);
            // A zero result is replaced by TYPE_HASH so the lazy cache stays effective.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return this.hash;
    } //hashCode

    //documentation start(ExprFormat.clone)

    /// <summary>
    /// Returns a clone.
    /// </summary>

    //documentation end(ExprFormat.clone)
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual /* @Override */ object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    } //MemberwiseClone
} //ExprFormat
} //namespace genrap.reportschema.document
