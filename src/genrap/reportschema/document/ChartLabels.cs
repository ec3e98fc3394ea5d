/*
 * Immutable pair of a labels string and a labels colour string, compared by value. create rejects
 * null for either field, and each setter returns a new instance with one field replaced, leaving
 * the receiver as it was. Equality, the hash and ToString all read both fields.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.reportschema.document {
public class ChartLabels
    : ImmObject
{
    private const int TYPE_HASH = 627895645;
    /// <summary>
    /// Cached hash, where 0 means not computed; GetHashCode fills it lazily.
    /// </summary>
    private int hash;
    private readonly System.String labels;
    private readonly System.String labelsColor;
    /// <summary>
    /// Does no null checks; create and the two setters check the argument they change before
    /// calling it.
    /// </summary>
    private ChartLabels(System.String labels, System.String labelsColor)
    {
        this.hash = 0;
        this.labels = labels;
        this.labelsColor = labelsColor;
    }
    public static ChartLabels create(System.String labels, System.String labelsColor)
    {
        SchemaException.ensure(labels != null);
        SchemaException.ensure(labelsColor != null);
        return new ChartLabels(labels, labelsColor);
    }
        
    public virtual System.String getLabels()
    {
        return labels;
    }
    public virtual System.String getLabelsColor()
    {
        return labelsColor;
    }
    public virtual ChartLabels setLabels(System.String labels)
    {
        SchemaException.ensure(labels != null);
        return new ChartLabels(labels, labelsColor);
    }
    public virtual ChartLabels setLabelsColor(System.String labelsColor)
    {
        SchemaException.ensure(labelsColor != null);
        return new ChartLabels(labels, labelsColor);
    }
        
    public  override bool Equals(System.Object obj)
    {
        return obj is ChartLabels && eq((ChartLabels) obj);
    }
    /// <summary>
    /// Reference-equal objects match at once. Otherwise each failing field comparison falls through
    /// its empty branch to the final return false, and true comes only when both strings match by
    /// ordinal String.Equals.
    /// </summary>
    public virtual bool eq(ChartLabels obj)
    {
        if (obj == null)
        {
            return false;
        }
        else if (this == obj)
        {
            return true;
        }
        else if (!eqLabels(this, obj))
        {
        }
        else if (!eqLabelsColor(this, obj))
        {
        }
        else
        {
            return true;
        }
        return false;
    }
    private static bool eqLabels(ChartLabels o1, ChartLabels o2)
    {
        System.String i1 = o1.getLabels();
        System.String i2 = o2.getLabels();
        // Both fields are non-null from create, so the null branch is only the generic comparison
        // shape.
        return i1 == null ? i2 == null : i1.Equals(i2);
    }
    private static bool eqLabelsColor(ChartLabels o1, ChartLabels o2)
    {
        System.String i1 = o1.getLabelsColor();
        System.String i2 = o2.getLabelsColor();
        return i1 == null ? i2 == null : i1.Equals(i2);
    }
        
    /// <summary>
    /// Produces text of the form {labels=A, labelsColor=B}.
    /// </summary>
    public override System.String ToString()
    {
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        result.Append("{");
        result.Append("labels" + "=");
        result.Append(getLabels());
        result.Append(", ");
        result.Append("labelsColor" + "=");
        result.Append(getLabelsColor());
        result.Append("}");
        return result.ToString();
    }
    public  override int GetHashCode()
    {
        if (hash == 0)
        {
            int sum = TYPE_HASH;
            // Each field hash is offset by its own constant before the XOR, so identical strings
            // in the two fields usually do not cancel to zero.
            sum ^= com.ms.vjsharp.lang.StringImpl.hashCode(labels) + 1860086095;
            sum ^= com.ms.vjsharp.lang.StringImpl.hashCode(labelsColor) + 429264724;
            // A zero sum is replaced with TYPE_HASH so the cache stays filled.
            hash = sum != 0 ? sum : TYPE_HASH;
        }
        return hash;
    }
    /// <summary>
    /// Shallow copy: the clone shares both strings and the cached hash.
    /// </summary>
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

} // namespace genrap.reportschema.document
