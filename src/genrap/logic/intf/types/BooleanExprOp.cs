/*
 * Models a two-case value, isTrue or isFalse, held as an int variant of 0 or 1. The constructor is
 * private, and the create methods hand out two shared static constants. Even so, eq compares
 * variant rather than references. match, ToString and the is tests all branch on variant, and
 * GetHashCode is a fixed function of it.
 */
namespace genrap.logic.intf.types {

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BooleanExprOp : schema.runtime.datatypes.ImmObject
{
    
    private BooleanExprOp(int _variant) {
        variant = _variant;
    }
    
    /// <summary>
    /// Returns the same shared instance on every call.
    /// </summary>
    public static BooleanExprOp createIsTrue() {
        return CONST_ISTRUE;
    }
    
    public static BooleanExprOp createIsFalse() {
        return CONST_ISFALSE;
    }
    
    /// <summary>
    /// Does nothing for either known variant; any other variant value reaches the throw of
    /// ocean.common.Err.errM's result.
    /// </summary>
    public virtual void match() {
        if (isIsTrue()) {
        }
        else if (isIsFalse()) {
        }
        else {
            throw ocean.common.Err.errM(this);
        }
    }
    
    public virtual bool isIsTrue() {
        return (variant == 0 ? 1 : 0) != 0;
    }
    
    public virtual bool isIsFalse() {
        return (variant == 1 ? 1 : 0) != 0;
    }
    
    public override String ToString() {
        if (isIsTrue()) {
            return "isTrue";
        }
        else if (isIsFalse()) {
            return "isFalse";
        }
        // Reached only for a variant other than 0 or 1.
        throw schema.runtime.err.SchemaException.err();
    }
    
    public virtual bool eq(BooleanExprOp obj) {
        if (obj == null) {
            return false;
        }
        // Comparing variant means any two objects of the same case are equal, not just the shared
        // constants.
        return (variant == obj.variant ? 1 : 0) != 0;
    }
    
    public override bool Equals(Object obj) {
        return (obj is BooleanExprOp && eq((BooleanExprOp)obj) ? 1 : 0) != 0;
    }
    
    public override int GetHashCode() {
        // Because + binds tighter than ^, variant 0 gives 1601 and variant 1 gives 1*(-78)+1601 =
        // 1523, each then XORed with TYPE_HASH.
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
    
    public virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    private const int TYPE_HASH = -2067733282;

	// --- static ---
	private static readonly BooleanExprOp CONST_ISTRUE = new BooleanExprOp(0);

	private static readonly BooleanExprOp CONST_ISFALSE = new BooleanExprOp(1);

    /// <summary>
    /// 0 means isTrue and 1 means isFalse.
    /// </summary>
    private readonly int variant;
    
} // end BooleanExprOp

} // end of namespace genrap.logic.intf.types
