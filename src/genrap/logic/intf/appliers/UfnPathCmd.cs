/*
 * Immutable wrapper around one FSPath that must not be null; create and setPath both enforce this
 * through SchemaException.ensure, and setPath returns a new instance rather than changing this
 * one. Equality defers to FSPath.eq, and the hash is derived from the path's own hash on first
 * request and cached.
 */
namespace genrap.logic.intf.appliers;

using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UfnPathCmd : ImmObject
{
    private const int TYPE_HASH = 108240952;
    private int hash;
    private readonly FSPath path;
    
    private UfnPathCmd(FSPath path)
    {
        this.hash = 0;
        this.path = path;
    }
  
    public static UfnPathCmd create(FSPath path)
    {
        SchemaException.ensure(path != null);
        return new UfnPathCmd(path);
    }
    
    public virtual FSPath getPath()
    {
        return this.path;
    }
  
    public virtual UfnPathCmd setPath(FSPath path)
    {
        SchemaException.ensure(path != null);
        return new UfnPathCmd(path);
    }
  
    public override bool Equals(object obj)
    {
        return (obj is UfnPathCmd) && eq((UfnPathCmd) obj);
    }
  
    public virtual bool eq(UfnPathCmd obj)
    {
        if (obj == null)
        {
            return false;
        }
        
        if (this == (object) obj)
        {
            return true;
        }
        
        // Null gives false and the same reference gives true before the path is compared.
        return eqPath(this, obj);
    }
  
    private static bool eqPath(UfnPathCmd o1, UfnPathCmd o2)
    {
        FSPath v1 = o1.getPath();
        FSPath v2 = o2.getPath();
        // The null branches cannot be reached for instances built through create or setPath,
        // because both reject a null path.
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();
        
        sb.append("{");
        sb.append("path=");
        sb.append((object)getPath());
        sb.append("}");
        
        return sb.ToString();
    }
    
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int u = TYPE_HASH;
            // Reads the path without a null check, relying on the non-null rule that create and
            // setPath enforce.
            u ^= this.path.GetHashCode() + -605765259;
            // A zero result becomes TYPE_HASH, since zero in the hash field means the value has
            // not been computed.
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
