/*
 * Stores a width and a height as an immutable pair of doubles with no range check. Every ensure
 * call is passed the constant true, so negatives, infinities and NaN are all accepted. Set methods
 * return a new Dim, equality uses == on each coordinate, and the hash folds each double into ints
 * through a saturating conversion and caches the result.
 */
namespace genrap.logic.intf.types
{

using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

/// <summary>
/// &lt;generated/>
/// </summary>
public class Dim : ImmObject
{

    private const int TYPE_HASH = 68712;

    private int hash = new int();

    private readonly double width;

    private readonly double height;

    private Dim(double width, double height)
    {
        this.width = width;
        this.height = height;
    }

    public static Dim create(double width, double height)
    {
        // invariant
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new Dim(width, height);
    }

    public virtual double getWidth()
    {
        return width;
    }

    public virtual double getHeight()
    {
        return height;
    }

    public virtual Dim setWidth(double width)
    {
        SchemaException.ensure(true);
        return new Dim(width, height);
    }

    public virtual Dim setHeight(double height)
    {
        SchemaException.ensure(true);
        return new Dim(width, height);
    }

    public override bool Equals(Object obj)
    {
        return obj is Dim && eq((Dim)obj);
    }

    public virtual bool eq(Dim obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }

        return eqWidth(this, obj) && eqHeight(this, obj);
    }

    private static bool eqWidth(Dim o1, Dim o2)
    {
        double a = o1.getWidth();
        double b = o2.getWidth();
        // Under ==, a NaN coordinate never matches, so two separate Dims holding NaN are unequal,
        // while 0.0 and -0.0 do match.
        return a == b;
    }

    private static bool eqHeight(Dim o1, Dim o2)
    {
        double a = o1.getHeight();
        double b = o2.getHeight();
        return a == b;
    }

    public override String ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("{");
        sb.Append("width=");
        sb.Append(getWidth());
        sb.Append(", ");
        sb.Append("height=");
        sb.Append(getHeight());
        sb.Append("}");
        return sb.ToString();
    }

    /// <summary>
    /// Converts a double to int without overflow. NaN becomes 0, values at or beyond the int range
    /// clamp to int.MaxValue or int.MinValue, and anything else truncates toward zero.
    /// </summary>
    private static int toInt(double d)
    {
        if (Double.IsNaN(d))
        {
            return 0;
        }
        if (d >= int.MaxValue)
        {
            return int.MaxValue;
        }
        if (d <= int.MinValue)
        {
            return int.MinValue;
        }
        return (int)d;
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int hash = TYPE_HASH;
            // The second term scales the value so that fractions affect the hash. Width 0.25 gives
            // toInt(0.25)=0 and toInt(-536870912.0)=-536870912, whose XOR is -536870912. For width
            // 1.5 the product saturates to int.MinValue. Both 0.0 and -0.0 give 0, which keeps the
            // hash in line with eq.
            hash ^= (toInt(width) ^ toInt(width * -2147483648.0)) + -1592165770;
            hash ^= (toInt(height) ^ toInt(height * -2147483648.0)) + 1749473911;
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }
        return this.hash;
    }
}
}
