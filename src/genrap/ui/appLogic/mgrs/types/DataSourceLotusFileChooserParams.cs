/*
 * Holds two strings, a Lotus history path and a Lotus file path, as an immutable value. create and
 * the two setters each pass a non-null check on their argument to SchemaException.ensure, then
 * return a new instance and leave the receiver unchanged. Equality compares both strings by
 * content using the Java string comparison. The hash code is derived from both strings once and
 * cached.
 */
namespace genrap.ui.appLogic.mgrs.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceLotusFileChooserParams : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = unchecked((int)(1731294075));
    /// <summary>
    /// Lazily filled hash code, where 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    private readonly string lotusHistoryPath;
    private readonly string lotusFilePath;
    private DataSourceLotusFileChooserParams(string lotusHistoryPath, string lotusFilePath)
    {
        hash = 0;
        this.lotusHistoryPath = lotusHistoryPath;
        this.lotusFilePath = lotusFilePath;
    }
    public static DataSourceLotusFileChooserParams create(string lotusHistoryPath, string lotusFilePath)
    {
        bool _continue;
        bool _continue0;
        _continue = lotusHistoryPath != null;
        schema.runtime.err.SchemaException.ensure(_continue);
        _continue0 = lotusFilePath != null;
        schema.runtime.err.SchemaException.ensure(_continue0);
        return new DataSourceLotusFileChooserParams(lotusHistoryPath, lotusFilePath);
    }
    public virtual string getLotusHistoryPath()
    {
        return lotusHistoryPath;
    }
    public virtual string getLotusFilePath()
    {
        return lotusFilePath;
    }
    /// <summary>
    /// Returns a new instance with only the history path replaced. The file path is carried over,
    /// and the new instance's hash starts at 0.
    /// </summary>
    public virtual DataSourceLotusFileChooserParams setLotusHistoryPath(string lotusHistoryPath)
    {
        bool _continue;
        _continue = lotusHistoryPath != null;
        schema.runtime.err.SchemaException.ensure(_continue);
        return new DataSourceLotusFileChooserParams(lotusHistoryPath, lotusFilePath);
    }
    public virtual DataSourceLotusFileChooserParams setLotusFilePath(string lotusFilePath)
    {
        bool _continue;
        _continue = lotusFilePath != null;
        schema.runtime.err.SchemaException.ensure(_continue);
        return new DataSourceLotusFileChooserParams(lotusHistoryPath, lotusFilePath);
    }
    public  override bool Equals(object obj)
    {
        return obj is DataSourceLotusFileChooserParams && eq((DataSourceLotusFileChooserParams)obj);
    }
    public virtual bool eq(DataSourceLotusFileChooserParams obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        return eqLotusHistoryPath(this, obj) && eqLotusFilePath(this, obj);
    }
    private static bool eqLotusHistoryPath(DataSourceLotusFileChooserParams o1, DataSourceLotusFileChooserParams o2)
    {
        string v1;
        string v2;
        v1 = o1.getLotusHistoryPath();
        v2 = o2.getLotusHistoryPath();
        // The null arms treat two null paths as equal. Otherwise StringImpl.equals compares the
        // characters, not the references, so equal paths built separately still match.
        return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
    }
    private static bool eqLotusFilePath(DataSourceLotusFileChooserParams o1, DataSourceLotusFileChooserParams o2)
    {
        string v1;
        string v2;
        v1 = o1.getLotusFilePath();
        v2 = o2.getLotusFilePath();
        return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
    }
    /// <summary>
    /// Produces text such as {lotusHistoryPath=a, lotusFilePath=b}, with the path strings appended
    /// as they are and without quotes.
    /// </summary>
    public  override string ToString()
    {
        java.lang.StringBuffer sb;
        sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("lotusHistoryPath=");
        sb.append(getLotusHistoryPath());
        sb.append(", ");
        sb.append("lotusFilePath=");
        sb.append(getLotusFilePath());
        sb.append("}");
        return sb.ToString();
    }
    public  override int GetHashCode()
    {
        int v;
        if (hash == 0)
        {
            v = TYPE_HASH;
            // Addition binds before ^, so each string hash is offset by its own constant before it
            // is XORed in. Because the two offsets differ, swapping the two paths does not simply
            // reproduce the same sum.
            v = v ^ com.ms.vjsharp.lang.StringImpl.hashCode(lotusHistoryPath) + unchecked((int)(1564289786));
            v = v ^ com.ms.vjsharp.lang.StringImpl.hashCode(lotusFilePath) + unchecked((int)(-728124608));
            // A zero result is stored as TYPE_HASH so that 0 keeps meaning not computed.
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
