/*
 * Holds an immutable link made of a name, a destination ReposedReportPath and a ReportParamsSpec,
 * each required to be non-null when built through create. An instance is never changed after
 * construction: each setter checks its argument and returns a new instance that carries the other
 * two fields over. Equality compares the three fields pairwise, using string equality for the name
 * and each field type's own eq method for the others. GetHashCode mixes the same three fields and
 * caches the result.
 */
namespace genrap.ui.appLogic.portal.repository.impl.types
{
using schema.runtime.datatypes;
using schema.runtime.err;

public class RepositoryLinkSpec : ImmObject
{
    
    //
    // Fields
    //
    
    private const int TYPE_HASH = (int)-305160097;
    
    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode therefore never stores 0 here.
    /// </summary>
    private int hash;
    
    private readonly string name;
    
    private readonly genrap.reportschema.document.ReposedReportPath dest;
    
    private readonly genrap.reportschema.ReportParamsSpec @params;
    
    //
    // Constructors
    //
    
    private RepositoryLinkSpec(
        string name,
        genrap.reportschema.document.ReposedReportPath dest,
        genrap.reportschema.ReportParamsSpec @params)
    {
        // The constructor is private and checks nothing, so every instance comes from create or a
        // setter, and each of those validates its argument first.
        hash = (int)0;
        this.name = name;
        this.dest = dest;
        this.@params = @params;
    }
    
    //
    // Static Methods
    //
    
    public static RepositoryLinkSpec create(
        string name,
        genrap.reportschema.document.ReposedReportPath dest,
        genrap.reportschema.ReportParamsSpec @params)
    {
        // All three parts are required; each non-null test is passed to SchemaException.ensure
        // before the object is built.
        SchemaException.ensure((name != null));
        SchemaException.ensure((dest != null));
        SchemaException.ensure((@params != null));
        return new RepositoryLinkSpec(name, dest, @params);
    }
    
    //
    // Methods
    //
    
    public virtual string getName()
    {
        return name;
    }
    
    public virtual genrap.reportschema.document.ReposedReportPath getDest()
    {
        return dest;
    }
    
    public virtual genrap.reportschema.ReportParamsSpec getParams()
    {
        return @params;
    }
    
    /// <summary>
    /// Returns a new instance with only the name replaced; the dest and params references of this
    /// instance are reused and this instance is left as it was.
    /// </summary>
    public virtual RepositoryLinkSpec setName(
        string name)
    {
        SchemaException.ensure((name != null));
        return new global::genrap.ui.appLogic.portal.repository.impl.types.RepositoryLinkSpec(name, dest, @params);
    }
    
    public virtual RepositoryLinkSpec setDest(
        genrap.reportschema.document.ReposedReportPath dest)
    {
        SchemaException.ensure((dest != null));
        // Same pattern as setName: a checked argument goes into a new instance beside the current
        // name and params.
        return new global::genrap.ui.appLogic.portal.repository.impl.types.RepositoryLinkSpec(name, dest, @params);
    }
    
    public virtual RepositoryLinkSpec setParams(
        genrap.reportschema.ReportParamsSpec @params)
    {
        SchemaException.ensure((@params != null));
        return new global::genrap.ui.appLogic.portal.repository.impl.types.RepositoryLinkSpec(name, dest, @params);
    }
    
    public override bool Equals(
        object obj)
    {
        // Only a RepositoryLinkSpec reaches eq, so any other type, and null, compares unequal.
        return ((obj is RepositoryLinkSpec) && eq((RepositoryLinkSpec)obj));
    }
    
    public virtual bool eq(
        RepositoryLinkSpec obj)
    {
        if ((obj == null))
        {
            return false;
        }
        
        // The same reference is equal without comparing fields.
        if ((this == obj))
        {
            return true;
        }
        
        // Fields are compared in the order name, dest, params, stopping at the first mismatch.
        return (eqName(this, obj) && (eqDest(this, obj) && eqParams(this, obj)));
    }
    
    private static bool eqName(
        RepositoryLinkSpec o1,
        RepositoryLinkSpec o2)
    {
        string n1 = o1.getName();
        string n2 = o2.getName();
        // Null-aware test: two null names count as equal, a single null as unequal, and otherwise
        // StringImpl.equals decides by content.
        return (((n1 == null) ? (n2 == null) : ((n2 != null) && global::com.ms.vjsharp.lang.StringImpl.equals(n1, n2))));
    }
    
    private static bool eqDest(
        RepositoryLinkSpec o1,
        RepositoryLinkSpec o2)
    {
        genrap.reportschema.document.ReposedReportPath d1 = o1.getDest();
        genrap.reportschema.document.ReposedReportPath d2 = o2.getDest();
        return (((d1 == null) ? (d2 == null) : ((d2 != null) && d1.eq(d2))));
    }
    
    private static bool eqParams(
        RepositoryLinkSpec o1,
        RepositoryLinkSpec o2)
    {
        genrap.reportschema.ReportParamsSpec p1 = o1.getParams();
        genrap.reportschema.ReportParamsSpec p2 = o2.getParams();
        return (((p1 == null) ? (p2 == null) : ((p2 != null) && p1.eq(p2))));
    }
    
    /// <summary>
    /// Produces text of the form {name=..., dest=..., params=...}; dest and params are appended as
    /// objects so their own text form is used.
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer bf = new java.lang.StringBuffer();
        bf.append("{");
        bf.append("name");
        bf.append("=");
        bf.append(getName());
        bf.append(", ");
        bf.append("dest");
        bf.append("=");
        bf.append((object)getDest());
        bf.append(", ");
        bf.append("params");
        bf.append("=");
        bf.append((object)getParams());
        bf.append("}");
        return bf.ToString();
    }
    
    public override int GetHashCode()
    {
        // The hash is computed on the first call only, and because the fields never change the
        // cached value stays valid.
        if ((this.hash == 0))
        {
            unchecked
            {
                // Starts from TYPE_HASH and XORs in each field's hash shifted by a fixed offset;
                // unchecked lets the subtractions and addition wrap around instead of throwing on
                // overflow.
                int h = TYPE_HASH;
                h = (h ^ (global::com.ms.vjsharp.lang.StringImpl.hashCode(name) - 605825061));
                h = (h ^ (dest.GetHashCode() - 606118926));
                h = (h ^ (@params.GetHashCode() + 1975075542));
                // A result of 0 would look uncomputed and be rebuilt on every call, so TYPE_HASH
                // is stored in its place.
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
