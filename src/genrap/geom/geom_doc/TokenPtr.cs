/*
 * Represents a tagged union: an int variant taken from TokenPtrEnum, plus a payload object whose
 * type depends on the variant. Three variants carry no payload and are served as shared static
 * instances. Seven more wrap a payload that is either passed to a create method or built from raw
 * fields by the matching mk method through that payload type's own create. Callers test the
 * variant with the is methods and fetch the typed payload with the as methods, which check the
 * variant before casting. ToString, eq and GetHashCode all branch on, or combine, the variant and
 * the payload.
 */
using java.lang;
namespace genrap.geom.geom_doc
{
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.geom.geom_doc;

public class TokenPtr : ImmObject
{
    /// <summary>
    /// Mixed into the hash of the payload-free variants, and stored in place of a zero result.
    /// </summary>
    private const int TYPE_HASH = -1039174059;

    ///<summary>
    /// This saves time of computing for large documents.
    ///</summary>
    private int hash;

    //{{{ Constants
    private static readonly TokenPtr CONST_PAREND = new TokenPtr((int) TokenPtrEnum.PAREND);

    /// <summary>
    /// Because these are shared instances, createParEnd, createParBrSym and createEmptyContent each
    /// return the same reference every time, so eq between two of them returns true at the
    /// reference check.
    /// </summary>
    private static readonly TokenPtr CONST_PARBRSYM = new TokenPtr((int) TokenPtrEnum.PARBRSYM);

    private static readonly TokenPtr CONST_EMPTYCONTENT = new TokenPtr((int) TokenPtrEnum.EMPTYCONTENT);
    //}}}


    //{{{ Attributes
    private readonly int variant;
    /// <summary>
    /// Null for the three payload-free constants; the two-argument constructor requires a non-null
    /// value, so a payload variant never holds null.
    /// </summary>
    private readonly System.Object value;
    //}}}


    //{{{ Constructor(s)
    private TokenPtr(int variant)
    {
        // Zero marks the hash as not yet computed.
        hash = 0;

        this.variant = variant;
        this.value = null;
    }

    private TokenPtr(int variant, System.Object value)
    {
        hash = 0;

        // Every create method for a payload variant passes through here, so passing null to
        // createBr, createText or the others fails this check.
        SchemaException.ensure(value != null);

        this.variant = variant;
        this.value = value;
    }

    public static TokenPtr createParEnd()
    {
        return CONST_PAREND;
    }

    public static TokenPtr createParBrSym()
    {
        return CONST_PARBRSYM;
    }

    /// <summary>
    /// The variant number comes from the method, not from the payload, so the variant and the
    /// payload type agree only because each create method pairs them; the casts in the as methods
    /// rely on that pairing.
    /// </summary>
    public static TokenPtr createBr(TokenBrPtr value)
    {
        return new TokenPtr((int) TokenPtrEnum.BR, value);
    }

    public static TokenPtr createAnchor(TokenAnchorPtr value)
    {
        return new TokenPtr((int) TokenPtrEnum.ANCHOR, value);
    }

    public static TokenPtr createHTab(TokenHTabPtr value)
    {
        return new TokenPtr((int) TokenPtrEnum.HTAB, value);
    }

    public static TokenPtr createPagebr(TokenPageBrPtr value)
    {
        return new TokenPtr((int) TokenPtrEnum.PAGEBR, value);
    }

    public static TokenPtr createText(TokenTextPtr value)
    {
        return new TokenPtr((int) TokenPtrEnum.TEXT, value);
    }

    public static TokenPtr createImage(TokenImagePtr value)
    {
        return new TokenPtr((int) TokenPtrEnum.IMAGE, value);
    }

    public static TokenPtr createBarcode(TokenBarcodePtr value)
    {
        return new TokenPtr((int) TokenPtrEnum.BARCODE, value);
    }

    public static TokenPtr createEmptyContent()
    {
        return CONST_EMPTYCONTENT;
    }

    //}}}

    //{{{ Constructor(s) with expanded params
    public static TokenPtr mkBr(int parPos)
    {
        // Builds the payload through TokenBrPtr.create, so that method's checks apply before the
        // union is formed; the other mk methods work the same way.
        TokenBrPtr contentArgv = TokenBrPtr.create(parPos);

        return createBr(contentArgv);
    }

    public static TokenPtr mkAnchor(int parPos)
    {
        TokenAnchorPtr contentArgv = TokenAnchorPtr.create(parPos);

        return createAnchor(contentArgv);
    }

