/*
 * Holds a warning about a set of fonts as an immutable value. The value is built by `create` from
 * a non-null `PDFFontDescs`. `setWrongFonts` returns a fresh instance and never touches this one.
 * Equality compares the held descriptions through their own `eq`. The hash is computed on first
 * use and cached in a mutable field.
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
public class PDFFontsWarning : ImmObject
{
    private const int TYPE_HASH = 1812044522;

    /// <summary>
    /// Zero means the hash has not been computed yet; `GetHashCode` fills this in on its first
    /// call.
    /// </summary>
    private int hash;
    private readonly PDFFontDescs wrongFonts;

    /// <summary>
    /// Does no null check of its own, so `create` and `setWrongFonts` both check before calling it.
    /// </summary>
    private PDFFontsWarning(PDFFontDescs wrongFonts)
    {
        this.hash = 0;
        this.wrongFonts = wrongFonts;
    }

    public static PDFFontsWarning create(PDFFontDescs wrongFonts)
    {
        SchemaException.ensure(wrongFonts != null);
        return new PDFFontsWarning(wrongFonts);
    }

    public virtual PDFFontDescs getWrongFonts()
    {
        return this.wrongFonts;
    }

    /// <summary>
    /// Acts as the setter of an immutable value: returns a new warning with the same null rule as
    /// `create`.
    /// </summary>
    public virtual PDFFontsWarning setWrongFonts(PDFFontDescs wrongFonts)
    {
        SchemaException.ensure(wrongFonts != null);
        return new PDFFontsWarning(wrongFonts);
    }

    public override bool Equals(Object obj)
    {
        return obj is PDFFontsWarning && this.eq((PDFFontsWarning)obj);
    }

    public virtual bool eq(PDFFontsWarning obj)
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
            return PDFFontsWarning.eqWrongFonts(this, obj);
        }
    }

    private static bool eqWrongFonts(PDFFontsWarning o1, PDFFontsWarning o2)
    {
        PDFFontDescs val1 = o1.getWrongFonts();
        PDFFontDescs val2 = o2.getWrongFonts();
        // A null on both sides counts as equal. Otherwise both must be non-null and equal by
        // `PDFFontDescs.eq`.
        return (val1 == null) ? (val2 == null) : (val2 != null && val1.eq(val2));
    }

    public override String ToString()
    {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("wrongFonts=");
        buf.append(this.getWrongFonts());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int r = TYPE_HASH;
            r ^= wrongFonts.GetHashCode() + -1859664473;
            // A computed zero would look like "not yet cached" and be recomputed on every call, so
            // it is swapped for `TYPE_HASH`.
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
