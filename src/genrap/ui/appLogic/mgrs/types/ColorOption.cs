/*
 * Represents an optional report color as an immutable tagged value. The value is either "none"
 * (variant 0, no payload, a shared singleton) or "value" (variant 1, carrying a non-null Color).
 * Callers test it with isNone or isValue and read the color only through asValue, which fails its
 * ensure check when no color is present. Equality and hashing combine the variant code with the
 * payload.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using Math = System.Math;
using ocean.common;
using genrap.ui;
using genrap.ui.appLogic;
using genrap.ui.appLogic.dialog;
using java.lang;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;

namespace genrap.ui.appLogic.mgrs.types{
/// <summary>
/// Custom: ColorOption<br /><br />
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ColorOption: schema.runtime.datatypes.ImmObject
{

    #region Instance fields
    /// <summary>
    /// Lazily cached hash code, where zero means not computed yet.
    /// </summary>
    private int hash = 0;
    private readonly int variant;
    private readonly object value;
    #endregion




    #region Instance constructors
    /// <summary>
    /// Used only by the static constructor to build the payload-free none instance, with a null
    /// value.
    /// </summary>
    private ColorOption(int variant)
    {
        this.variant = variant;
        this.value = null;
    }//ColorOption
    /// <summary>
    /// A color value must be present; a null fails the ensure check.
    /// </summary>
    private ColorOption(int variant, object value)
    {
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }//ColorOption
    #endregion




    #region Static methods
    public static genrap.ui.appLogic.mgrs.types.ColorOption createNone()
    {
        // Returns the shared none instance, so every "none" is the same reference.
        return CONST_NONE;
    }//createNone

    public static genrap.ui.appLogic.mgrs.types.ColorOption createValue(genrap.reportschema.@base.Color value)
    {
        return new ColorOption(1, value);
    }//createValue
    #endregion


    #region Class constructors
    static ColorOption()
    {
        // Built once when the class is first used, before createNone can be called.
        CONST_NONE = new ColorOption(0);
    }//ColorOption

    #endregion

    #region Constants
    private const System.Int32 TYPE_HASH = -1763052136;
    private static readonly ColorOption CONST_NONE;
    #endregion

    #region Instance methods
    public virtual bool isNone()
    {
        return variant == 0;
    }//isNone

    public virtual bool isValue()
    {
        return variant == 1;
    }//isValue

    public virtual genrap.reportschema.@base.Color asValue()
    {
        // Asking a none option for its color fails here rather than returning null.
        schema.runtime.err.SchemaException.ensure(isValue());
        return (genrap.reportschema.@base.Color)value;
    }//asValue

    /// <summary>
    /// Dispatches over the two variants with empty branches. The final else throws Err.errM with
    /// this object for any other code.
    /// </summary>
    public virtual void match()
    {
        if (isNone())
        {
        }//if
        else if (isValue())
        {
        }//if
        else
        {
            throw ocean.common.Err.errM(this);
        }//if
    }//match

    /// <summary>
    /// Runs asValue's ensure check on the value branch and discards the result.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (isNone())
        {
        }//if
        else if (isValue())
        {
            this.asValue();
        }//if
        else
        {
            throw ocean.common.Err.errM(this);
        }//if
    }//matchUnpack

    public override string ToString()
    {
        if (this.isNone())
        {
            return "none";
        }//if

        if (this.isValue())
        {
            // A color prints as value(...) using the Color's own text; none prints as the literal
            // "none".
            return new java.lang.StringBuffer().append("value(").append(this.asValue()).append(")").ToString();
        }//if

        throw schema.runtime.err.SchemaException.err();
    }//ToString

    public virtual bool eq(ColorOption obj)
    {
        if (obj == null)
        {
            return false;
        }//if

        if (this == obj)
        {
            return true;
        }//if

        if (this.variant == obj.variant)
        {
            // Two none options compare equal because both payloads are null. Two value options
            // must also have colors that are equal by Equals.
            if (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))
            {
                return true;
            }//if
        }//if

        return false;
    }//eq

    public override bool Equals(object obj)
    {
        return obj is ColorOption && this.eq((ColorOption)obj);
    }//Equals

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // none seeds with 0*(0-79)+1601 = 1601 and value with 1*(-78)+1601 = 1523. The color's
            // hash, or TYPE_HASH for none, is then XORed in.
            int hash = this.variant * (this.variant - 79) + 1601;
            if (this.value != null)
            {
                hash ^= this.value is string ? StringImpl.hashCode(((string)this.value)) : ObjectImpl.hashCode(this.value);
            }//if
            else
            {
                hash ^= TYPE_HASH;
            }//if

            // A computed zero is replaced by TYPE_HASH, since zero marks an empty cache.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }//if

        return hash;
    }//GetHashCode

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // ObjectImpl.clone runs first and its result is dropped. The shallow base.MemberwiseClone
        // shares the stored Color.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }//MemberwiseClone
    #endregion
}//ColorOption
}
