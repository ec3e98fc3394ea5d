/*
 * Pairs a parameter name with a StringInput value as an immutable object, and create requires both
 * parts to be non-null. The setters build new instances and leave this one as it is. Equality
 * compares the name by string content and the value through StringInput.eq. The hash code comes
 * from the same two fields, is computed on first use and is then cached. ValueParamMappings stores
 * these objects keyed by their name.
 */
namespace genrap.ui.appLogic.portal.repository.impl.types
{
using genrap.ui.appLogic.dialog.types;
using schema.runtime.datatypes;
using schema.runtime.err;

public class ValueParamMapping : ImmObject
{
    
    //
    // Fields
    //
    
    private const int TYPE_HASH = (int)1724371826;
    
    /// <summary>
    /// Cached hash code; 0 marks it as not yet computed.
    /// </summary>
    private int hash;
    
    private readonly string name;
    
    private readonly StringInput value;
    
    //
    // Constructors
    //
    
    private ValueParamMapping(
        string name,
        StringInput value)
    {
        // Private and unchecked: create and the two setters are the only callers, and each of them
        // rejects null first.
        hash = (int)0;
        this.name = name;
        this.value = value;
    }
    
    //
    // Static Methods
    //
    
    public static ValueParamMapping create(
        string name,
        StringInput value)
    {
        SchemaException.ensure((name != null));
        SchemaException.ensure((value != null));
        return new ValueParamMapping(name, value);
    }
    
    //
    // Methods
    //
    
    public virtual string getName()
    {
        return name;
    }
    
    public virtual StringInput getValue()
    {
        return value;
    }
    
    /// <summary>
    /// Returns a copy carrying the new name and the same value. ValueParamMappings keys its entries
    /// by getName, so the copy is filed under the new name when it is put.
    /// </summary>
    public virtual ValueParamMapping setName(
        string name)
    {
        SchemaException.ensure((name != null));
        return new global::genrap.ui.appLogic.portal.repository.impl.types.ValueParamMapping(name, value);
    }
    
    public virtual ValueParamMapping setValue(
        StringInput value)
    {
        SchemaException.ensure((value != null));
        return new global::genrap.ui.appLogic.portal.repository.impl.types.ValueParamMapping(name, value);
    }
    
    public override bool Equals(
        object obj)
    {
        return ((obj is ValueParamMapping) && eq((ValueParamMapping)obj));
    }
    
    public virtual bool eq(
        ValueParamMapping obj)
    {
        if ((obj == null))
        {
            return false;
        }
        
        if ((this == obj))
        {
            return true;
        }
        
        // Both the name and the value must match, and the name is tested first.
        return (eqName(this, obj) && eqValue(this, obj));
    }
    
    private static bool eqName(
        ValueParamMapping o1,
        ValueParamMapping o2)
    {
        string n1 = o1.getName();
        string n2 = o2.getName();
        // Two null names are equal and a single null is unequal; otherwise StringImpl.equals
        // compares the characters.
        return (((n1 == null) ? (n2 == null) : ((n2 != null) && global::com.ms.vjsharp.lang.StringImpl.equals(n1, n2))));
    }
    
    private static bool eqValue(
        ValueParamMapping o1,
        ValueParamMapping o2)
    {
        StringInput v1 = o1.getValue();
        StringInput v2 = o2.getValue();
        // The value's own eq decides once both sides are non-null.
        return (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))));
    }
    
    public override string ToString()
    {
        // Produces text of the form {name=..., value=...}, with the value appended as an object so
        // that its own text form is used.
        java.lang.StringBuffer bf = new java.lang.StringBuffer();
        bf.append("{");
        bf.append("name");
        bf.append("=");
        bf.append(getName());
        bf.append(", ");
        bf.append("value");
        bf.append("=");
        bf.append((object)getValue());
        bf.append("}");
        return bf.ToString();
    }
    
    public override int GetHashCode()
    {
        // Computed once and then served from the cache, which is sound because both fields are
        // readonly.
        if ((this.hash == 0))
        {
            unchecked
            {
                int h = TYPE_HASH;
                // The name's hash and the value's hash are each shifted by a fixed offset and
                // XORed into TYPE_HASH, wrapping on overflow.
                h = (h ^ (global::com.ms.vjsharp.lang.StringImpl.hashCode(name) - 605825061));
                h = (h ^ (value.GetHashCode() - 1593319903));
                // A computed 0 is replaced by TYPE_HASH so that the cache check above does not
                // treat it as missing.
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
