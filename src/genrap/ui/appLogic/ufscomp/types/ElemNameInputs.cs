/*
 * Combines a StringInput name with an ElemNameKind into an immutable value. create and the setters
 * reject null for either part, and each setter returns a new instance and keeps the other field.
 * Equality delegates field by field to StringInput.eq and ElemNameKind.eq. The hash code mixes
 * both fields' hashes once, on first use, and caches the result.
 */
namespace genrap.ui.appLogic.ufscomp.types
{
using genrap.ui.appLogic.dialog.types;
using schema.runtime.datatypes;
using schema.runtime.err;

public class ElemNameInputs : ImmObject
{
    
    //
    // Fields
    //
    
    private const int TYPE_HASH = (int)660406627;
    
    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    
    private readonly StringInput name;
    
    private readonly ElemNameKind kind;
    
    //
    // Constructors
    //
    
    private ElemNameInputs(
        StringInput name,
        ElemNameKind kind)
    {
        // The constructor is private and does no checking; create and the setters check for null
        // before calling it.
        hash = (int)0;
        this.name = name;
        this.kind = kind;
    }
    
    //
    // Static Methods
    //
    
    public static ElemNameInputs create(
        StringInput name,
        ElemNameKind kind)
    {
        // Both the name input and the kind are required.
        SchemaException.ensure((name != null));
        SchemaException.ensure((kind != null));
        return new ElemNameInputs(name, kind);
    }
    
    //
    // Methods
    //
    
    public virtual StringInput getName()
    {
        return name;
    }
    
    public virtual ElemNameKind getKind()
    {
        return kind;
    }
    
    /// <summary>
    /// Builds a new instance with this kind and the given name; the receiver keeps its old name.
    /// </summary>
    public virtual ElemNameInputs setName(
        StringInput name)
    {
        SchemaException.ensure((name != null));
        return new global::genrap.ui.appLogic.ufscomp.types.ElemNameInputs(name, kind);
    }
    
    public virtual ElemNameInputs setKind(
        ElemNameKind kind)
    {
        SchemaException.ensure((kind != null));
        return new global::genrap.ui.appLogic.ufscomp.types.ElemNameInputs(name, kind);
    }
    
    public override bool Equals(
        object obj)
    {
        return ((obj is ElemNameInputs) && eq((ElemNameInputs)obj));
    }
    
    public virtual bool eq(
        ElemNameInputs obj)
    {
        if ((obj == null))
        {
            return false;
        }
        
        if ((this == obj))
        {
            return true;
        }
        
        // The name is compared first, then the kind, and the first mismatch stops the comparison.
        return (eqName(this, obj) && eqKind(this, obj));
    }
    
    private static bool eqName(
        ElemNameInputs o1,
        ElemNameInputs o2)
    {
        StringInput n1 = o1.getName();
        StringInput n2 = o2.getName();
        // Null-aware comparison: both null is equal, one null is unequal, and otherwise
        // StringInput.eq decides.
        return (((n1 == null) ? (n2 == null) : ((n2 != null) && n1.eq(n2))));
    }
    
    private static bool eqKind(
        ElemNameInputs o1,
        ElemNameInputs o2)
    {
        ElemNameKind k1 = o1.getKind();
        ElemNameKind k2 = o2.getKind();
        // The same null handling, with ElemNameKind.eq deciding for two non-null kinds.
        return (((k1 == null) ? (k2 == null) : ((k2 != null) && k1.eq(k2))));
    }
    
    public override string ToString()
    {
        // Produces text of the form {name=..., kind=...}, using each field's own text form.
        java.lang.StringBuffer bf = new java.lang.StringBuffer();
        bf.append("{");
        bf.append("name");
        bf.append("=");
        bf.append((object)getName());
        bf.append(", ");
        bf.append("kind");
        bf.append("=");
        bf.append((object)getKind());
        bf.append("}");
        return bf.ToString();
    }
    
    public override int GetHashCode()
    {
        // The hash is computed only while the cache is 0, which holds until the first call.
        if ((this.hash == 0))
        {
            unchecked
            {
                int h = TYPE_HASH;
                // Each field hash is shifted by a fixed offset and XORed into TYPE_HASH; unchecked
                // lets the subtraction wrap on overflow.
                h = (h ^ (name.GetHashCode() - 605825061));
                h = (h ^ (kind.GetHashCode() - 605906716));
                // Storing TYPE_HASH instead of 0 keeps a computed result from looking uncached.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
        }
        
        return this.hash;
    }
    
    [global::com.ms.vjsharp.cor.JavaFlags((uint)4227077)]
    [global::com.ms.vjsharp.cor.JavaThrownExceptions((string)"1;" + "java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
