/*
 * Holds one of four validation outcomes (valid, semantically invalid, syntactically invalid or
 * ignored) as the int variant, together with an optional payload. The factory methods set the
 * variant. Each as-accessor first checks with Err.ensure that the variant matches, then passes the
 * payload to Err.errN, so callers test with the matching is-method before extracting.
 */
using com.ms.vjsharp.lang;
using genrap.ui.appLogic.dialog.types;
using ocean.common;
using ocean.models;
namespace genrap.ui.appLogic.dialog
{
public class ValidationResult
{
    private const int VALID = 0;
    private const int SEM_INVALID = 1;
    private const int SYN_INVALID = 2;
    private const int IGNORED = 3;
    /// <summary>
    /// Null for IGNORED, or when a factory was given null; the matching as-accessor then passes
    /// that null to Err.errN.
    /// </summary>
    private readonly object valueOrNull;
    private readonly int variant;
    
    private ValidationResult(object value, int variant)
    {
        valueOrNull = value;
        this.variant = variant;
    }
    
    private ValidationResult(int variant)
    {
        valueOrNull = null;
        this.variant = variant;
    }
    
    public static ValidationResult createValid(object result)
    {
        return new ValidationResult(result, VALID);
    }
    
    public static ValidationResult createSemInvalid(object result)
    {
        return new ValidationResult(result, SEM_INVALID);
    }
    
    /// <summary>
    /// Only this variant's payload is typed Invalid, and asSynInvalid casts it back to Invalid.
    /// </summary>
    public static ValidationResult createSynInvalid(Invalid result)
    {
        return new ValidationResult(result, SYN_INVALID);
    }
    
    public static ValidationResult createIgnored()
    {
        return new ValidationResult(IGNORED);
    }
    
    public virtual object asValid()
    {
        Err.ensure(isValid());
        object result = valueOrNull;
        Err.errN(result);
        return result;
    }
    
    public virtual object asSemInvalid()
    {
        Err.ensure(isSemInvalid());
        object result = valueOrNull;
        Err.errN(result);
        return result;
    }
    
    public virtual Invalid asSynInvalid()
    {
        Err.ensure(isSynInvalid());
        Invalid result = (Invalid)valueOrNull;
        Err.errN(result);
        return result;
    }
    
    /// <summary>
    /// Equivalent to variant == VALID; the int flag is only an intermediate step.
    /// </summary>
    public virtual bool isValid()
    {
        int currentVariant = variant;
        int validFlag;
        if (currentVariant == VALID)
            validFlag = 1;
        else
            validFlag = 0;
        return (validFlag != 0);
    }
    
    public virtual bool isIgnored()
    {
        return (variant == IGNORED)?true:false;
    }
    
    public virtual bool isSynInvalid()
    {
        return (variant == SYN_INVALID)?true:false;
    }
    
    public virtual bool isSemInvalid()
    {
        return (variant == SEM_INVALID)?true:false;
    }
}
}
