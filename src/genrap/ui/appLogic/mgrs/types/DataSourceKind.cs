/*
 * Lists eight data source kinds as shared instances of one class, each holding a variant number
 * from 0 (none) to 7 (lotus). The create methods return these static instances rather than
 * building new ones. The is methods, ToString, match, eq and GetHashCode all branch or compute on
 * variant alone, so two objects with the same variant behave identically.
 */
namespace genrap.ui.appLogic.mgrs.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceKind : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = unchecked((int)(2051284409));
    /// <summary>
    /// These are built once when the class is initialised. Because the constructor is private,
    /// these eight are the only instances the create methods hand out.
    /// </summary>
    private static readonly DataSourceKind CONST_NONE = new DataSourceKind(0);
    private static readonly DataSourceKind CONST_MSSQL = new DataSourceKind(1);
    private static readonly DataSourceKind CONST_ORACLE = new DataSourceKind(2);
    private static readonly DataSourceKind CONST_DB2 = new DataSourceKind(3);
    private static readonly DataSourceKind CONST_XML = new DataSourceKind(4);
    private static readonly DataSourceKind CONST_MULTI = new DataSourceKind(5);
    private static readonly DataSourceKind CONST_HISTORY = new DataSourceKind(6);
    private static readonly DataSourceKind CONST_LOTUS = new DataSourceKind(7);
    private readonly int variant;
    private DataSourceKind(int variant)
    {
        this.variant = variant;
    }
    public static DataSourceKind createNone()
    {
        return CONST_NONE;
    }
    public static DataSourceKind createMsSql()
    {
        return CONST_MSSQL;
    }
    public static DataSourceKind createOracle()
    {
        return CONST_ORACLE;
    }
    public static DataSourceKind createDb2()
    {
        return CONST_DB2;
    }
    public static DataSourceKind createXml()
    {
        return CONST_XML;
    }
    public static DataSourceKind createMulti()
    {
        return CONST_MULTI;
    }
    public static DataSourceKind createHistory()
    {
        return CONST_HISTORY;
    }
    public static DataSourceKind createLotus()
    {
        return CONST_LOTUS;
    }
    /// <summary>
    /// Only checks that the variant is one of the eight known values and does nothing else. The
    /// throw is reached only for a variant outside 0 to 7, which none of the shared instances
    /// holds.
    /// </summary>
    public virtual void match()
    {
        if (isNone())
        {
            return;
        }
        else if (isMsSql())
        {
            return;
        }
        else if (isOracle())
        {
            return;
        }
        else if (isDb2())
        {
            return;
        }
        else if (isXml())
        {
            return;
        }
        else if (isMulti())
        {
            return;
        }
        else if (isHistory())
        {
            return;
        }
        else if (isLotus())
        {
            return;
        }
        else
        {
            throw ocean.common.Err.errM(this);
        }
    }
    public virtual bool isNone()
    {
        return variant == 0;
    }
    public virtual bool isMsSql()
    {
        return variant == 1;
    }
    public virtual bool isOracle()
    {
        return variant == 2;
    }
    public virtual bool isDb2()
    {
        return variant == 3;
    }
    public virtual bool isXml()
    {
        return variant == 4;
    }
    public virtual bool isMulti()
    {
        return variant == 5;
    }
    public virtual bool isHistory()
    {
        return variant == 6;
    }
    public virtual bool isLotus()
    {
        return variant == 7;
    }
    /// <summary>
    /// Maps each variant to a lower-camel-case name, for example variant 1 to msSql. It throws for
    /// any variant outside 0 to 7.
    /// </summary>
    public  override string ToString()
    {
        if (isNone())
        {
            return "none";
        }
        else if (isMsSql())
        {
            return "msSql";
        }
        else if (isOracle())
        {
            return "oracle";
        }
        else if (isDb2())
        {
            return "db2";
        }
        else if (isXml())
        {
            return "xml";
        }
        else if (isMulti())
        {
            return "multi";
        }
        else if (isHistory())
        {
            return "history";
        }
        else if (isLotus())
        {
            return "lotus";
        }
        else
        {
            throw schema.runtime.err.SchemaException.err();
        }
    }
    /// <summary>
    /// Compares variant rather than references, so any two instances of the same kind are equal,
    /// not only the shared constants. Unlike the other types here, there is no reference shortcut,
    /// since the integer comparison is already enough.
    /// </summary>
    public virtual bool eq(DataSourceKind obj)
    {
        if (obj == null)
        {
            return false;
        }
        return variant == obj.variant;
    }
    public  override bool Equals(object obj)
    {
        return obj is DataSourceKind && eq((DataSourceKind)obj);
    }
    public  override int GetHashCode()
    {
        // Addition binds tighter than ^, so the variant term is computed first and then XORed with
        // TYPE_HASH. Variant 0 gives 1601 ^ TYPE_HASH, and variant 2 gives 2*(2-79)+1601 = 1447 ^
        // TYPE_HASH. No cache is kept because the result depends only on the fixed variant.
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;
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
