/*
 * Holds one WHEN condition and its result for a searched CASE as an immutable pair. Both the
 * Predicate and the SqlExpr are required at create and in each set method, and every change
 * returns a new rule. Equality calls eq on each part in turn, and GetHashCode mixes the hashes of
 * both parts.
 */
namespace genrap.odl_sql.sql.types;

using genrap.odl_sql.sql;

/// <summary>Value object.</summary>
public class CaseSearchedRule : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -731774125;

    private int hash;
    /// <summary>
    /// Required Predicate; the null checks in create and setWhen keep it set, and GetHashCode
    /// relies on that.
    /// </summary>
    private readonly Predicate when;
    private readonly SqlExpr result;

    private CaseSearchedRule(Predicate when, SqlExpr result) : base()
    {
        this.hash = 0;
        this.when = when;
        this.result = result;
    }

    public static CaseSearchedRule create(Predicate when, SqlExpr result)
    {
        schema.runtime.err.SchemaException.ensure(when != null);
        schema.runtime.err.SchemaException.ensure(result != null);
        return new CaseSearchedRule(when, result);
    }

    public virtual Predicate getWhen()
    {
        return this.when;
    }

    public virtual SqlExpr getResult()
    {
        return this.result;
    }

    public virtual CaseSearchedRule setWhen(Predicate when)
    {
        schema.runtime.err.SchemaException.ensure(when != null);
        return new CaseSearchedRule(when, this.result);
    }

    public virtual CaseSearchedRule setResult(SqlExpr result)
    {
        schema.runtime.err.SchemaException.ensure(result != null);
        return new CaseSearchedRule(this.when, result);
    }

    public override bool Equals(object obj)
    {
        return obj is CaseSearchedRule && this.eq((CaseSearchedRule)obj);
    }

    public virtual bool eq(CaseSearchedRule obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        // The condition is compared before the result, and a mismatch there skips the result
        // comparison.
        return (eqWhen(this, obj) && eqResult(this, obj));
    }

    private static bool eqWhen(CaseSearchedRule o1, CaseSearchedRule o2)
    {
        return (o1.getWhen() == null ? o2.getWhen() == null : (o2.getWhen() != null && o1.getWhen().eq(o2.getWhen())));
    }

    private static bool eqResult(CaseSearchedRule o1, CaseSearchedRule o2)
    {
        return (o1.getResult() == null ? o2.getResult() == null : (o2.getResult() != null && o1.getResult().eq(o2.getResult())));
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("when=");
        buf.append(getWhen());
        buf.append(", ");
        buf.append("result=");
        buf.append(getResult());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            // Each part gets its own added constant, so swapping the hashes between the two parts
            // changes the result.
            h ^= this.when.GetHashCode() + (-605550454);
            h ^= this.result.GetHashCode() + (2036076909);
            // Zero is replaced by TYPE_HASH so the lazy cache test recognises a computed value.
            this.hash = h != 0 ? h : TYPE_HASH;
        }

        return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // ObjectImpl.clone runs first with its result discarded; the returned value is the shallow
        // copy from base.MemberwiseClone, cached hash included.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
