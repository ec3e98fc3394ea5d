/*
 * Pairs a non-null string with an int weight as an immutable value. create and setText require
 * non-null text, and setText and setWeight each return a new instance. eq, Equals and GetHashCode
 * all work from the same two fields, and the hash is computed once and then kept.
 */
namespace genrap.geom.geom_doc
{
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.geom.geom_doc;

public class WeightText : ImmObject
{
    /// <summary>
    /// Hash seed, and also the value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 536140773;

    ///<summary>
    /// This saves time of computing for large documents.
    ///</summary>
    private int hash;

    //{{{ Attributes
    private readonly string text;
    private readonly int weight;
    //}}}


    //{{{ Constructor(s)
    private WeightText(string text, int weight)
    {
        // Zero marks the hash as not yet computed.
        hash = 0;

        this.text = text;
        this.weight = weight;
    }

    /// <summary>
    /// Only the text is checked; any int weight is accepted, including zero and negatives.
    /// </summary>
    public static WeightText create(string text, int weight)
    {
        SchemaException.ensure(text != null);

        SchemaException.ensure(true);

        return new WeightText(text, weight);
    }

    //}}}

    //{{{ Getters
    public virtual string getText()
    {
        return this.text;
    }

    public virtual int getWeight()
    {
        return this.weight;
    }

    //}}}

    //{{{ Setters
    public virtual WeightText setText(string text)
    {
        SchemaException.ensure(text != null);

        return new WeightText(text, this.weight);
    }

    public virtual WeightText setWeight(int weight)
    {
        SchemaException.ensure(true);

        return new WeightText(this.text, weight);
    }

    //}}}

    //{{{ Equals & functional eq
    public override bool Equals(object obj)
    {
        return ((obj is WeightText)
            && eq((WeightText) obj));
    }


    /** functional eq */
    public virtual bool eq(WeightText obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        return (eqText(this, obj)
            && eqWeight(this, obj));
    }

    private static bool eqText(WeightText o1, WeightText o2)
    {
        string p1 = o1.getText();
        string p2 = o2.getText();

        // p2 is checked for null before StringImpl.equals is called, so a null on either side
        // never reaches that call; two null texts count as equal.
        return p1 == null ? p2 == null : (p2 != null && com.ms.vjsharp.lang.StringImpl.equals(p1, p2));
    }

    private static bool eqWeight(WeightText o1, WeightText o2)
    {
        int p1 = o1.getWeight();
        int p2 = o2.getWeight();
        return (p1 == p2);
    }
    //}}}

    //{{{ Text & code
    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();

        sb.append("{");

        sb.append("text=");
        sb.append(getText());
        sb.append(", ");

        sb.append("weight=");
        sb.append(getWeight());

        sb.append("}");

        return sb.ToString();
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int hashAcc = TYPE_HASH;


            // text is non-null for every instance built through create or setText, so
            // StringImpl.hashCode always gets a real string; its result and the weight are each
            // offset by a constant before the XOR.
            hashAcc ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + -605642115;

            hashAcc ^= this.weight + -2116056120;



            // A zero result would look uncached, so TYPE_HASH is stored instead.
            this.hash = hashAcc != 0 ? hashAcc : TYPE_HASH;
        }

        return this.hash;
    }
    //}}}
}
}
