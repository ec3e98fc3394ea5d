/*
 * Models an optional EqCond as a tagged value. Variant 0 is the shared none instance with a null
 * payload, and variant 1 wraps a non-null EqCond. Callers test with isNone or isCond and unpack
 * with asCond, which fails unless the variant is 1. Equality requires the same variant and
 * payloads that are equal under Equals. The hash code combines the variant with the payload's
 * hash, is computed once and is cached.
 */
using System;

namespace genrap.ui.appLogic.ufscomp.types
{
using ocean.common;
using odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;

public class EqCondOption : ImmObject
{
    
    //
    // Fields
    //
    
    private const int TYPE_HASH = (int)-560392157;
    
    /// <summary>
    /// Cached hash code; 0 means not yet computed.
    /// </summary>
    private int hash;
    
    /// <summary>
    /// The single none instance; createNone returns it on every call.
    /// </summary>
    private static readonly EqCondOption CONST_NONE = new EqCondOption(0);
    
    private readonly int variant;
    
    /// <summary>
    /// Null for the none variant, otherwise the EqCond passed to createCond.
    /// </summary>
    private readonly object value;
    
    //
    // Constructors
    //
    
    private EqCondOption(
        int variant)
    {
        // Used only for the payload-free none variant, so value stays null.
        hash = (int)0;
        this.variant = variant;
        value = null;
    }
    
    private EqCondOption(
        int variant,
        object value)
    {
        hash = (int)0;
        // The payload constructor requires a value, so a cond variant never carries null.
        SchemaException.ensure((value != null));
        this.variant = variant;
        this.value = value;
    }
    
    //
    // Static Methods
    //
    
    public static EqCondOption createNone()
    {
        return EqCondOption.CONST_NONE;
    }
    
    public static EqCondOption createCond(
        EqCond value)
    {
        // Each call allocates a new option, unlike createNone.
        return new EqCondOption(1, value);
    }
    
    //
    // Methods
    //
    
    public virtual bool isNone()
    {
        return (((variant == 0)) ? true : false);
    }
    
    public virtual bool isCond()
    {
        return (((variant == 1)) ? true : false);
    }
    
    public virtual EqCond asCond()
    {
        // Calling asCond on the none variant fails this check rather than returning null.
        SchemaException.ensure(isCond());
        return (EqCond)value;
    }
    
    public virtual void match()
    {
        if (isNone())
        {
            return ;
        }
        else if (isCond())
        {
            return ;
        }
        else
        {
            throw Err.errM(this);
        }
    }
    
    public virtual void matchUnpack()
    {
        if (isNone())
        {
        }
        else if (isCond())
        {
            // For the cond variant the only effect is asCond's check and cast; the result is
            // discarded.
            this.asCond();
        }
        else
        {
            throw Err.errM(this);
        }
    }
    
    public override string ToString()
    {
        if (isNone())
        {
            return "none";
        }
        else if (isCond())
        {
            // The payload's text is placed inside cond( and ), so the output has the form
            // cond(...).
            return (("cond(" + this.asCond()) + ")");
        }
        else
        {
            throw SchemaException.err();
        }
    }
    
    public virtual bool eq(
        EqCondOption obj)
    {
        if ((obj == null))
        {
            return false;
        }
        
        if ((this == obj))
        {
            return true;
        }
        
        // Different variants are never equal. With the same variant, payloads compare through
        // Equals rather than eq, and two null payloads occur only for variant 0.
        if ((this.variant == obj.variant))
        {
            if (((this.value == null) 
                        ? (obj.value == null) 
                        : ((obj.value != null) && this.value.Equals(obj.value))))
            {
                return true;
            }
        }
        
        return false;
    }
    
    public override bool Equals(
        object obj)
    {
        return ((obj is EqCondOption) && eq((EqCondOption)obj));
    }
    
    public override int GetHashCode()
    {
        if ((this.hash == 0))
        {
            unchecked
            {
                // The variant seeds the hash: none gives 0*(-79)+1601 = 1601, which is then XORed
                // with TYPE_HASH, and cond gives 1*(-78)+1601 = 1523, which is then XORed with the
                // payload's hash.
                int h = (this.variant * (this.variant - 79)) + 1601;
                if ((this.value != null))
                {
                    h = (h ^ (((this.value is string)) ? global::com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
                }
                else
                {
                    h = (h ^ EqCondOption.TYPE_HASH);
                }
                
                // A result of 0 is swapped for TYPE_HASH so that the cache check does not
                // recompute it on every call.
                this.hash = (h != 0) ? h : EqCondOption.TYPE_HASH;
            }
        }
        
        return this.hash;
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
