namespace genrap.reportschema.document
{

using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

/// <summary>
///Expr Type
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Expr : schema.runtime.datatypes.ImmObject {
    ///
    ///Internal null hash value.
    ///
    private const  int TYPE_HASH = 2174485;
    ///
    ///Internal hash value.
    ///
    private  int hash;

    /// <summary>
    /// Never null; id is compared by Java string equality and hashed by the Java string hash.
    /// </summary>
    private readonly string id;

    private readonly ExprKind expr;

    ///
    ///Internal constructor for dumb instances.
    ///
    private Expr(string id, ExprKind expr) {
        this.hash = 0;
        this.id = id;
        this.expr = expr;
    } //Expr
    //already documented: id, expr

    //documentation start(Expr.create)

    /// <summary>
    /// Factory for non-dumb instances.
    /// </summary>

    //documentation end(Expr.create)
    public static Expr create(string id, ExprKind expr) {
        // Both id and expr are required; only null is rejected, an empty id passes.
        SchemaException.ensure(id != null);
        SchemaException.ensure(expr != null);
        return new Expr(id, expr);
    } //create

    //documentation start(Expr.getId)

    /// <summary>
    /// Getter for id field.
    /// </summary>

    //documentation end(Expr.getId)
    public virtual string getId() {
        return this.id;
    } //getId

    //documentation start(Expr.getExpr)

    /// <summary>
    /// Getter for expr field.
    /// </summary>

    //documentation end(Expr.getExpr)
    public virtual ExprKind getExpr() {
        return this.expr;
    } //getExpr

    //documentation start(Expr.setId)

    /// <summary>
    /// Setter for id field.
    /// </summary>

    //documentation end(Expr.setId)
    public virtual Expr setId(string id) {
        SchemaException.ensure(id != null);
        // Returns a new Expr with a fresh hash cache; the receiver is unchanged.
        return new Expr(id, this.expr);
    } //setId

    //documentation start(Expr.setExpr)

    /// <summary>
    /// Setter for expr field.
    /// </summary>

    //documentation end(Expr.setExpr)
    public virtual Expr setExpr(ExprKind expr) {
        SchemaException.ensure(expr != null);
        return new Expr(this.id, expr);
    } //setExpr

    //documentation start(Expr.equals)

    /// <summary>
    /// Returns true if obj is an instance of same type and has equal field values.
    /// </summary>

    //documentation end(Expr.equals)
    public override bool Equals(object obj) {
        return (obj is Expr && this.eq((Expr)obj));
    } //equals

    //documentation start(Expr.eq)

    /// <summary>
    /// Returns true if obj is not null and has equal field values.
    /// </summary>

    //documentation end(Expr.eq)
    public virtual bool eq(Expr obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Id is compared first, so a differing id stops before comparing the expression.
        return eqId(this, obj) && eqExpr(this, obj);
    } //eq

    private static bool eqId(Expr o1, Expr o2) {
        string f1 = o1.getId();
        string f2 = o2.getId();
        return f1 == null ? f2 == null : f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, f2);
    } //eqId

    private static bool eqExpr(Expr o1, Expr o2) {
        ExprKind f1 = o1.getExpr();
        ExprKind f2 = o2.getExpr();
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    } //eqExpr

    //documentation start(Expr.toString)

    /// <summary>
    /// Returns string representation.
    /// </summary>

    //documentation end(Expr.toString)
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("id=");
        buf.append(this.getId());
        buf.append(", ");
        buf.append("expr=");
        buf.append(this.getExpr());
        buf.append("}");
        return buf.ToString();
    } //toString

    //documentation start(Expr.hashCode)

    /// <summary>
    /// Returns hashValue.
    /// </summary>

    //documentation end(Expr.hashCode)
    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = TYPE_HASH;
            // Each field adds its own constant before the XOR, keeping id and expr contributions
            // distinct.
            h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469);
            h ^= (this.expr.GetHashCode() + -606070971);
            // A zero result is replaced by TYPE_HASH so the lazy cache stays effective.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return this.hash;
    } //hashCode

    //documentation start(Expr.clone)

    /// <summary>
    /// Returns a clone.
    /// </summary>

    //documentation end(Expr.clone)
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual /* @Override */ object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    } //MemberwiseClone
} //Expr
} //namespace genrap.reportschema.document
