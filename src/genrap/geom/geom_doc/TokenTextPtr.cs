/*
 * Holds an immutable record of four ints (parPos, charStart, charEnd, parElemTextLen), a bool
 * isVar and a non-null RSDirection, charsDir. create is the only public builder, and each set
 * method returns a new instance with one field replaced, so a built value never changes apart from
 * its hash cache. eq compares all six fields, handing charsDir to RSDirection.eq. GetHashCode
 * mixes the same six fields into a value that is computed once and then kept.
 */
namespace genrap.geom.geom_doc
{
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.geom.geom_doc;

public class TokenTextPtr : ImmObject
{
    /// <summary>
    /// Hash seed, and also the value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 1620902504;

    ///<summary>
    /// This saves time of computing for large documents.
    ///</summary>
    private int hash;

    //{{{ Attributes
    private readonly int parPos;
    private readonly int charStart;
    private readonly int charEnd;
    private readonly bool isVar;
    private readonly int parElemTextLen;
    /// <summary>
    /// The only reference-typed field; create and setCharsDir require it to be non-null, and
    /// GetHashCode calls charsDir.GetHashCode() on that basis.
    /// </summary>
    private readonly genrap.reportschema.document.RSDirection charsDir;
    //}}}


    //{{{ Constructor(s)
    private TokenTextPtr(int parPos, int charStart, int charEnd, bool isVar, int parElemTextLen, genrap.reportschema.document.RSDirection charsDir)
    {
        // Zero marks the hash as not yet computed.
        hash = 0;

        this.parPos = parPos;
        this.charStart = charStart;
        this.charEnd = charEnd;
        this.isVar = isVar;
        this.parElemTextLen = parElemTextLen;
        this.charsDir = charsDir;
    }

    /// <summary>
    /// No range or order is enforced among the ints, so for example a charStart larger than charEnd
    /// is accepted as given; only charsDir is checked.
    /// </summary>
    public static TokenTextPtr create(int parPos, int charStart, int charEnd, bool isVar, int parElemTextLen, genrap.reportschema.document.RSDirection charsDir)
    {
        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(charsDir != null);

        return new TokenTextPtr(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir);
    }

    //}}}

    //{{{ Getters
    public virtual int getParPos()
    {
        return this.parPos;
    }

    public virtual int getCharStart()
    {
        return this.charStart;
    }

    public virtual int getCharEnd()
    {
        return this.charEnd;
    }

    public virtual bool getIsVar()
    {
        return this.isVar;
    }

    public virtual int getParElemTextLen()
    {
        return this.parElemTextLen;
    }

    public virtual genrap.reportschema.document.RSDirection getCharsDir()
    {
        return this.charsDir;
    }

    //}}}

    //{{{ Setters
    public virtual TokenTextPtr setParPos(int parPos)
    {
        SchemaException.ensure(true);

        return new TokenTextPtr(parPos, this.charStart, this.charEnd, this.isVar, this.parElemTextLen, this.charsDir);
    }

    public virtual TokenTextPtr setCharStart(int charStart)
    {
        SchemaException.ensure(true);

        return new TokenTextPtr(this.parPos, charStart, this.charEnd, this.isVar, this.parElemTextLen, this.charsDir);
    }

    public virtual TokenTextPtr setCharEnd(int charEnd)
    {
        SchemaException.ensure(true);

        return new TokenTextPtr(this.parPos, this.charStart, charEnd, this.isVar, this.parElemTextLen, this.charsDir);
    }

    public virtual TokenTextPtr setIsVar(bool isVar)
    {
        SchemaException.ensure(true);

        return new TokenTextPtr(this.parPos, this.charStart, this.charEnd, isVar, this.parElemTextLen, this.charsDir);
    }

    public virtual TokenTextPtr setParElemTextLen(int parElemTextLen)
    {
        SchemaException.ensure(true);

        return new TokenTextPtr(this.parPos, this.charStart, this.charEnd, this.isVar, parElemTextLen, this.charsDir);
    }

