/*
 * Holds an immutable value made of three ints (parPos, height, width) and a non-null SchemaBinary.
 * Instances are built only through create, and each set method returns a new instance instead of
 * altering this one. Equals and eq compare all four fields, and GetHashCode mixes the same four
 * fields, so values that compare equal also hash alike as long as SchemaBinary's Equals and
 * GetHashCode agree. The hash is worked out on first request and then kept in the one mutable
 * field.
 */
namespace genrap.geom.geom_doc
{
using System;

using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.geom.geom_doc;

public class TokenImagePtr : ImmObject
{
    /// <summary>
    /// Seed for the hash and also its fallback: GetHashCode starts from it and stores it in place
    /// of a result of zero, so the cached value is never zero.
    /// </summary>
    private const int TYPE_HASH = -1147497332;

    ///<summary>
    /// This saves time of computing for large documents.
    ///</summary>
    private int hash;

    //{{{ Attributes
    private readonly int parPos;
    private readonly int height;
    private readonly int width;
    /// <summary>
    /// create and setData both require this to be non-null, and GetHashCode relies on that when it
    /// calls data.GetHashCode() without a null test.
    /// </summary>
    private readonly SchemaBinary data;
    //}}}


    //{{{ Constructor(s)
    private TokenImagePtr(int parPos, int height, int width, SchemaBinary data)
    {
        // Zero means the hash has not been computed yet; GetHashCode fills it in on its first
        // call.
        hash = 0;

        this.parPos = parPos;
        this.height = height;
        this.width = width;
        this.data = data;
    }

    /// <summary>
    /// The only way to build one from outside, since the constructor is private; the three ints may
    /// take any value, including zero and negatives, while data must pass the non-null check.
    /// </summary>
    public static TokenImagePtr create(int parPos, int height, int width, SchemaBinary data)
    {
        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(data != null);

        return new TokenImagePtr(parPos, height, width, data);
    }

    //}}}

    //{{{ Getters
    public virtual int getParPos()
    {
        return this.parPos;
    }

    public virtual int getHeight()
    {
        return this.height;
    }

    public virtual int getWidth()
    {
        return this.width;
    }

    public virtual SchemaBinary getData()
    {
        return this.data;
    }

    //}}}

    //{{{ Setters
    public virtual TokenImagePtr setParPos(int parPos)
    {
        SchemaException.ensure(true);

        return new TokenImagePtr(parPos, this.height, this.width, this.data);
    }

    public virtual TokenImagePtr setHeight(int height)
    {
        SchemaException.ensure(true);

        return new TokenImagePtr(this.parPos, height, this.width, this.data);
    }

    public virtual TokenImagePtr setWidth(int width)
    {
        SchemaException.ensure(true);

        return new TokenImagePtr(this.parPos, this.height, width, this.data);
    }

    /// <summary>
    /// Like the other set methods, it leaves this instance untouched and returns a copy with one
    /// field swapped; the copy starts with an empty hash cache.
    /// </summary>
    public virtual TokenImagePtr setData(SchemaBinary data)
    {
        SchemaException.ensure(data != null);

        return new TokenImagePtr(this.parPos, this.height, this.width, data);
    }

    //}}}

    //{{{ Equals & functional eq
    public override bool Equals(object obj)
    {
        return ((obj is TokenImagePtr)
            && eq((TokenImagePtr) obj));
    }


    /** functional eq */
    public virtual bool eq(TokenImagePtr obj)
    {
        // Null never matches, and the same reference matches without any field being read;
        // otherwise the && chain stops at the first difference, checked in the order parPos,
        // height, width, data.
        if (obj == null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        return (eqParPos(this, obj)
            && eqHeight(this, obj)
            && eqWidth(this, obj)
            && eqData(this, obj));
    }

    private static bool eqParPos(TokenImagePtr o1, TokenImagePtr o2)
    {
        int p1 = o1.getParPos();
        int p2 = o2.getParPos();
        return (p1 == p2);
    }

    private static bool eqHeight(TokenImagePtr o1, TokenImagePtr o2)
    {
        int p1 = o1.getHeight();
        int p2 = o2.getHeight();
        return (p1 == p2);
    }

    private static bool eqWidth(TokenImagePtr o1, TokenImagePtr o2)
    {
        int p1 = o1.getWidth();
        int p2 = o2.getWidth();
        return (p1 == p2);
    }

    private static bool eqData(TokenImagePtr o1, TokenImagePtr o2)
    {
        SchemaBinary p1 = o1.getData();
        SchemaBinary p2 = o2.getData();

        // Two null payloads count as equal; otherwise the result is whatever SchemaBinary.Equals
        // returns.
        return p1 == null ? p2 == null : p1.Equals(p2);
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

        sb.append("height=");
        sb.append(getHeight());
        sb.append(", ");

        sb.append("width=");
        sb.append(getWidth());
        sb.append(", ");

        sb.append("data=");
        sb.append(getData());

        sb.append("}");

        return sb.ToString();
    }

    public override int GetHashCode()
    {
        // A stored value is never zero because of the replacement at the end, so once computed the
        // cached value is returned directly.
        if (this.hash == 0)
        {
            int hashAcc = TYPE_HASH;


            // Each field is offset by its own constant before the XOR, so equal fields do not
            // cancel: with parPos equal to height the two terms still differ. The additions wrap
            // in C#'s default unchecked int arithmetic rather than throw.
            hashAcc ^= this.parPos + 1975059267;

            hashAcc ^= this.height + 1749473911;

            hashAcc ^= this.width + -1592165770;

            hashAcc ^= this.data.GetHashCode() + -606122758;



            // A result of exactly zero could not be told apart from "not yet computed", so
            // TYPE_HASH is stored instead.
            this.hash = hashAcc != 0 ? hashAcc : TYPE_HASH;
        }

        return this.hash;
    }
    //}}}
}
}
