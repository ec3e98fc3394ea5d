/*
 * Wraps a ListObjectArray as an immutable list of Token elements. add returns a new Tokens around
 * whatever list arr.add gives back, and this instance keeps its own arr reference. Equality and
 * the hash code are those of the wrapped list.
 */
namespace genrap.geom.geom_doc
{
using System;

using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

using genrap.geom.geom_doc;

public class Tokens : ImmObject
{
    /// <summary>
    /// Shared empty list, built on ListObjectArray.ZERO just as the public constructor is.
    /// </summary>
    public static readonly Tokens EMPTY = new Tokens();

    private readonly ListObjectArray arr;

    private Tokens(ListObjectArray arr)
    {
        this.arr = arr;
    }

    public Tokens() : this(ListObjectArray.ZERO)
    {
    }

    public virtual bool eq(Tokens obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        return this.arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return ((obj is Tokens)
            && eq((Tokens) obj));
    }

    public virtual int size()
    {
        return this.arr.size();
    }

    public virtual Tokens add(Token elem)
    {
        // Null elements are refused, so add never puts a null into the list.
        SchemaException.ensure(elem != null);

        return new Tokens(this.arr.add(elem));
    }

    /// <summary>
    /// Casts the stored object back to Token; there is no index check here, so an out-of-range ix
    /// is handled by ListObjectArray.get.
    /// </summary>
    public virtual Token get(int ix)
    {
        Token e = (Token) this.arr.get(ix);

        return e;
    }

    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();

        sb.append("[");

        for (int i = 0; i < size(); ++i)
        {
            sb.append(get(i));

            // The separator goes only between elements: three elements print as "[a, b, c]", one
            // as "[a]", and an empty list as "[]".
            if (i < size() - 1)
            {
                sb.append(", ");
            }
        }

        sb.append("]");

        return sb.ToString();
    }

    public override int GetHashCode()
    {
        return this.arr.GetHashCode();
    }
}
}
