/*
 * Immutable record of four fields: title and expr strings, an RSChartCondSel selection and an
 * RSStyleModifier. create requires all four to be non-null, and each setter checks its one
 * argument and returns a new instance with only that field replaced. Equality compares the strings
 * with String.Equals and the two nested objects with their own eq methods. It checks in the order
 * title, expr, selection, modifier and stops at the first mismatch. The hash is computed once per
 * instance and cached.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.reportschema.document {
public class ChartModifier
    : ImmObject
{
    private const int TYPE_HASH = -838946635;
    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;
    private readonly System.String title;
    private readonly System.String expr;
    private readonly RSChartCondSel selection;
    private readonly RSStyleModifier modifier;
    /// <summary>
    /// Unchecked; create and the setters enforce non-null first, and each setter passes the other
    /// three fields on unchanged.
    /// </summary>
    private ChartModifier(System.String title, System.String expr, RSChartCondSel selection, RSStyleModifier modifier)
    {
        this.hash = 0;
        this.title = title;
        this.expr = expr;
        this.selection = selection;
        this.modifier = modifier;
    }
    /// <summary>
    /// All four arguments are checked before construction, so no instance has a null field.
    /// GetHashCode depends on this because it calls selection.GetHashCode and modifier.GetHashCode
    /// without null checks.
    /// </summary>
    public static ChartModifier create(System.String title, System.String expr, RSChartCondSel selection, RSStyleModifier modifier)
    {
        SchemaException.ensure(title != null);
        SchemaException.ensure(expr != null);
        SchemaException.ensure(selection != null);
        SchemaException.ensure(modifier != null);
        return new ChartModifier(title, expr, selection, modifier);
    }
        
    public virtual System.String getTitle()
    {
        return title;
    }
    public virtual System.String getExpr()
    {
        return expr;
    }
    public virtual RSChartCondSel getSelection()
    {
        return selection;
    }
    public virtual RSStyleModifier getModifier()
    {
        return modifier;
    }
    /// <summary>
    /// Returns a new instance; the receiver keeps its old title and its cached hash.
    /// </summary>
    public virtual ChartModifier setTitle(System.String title)
    {
        SchemaException.ensure(title != null);
        return new ChartModifier(title, expr, selection, modifier);
    }
    public virtual ChartModifier setExpr(System.String expr)
    {
        SchemaException.ensure(expr != null);
        return new ChartModifier(title, expr, selection, modifier);
    }
    public virtual ChartModifier setSelection(RSChartCondSel selection)
    {
        SchemaException.ensure(selection != null);
        return new ChartModifier(title, expr, selection, modifier);
    }
    public virtual ChartModifier setModifier(RSStyleModifier modifier)
    {
        SchemaException.ensure(modifier != null);
        return new ChartModifier(title, expr, selection, modifier);
    }
        
    public  override bool Equals(System.Object obj)
    {
        return obj is ChartModifier && eq((ChartModifier) obj);
    }
    /// <summary>
    /// Checks run in field order, and each failing comparison falls through to return false. Two
    /// distinct objects are equal only when all four fields compare equal.
    /// </summary>
    public virtual bool eq(ChartModifier obj)
    {
        if (obj == null)
        {
            return false;
        }
        else if (this == obj)
        {
            return true;
        }
        else if (!eqTitle(this, obj))
        {
        }
        else if (!eqExpr(this, obj))
        {
        }
        else if (!eqSelection(this, obj))
        {
        }
        else if (!eqModifier(this, obj))
        {
        }
        else
        {
            return true;
        }
        return false;
    }
    private static bool eqTitle(ChartModifier o1, ChartModifier o2)
    {
        System.String i1 = o1.getTitle();
        System.String i2 = o2.getTitle();
        return i1 == null ? i2 == null : i1.Equals(i2);
    }
    private static bool eqExpr(ChartModifier o1, ChartModifier o2)
    {
        System.String i1 = o1.getExpr();
        System.String i2 = o2.getExpr();
        return i1 == null ? i2 == null : i1.Equals(i2);
    }
    /// <summary>
    /// The nested fields are compared with their type's own eq rather than Equals.
    /// </summary>
    private static bool eqSelection(ChartModifier o1, ChartModifier o2)
    {
        RSChartCondSel i1 = o1.getSelection();
        RSChartCondSel i2 = o2.getSelection();
        return i1 == null ? i2 == null : i1.eq(i2);
    }
    private static bool eqModifier(ChartModifier o1, ChartModifier o2)
    {
        RSStyleModifier i1 = o1.getModifier();
        RSStyleModifier i2 = o2.getModifier();
        return i1 == null ? i2 == null : i1.eq(i2);
    }
        
    /// <summary>
    /// Nested fields are appended through their own ToString, giving {title=..., expr=...,
    /// selection=..., modifier=...}.
    /// </summary>
    public override System.String ToString()
    {
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        result.Append("{");
        result.Append("title" + "=");
        result.Append(getTitle());
        result.Append(", ");
        result.Append("expr" + "=");
        result.Append(getExpr());
        result.Append(", ");
        result.Append("selection" + "=");
        result.Append(getSelection());
        result.Append(", ");
        result.Append("modifier" + "=");
        result.Append(getModifier());
        result.Append("}");
        return result.ToString();
    }
    /// <summary>
    /// XORs TYPE_HASH with each field's hash plus a per-field constant. The strings go through
    /// StringImpl.hashCode and the nested objects through GetHashCode. Equal modifiers get equal
    /// hashes only as far as RSChartCondSel and RSStyleModifier hash consistently with their eq.
    /// </summary>
    public  override int GetHashCode()
    {
        if (hash == 0)
        {
            int sum = TYPE_HASH;
            sum ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
            sum ^= com.ms.vjsharp.lang.StringImpl.hashCode(expr) + -606070971;
            sum ^= selection.GetHashCode() + -952244676;
            sum ^= modifier.GetHashCode() + -2114897881;
            // A zero result is swapped for TYPE_HASH so later calls hit the cache.
            hash = sum != 0 ? sum : TYPE_HASH;
        }
        return hash;
    }
    /// <summary>
    /// Shallow copy: the clone shares the same strings, selection and modifier objects, and the
    /// cached hash.
    /// </summary>
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

} // namespace genrap.reportschema.document
