/*
 * Models a three-case enumeration (page header, page footer and other) stored as an int variant.
 * The constructor is private and the create methods return the three shared constants, so this
 * class builds exactly one instance per case. Equality still compares the variant numbers, not the
 * references.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl_rs.impl.types;

namespace genrap.odl_rs.impl.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class GridCtx : ImmObject {
    private const int TYPE_HASH = 1951992033;

    /// <summary>
    /// 0 means page header, 1 page footer and 2 other.
    /// </summary>
    private readonly int variant;

    private GridCtx(int variant) : base() {
        this.variant = variant;
    }

    public static GridCtx createPageHeader() {
        return CONST_PAGEHEADER;
    }

    public static GridCtx createPageFooter() {
        return CONST_PAGEFOOTER;
    }

    public static GridCtx createOther() {
        return CONST_OTHER;
    }

    public virtual void match() {
        // Returns for each of the three known variants; any other variant value goes to Err.errM.
        if (isPageHeader()) return ; else if (isPageFooter()) return ; else if (isOther()) return ; else throw Err.errM(this);
    }

    public virtual bool isPageHeader() {
        return variant == 0;
    }

    public virtual bool isPageFooter() {
        return variant == 1;
    }

    public virtual bool isOther() {
        return variant == 2;
    }
    /// <summary>
    /// The three constants are built once during static initialisation and are reused by every
    /// create call.
    /// </summary>
    private readonly static GridCtx CONST_PAGEHEADER = new GridCtx(0);
    private readonly static GridCtx CONST_PAGEFOOTER = new GridCtx(1);
    private readonly static GridCtx CONST_OTHER = new GridCtx(2);

    public override System.String ToString() {
        if (isPageHeader()) {
            return "pageHeader";
        } else if (isPageFooter()) {
            return "pageFooter";
        } else if (isOther()) {
            return "other";
        } else {
            throw SchemaException.err();
        }
    }

    /// <summary>
    /// Compares variant numbers only; a null argument gives false.
    /// </summary>
    public virtual bool eq(GridCtx obj) {
        if (obj == null) {
            return false;
        }
        return variant == obj.variant;
    }

    public override bool Equals(System.Object obj) {
        return obj is GridCtx && eq((GridCtx)obj);
    }

    /// <summary>
    /// Fixed for each variant and not cached, because * and + bind tighter than ^. Variant 0 gives
    /// 1601 ^ TYPE_HASH, variant 1 gives 1523 ^ TYPE_HASH, and variant 2 gives 2*(2-79)+1601 = 1447
    /// ^ TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
