/*
 * Keeps an RSEntityParams, an RSQueryValueParams and an RSIterRefArray named stack together as one
 * immutable value. All three are required: create and each setter reject null, and a setter
 * returns a new instance with one value replaced. Equality compares the three values through their
 * own eq methods. The hash code mixes their hashes once and caches the result.
 */
namespace genrap.manip.impl.types;

/// <summary>
/// Because the constructor is private, every instance has passed the non-null checks, so none of
/// the three getters returns null.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataContext : schema.runtime.datatypes.ImmObject
{

    private const int TYPE_HASH = 1138193029;

    /// <summary>
    /// Cached hash code; 0 means it has not been computed.
    /// </summary>
    private int hash;

    private readonly genrap.reportschema.document.RSEntityParams @params;

    private readonly genrap.odl.intf.types.query.RSQueryValueParams vparams;

    private readonly RSIterRefArray stack;

    private DataContext(genrap.reportschema.document.RSEntityParams @params, genrap.odl.intf.types.query.RSQueryValueParams vparams, RSIterRefArray stack)
    {
        hash = 0;
        this.@params = @params;
        this.vparams = vparams;
        this.stack = stack;
    }

    public static DataContext create(genrap.reportschema.document.RSEntityParams @params, genrap.odl.intf.types.query.RSQueryValueParams vparams, RSIterRefArray stack)
    {
        schema.runtime.err.SchemaException.ensure(@params != null);
        schema.runtime.err.SchemaException.ensure(vparams != null);
        schema.runtime.err.SchemaException.ensure(stack != null);
        return new DataContext(@params, vparams, stack);
    }

    public virtual genrap.reportschema.document.RSEntityParams getParams()
    {
        return @params;
    }

    public virtual genrap.odl.intf.types.query.RSQueryValueParams getVparams()
    {
        return vparams;
    }

    public virtual RSIterRefArray getStack()
    {
        return stack;
    }

    public virtual DataContext setParams(genrap.reportschema.document.RSEntityParams @params)
    {
        schema.runtime.err.SchemaException.ensure(@params != null);
        return new DataContext(@params, vparams, stack);
    }

    public virtual DataContext setVparams(genrap.odl.intf.types.query.RSQueryValueParams vparams)
    {
        schema.runtime.err.SchemaException.ensure(vparams != null);
        return new DataContext(@params, vparams, stack);
    }

    public virtual DataContext setStack(RSIterRefArray stack)
    {
        schema.runtime.err.SchemaException.ensure(stack != null);
        return new DataContext(@params, vparams, stack);
    }

    public override bool Equals(object obj)
    {
        return obj is DataContext && eq((DataContext) obj);
    }

    public virtual bool eq(DataContext obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Identical references return true at once; otherwise params, vparams and stack are
        // compared in that order, stopping at the first one that differs.
        return (object) this == (object) obj || eqParams(this, obj) && eqVparams(this, obj) && eqStack(this, obj);
    }

    private static bool eqParams(DataContext o1, DataContext o2)
    {
        genrap.reportschema.document.RSEntityParams foo = o1.getParams();
        genrap.reportschema.document.RSEntityParams bar = o2.getParams();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    private static bool eqVparams(DataContext o1, DataContext o2)
    {
        genrap.odl.intf.types.query.RSQueryValueParams foo = o1.getVparams();
        genrap.odl.intf.types.query.RSQueryValueParams bar = o2.getVparams();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    private static bool eqStack(DataContext o1, DataContext o2)
    {
        RSIterRefArray foo = o1.getStack();
        RSIterRefArray bar = o2.getStack();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("params=");
        buf.append((object) getParams());
        buf.append(", ");
        buf.append("vparams=");
        buf.append((object) getVparams());
        buf.append(", ");
        buf.append("stack=");
        // Output has the form {params=…, vparams=…, stack=…}, with each part produced by that
        // value's own ToString.
        buf.append((object) getStack());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int foo = 1138193029;
            // Each field's hash is offset by its own constant before the XOR, so two fields with
            // equal hashes do not simply cancel each other out; the additions wrap on overflow in
            // the default unchecked context.
            foo ^= @params.GetHashCode() + 1975075542;
            foo ^= vparams.GetHashCode() + -1752880596;
            foo ^= stack.GetHashCode() + -1595535560;
            // If the mix comes out as 0, the seed is stored instead, which keeps 0 reserved for
            // the not-yet-computed state.
            hash = foo != 0 ? foo : 1138193029;
        }
        return hash;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        // base.MemberwiseClone makes a shallow copy, so the copy shares the three field objects
        // and carries over the cached hash.
        return base.MemberwiseClone();
    }

}
