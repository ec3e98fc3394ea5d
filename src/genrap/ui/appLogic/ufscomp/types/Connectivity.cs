/*
 * Represents one of three connectivity kinds, one-to-one, one-to-many or many-to-one, as a private
 * integer variant 0, 1 or 2. The constructor is private and is used only for the three shared
 * constants that the create methods return. Each is-method tests the variant directly. match and
 * ToString branch on the same three tests and fall to an error path for any other variant.
 */
namespace genrap.ui.appLogic.ufscomp.types
{
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

public class Connectivity : ImmObject
{
    
    //
    // Fields
    //
    
    private const int TYPE_HASH = (int)2087632343;
    
    private static readonly Connectivity CONST_ONETOONE = new Connectivity(0);
    
    private static readonly Connectivity CONST_ONETOMANY = new Connectivity(1);
    
    private static readonly Connectivity CONST_MANYTOONE = new Connectivity(2);
    
    /// <summary>
    /// 0 for one-to-one, 1 for one-to-many, 2 for many-to-one; no other value is passed to the
    /// constructor.
    /// </summary>
    private readonly int variant;
    
    //
    // Constructors
    //
    
    private Connectivity(
        int variant)
    {
        this.variant = variant;
    }
    
    //
    // Static Methods
    //
    
    public static Connectivity createOneToOne()
    {
        // Returns a shared constant, so repeated calls give the same reference.
        return Connectivity.CONST_ONETOONE;
    }
    
    public static Connectivity createOneToMany()
    {
        return Connectivity.CONST_ONETOMANY;
    }
    
    public static Connectivity createManyToOne()
    {
        return Connectivity.CONST_MANYTOONE;
    }
    
    //
    // Methods
    //
    
    public virtual void match()
    {
        // Returns without effect for each of the three known variants; only a variant outside 0 to
        // 2 reaches Err.errM.
        if (isOneToOne())
        {
            return ;
        }
        else if (isOneToMany())
        {
            return ;
        }
        else if (isManyToOne())
        {
            return ;
        }
        else
        {
            throw Err.errM(this);
        }
    }
    
    public virtual bool isOneToOne()
    {
        return (((variant == 0)) ? true : false);
    }
    
    public virtual bool isOneToMany()
    {
        return (((variant == 1)) ? true : false);
    }
    
    public virtual bool isManyToOne()
    {
        return (((variant == 2)) ? true : false);
    }
    
    public override string ToString()
    {
        if (isOneToOne())
        {
            return "oneToOne";
        }
        else if (isOneToMany())
        {
            return "oneToMany";
        }
        else if (isManyToOne())
        {
            return "manyToOne";
        }
        else
        {
            // Reached only for a variant outside 0 to 2, which the three constants never have.
            throw SchemaException.err();
        }
    }
    
    public virtual bool eq(
        Connectivity obj)
    {
        if ((obj == null))
        {
            return false;
        }
        
        // Equality rests on the variant alone.
        return (((this.variant == obj.variant)) ? true : false);
    }
    
    public override bool Equals(
        object obj)
    {
        return ((obj is Connectivity) && eq((Connectivity)obj));
    }
    
    public override int GetHashCode()
    {
        unchecked
        {
            // The variant is mixed before the XOR with TYPE_HASH: variant 0 gives 0*(-79)+1601 =
            // 1601, variant 1 gives 1*(-78)+1601 = 1523, and variant 2 gives 2*(-77)+1601 = 1447.
            return ((this.variant * (this.variant - 79)) + 1601) ^ Connectivity.TYPE_HASH;
        }
    }
    
    [global::com.ms.vjsharp.cor.JavaFlags((uint)4227077)]
    [global::com.ms.vjsharp.cor.JavaThrownExceptions((string)"1;" + "java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
