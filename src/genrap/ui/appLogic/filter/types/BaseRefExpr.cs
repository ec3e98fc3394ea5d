/*
 * Wraps a single non-null identifier string as an immutable value; setId returns a new instance
 * instead of changing this one. Equality compares the ids with StringImpl.equals, and the hash is
 * derived from the id once and then cached.
 */
namespace genrap.ui.appLogic.filter.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

public class BaseRefExpr : ImmObject
{
    private const int TYPE_HASH = 758481143;
    
    /// <summary>
    /// Zero means not yet computed; GetHashCode fills it on first use.
    /// </summary>
    private int hash;
    private readonly string id;

    private BaseRefExpr(string id)
    {
        this.hash = 0;
        this.id = id;
    }

    public static BaseRefExpr create(string id)
    {
        SchemaException.ensure(id != null);
        return new BaseRefExpr(id);
    }

    public string getId()
    {
        return id;
    }

    public BaseRefExpr setId(string id)
    {
        SchemaException.ensure(id != null);
        return new BaseRefExpr(id);
    }

    public override bool Equals(object obj)
    {
        return (obj is BaseRefExpr) && eq((BaseRefExpr) obj);
    }

    public bool eq(BaseRefExpr obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        return eqId(this, obj);
    }

    private static bool eqId(BaseRefExpr o1, BaseRefExpr o2)
    {
        string v1 = o1.getId();
        string v2 = o2.getId();
        // Both ids null counts as equal; otherwise both must be non-null and equal as strings.
        return (v1 == null) ? (v2 == null) : ((v2 != null) && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
    }

    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("id=");
            sb.append(this.getId());
        sb.append("}");
        return sb.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int __h__ = TYPE_HASH;
            // The id's string hash plus a fixed offset is XORed into TYPE_HASH.
            __h__ ^= ((id != null) ? com.ms.vjsharp.lang.StringImpl.hashCode(id) : 0) + -1345880469;
            // A zero result is replaced so the cache check does not recompute it every call.
            hash = (__h__ != 0) ? __h__ : TYPE_HASH;
        }
        return hash;
    }    
}
