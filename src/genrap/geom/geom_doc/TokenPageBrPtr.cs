/*
 * Holds an immutable single int, parPos. Equality is decided by that int alone, the text form is
 * "{parPos=n}", and the hash code is computed once and then kept; setParPos returns a new instance
 * rather than changing this one.
 */
namespace genrap.geom.geom_doc
{
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.geom.geom_doc;

public class TokenPageBrPtr : ImmObject
{
    /// <summary>
    /// Hash seed, and also the value stored when the XOR result is zero, which keeps the cached
    /// hash non-zero.
    /// </summary>
    private const int TYPE_HASH = 522605910;

    ///<summary>
    /// This saves time of computing for large documents.
    ///</summary>
    private int hash;

    //{{{ Attributes
    private readonly int parPos;
    //}}}


    //{{{ Constructor(s)
    private TokenPageBrPtr(int parPos)
    {
        // Zero marks the hash as not yet computed.
        hash = 0;

        this.parPos = parPos;
    }

    /// <summary>
    /// The sole public way to build one, since the constructor is private; any int is accepted.
    /// </summary>
    public static TokenPageBrPtr create(int parPos)
    {
        SchemaException.ensure(true);

        return new TokenPageBrPtr(parPos);
    }

    //}}}

    //{{{ Getters
    public virtual int getParPos()
    {
        return this.parPos;
    }

    //}}}

    //{{{ Setters
    public virtual TokenPageBrPtr setParPos(int parPos)
    {
        SchemaException.ensure(true);

        return new TokenPageBrPtr(parPos);
    }

    //}}}

    //{{{ Equals & functional eq
    public override bool Equals(object obj)
    {
        return ((obj is TokenPageBrPtr)
            && eq((TokenPageBrPtr) obj));
    }


    /** functional eq */
    public virtual bool eq(TokenPageBrPtr obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        // After the null and same-reference checks, equality rests on parPos alone.
        return eqParPos(this, obj);
    }

    private static bool eqParPos(TokenPageBrPtr o1, TokenPageBrPtr o2)
    {
        int p1 = o1.getParPos();
        int p2 = o2.getParPos();
        return (p1 == p2);
    }
    //}}}

    //{{{ Text & code
    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();

        sb.append("{");

        sb.append("parPos=");
        sb.append(getParPos());

        sb.append("}");

        return sb.ToString();
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int hashAcc = TYPE_HASH;


            // Worked case: hashAcc becomes TYPE_HASH XOR (parPos + 1975059267). The addition wraps
            // rather than throws for large parPos, and a zero result is replaced on the next line.
            hashAcc ^= this.parPos + 1975059267;



            this.hash = hashAcc != 0 ? hashAcc : TYPE_HASH;
        }

        return this.hash;
    }
    //}}}
}
}
