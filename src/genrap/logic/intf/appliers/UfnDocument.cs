/*
 * Immutable pair of an optional FSPath and a changed flag. create and setUfsFilePath both accept
 * null for the path, so the getter is tryGetUfsFilePath, and equality, ToString and hashing all
 * handle a missing path. Setters return new instances, and the hash is computed on first request
 * and cached.
 */
namespace genrap.logic.intf.appliers;

using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UfnDocument : ImmObject
{
    private const int TYPE_HASH = -1311681512;
    /// <summary>
    /// Zero marks the hash as not yet computed.
    /// </summary>
    private int hash;
    private readonly FSPath ufsFilePath;
    private readonly bool isChanged;
    
    private UfnDocument(FSPath ufsFilePath, bool isChanged)
    {
        this.hash = 0;
        this.ufsFilePath = ufsFilePath;
        this.isChanged = isChanged;
    }
  
    public static UfnDocument create(FSPath ufsFilePathOrNull, bool isChanged)
    {
        SchemaException.ensure(true);
        return new UfnDocument(ufsFilePathOrNull, isChanged);
    }
    
    /// <summary>
    /// Returns null when the document has no path.
    /// </summary>
    public virtual FSPath tryGetUfsFilePath()
    {
        return this.ufsFilePath;
    }
  
    public virtual bool getIsChanged()
    {
        return this.isChanged;
    }
  
    /// <summary>
    /// Accepts null to clear the path and keeps the current changed flag.
    /// </summary>
    public virtual UfnDocument setUfsFilePath(FSPath ufsFilePathOrNull)
    {
        return new UfnDocument(ufsFilePathOrNull, isChanged);
    }
  
    public virtual UfnDocument setIsChanged(bool isChanged)
    {
        SchemaException.ensure(true);
        return new UfnDocument(ufsFilePath, isChanged);
    }
  
    public override bool Equals(object obj)
    {
        return (obj is UfnDocument) && eq((UfnDocument) obj);
    }
  
    public virtual bool eq(UfnDocument obj)
    {
        if (obj == null)
        {
            return false;
        }
        
        if (this == (object) obj)
        {
            return true;
        }
        
        return (eqUfsFilePath(this, obj) && eqIsChanged(this, obj));
    }
  
    /// <summary>
    /// Two null paths are equal, a null path never equals a present one, and otherwise FSPath.eq
    /// decides.
    /// </summary>
    private static bool eqUfsFilePath(UfnDocument o1, UfnDocument o2)
    {
        FSPath v1 = o1.tryGetUfsFilePath();
        FSPath v2 = o2.tryGetUfsFilePath();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
  
    private static bool eqIsChanged(UfnDocument o1, UfnDocument o2)
    {
        bool u = o1.getIsChanged();
        bool v = o2.getIsChanged();
        return u == v;
    }
    
    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();
        
        sb.append("{");
        sb.append("ufsFilePath=");
        // The cast selects the object overload of append, so a null path is printed rather than
        // rejected.
        sb.append((object)tryGetUfsFilePath());
        sb.append(", ");
        sb.append("isChanged=");
        sb.append(getIsChanged());
        sb.append("}");
        
        return sb.ToString();
    }
    
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int u = TYPE_HASH;
            // A null path contributes the bare constant, and a present path contributes its own
            // hash plus that constant.
            u ^= this.ufsFilePath != null ? this.ufsFilePath.GetHashCode() + -1232945517 : -1232945517;
            u ^= this.isChanged ? 922885850 : -922885851;
            // Zero is swapped for TYPE_HASH so the cache check above still recognises the hash as
            // computed.
            this.hash = u != 0 ? u : TYPE_HASH;
        }
        
        return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
}