    public static TokenPtr mkHTab(int parPos, long signWidth, genrap.reportschema.document.RSFont signFont)
    {
        TokenHTabPtr contentArgv = TokenHTabPtr.create(parPos, signWidth, signFont);

        return createHTab(contentArgv);
    }

    public static TokenPtr mkPagebr(int parPos)
    {
        TokenPageBrPtr contentArgv = TokenPageBrPtr.create(parPos);

        return createPagebr(contentArgv);
    }

    /// <summary>
    /// Arguments go to TokenTextPtr.create in the same order, and that method requires charsDir to
    /// be non-null.
    /// </summary>
    public static TokenPtr mkText(int parPos, int charStart, int charEnd, bool isVar, int parElemTextLen, genrap.reportschema.document.RSDirection charsDir)
    {
        TokenTextPtr contentArgv = TokenTextPtr.create(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir);

        return createText(contentArgv);
    }

    /// <summary>
    /// data must be non-null, as TokenImagePtr.create requires.
    /// </summary>
    public static TokenPtr mkImage(int parPos, int height, int width, SchemaBinary data)
    {
        TokenImagePtr contentArgv = TokenImagePtr.create(parPos, height, width, data);

        return createImage(contentArgv);
    }

    public static TokenPtr mkBarcode(int parPos, BarcodeRgn rgn)
    {
        TokenBarcodePtr contentArgv = TokenBarcodePtr.create(parPos, rgn);

        return createBarcode(contentArgv);
    }

    //}}}


    //{{{ tests properties, casting to ptr
    public virtual bool isParEnd()
    {
        return (variant == ((int) TokenPtrEnum.PAREND));
    }

    public virtual bool isParBrSym()
    {
        return (variant == ((int) TokenPtrEnum.PARBRSYM));
    }

    public virtual bool isBr()
    {
        return (variant == ((int) TokenPtrEnum.BR));
    }

    public virtual TokenBrPtr asBr()
    {
        // The variant check comes before the cast. Without it, a wrong variant would give a null
        // (for the payload-free variants) or an InvalidCastException (for another payload type)
        // instead of failing here.
        SchemaException.ensure(isBr());

        return (TokenBrPtr) value;
    }

    public virtual bool isAnchor()
    {
        return (variant == ((int) TokenPtrEnum.ANCHOR));
    }

    public virtual TokenAnchorPtr asAnchor()
    {
        SchemaException.ensure(isAnchor());

        return (TokenAnchorPtr) value;
    }

    public virtual bool isHTab()
    {
        return (variant == ((int) TokenPtrEnum.HTAB));
    }

    public virtual TokenHTabPtr asHTab()
    {
        SchemaException.ensure(isHTab());

        return (TokenHTabPtr) value;
    }

    public virtual bool isPagebr()
    {
        return (variant == ((int) TokenPtrEnum.PAGEBR));
    }

    public virtual TokenPageBrPtr asPagebr()
    {
        SchemaException.ensure(isPagebr());

        return (TokenPageBrPtr) value;
    }

    public virtual bool isText()
    {
        return (variant == ((int) TokenPtrEnum.TEXT));
    }

    public virtual TokenTextPtr asText()
    {
        SchemaException.ensure(isText());

        return (TokenTextPtr) value;
    }

    public virtual bool isImage()
    {
        return (variant == ((int) TokenPtrEnum.IMAGE));
    }

    public virtual TokenImagePtr asImage()
    {
        SchemaException.ensure(isImage());

        return (TokenImagePtr) value;
    }

    public virtual bool isBarcode()
    {
        return (variant == ((int) TokenPtrEnum.BARCODE));
    }

    public virtual TokenBarcodePtr asBarcode()
    {
        SchemaException.ensure(isBarcode());

        return (TokenBarcodePtr) value;
    }

    public virtual bool isEmptyContent()
    {
        return (variant == ((int) TokenPtrEnum.EMPTYCONTENT));
    }

    //}}}

    //{{{ match
    public virtual void match()
    {
        // Tests the variants in a fixed order, each known variant landing in a branch with no
        // statements; only a variant that matches none of the ten tests reaches the throw through
        // ocean.common.Err.errM.
        if (this.isParEnd())
        {
        }
        else if (this.isParBrSym())
        {
        }

        else if (this.isBr())
        {
        }

        else if (this.isAnchor())
        {
        }

        else if (this.isHTab())
        {
        }

        else if (this.isPagebr())
        {
        }

        else if (this.isText())
        {
        }

        else if (this.isImage())
        {
        }

        else if (this.isBarcode())
        {
        }

        else if (this.isEmptyContent())
        {
        }

        else
        {
            throw ocean.common.Err.errM(this);
        }
    }

