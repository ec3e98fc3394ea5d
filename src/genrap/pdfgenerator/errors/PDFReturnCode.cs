/*
 * Models a PDF result as one of three cases, each an immutable value. The case is stored as a
 * `variant` number: ok is 0 and has no payload, error is 1 and carries a `PDFError`, and warning
 * is 2 and carries a `PDFFontsWarning`. Callers should test the case with `isOk`, `isError` or
 * `isWarning` before calling `asError` or `asWarning`, because those fail through
 * `SchemaException.ensure` on the wrong case. Equality compares the variant and then the payload.
 * The hash is cached after its first computation.
 */
namespace genrap.pdfgenerator.errors
{

using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] 
public class PDFReturnCode : ImmObject
{
    private const int TYPE_HASH = 287898031;

    private int hash;
    /// <summary>
    /// One shared ok instance, so `createOk` hands back the same object every time and `eq` can
    /// return early on reference identity.
    /// </summary>
    private static readonly PDFReturnCode CONST_OK = new PDFReturnCode(0);

    private readonly int variant;
    private readonly Object value;

    /// <summary>
    /// Used only for the ok case; the payload stays null.
    /// </summary>
    private PDFReturnCode(int variant)
    {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }

    /// <summary>
    /// Every payload case must carry a value, so `createError(null)` or `createWarning(null)` fails
    /// here.
    /// </summary>
    private PDFReturnCode(int variant, Object value)
    {
        this.hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static PDFReturnCode createOk()
    {
        return PDFReturnCode.CONST_OK;
    }

    public static PDFReturnCode createError(PDFError value)
    {
        return new PDFReturnCode(1, value);
    }

    public static PDFReturnCode createWarning(PDFFontsWarning value)
    {
        return new PDFReturnCode(2, value);
    }

    /// <summary>
    /// Shortcut that wraps the fonts in a `PDFFontsWarning`, whose `create` also rejects null.
    /// </summary>
    public static PDFReturnCode mkWarning(PDFFontDescs wrongFonts)
    {
        return PDFReturnCode.createWarning(PDFFontsWarning.create(wrongFonts));
    }

    public virtual bool isOk()
    {
        return variant == 0;
    }

    public virtual bool isError()
    {
        return variant == 1;
    }

    public virtual PDFError asError()
    {
        // The cast below is sound only because variant 1 is built solely from a `PDFError`.
        SchemaException.ensure(this.isError());
        return (PDFError)value;
    }

    public virtual bool isWarning()
    {
        return variant == 2;
    }

    public virtual PDFFontsWarning asWarning()
    {
        SchemaException.ensure(this.isWarning());
        return (PDFFontsWarning)value;
    }

    /// <summary>
    /// Branches on the case in the order ok, error, warning. Any other variant value raises
    /// `Err.errM` with this code.
    /// </summary>
    public virtual void match() /* throws ocean.common.Err */
    {
        if (isOk())
        {
        }
        else if (isError())
        {
        }
        else if (isWarning())
        {
        }
        else
        {
            throw Err.errM(this);
        }
    }

    public virtual void matchUnpack() /* throws ocean.common.Err */
    {
        if (isOk())
        {
        }
        else if (isError())
        {
            this.asError();
        }
        else if (isWarning())
        {
            this.asWarning();
        }
        else
        {
            throw Err.errM(this);
        }
    }

    public override String ToString()
    {
        if (isOk())
        {
            return "ok";
        }
        else if (isError())
        {
            // String concatenation uses the payload's `ToString`, so a warning prints as
            // `warning({wrongFonts=...})`.
            return "error(" + this.asError() + ")";
        }
        else if (isWarning())
        {
            return "warning(" + this.asWarning() + ")";
        }
        else
        {
            throw SchemaException.err();
        }
    }

    public virtual bool eq(PDFReturnCode obj)
    {
        if (obj == null)
        {
            return false;
        }
        else if (Object.ReferenceEquals(this, obj))
        {
            return true;
        }
        else
        {
            // The payload is compared with `Equals`, which for `PDFFontsWarning` routes to its
            // `eq`. Two ok codes, both with null payloads, are therefore equal.
            return variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
        }
    }

    public override bool Equals(Object obj)
    {
        return obj is PDFReturnCode && this.eq((PDFReturnCode)obj);
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // Gives each case its own seed: variant 0 yields 0*(-79)+1601 = 1601, variant 1 yields
            // 1*(-78)+1601 = 1523, and variant 2 yields 2*(-77)+1601 = 1447.
            int r = variant * (variant - 79) + 1601;
            if (value != null)
            {
                Object v = value;
                // A string payload is hashed with `StringImpl.hashCode`; any other payload uses
                // `ObjectImpl.hashCode`.
                r = r ^ ((v is String) ? StringImpl.hashCode((String)v) : ObjectImpl.hashCode(v));
            }
            else
            {
                // The ok case has no payload, so `TYPE_HASH` is mixed in instead.
                r ^= TYPE_HASH;
            }
            // Zero marks "not cached", so a zero result is replaced to keep the cache effective.
            this.hash = (r != 0 ? r : TYPE_HASH);
        }
        return this.hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
    [JavaFlags(0x408005)]
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}

}
