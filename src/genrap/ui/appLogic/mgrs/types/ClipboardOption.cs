/*
 * Represents one of three outcomes as an immutable tagged value: a clipboard result carrying an
 * RSClipboard, an error carrying a message string, or a cancel with no payload. The private
 * constructors are reached only through the static factories, which fix the variant codes to 0, 1
 * and 2. Callers test the variant with the is methods before reading the payload with the matching
 * as method, since each as method fails its ensure check on any other variant. Equality and
 * hashing both combine the variant code with the payload, so two outcomes match only when both
 * agree.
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
/// Custom: ClipboardOption<br /><br />
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ClipboardOption: schema.runtime.datatypes.ImmObject
{

    #region Instance fields
    /// <summary>
    /// Lazily cached hash code. Zero means it has not been computed yet, which is why GetHashCode
    /// never stores a zero result.
    /// </summary>
    private int hash = 0;
    /// <summary>
    /// Variant code: 0 is clipboard, 1 is error, 2 is cancel. It is set once here and read by every
    /// is method.
    /// </summary>
    private readonly int variant;
    private readonly object value;
    #endregion




    #region Instance constructors
    private ClipboardOption(int variant)
    {
        this.variant = variant;
        this.value = null;
    }//ClipboardOption
    /// <summary>
    /// Payload-carrying variants must have a non-null value. Only the cancel variant is built
    /// through the one-argument constructor, with a null value.
    /// </summary>
    private ClipboardOption(int variant, object value)
    {
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }//ClipboardOption
    #endregion




    #region Static methods
    public static genrap.ui.appLogic.mgrs.types.ClipboardOption createClipboard(genrap.reportschema.clipboard.RSClipboard value)
    {
        return new ClipboardOption(0, value);
    }//createClipboard

    public static genrap.ui.appLogic.mgrs.types.ClipboardOption createError(string value)
    {
        return new ClipboardOption(1, (object)value);
    }//createError

    public static genrap.ui.appLogic.mgrs.types.ClipboardOption createCancel()
    {
        // Returns the shared cancel instance rather than a new object, so all cancels are the same
        // reference and eq returns true through its identity check.
        return CONST_CANCEL;
    }//createCancel
    #endregion


    #region Class constructors
    static ClipboardOption()
    {
        // Built once when the class is first used, so createCancel can hand out the same instance
        // on every call.
        CONST_CANCEL = new ClipboardOption(2);
    }//ClipboardOption

    #endregion

    #region Constants
    private const System.Int32 TYPE_HASH = -1842675317;
    private static readonly ClipboardOption CONST_CANCEL;
    #endregion

    #region Instance methods
    public virtual bool isClipboard()
    {
        return variant == 0;
    }//isClipboard

    public virtual genrap.reportschema.clipboard.RSClipboard asClipboard()
    {
        // Reading the payload of an error or cancel this way fails the ensure check instead of
        // attempting a wrong cast.
        schema.runtime.err.SchemaException.ensure(isClipboard());
        return (genrap.reportschema.clipboard.RSClipboard)value;
    }//asClipboard

    public virtual bool isError()
    {
        return variant == 1;
    }//isError

    public virtual string asError()
    {
        schema.runtime.err.SchemaException.ensure(isError());
        return (string)value;
    }//asError

    public virtual bool isCancel()
    {
        return variant == 2;
    }//isCancel

    /// <summary>
    /// Dispatches over the three variants with empty branches. The final else throws Err.errM with
    /// this object for any variant code outside 0 to 2.
    /// </summary>
    public virtual void match()
    {
        if (isClipboard())
        {
        }//if
        else if (isError())
        {
        }//if
        else if (isCancel())
        {
        }//if
        else
        {
            throw ocean.common.Err.errM(this);
        }//if
    }//match

    /// <summary>
    /// Like match, but each payload branch calls the matching as method, so its ensure check runs;
    /// the returned values are discarded.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (isClipboard())
        {
            this.asClipboard();
        }//if
        else if (isError())
        {
            this.asError();
        }//if
        else if (isCancel())
        {
        }//if
        else
        {
            throw ocean.common.Err.errM(this);
        }//if
    }//matchUnpack

    public override string ToString()
    {
        if (this.isClipboard())
        {
            // An error with message "bad" prints as error(bad), and a clipboard prints its
            // RSClipboard inside clipboard(...).
            return new java.lang.StringBuffer().append("clipboard(").append(this.asClipboard()).append(")").ToString();
        }//if

        if (this.isError())
        {
            return new java.lang.StringBuffer().append("error(").append(this.asError()).append(")").ToString();
        }//if

        if (this.isCancel())
        {
            return "cancel";
        }//if

        throw schema.runtime.err.SchemaException.err();
    }//ToString

    public virtual bool eq(ClipboardOption obj)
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
            // Outcomes are equal only when the variant codes match and the payloads are both null
            // or equal by Equals. An error and a clipboard are never equal, even if their payloads
            // compare equal.
            if (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))
            {
                return true;
            }//if
        }//if

        return false;
    }//eq

    public override bool Equals(object obj)
    {
        return obj is ClipboardOption && this.eq((ClipboardOption)obj);
    }//Equals

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // The seed depends only on the variant: 0 gives 0*(0-79)+1601 = 1601, 1 gives
            // 1*(-78)+1601 = 1523, and 2 gives 2*(-77)+1601 = 1447. The payload hash is then XORed
            // in, or TYPE_HASH when there is no payload, as with cancel.
            int hash = this.variant * (this.variant - 79) + 1601;
            if (this.value != null)
            {
                // String payloads are hashed through StringImpl.hashCode and all other payloads
                // through ObjectImpl.hashCode.
                hash ^= this.value is string ? StringImpl.hashCode(((string)this.value)) : ObjectImpl.hashCode(this.value);
            }//if
            else
            {
                hash ^= TYPE_HASH;
            }//if

            // A computed zero is replaced by TYPE_HASH because zero is reserved for "not cached
            // yet" in the field check above.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }//if

        return hash;
    }//GetHashCode

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // ObjectImpl.clone is called first and its result is dropped. The returned copy comes from
        // base.MemberwiseClone, a shallow copy, so it shares the payload and also copies the
        // cached hash.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }//MemberwiseClone
    #endregion
}//ClipboardOption
}