    /// <summary>
    /// Same order as match, but each payload variant also fetches its payload through its as
    /// method, which checks the variant once more.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (this.isParEnd())
        {
        }
        else if (this.isParBrSym())
        {
        }

        else if (this.isBr())
        {
            TokenBrPtr content = this.asBr();
        }

        else if (this.isAnchor())
        {
            TokenAnchorPtr content = this.asAnchor();
        }

        else if (this.isHTab())
        {
            TokenHTabPtr content = this.asHTab();
        }

        else if (this.isPagebr())
        {
            TokenPageBrPtr content = this.asPagebr();
        }

        else if (this.isText())
        {
            TokenTextPtr content = this.asText();
        }

        else if (this.isImage())
        {
            TokenImagePtr content = this.asImage();
        }

        else if (this.isBarcode())
        {
            TokenBarcodePtr content = this.asBarcode();
        }

        else if (this.isEmptyContent())
        {
        }

        else
        {
            throw ocean.common.Err.errM(this);
        }
    }
    //}}}

    //{{{ Text & code
    public override string ToString()
    {
        // Payload-free variants print a bare name, and payload variants print their name around
        // the payload's own ToString; for example, createPagebr over a TokenPageBrPtr with parPos
        // 4 prints pagebr({parPos=4}).
        if (this.isParEnd())
        {
            return "parEnd";
        }

        else if (this.isParBrSym())
        {
            return "parBrSym";
        }

        else if (this.isBr())
        {
            return new StringBuffer().append("br(").append(this.asBr()).append(")").ToString();
        }

        else if (this.isAnchor())
        {
            return new StringBuffer().append("anchor(").append(this.asAnchor()).append(")").ToString();
        }

        else if (this.isHTab())
        {
            return new StringBuffer().append("hTab(").append(this.asHTab()).append(")").ToString();
        }

        else if (this.isPagebr())
        {
            return new StringBuffer().append("pagebr(").append(this.asPagebr()).append(")").ToString();
        }

        else if (this.isText())
        {
            return new StringBuffer().append("text(").append(this.asText()).append(")").ToString();
        }

        else if (this.isImage())
        {
            return new StringBuffer().append("image(").append(this.asImage()).append(")").ToString();
        }

        else if (this.isBarcode())
        {
            return new StringBuffer().append("barcode(").append(this.asBarcode()).append(")").ToString();
        }

        else if (this.isEmptyContent())
        {
            return "emptyContent";
        }

        else
        {
            // Reached only by a variant that matches none of the ten tests; this path throws
            // SchemaException.err, while match and matchUnpack use ocean.common.Err.errM.
            throw SchemaException.err();
        }
    }

    public virtual bool eq(TokenPtr obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        // Tokens are equal when the variants match and the payloads are equal by the payload's own
        // Equals; for payload-free variants both values are null, so the variant alone decides.
        return ((this.variant == obj.variant)
            && (this.value == null ? obj.value == null : this.value.Equals(obj.value)));
    }

    public override bool Equals(object obj)
    {
        return ((obj is TokenPtr)
            && eq((TokenPtr) obj));
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int hashAcc = 0;

            // The variant alone gives the starting value: variant 2 gives 2 * (2 - 79) + 1601 =
            // 1447, and variant 0 gives 1601. The multiplication wraps rather than throws in
            // unchecked arithmetic.
            hashAcc = this.variant * (this.variant - 79) + 1601;
            if (this.value != null)
            {
                // Payload hashes come from J# runtime helpers: a string goes through
                // StringImpl.hashCode, and any other object through ObjectImpl.hashCode.
                hashAcc ^= (this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
            }
            else
            {
                // Payload-free variants have nothing else to mix, so TYPE_HASH is XORed in;
                // variant 0, for example, would yield 1601 XOR TYPE_HASH.
                hashAcc ^= TYPE_HASH;
            }

            // A zero result would look uncached, so TYPE_HASH is stored instead.
            this.hash = hashAcc != 0 ? hashAcc : TYPE_HASH;
        }

        return this.hash;
    }
    //}}}
}
}
