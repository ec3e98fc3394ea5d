/*
 * Models a choice between a custom and a default element name as an object whose only state is a
 * readonly variant code, with the two shared constants handed out by createCustom and
 * createDefault. The isCustom and isDefault tests drive match and ToString, which both throw for
 * any other code. Equality and hashing depend only on the variant, so Equals, eq and GetHashCode
 * agree.
 */
namespace genrap.ui.appLogic.ufscomp.types
{
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

/// <summary>
/// Choice between a custom element name and the default one. Instances are the two shared
/// constants.
/// </summary>
public class ElemNameKind : ImmObject
{
    
    //
    // Fields
    //
    
    private const int TYPE_HASH = (int)-687525490;
    
    /// <summary>
    /// Variant 0; each createCustom call returns this same object, so callers share one instance.
    /// </summary>
    private static readonly ElemNameKind CONST_CUSTOM = new ElemNameKind(0);
    
    private static readonly ElemNameKind CONST_DEFAULT = new ElemNameKind(1);
    
    private readonly int variant;
    
    //
    // Constructors
    //
    
    private ElemNameKind(
        int variant)
    {
        this.variant = variant;
    }
    
    //
    // Static Methods
    //
    
    public static ElemNameKind createCustom()
    {
        return ElemNameKind.CONST_CUSTOM;
    }
    
    public static ElemNameKind createDefault()
    {
        return ElemNameKind.CONST_DEFAULT;
    }
    
    //
    // Methods
    //
    
    public virtual void match()
    {
        // match throws for any variant other than 0 or 1.
        if (isCustom())
        {
            return ;
        }
        else if (isDefault())
        {
            return ;
        }
        else
        {
            throw Err.errM(this);
        }
    }
    
    public virtual bool isCustom()
    {
        // Variant codes: 0 is custom, 1 is default.
        return (((variant == 0)) ? true : false);
    }
    
    public virtual bool isDefault()
    {
        return (((variant == 1)) ? true : false);
    }
    
    public override string ToString()
    {
        if (isCustom())
        {
            return "custom";
        }
        else if (isDefault())
        {
            return "default";
        }
        else
        {
            // Reachable only with a variant outside 0 and 1, which neither constant holds.
            throw SchemaException.err();
        }
    }
    
    public virtual bool eq(
        ElemNameKind obj)
    {
        if ((obj == null))
        {
            return false;
        }
        
        // Compares variant codes rather than references, so a copy made by MemberwiseClone still
        // equals its constant.
        return (((this.variant == obj.variant)) ? true : false);
    }
    
    public override bool Equals(
        object obj)
    {
        // A null or non-ElemNameKind argument fails the is test and yields false without calling
        // eq.
        return ((obj is ElemNameKind) && eq((ElemNameKind)obj));
    }
    
    public override int GetHashCode()
    {
        unchecked
        {
            // For example custom (0) gives 0*(-79)+1601 = 1601 and default (1) gives 1*(-78)+1601
            // = 1523, each then XORed with TYPE_HASH.
            return ((this.variant * (this.variant - 79)) + 1601) ^ ElemNameKind.TYPE_HASH;
        }
    }
    
    [global::com.ms.vjsharp.cor.JavaFlags((uint)4227077)]
    [global::com.ms.vjsharp.cor.JavaThrownExceptions((string)"1;" + "java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // The copy keeps the variant but is a different reference from the shared constant, so
        // compare it with Equals or eq, not ==.
        global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
