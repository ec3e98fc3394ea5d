/*
 * Wraps exactly one of two header payloads, a DataSourceNormalHeader or a DataSourceErrorHeader,
 * tagged by variant 0 or 1. The factory methods fix the tag, and the constructor passes a non-null
 * check on the payload to SchemaException.ensure. asNormal and asError check the tag before
 * casting, so callers test with isNormal or isError first. Equality and the cached hash both
 * combine the tag with the payload.
 */
namespace genrap.ui.appLogic.mgrs.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceHeader : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = unchecked((int)(-195637390));
    private int hash;
    /// <summary>
    /// 0 means normal and 1 means error. Only createNormal and createError choose it.
    /// </summary>
    private readonly int variant;
    private readonly object value;
    private DataSourceHeader(int variant, object value)
    {
        bool _continue;
        hash = 0;
        _continue = value != null;
        schema.runtime.err.SchemaException.ensure(_continue);
        this.variant = variant;
        this.value = value;
    }
    public static DataSourceHeader createNormal(DataSourceNormalHeader value)
    {
        return new DataSourceHeader(0, value);
    }
    public static DataSourceHeader createError(DataSourceErrorHeader value)
    {
        return new DataSourceHeader(1, value);
    }
    public virtual bool isNormal()
    {
        return variant == 0;
    }
    public virtual DataSourceNormalHeader asNormal()
    {
        bool _continue;
        _continue = isNormal();
        schema.runtime.err.SchemaException.ensure(_continue);
        return (DataSourceNormalHeader)value;
    }
    public virtual bool isError()
    {
        return variant == 1;
    }
    public virtual DataSourceErrorHeader asError()
    {
        bool _continue;
        _continue = isError();
        schema.runtime.err.SchemaException.ensure(_continue);
        return (DataSourceErrorHeader)value;
    }
    /// <summary>
    /// Returns quietly for either known tag and reaches the throw only for a tag other than 0 or 1.
    /// matchUnpack does the same but also calls the matching accessor, which runs its tag check and
    /// cast.
    /// </summary>
    public virtual void match()
    {
        if (isNormal())
        {
            return;
        }
        else if (isError())
        {
            return;
        }
        else
        {
            throw ocean.common.Err.errM(this);
        }
    }
    public virtual void matchUnpack()
    {
        if (isNormal())
        {
            asNormal();
        }
        else if (isError())
        {
            asError();
        }
        else
        {
            throw ocean.common.Err.errM(this);
        }
    }
    public  override string ToString()
    {
        if (isNormal())
        {
            return new java.lang.StringBuffer().append("normal(").append((object)asNormal()).append(")").ToString();
        }
        else if (isError())
        {
            return new java.lang.StringBuffer().append("error(").append((object)asError()).append(")").ToString();
        }
        else
        {
            throw schema.runtime.err.SchemaException.err();
        }
    }
    public virtual bool eq(DataSourceHeader obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        // Tags must match before the payloads are compared with Equals. A normal header and an
        // error header are therefore never equal, even when their payloads are equal.
        return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }
    public  override bool Equals(object obj)
    {
        return obj is DataSourceHeader && eq((DataSourceHeader)obj);
    }
    public  override int GetHashCode()
    {
        int v;
        if (hash == 0)
        {
            object local;
            // Gives each tag its own starting value: tag 0 yields 1601, and tag 1 yields
            // 1*(1-79)+1601 = 1523.
            v = variant * (variant - 79) + 1601;
            if (value != null)
            {
                local = value;
                // String payloads use the Java string hash, and all other payloads use the Java
                // object hash.
                v = v ^ (!(local is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(local) : com.ms.vjsharp.lang.StringImpl.hashCode((string)local));
            }
            else
            {
                v = v ^ TYPE_HASH;
            }
            // 0 stays reserved as the not-yet-computed marker, so a zero result is stored as
            // TYPE_HASH.
            hash = v != 0 ? v : TYPE_HASH;
        }
        return hash;
    }
    [com.ms.vjsharp.cor.JavaFlags(unchecked((int)(4227077)))]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        object clone;
        clone = com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
