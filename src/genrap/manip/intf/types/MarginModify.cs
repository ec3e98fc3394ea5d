/*
 * Holds an immutable set of four optional lengths, one each for the left, right, top and bottom
 * sides. Any of them may be null to leave that side unspecified. create accepts any mix of nulls,
 * and each set method returns a copy with one side replaced. Equality and hashing treat a null
 * side as a value of its own, matching only another null on the same side.
 */
using System;
using genrap.manip.intf.types;

namespace genrap.manip.intf.types {
/**
 * Modifikacja marginesu
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MarginModify
: schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Seed for the hash fold and the replacement used when the fold yields 0.
    /// </summary>
    private const int TYPE_HASH = 189580328;
    private int hash;
    private readonly genrap.reportschema.@base.Length left;
    private readonly genrap.reportschema.@base.Length right;
    private readonly genrap.reportschema.@base.Length top;
    private readonly genrap.reportschema.@base.Length bottom;

    /// <summary>
    /// No validation is done, because every side is optional.
    /// </summary>
    private MarginModify(genrap.reportschema.@base.Length left, genrap.reportschema.@base.Length right, genrap.reportschema.@base.Length top, genrap.reportschema.@base.Length bottom) {
        this.hash = 0;
        this.left = left;
        this.right = right;
        this.top = top;
        this.bottom = bottom;
    }

    /**
     * Tworzenie MarginModify
     */
    public static MarginModify create(genrap.reportschema.@base.Length leftOrNull, genrap.reportschema.@base.Length rightOrNull, genrap.reportschema.@base.Length topOrNull, genrap.reportschema.@base.Length bottomOrNull) {
        // All four arguments may be null, so create(null, null, null, null) yields a valid
        // instance that specifies no side.
        return new MarginModify(leftOrNull, rightOrNull, topOrNull, bottomOrNull);
    }

    /**
     * Try getter method for left
     */
    public virtual genrap.reportschema.@base.Length tryGetLeft() {return this.left;}

    /**
     * Try getter method for right
     */
    public virtual genrap.reportschema.@base.Length tryGetRight() {return this.right;}

    /**
     * Try getter method for top
     */
    public virtual genrap.reportschema.@base.Length tryGetTop() {return this.top;}

    /**
     * Try getter method for bottom
     */
    public virtual genrap.reportschema.@base.Length tryGetBottom() {return this.bottom;}

    /**
     * Modifier for left
     */
    public virtual MarginModify setLeft(genrap.reportschema.@base.Length leftOrNull) {
        // Passing null clears the left side in the copy, and the receiver keeps its old value. The
        // other three set methods behave the same way for their own sides.
        return new MarginModify(leftOrNull, this.right, this.top, this.bottom);
    }

    /**
     * Modifier for right
     */
    public virtual MarginModify setRight(genrap.reportschema.@base.Length rightOrNull) {
        return new MarginModify(this.left, rightOrNull, this.top, this.bottom);
    }

    /**
     * Modifier for top
     */
    public virtual MarginModify setTop(genrap.reportschema.@base.Length topOrNull) {
        return new MarginModify(this.left, this.right, topOrNull, this.bottom);
    }

    /**
     * Modifier for bottom
     */
    public virtual MarginModify setBottom(genrap.reportschema.@base.Length bottomOrNull) {
        return new MarginModify(this.left, this.right, this.top, bottomOrNull);
    }
    public override bool Equals(Object obj) {
        return (obj is MarginModify) && eq(((MarginModify)(obj)));
    }
    public virtual bool eq(MarginModify obj) {
        if
            (obj == null)
	{
            return false;
        }
        if ((Object)this == obj)
            return true;
        // Sides are compared left, right, top, bottom using Length.eq. Comparison stops at the
        // first mismatch, and two nulls on the same side count as a match.
        return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
    }
    private static bool eqLeft(MarginModify o1, MarginModify o2) {
        genrap.reportschema.@base.Length f1 = o1.tryGetLeft();
        genrap.reportschema.@base.Length f2 = o2.tryGetLeft();
        return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
    }
    private static bool eqRight(MarginModify o1, MarginModify o2) {
        genrap.reportschema.@base.Length f1 = o1.tryGetRight();
        genrap.reportschema.@base.Length f2 = o2.tryGetRight();
        return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
    }
    private static bool eqTop(MarginModify o1, MarginModify o2) {
        genrap.reportschema.@base.Length f1 = o1.tryGetTop();
        genrap.reportschema.@base.Length f2 = o2.tryGetTop();
        return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
    }
    private static bool eqBottom(MarginModify o1, MarginModify o2) {
        genrap.reportschema.@base.Length f1 = o1.tryGetBottom();
        genrap.reportschema.@base.Length f2 = o2.tryGetBottom();
        return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
    }
    /// <summary>
    /// Output looks like {left=..., right=..., top=..., bottom=...}, with every side listed even
    /// when it is null.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("left=").append(tryGetLeft());
        buf.append(", ");
        buf.append("right=").append(tryGetRight());
        buf.append(", ");
        buf.append("top=").append(tryGetTop());
        buf.append(", ");
        buf.append("bottom=").append(tryGetBottom());
        buf.append("}");
        return buf.ToString();
    }
    public override int GetHashCode() {
        if (hash != 0)
            return hash;
        unchecked {
            int __h = TYPE_HASH;
            
            // Every field is optional, so each term has a null branch that XORs in only its
            // constant. An all-null instance therefore hashes from TYPE_HASH and the four
            // constants alone.
            __h ^= left != null ? (this.left.GetHashCode() +  -605881001) : -605881001;

            __h ^= right != null ? (this.right.GetHashCode() +  -1596780852) : -1596780852;

            __h ^= top != null ? (this.top.GetHashCode() +  1227389445) : 1227389445;

            __h ^= bottom != null ? (this.bottom.GetHashCode() +  1587274619) : 1587274619;

            // A zero fold is replaced by TYPE_HASH so the cache marker 0 is never stored. Either
            // way, the result is cached here.
            return (hash = __h == 0 ? TYPE_HASH : __h);
        }
    }
    /// <summary>
    /// Returns a shallow copy after the runtime clone hook runs. The copy shares the four Length
    /// objects and the cached hash.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
