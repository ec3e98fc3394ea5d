/*
 * Represents one of three quantities (one, oneOrNone or many) as an integer variant 0, 1 or 2. The
 * constructor is private and the create methods return shared instances. Even so, eq compares
 * variants rather than references, so a clone still equals its source. match and ToString throw
 * for any variant outside 0 to 2.
 */
namespace genrap.odl.intf.types.erschema {
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ElemQty : ImmObject {
    private const int TYPE_HASH = 1797255;
    private static readonly ElemQty CONST_ONE = new ElemQty(0);
    private static readonly ElemQty CONST_ONEORNONE = new ElemQty(1);
    private static readonly ElemQty CONST_MANY = new ElemQty(2);
    private readonly int variant;
    private ElemQty(int variant) {
        this.variant = variant;
    }
    public static ElemQty createOne() {
        return CONST_ONE;
    }
    public static ElemQty createOneOrNone() {
        return CONST_ONEORNONE;
    }
    public static ElemQty createMany() {
        return CONST_MANY;
    }
    /// <summary>
    /// Runs the three tests only to reject a variant outside 0 to 2 with Err.errM; for a valid
    /// variant it does nothing.
    /// </summary>
    public virtual void match() {
        if (this.isOne()) {
        }
        else if (this.isOneOrNone()) {
        }
        else if (this.isMany()) {
        }
        else {
            {
                throw Err.errM(this);
            }
        }
    }
    /// <summary>
    /// Same test as variant == 0, written with the branches reversed.
    /// </summary>
    public virtual bool isOne() {
        if (this.variant != 0) {
            return false;
        }
        else {
            return true;
        }
    }
    public virtual bool isOneOrNone() {
        return this.variant == 1;
    }
    public virtual bool isMany() {
        return this.variant == 2;
    }
    /// <summary>
    /// Maps variants 0, 1 and 2 to "one", "oneOrNone" and "many"; any other variant throws
    /// SchemaException.err().
    /// </summary>
    public override String ToString() {
        if (this.isOne()) {
            return "one";
        }
        else if (this.isOneOrNone()) {
            return "oneOrNone";
        }
        else if (this.isMany()) {
            return "many";
        }
        else {
            {
                throw SchemaException.err();
            }
        }
    }
    public virtual bool eq(ElemQty obj) {
        if (obj == null) {
            return false;
        }
        return this.variant == obj.variant;
    }
    public override bool Equals(Object obj) {
        if (!(obj is ElemQty) || !this.eq((ElemQty)obj)) {
            return false;
        }
        else {
            return true;
        }
    }
    public override int GetHashCode() {
        // + binds tighter than ^, so this computes (variant*(variant-79)+1601) ^ TYPE_HASH. Before
        // the XOR, variant 0 gives 1601, variant 1 gives 1523 and variant 2 gives 1447. The result
        // is not cached.
        return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
    }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    }
}
