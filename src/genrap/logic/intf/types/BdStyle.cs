/*
 * Holds an immutable set of six optional border lines (left, right, bottom, top, inner horizontal,
 * inner vertical), plus a required bdLine and an optional addBorderThickness flag. Instances come
 * only from create or from the set methods. Each of these builds a fresh object through the
 * private constructor, so an existing value never changes. Only bdLine goes through the
 * SchemaException.ensure null check, and the other seven fields may be null. Equality compares
 * every field through the private eq helpers, and GetHashCode caches its result in hash, the one
 * mutable field.
 */
namespace genrap.logic.intf.types {

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BdStyle : schema.runtime.datatypes.ImmObject
{
    
    /// <summary>
    /// Stores the arguments as given and does no checks of its own; its callers, create and the
    /// setters, test bdLine before calling it.
    /// </summary>
    private BdStyle(BorderLine _left, BorderLine _right, BorderLine _bottom, BorderLine _top, BorderLine _horizInner, BorderLine _vertInner, BorderLine _bdLine, java.lang.Boolean _addBorderThickness) {
        // Zero marks the hash as not yet computed, so the first GetHashCode call on each new
        // instance computes it.
        hash = 0;
        left = _left;
        right = _right;
        bottom = _bottom;
        top = _top;
        horizInner = _horizInner;
        vertInner = _vertInner;
        bdLine = _bdLine;
        addBorderThickness = _addBorderThickness;
    }
    
    /// <summary>
    /// Only bdLine is checked; the OrNull arguments pass through untouched, so any mix of absent
    /// sides and flag is accepted.
    /// </summary>
    public static BdStyle create(BorderLine leftOrNull, BorderLine rightOrNull, BorderLine bottomOrNull, BorderLine topOrNull, BorderLine horizInnerOrNull, BorderLine vertInnerOrNull, BorderLine bdLine, java.lang.Boolean addBorderThicknessOrNull) {
        schema.runtime.err.SchemaException.ensure((bdLine != null ? 1 : 0) != 0);
        return new BdStyle(leftOrNull, rightOrNull, bottomOrNull, topOrNull, horizInnerOrNull, vertInnerOrNull, bdLine, addBorderThicknessOrNull);
    }
    
    /// <returns> can be null </returns>
    public virtual BorderLine tryGetLeft() {
        return this.left;
    }
    
    /// <returns> can be null </returns>
    public virtual BorderLine tryGetRight() {
        return this.right;
    }
    
    /// <returns> can be null </returns>
    public virtual BorderLine tryGetBottom() {
        return this.bottom;
    }
    
    /// <returns> can be null </returns>
    public virtual BorderLine tryGetTop() {
        return this.top;
    }
    
    /// <returns> can be null </returns>
    public virtual BorderLine tryGetHorizInner() {
        return this.horizInner;
    }
    
    /// <returns> can be null </returns>
    public virtual BorderLine tryGetVertInner() {
        return this.vertInner;
    }
    
    /// <summary>
    /// Carries no null note because create and setBdLine check bdLine, and every other setter
    /// copies the current one across.
    /// </summary>
    public virtual BorderLine getBdLine() {
        return this.bdLine;
    }
    
    /// <returns> can be null </returns>
    public virtual java.lang.Boolean tryGetAddBorderThickness() {
        return this.addBorderThickness;
    }
    
    /// <param name="leftOrNull"> can be null </param>
    public virtual BdStyle setLeft(BorderLine leftOrNull) {
        // Returns a new instance with only left replaced; the receiver keeps its value, and the
        // new object starts with an uncomputed hash. The setters below follow the same pattern for
        // their own field.
        return new BdStyle(leftOrNull, right, bottom, top, horizInner, vertInner, bdLine, addBorderThickness);
    }
    
    /// <param name="rightOrNull"> can be null </param>
    public virtual BdStyle setRight(BorderLine rightOrNull) {
        return new BdStyle(left, rightOrNull, bottom, top, horizInner, vertInner, bdLine, addBorderThickness);
    }
    
    /// <param name="bottomOrNull"> can be null </param>
    public virtual BdStyle setBottom(BorderLine bottomOrNull) {
        return new BdStyle(left, right, bottomOrNull, top, horizInner, vertInner, bdLine, addBorderThickness);
    }
    
    /// <param name="topOrNull"> can be null </param>
    public virtual BdStyle setTop(BorderLine topOrNull) {
        return new BdStyle(left, right, bottom, topOrNull, horizInner, vertInner, bdLine, addBorderThickness);
    }
    
    /// <param name="horizInnerOrNull"> can be null </param>
    public virtual BdStyle setHorizInner(BorderLine horizInnerOrNull) {
        return new BdStyle(left, right, bottom, top, horizInnerOrNull, vertInner, bdLine, addBorderThickness);
    }
    
    /// <param name="vertInnerOrNull"> can be null </param>
    public virtual BdStyle setVertInner(BorderLine vertInnerOrNull) {
        return new BdStyle(left, right, bottom, top, horizInner, vertInnerOrNull, bdLine, addBorderThickness);
    }
    
    public virtual BdStyle setBdLine(BorderLine bdLine) {
        // This is the only setter that repeats the null check, which keeps bdLine non-null in
        // every instance; GetHashCode relies on that.
        schema.runtime.err.SchemaException.ensure((bdLine != null ? 1 : 0) != 0);
        return new BdStyle(left, right, bottom, top, horizInner, vertInner, bdLine, addBorderThickness);
    }
    
    /// <param name="addBorderThicknessOrNull"> can be null </param>
    public virtual BdStyle setAddBorderThickness(java.lang.Boolean addBorderThicknessOrNull) {
        return new BdStyle(left, right, bottom, top, horizInner, vertInner, bdLine, addBorderThicknessOrNull);
    }
    
    /// <summary>
    /// Anything that is not a BdStyle, null included, fails the is test and gives false before eq
    /// runs.
    /// </summary>
    public override bool Equals(Object obj) {
        return (obj is BdStyle && eq((BdStyle)obj) ? 1 : 0) != 0;
    }
    
    public virtual bool eq(BdStyle obj) {
        if (obj == null) {
            return false;
        }
        // Same reference is only a shortcut; two distinct instances with equal fields still come
        // out equal through the field checks below.
        if (this == obj) {
            return true;
        }
        // The && chain short-circuits, so the first unequal field, in declaration order, ends the
        // comparison.
        return (eqLeft(this, obj) && eqRight(this, obj) && eqBottom(this, obj) && eqTop(this, obj) && eqHorizInner(this, obj) && eqVertInner(this, obj) && eqBdLine(this, obj) && eqAddBorderThickness(this, obj) ? 1 : 0) != 0;
    }
    
    private static bool eqLeft(BdStyle o1, BdStyle o2) {
        BorderLine e1 = o1.tryGetLeft();
        BorderLine e2 = o2.tryGetLeft();
        // Two nulls count as equal, and null against non-null as unequal; otherwise BorderLine.eq
        // decides. The next five helpers and eqBdLine apply the same rule to their own field.
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqRight(BdStyle o1, BdStyle o2) {
        BorderLine e1 = o1.tryGetRight();
        BorderLine e2 = o2.tryGetRight();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqBottom(BdStyle o1, BdStyle o2) {
        BorderLine e1 = o1.tryGetBottom();
        BorderLine e2 = o2.tryGetBottom();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqTop(BdStyle o1, BdStyle o2) {
        BorderLine e1 = o1.tryGetTop();
        BorderLine e2 = o2.tryGetTop();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqHorizInner(BdStyle o1, BdStyle o2) {
        BorderLine e1 = o1.tryGetHorizInner();
        BorderLine e2 = o2.tryGetHorizInner();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqVertInner(BdStyle o1, BdStyle o2) {
        BorderLine e1 = o1.tryGetVertInner();
        BorderLine e2 = o2.tryGetVertInner();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqBdLine(BdStyle o1, BdStyle o2) {
        BorderLine e1 = o1.getBdLine();
        BorderLine e2 = o2.getBdLine();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqAddBorderThickness(BdStyle o1, BdStyle o2) {
        java.lang.Boolean e1 = o1.tryGetAddBorderThickness();
        java.lang.Boolean e2 = o2.tryGetAddBorderThickness();
        // The flag uses Equals instead of eq, so two separate Boolean objects holding the same
        // value match.
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.Equals(e2) ? 1 : 0)) != 0;
    }
    
    /// <summary>
    /// Builds text of the form {left=..., right=..., ..., addBorderThickness=...}, listing every
    /// field in declaration order through its getter.
    /// </summary>
    public override String ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("left=");
        buf.append(tryGetLeft());
        buf.append(", ");
        buf.append("right=");
        buf.append(tryGetRight());
        buf.append(", ");
        buf.append("bottom=");
        buf.append(tryGetBottom());
        buf.append(", ");
        buf.append("top=");
        buf.append(tryGetTop());
        buf.append(", ");
        buf.append("horizInner=");
        buf.append(tryGetHorizInner());
        buf.append(", ");
        buf.append("vertInner=");
        buf.append(tryGetVertInner());
        buf.append(", ");
        buf.append("bdLine=");
        buf.append(getBdLine());
        buf.append(", ");
        buf.append("addBorderThickness=");
        buf.append(tryGetAddBorderThickness());
        buf.append("}");
        return buf.ToString();
    }
    
    public override int GetHashCode() {
        // The fields are readonly, so once a hash is stored it stays valid for the life of the
        // instance.
        if (hash == 0) {
            int h = TYPE_HASH;
            // Each field adds its own constant before the XOR, so the same BorderLine in two slots
            // is not XORed with itself. A null field contributes only its constant; for example, a
            // null left contributes -605881001. bdLine has no null test because every instance
            // holds a non-null one.
            h ^= (int)((left != null ? left.GetHashCode() + -605881001 : -605881001) ^ (right != null ? right.GetHashCode() + -1596780852 : -1596780852) ^ (bottom != null ? bottom.GetHashCode() + 1587274619 : 1587274619) ^ (top != null ? top.GetHashCode() + 1227389445 : 1227389445) ^ (horizInner != null ? horizInner.GetHashCode() + -741926326 : -741926326) ^ (vertInner != null ? vertInner.GetHashCode() + -644334507 : -644334507) ^ (bdLine.GetHashCode() + 1575913638) ^ (addBorderThickness != null ? addBorderThickness.GetHashCode() + -1606209769 : -1606209769));
            // A computed 0 is replaced by TYPE_HASH, so the stored value is never 0 and later
            // calls reuse the cached value instead of computing it again.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    
    /// <summary>
    /// base.MemberwiseClone gives a shallow copy that shares the same BorderLine and Boolean
    /// objects and carries over the cached hash.
    /// </summary>
    public virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    /// <summary>
    /// Seed for the hash mix, and the value stored whenever the mix itself comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 1388843631;

    /// <summary>
    /// Written lazily by GetHashCode; it holds 0 until the first call.
    /// </summary>
    private int hash;

    /// <remarks> can be null </remarks>
	private readonly BorderLine left;

    /// <remarks> can be null </remarks>
	private readonly BorderLine right;

    /// <remarks> can be null </remarks>
	private readonly BorderLine bottom;

    /// <remarks> can be null </remarks>
	private readonly BorderLine top;

    /// <remarks> can be null </remarks>
	private readonly BorderLine horizInner;

    /// <remarks> can be null </remarks>
	private readonly BorderLine vertInner;

	/// <summary>
	/// Non-null in every instance; see setBdLine.
	/// </summary>
	private readonly BorderLine bdLine;

    /// <remarks> can be null </remarks>
	private readonly java.lang.Boolean addBorderThickness;
    
} // end BdStyle

} // end of namespace genrap.logic.intf.types
