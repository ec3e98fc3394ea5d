/*
 * Represents a searched CASE expression as a required CaseSearchedRules list plus an optional else
 * result. create and setRules insist on a rules list, while the else result may be null both at
 * creation and through setElseResult. Each change returns a new instance. Equality and hashing
 * both treat a missing else result as a distinct state.
 */
namespace genrap.odl_sql.sql.types;

using genrap.odl_sql.sql;

/// <summary>Value object.</summary>
public class CaseSearchedExpr : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -732158388;

    private int hash;
    private readonly CaseSearchedRules rules;
    /// <summary>
    /// Null when there is no else result; it is read through tryGetElseResult.
    /// </summary>
    private readonly SqlExpr elseResult;

    private CaseSearchedExpr(CaseSearchedRules rules, SqlExpr elseResult) : base()
    {
        this.hash = 0;
        this.rules = rules;
        this.elseResult = elseResult;
    }

    /// <summary>
    /// The OrNull suffix marks the only argument allowed to be null; rules is still checked.
    /// </summary>
    public static CaseSearchedExpr create(CaseSearchedRules rules, SqlExpr elseResultOrNull)
    {
        schema.runtime.err.SchemaException.ensure(rules != null);
        return new CaseSearchedExpr(rules, elseResultOrNull);
    }

    public virtual CaseSearchedRules getRules()
    {
        return this.rules;
    }

    public virtual SqlExpr tryGetElseResult()
    {
        return this.elseResult;
    }

    public virtual CaseSearchedExpr setRules(CaseSearchedRules rules)
    {
        schema.runtime.err.SchemaException.ensure(rules != null);
        return new CaseSearchedExpr(rules, this.elseResult);
    }

    /// <summary>
    /// No null check here, since a null else result is allowed.
    /// </summary>
    public virtual CaseSearchedExpr setElseResult(SqlExpr elseResultOrNull)
    {
        return new CaseSearchedExpr(this.rules, elseResultOrNull);
    }

    public override bool Equals(object obj)
    {
        return obj is CaseSearchedExpr && this.eq((CaseSearchedExpr)obj);
    }

    public virtual bool eq(CaseSearchedExpr obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        return (eqRules(this, obj) && eqElseResult(this, obj));
    }

    private static bool eqRules(CaseSearchedExpr o1, CaseSearchedExpr o2)
    {
        return (o1.getRules() == null ? o2.getRules() == null : (o2.getRules() != null && o1.getRules().eq(o2.getRules())));
    }

    private static bool eqElseResult(CaseSearchedExpr o1, CaseSearchedExpr o2)
    {
        // Null matches only null; otherwise SqlExpr.eq decides.
        return (o1.tryGetElseResult() == null ? o2.tryGetElseResult() == null : (o2.tryGetElseResult() != null && o1.tryGetElseResult().eq(o2.tryGetElseResult())));
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("rules=");
        buf.append(getRules());
        buf.append(", ");
        buf.append("elseResult=");
        buf.append(tryGetElseResult());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            // rules is dereferenced directly because create and setRules reject null.
            h ^= this.rules.GetHashCode() + (-1596418649);
            // A missing else result contributes just the constant, while a present one adds its
            // own hash to that constant.
            h ^= this.elseResult != null ? this.elseResult.GetHashCode() + (-1951345658) : -1951345658;
            // Zero is swapped for TYPE_HASH so the zero cache marker stays unambiguous.
            this.hash = h != 0 ? h : TYPE_HASH;
        }

        return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
