/*
 * Represents a two-case boolean operator, isTrue or isFalse, as variant numbers 0 and 1 held in
 * two shared singletons. There is no payload, so eq compares only the variant, and GetHashCode
 * recomputes the hash on each call instead of caching it.
 */
namespace genrap.ui.appLogic.filter.types;
using genrap.ui.appLogic.filter.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

public class BooleanOpKind : ImmObject
{
    private const int TYPE_HASH = -1789939907;
    /// <summary>
    /// Numbering here starts at 0, and the variant tests in isIsTrue and isIsFalse must match these
    /// values.
    /// </summary>
    private static readonly BooleanOpKind CONST_ISTRUE = new BooleanOpKind(0);
    private static readonly BooleanOpKind CONST_ISFALSE = new BooleanOpKind(1);

    private readonly int variant;

    private BooleanOpKind(int variant)
    {
        this.variant = variant;
    }

    public static BooleanOpKind createIsTrue()
    {
        return CONST_ISTRUE;
    }

    public static BooleanOpKind createIsFalse()
    {
        return CONST_ISFALSE;
    }

    public void match()
    {
        if (isIsTrue() || isIsFalse())
        {
            return;
        }
        // Any variant other than 0 or 1 is reported through Err.errM.
        throw Err.errM(this);
    }

    public bool isIsTrue()
    {
        return variant == 0;
    }

    public bool isIsFalse()
    {
        return variant == 1;
    }

    public override string ToString()
    {
        if (isIsTrue())
        {
            return "isTrue";
        }
        if (isIsFalse())
        {
            return "isFalse";
        }
        throw SchemaException.err();
    }

    public bool eq(BooleanOpKind obj)
    {
        return (obj != null) && (variant == obj.variant);
    }

    public override bool Equals(object obj)
    {
        return (obj is BooleanOpKind) && eq((BooleanOpKind) obj);
    }

    public override int GetHashCode()
    {
        // Variant 0 gives 1601 ^ TYPE_HASH and variant 1 gives (1*(1-79)+1601) = 1523 ^ TYPE_HASH,
        // so the two cases hash differently.
        return ((variant * (variant - 79) + 1601) ^ TYPE_HASH);
    }    
}
