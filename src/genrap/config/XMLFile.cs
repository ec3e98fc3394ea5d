/*
 * Holds an immutable pair of strings, a uri and an xsd, with value semantics. Instances come only
 * from create, which rejects nulls, or from setUri and setXsd, which also reject nulls and return
 * a new object instead of changing this one. Equals and eq compare both strings, and GetHashCode
 * computes a hash from the same two strings once and caches it in the hash field.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;


namespace genrap.config
{
  

/**
 * Represents an XML File to use along with its schema.
 * 
 * @schema XMLFile
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XMLFile : ImmObject
{
    private const int TYPE_HASH = -1227232749;

    /// <summary>
    /// Lazily filled cache for GetHashCode; zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string uri;

    private readonly string xsd;

    private XMLFile(string uri, string xsd)
    {
      this.uri = uri;
      this.xsd = xsd;
    }

    /**
     * Creates a new instance of this class.
     */
    public static XMLFile create(string uri, string xsd)
    {
      SchemaException.ensure(uri != null);
      SchemaException.ensure(xsd != null);
      return new XMLFile(uri, xsd);
    }

    public virtual string getUri()
    {
      return this.uri;
    }

    public virtual string getXsd()
    {
      return this.xsd;
    }

    /// <summary>
    /// Copy-on-write: returns a new instance with the given uri and the current xsd, leaving this
    /// one untouched.
    /// </summary>
    public virtual XMLFile setUri(string uri)
    {
      SchemaException.ensure(uri != null);
      return new XMLFile(uri, this.xsd);
    }

    public virtual XMLFile setXsd(string xsd)
    {
      SchemaException.ensure(xsd != null);
      return new XMLFile(this.uri, xsd);
    }

    public override bool Equals(object obj)
    {
      return obj is XMLFile && eq((XMLFile)obj);
    }

    public virtual bool eq(XMLFile obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (this == obj)
      {
        return true;
      }

      // Same-reference objects have already returned true above; otherwise both fields must match,
      // uri first.
      return eqUri(this, obj) && eqXsd(this, obj);
    }

    private static bool eqUri(XMLFile o1, XMLFile o2)
    {
      string t1 = o1.getUri();
      string t2 = o2.getUri();
      // Null-tolerant string comparison: two nulls count as equal and one null as different,
      // although create and the setters never store null.
      return t1 == null ? t2 == null : t2 != null && t1.Equals(t2);
    }

    private static bool eqXsd(XMLFile o1, XMLFile o2)
    {
      string t1 = o1.getXsd();
      string t2 = o2.getXsd();
      return t1 == null ? t2 == null : t2 != null && t1.Equals(t2);
    }

    /// <summary>
    /// Produces text such as {uri=a.xml, xsd=a.xsd}.
    /// </summary>
    public override System.String ToString()
    {
      System.Text.StringBuilder buffer = new System.Text.StringBuilder();

      buffer.Append('{');

      buffer.Append("uri=");

      buffer.Append(this.getUri());

      buffer.Append(", ");

      buffer.Append("xsd=");

      buffer.Append(this.getXsd());

      buffer.Append('}');

      return buffer.ToString();
    }

    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int h = TYPE_HASH;

        // Each field's string hash is offset by its own constant before the XOR, so swapping the
        // uri and xsd values usually gives a different result.
        h ^= StringImpl.hashCode(this.uri) + 1227390492;

        h ^= StringImpl.hashCode(this.xsd) + 1227393401;

        // Zero marks the cache as empty, so a computed zero is replaced by TYPE_HASH; otherwise
        // the hash would be recomputed on every call.
        this.hash = h != 0 ? h : TYPE_HASH;
      }
      return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(0x408005)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // ObjectImpl.clone is called first, then base.MemberwiseClone returns a shallow copy of the
      // fields, including the cached hash.
      ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }
}
}
