/*
 * Holds five independent flags, for header, page header, details, page footer and footer, as one
 * immutable value. Every combination of the five is accepted, and each setter returns a new
 * instance that copies four flags from the receiver and replaces one. Equality compares the flags
 * pair by pair. The hash code XORs one constant per flag into a seed and is cached after the first
 * computation.
 */
namespace genrap.manip.impl.types;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ConvertInfo : schema.runtime.datatypes.ImmObject
{

    private const int TYPE_HASH = 583568609;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, and GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly bool isHeader;

    private readonly bool isPageHeader;

    private readonly bool isDetails;

    private readonly bool isPageFooter;

    private readonly bool isFooter;

    private ConvertInfo(bool isHeader, bool isPageHeader, bool isDetails, bool isPageFooter, bool isFooter)
    {
        hash = 0;
        this.isHeader = isHeader;
        this.isPageHeader = isPageHeader;
        this.isDetails = isDetails;
        this.isPageFooter = isPageFooter;
        this.isFooter = isFooter;
    }

    public static ConvertInfo create(bool isHeader, bool isPageHeader, bool isDetails, bool isPageFooter, bool isFooter)
    {
        // These checks pass for every argument, so create never rejects any of the 32 flag
        // combinations.
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        return new ConvertInfo(isHeader, isPageHeader, isDetails, isPageFooter, isFooter);
    }

    public virtual bool getIsHeader()
    {
        return isHeader;
    }

    public virtual bool getIsPageHeader()
    {
        return isPageHeader;
    }

    public virtual bool getIsDetails()
    {
        return isDetails;
    }

    public virtual bool getIsPageFooter()
    {
        return isPageFooter;
    }

    public virtual bool getIsFooter()
    {
        return isFooter;
    }

    public virtual ConvertInfo setIsHeader(bool isHeader)
    {
        schema.runtime.err.SchemaException.ensure(true);
        // The parameter shadows the isHeader field, so the new instance takes the argument, while
        // the other four values are read from the receiver's fields; the other setters follow the
        // same pattern.
        return new ConvertInfo(isHeader, isPageHeader, isDetails, isPageFooter, isFooter);
    }

    public virtual ConvertInfo setIsPageHeader(bool isPageHeader)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new ConvertInfo(isHeader, isPageHeader, isDetails, isPageFooter, isFooter);
    }

    public virtual ConvertInfo setIsDetails(bool isDetails)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new ConvertInfo(isHeader, isPageHeader, isDetails, isPageFooter, isFooter);
    }

    public virtual ConvertInfo setIsPageFooter(bool isPageFooter)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new ConvertInfo(isHeader, isPageHeader, isDetails, isPageFooter, isFooter);
    }

    public virtual ConvertInfo setIsFooter(bool isFooter)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new ConvertInfo(isHeader, isPageHeader, isDetails, isPageFooter, isFooter);
    }

    public override bool Equals(object obj)
    {
        return obj is ConvertInfo && eq((ConvertInfo) obj);
    }

    public virtual bool eq(ConvertInfo obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Identical references are equal at once; otherwise all five flag comparisons must hold,
        // and evaluation stops at the first mismatch.
        return (object) this == (object) obj
            || eqIsHeader(this, obj) && eqIsPageHeader(this, obj) && eqIsDetails(this, obj) && eqIsPageFooter(this, obj) && eqIsFooter(this, obj);
    }

    private static bool eqIsHeader(ConvertInfo o1, ConvertInfo o2)
    {
        bool foo = o1.getIsHeader();
        bool bar = o2.getIsHeader();
        return (foo == bar ? 1 : 0) != 0;
    }

    private static bool eqIsPageHeader(ConvertInfo o1, ConvertInfo o2)
    {
        bool foo = o1.getIsPageHeader();
        bool bar = o2.getIsPageHeader();
        return (foo == bar ? 1 : 0) != 0;
    }

    private static bool eqIsDetails(ConvertInfo o1, ConvertInfo o2)
    {
        bool foo = o1.getIsDetails();
        bool bar = o2.getIsDetails();
        return (foo == bar ? 1 : 0) != 0;
    }

    private static bool eqIsPageFooter(ConvertInfo o1, ConvertInfo o2)
    {
        bool foo = o1.getIsPageFooter();
        bool bar = o2.getIsPageFooter();
        return (foo == bar ? 1 : 0) != 0;
    }

    private static bool eqIsFooter(ConvertInfo o1, ConvertInfo o2)
    {
        bool foo = o1.getIsFooter();
        bool bar = o2.getIsFooter();
        return (foo == bar ? 1 : 0) != 0;
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("isHeader=");
        // StringBuffer.append of a bool writes true or false, giving output such as
        // {isHeader=true, isPageHeader=false, isDetails=true, isPageFooter=false, isFooter=true}.
        buf.append(getIsHeader());
        buf.append(", ");
        buf.append("isPageHeader=");
        buf.append(getIsPageHeader());
        buf.append(", ");
        buf.append("isDetails=");
        buf.append(getIsDetails());
        buf.append(", ");
        buf.append("isPageFooter=");
        buf.append(getIsPageFooter());
        buf.append(", ");
        buf.append("isFooter=");
        buf.append(getIsFooter());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int foo = 583568609;
            // For every flag, the value XORed when the flag is true is the bitwise complement of
            // the value used when it is false; for example, -2046621273 is ~2046621272. Flipping
            // any single flag therefore inverts every bit of the result, and flipping two flags
            // cancels out. Differing instances can share a hash, and only eq decides equality.
            foo ^= !isHeader ? 2046621272 : -2046621273;
            foo ^= !isPageHeader ? -401134615 : 401134614;
            foo ^= !isDetails ? -1741663849 : 1741663848;
            foo ^= !isPageFooter ? -353543973 : 353543972;
            foo ^= !isFooter ? 2094211914 : -2094211915;
            // If the XOR lands on 0, the seed is stored instead, so the zero test above marks the
            // cache as empty only before the first computation.
            hash = foo != 0 ? foo : 583568609;
        }
        return hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
