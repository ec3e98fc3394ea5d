/*
 * Forms an immutable data-context key from an optional iterator identifier and a required
 * ExprEnvKey. create and setExprEnv insist on a non-null ExprEnvKey, while the identifier may be
 * null. Equality treats two null identifiers as equal, and the hash is computed once and cached.
 */
namespace genrap.geom.intf.cache.layout.types
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.util;
using java.lang;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataCtxKey : ImmObject
{
    private const int TYPE_HASH = -1482428638;

    private int hash;
    /// <summary>
    /// May be null; a null identifier and a set identifier make distinct keys.
    /// </summary>
    private readonly String iterIdent;
    private readonly ExprEnvKey exprEnv;

    private DataCtxKey(String iterIdent, ExprEnvKey exprEnv)
    {
        hash = 0;
        this.iterIdent = iterIdent;
        this.exprEnv = exprEnv;
    }

    /// <summary>
    /// The identifier may be null, but exprEnv must not be.
    /// </summary>
    public static DataCtxKey create(String iterIdentOrNull, ExprEnvKey exprEnv)
    {
        SchemaException.ensure(exprEnv != null);
        return new DataCtxKey(iterIdentOrNull, exprEnv);
    }
    public virtual String tryGetIterIdent()
    {
        return iterIdent;
    }

    public virtual ExprEnvKey getExprEnv()
    {
        return exprEnv;
    }

    /// <summary>
    /// Accepts null to clear the identifier and carries exprEnv over.
    /// </summary>
    public virtual DataCtxKey setIterIdent(String iterIdentOrNull)
    {
        return new DataCtxKey(iterIdentOrNull, exprEnv);
    }

    public virtual DataCtxKey setExprEnv(ExprEnvKey exprEnv)
    {
        SchemaException.ensure(exprEnv != null);
        return new DataCtxKey(iterIdent, exprEnv);
    }

    public override bool Equals(Object obj)
    {
        return (obj is DataCtxKey) && eq((DataCtxKey)obj);
    }

    public virtual bool eq(DataCtxKey obj)
    {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        } else {
            return eqIterIdent(this, obj) && eqExprEnv(this, obj);
        }
    }

    private static bool eqIterIdent(DataCtxKey o1, DataCtxKey o2)
    {
        String e1 = o1.tryGetIterIdent();
        String e2 = o2.tryGetIterIdent();
        // Null-safe string comparison: two nulls are equal, a single null is not, and otherwise
        // String.Equals compares the text.
        return e1 == null ? e2 == null : (e2 != null && e1.Equals(e2));
    }

    private static bool eqExprEnv(DataCtxKey o1, DataCtxKey o2)
    {
        ExprEnvKey e1 = o1.getExprEnv();
        ExprEnvKey e2 = o2.getExprEnv();
        return e1 == null ? e2 == null : (e2 != null && e1.eq(e2));
    }

    /// <summary>
    /// Text like {iterIdent=..., exprEnv=...}.
    /// </summary>
    public override String ToString()
    {
        StringBuffer result = new StringBuffer();
        result.append("{");
        result.append("iterIdent=");
        result.append(tryGetIterIdent());
        result.append(", ");
        result.append("exprEnv=");
        result.append(getExprEnv());
        result.append("}");
        return result.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0) {
            int result = TYPE_HASH;
            // A null identifier contributes just the offset, while a set one adds its string hash
            // to that offset.
            result ^= (iterIdent != null ? (-1255089560 + StringImpl.hashCode(iterIdent)) : -1255089560);
            result ^= (582285160 + exprEnv.GetHashCode());
            // Zero is replaced by TYPE_HASH so that a 0 in the cache field keeps meaning not
            // computed.
            hash = result == 0 ? TYPE_HASH : result;
        }
        return hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
}