    /// <summary>
    /// Repeats create's null check, so every instance built through the public methods keeps a
    /// non-null charsDir.
    /// </summary>
    public virtual TokenTextPtr setCharsDir(genrap.reportschema.document.RSDirection charsDir)
    {
        SchemaException.ensure(charsDir != null);

        return new TokenTextPtr(this.parPos, this.charStart, this.charEnd, this.isVar, this.parElemTextLen, charsDir);
    }

    //}}}

    //{{{ Equals & functional eq
    public override bool Equals(object obj)
    {
        return ((obj is TokenTextPtr)
            && eq((TokenTextPtr) obj));
    }


    /** functional eq */
    public virtual bool eq(TokenTextPtr obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        // Fields are compared in declaration order and the chain stops at the first mismatch;
        // charsDir comes last and is compared through RSDirection.eq rather than Equals.
        return (eqParPos(this, obj)
            && eqCharStart(this, obj)
            && eqCharEnd(this, obj)
            && eqIsVar(this, obj)
            && eqParElemTextLen(this, obj)
            && eqCharsDir(this, obj));
    }

    private static bool eqParPos(TokenTextPtr o1, TokenTextPtr o2)
    {
        int p1 = o1.getParPos();
        int p2 = o2.getParPos();
        return (p1 == p2);
    }

    private static bool eqCharStart(TokenTextPtr o1, TokenTextPtr o2)
    {
        int p1 = o1.getCharStart();
        int p2 = o2.getCharStart();
        return (p1 == p2);
    }

    private static bool eqCharEnd(TokenTextPtr o1, TokenTextPtr o2)
    {
        int p1 = o1.getCharEnd();
        int p2 = o2.getCharEnd();
        return (p1 == p2);
    }

    private static bool eqIsVar(TokenTextPtr o1, TokenTextPtr o2)
    {
        bool p1 = o1.getIsVar();
        bool p2 = o2.getIsVar();
        return (p1 == p2);
    }

    private static bool eqParElemTextLen(TokenTextPtr o1, TokenTextPtr o2)
    {
        int p1 = o1.getParElemTextLen();
        int p2 = o2.getParElemTextLen();
        return (p1 == p2);
    }

    private static bool eqCharsDir(TokenTextPtr o1, TokenTextPtr o2)
    {
        genrap.reportschema.document.RSDirection p1 = o1.getCharsDir();
        genrap.reportschema.document.RSDirection p2 = o2.getCharsDir();

        // Two null directions count as equal; otherwise the result is whatever RSDirection.eq
        // returns.
        return p1 == null ? p2 == null : p1.eq(p2);
    }
    //}}}

    //{{{ Text & code
    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();

        sb.append("{");

        sb.append("parPos=");
        sb.append(getParPos());
        sb.append(", ");

        sb.append("charStart=");
        sb.append(getCharStart());
        sb.append(", ");

        sb.append("charEnd=");
        sb.append(getCharEnd());
        sb.append(", ");

        sb.append("isVar=");
        sb.append(getIsVar());
        sb.append(", ");

        sb.append("parElemTextLen=");
        sb.append(getParElemTextLen());
        sb.append(", ");

        sb.append("charsDir=");
        sb.append(getCharsDir());

        sb.append("}");

        return sb.ToString();
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int hashAcc = TYPE_HASH;


            // Each int is offset by its own constant before the XOR. The additions wrap in
            // unchecked int arithmetic, so int.MaxValue plus a positive offset becomes negative
            // rather than throwing.
            hashAcc ^= this.parPos + 1975059267;

            hashAcc ^= this.charStart + -1979491492;

            hashAcc ^= this.charEnd + -1664641451;

            // The two constants are bitwise complements (~1604811186 equals -1604811187), so
            // flipping isVar flips every bit of this field's contribution.
            hashAcc ^= this.isVar ? -1604811187 : 1604811186;

            hashAcc ^= this.parElemTextLen + 857139464;

            hashAcc ^= this.charsDir.GetHashCode() + -62947136;



            // A zero result would look uncached, so TYPE_HASH is stored instead.
            this.hash = hashAcc != 0 ? hashAcc : TYPE_HASH;
        }

        return this.hash;
    }
    //}}}
}
}
