/*
 * Holds an immutable pair made of a DatabaseServerOption and a DataSourceKind. The constructor is
 * private, so instances come only from create or from the two setters. Each of these passes a
 * non-null check on its argument to SchemaException.ensure and then builds a new object instead of
 * changing the current one. Equality compares both fields through their own eq methods. The hash
 * code is computed once from both fields and cached in hash.
 */
namespace genrap.ui.appLogic.mgrs.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceFirstStepState : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = unchecked((int)(-572737478));
    /// <summary>
    /// Cached hash code, where 0 means it has not been computed yet. This is why GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;
    private readonly genrap.config.DatabaseServerOption lastHistoryChosen;
    private readonly DataSourceKind chosen;
    private DataSourceFirstStepState(genrap.config.DatabaseServerOption lastHistoryChosen, DataSourceKind chosen)
    {
        hash = 0;
        this.lastHistoryChosen = lastHistoryChosen;
        this.chosen = chosen;
    }
    /// <summary>
    /// This is the only public way to build an instance. Both non-null checks run before the
    /// constructor is reached.
    /// </summary>
    public static DataSourceFirstStepState create(genrap.config.DatabaseServerOption lastHistoryChosen, DataSourceKind chosen)
    {
        bool _continue;
        bool _continue0;
        _continue = lastHistoryChosen != null;
        schema.runtime.err.SchemaException.ensure(_continue);
        _continue0 = chosen != null;
        schema.runtime.err.SchemaException.ensure(_continue0);
        return new DataSourceFirstStepState(lastHistoryChosen, chosen);
    }
    public virtual genrap.config.DatabaseServerOption getLastHistoryChosen()
    {
        return lastHistoryChosen;
    }
    public virtual DataSourceKind getChosen()
    {
        return chosen;
    }
    /// <summary>
    /// Returns a new instance with lastHistoryChosen replaced and chosen carried over. The readonly
    /// fields leave this instance unchanged, and the new instance starts with hash 0.
    /// </summary>
    public virtual DataSourceFirstStepState setLastHistoryChosen(genrap.config.DatabaseServerOption lastHistoryChosen)
    {
        bool _continue;
        _continue = lastHistoryChosen != null;
        schema.runtime.err.SchemaException.ensure(_continue);
        return new DataSourceFirstStepState(lastHistoryChosen, chosen);
    }
    public virtual DataSourceFirstStepState setChosen(DataSourceKind chosen)
    {
        bool _continue;
        _continue = chosen != null;
        schema.runtime.err.SchemaException.ensure(_continue);
        return new DataSourceFirstStepState(lastHistoryChosen, chosen);
    }
    public  override bool Equals(object obj)
    {
        return obj is DataSourceFirstStepState && eq((DataSourceFirstStepState)obj);
    }
    /// <summary>
    /// A reference match returns true at once. Otherwise both fields must match, and &amp;&amp;
    /// skips the chosen comparison when lastHistoryChosen already differs.
    /// </summary>
    public virtual bool eq(DataSourceFirstStepState obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        return eqLastHistoryChosen(this, obj) && eqChosen(this, obj);
    }
    private static bool eqLastHistoryChosen(DataSourceFirstStepState o1, DataSourceFirstStepState o2)
    {
        genrap.config.DatabaseServerOption v1;
        genrap.config.DatabaseServerOption v2;
        v1 = o1.getLastHistoryChosen();
        v2 = o2.getLastHistoryChosen();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    private static bool eqChosen(DataSourceFirstStepState o1, DataSourceFirstStepState o2)
    {
        DataSourceKind v1;
        DataSourceKind v2;
        v1 = o1.getChosen();
        v2 = o2.getChosen();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    public  override string ToString()
    {
        java.lang.StringBuffer sb;
        sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("lastHistoryChosen=");
        sb.append((object)getLastHistoryChosen());
        sb.append(", ");
        sb.append("chosen=");
        sb.append((object)getChosen());
        sb.append("}");
        return sb.ToString();
    }
    public  override int GetHashCode()
    {
        int v;
        if (hash == 0)
        {
            v = TYPE_HASH;
            // Addition binds tighter than ^, so each field's hash is offset by its constant before
            // it is XORed in. For the chosen field, equal kinds hash alike because
            // DataSourceKind's hash depends only on its variant.
            v = v ^ lastHistoryChosen.GetHashCode() + unchecked((int)(-711107872));
            v = v ^ chosen.GetHashCode() + unchecked((int)(1609288898));
            // A computed 0 is stored as TYPE_HASH so the cache test above does not mistake it for
            // a missing hash and recompute it on every call.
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
