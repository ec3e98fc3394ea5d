/*
 * Holds an immutable triple of an identifier string, an item index and a grouping flag. create and
 * setIdent reject a null ident, while setItemIx and setIsGroupingDetails accept any value and copy
 * the other two fields into a fresh instance. Equality compares all three fields, and the hash
 * code is an XOR of per-field terms, cached after the first call.
 */
namespace genrap.ufscomp.types
{
using System;
using schema.runtime.err;

/// <mm>SelEntityStackKind</mm>
public class SelEntityStackKind : schema.runtime.datatypes.ImmObject
{

    /// Hash of the immutable type declaration.
    ///
    private const int TYPE_HASH = 88740351;

    /// <mm>ident</mm>
    ///
    private readonly string ident;

    /// <mm>itemIx</mm>
    ///
    private readonly int itemIx;

    /// <mm>isGroupingDetails</mm>
    ///
    private readonly bool isGroupingDetails;

    /// Constructor.
    ///
    private SelEntityStackKind(string ident, int itemIx, bool isGroupingDetails)
    {
        this.ident = ident;
        this.itemIx = itemIx;
        this.isGroupingDetails = isGroupingDetails;
    }

    /// Creation method.
    ///
    public static SelEntityStackKind create(string ident, int itemIx, bool isGroupingDetails)
    {
        // ident must be non-null because GetHashCode calls ident.GetHashCode without a check.
        // itemIx is not range-checked, so zero and negative values are accepted.
        SchemaException.ensure(ident != null);
        return new SelEntityStackKind(ident, itemIx, isGroupingDetails);
    }

    /// Get <mm>ident</mm>.
    ///
    public virtual string getIdent()
    {
        return ident;
    }

    /// Get <mm>itemIx</mm>.
    ///
    public virtual int getItemIx()
    {
        return itemIx;
    }

    /// Get <mm>isGroupingDetails</mm>.
    ///
    public virtual bool getIsGroupingDetails()
    {
        return isGroupingDetails;
    }

    /// Set <mm>ident</mm>.
    ///
    public virtual SelEntityStackKind setIdent(string ident)
    {
        SchemaException.ensure(ident != null);
        return new SelEntityStackKind(ident, itemIx, isGroupingDetails);
    }

    /// Set <mm>itemIx</mm>.
    ///
    public virtual SelEntityStackKind setItemIx(int itemIx)
    {
        return new SelEntityStackKind(ident, itemIx, isGroupingDetails);
    }

    /// Set <mm>isGroupingDetails</mm>.
    ///
    public virtual SelEntityStackKind setIsGroupingDetails(bool isGroupingDetails)
    {
        return new SelEntityStackKind(ident, itemIx, isGroupingDetails);
    }

    /// Test equality with obj.
    ///
    public override bool Equals(object obj)
    {
        // Returns false for null or for a different type; otherwise the comparison is delegated to
        // eq.
        return obj is SelEntityStackKind && eq(((SelEntityStackKind)obj));
    }

    /// Test equality with obj.
    ///
    public virtual bool eq(SelEntityStackKind obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        // Compares ident first and stops at the first difference.
        return eqIdent(this, obj) && eqItemIx(this, obj) && eqIsGroupingDetails(this, obj);
    }

    /// Equality test of <mm>ident</mm>.
    ///
    private static bool eqIdent(SelEntityStackKind o1, SelEntityStackKind o2)
    {
        string v1 = o1.getIdent();
        string v2 = o2.getIdent();
        // String Equals is ordinal here, so "A" and "a" are different idents.
        return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
    }

    /// Equality test of <mm>itemIx</mm>.
    ///
    private static bool eqItemIx(SelEntityStackKind o1, SelEntityStackKind o2)
    {
        int v1 = o1.getItemIx();
        int v2 = o2.getItemIx();
        return v1 == v2;
    }

    /// Equality test of <mm>isGroupingDetails</mm>.
    ///
    private static bool eqIsGroupingDetails(SelEntityStackKind o1, SelEntityStackKind o2)
    {
        bool v1 = o1.getIsGroupingDetails();
        bool v2 = o2.getIsGroupingDetails();
        return v1 == v2;
    }

    /// Create a string representation.
    ///
    public override string ToString()
    {
        // For example, create("a", 2, true) prints as "{ident=a, itemIx=2,
        // isGroupingDetails=True}".
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("ident=");
        sb.Append(getIdent());
        sb.Append(", ");
        sb.Append("itemIx=");
        sb.Append(getItemIx());
        sb.Append(", ");
        sb.Append("isGroupingDetails=");
        sb.Append(getIsGroupingDetails());
        sb.Append("}");
        return sb.ToString();
    }

    /// Cached hash code value.
    ///
    private int hash = 0;

    /// Create a hash code value.
    ///
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            h ^= ident.GetHashCode() + -1605243232;
            // In C#'s default unchecked context this addition wraps around on overflow, so a large
            // itemIx still yields a hash instead of throwing.
            h ^= itemIx + 1791841522;
            // The true and false constants are bitwise complements, so the flag changes every bit
            // of its term.
            h ^= isGroupingDetails == false ? -988744166 : 988744165;
            // A zero result is replaced by TYPE_HASH, so 0 keeps meaning "not yet computed".
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

}
}
