/*
 * Pairs a string key with a SchemaBinary value as an immutable record. create and the setters
 * require both to be non-null, and the private constructor is reached only through them. Keys are
 * compared and hashed through StringImpl, so equality goes by string content. Values are compared
 * with SchemaBinary.Equals. The hash is computed on first use and cached.
 */
using schema.runtime;
using schema.runtime.datatypes;

using ocean.common;

namespace genrap.htmlparser.resourcereader
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DownloadedResource : schema.runtime.datatypes.ImmObject {
    private static readonly int TYPE_HASH = -1430347659;
    /// <summary>
    /// Cached hash, where 0 means not computed yet.
    /// </summary>
    private int hash;
    private readonly string key;
    private readonly schema.runtime.datatypes.SchemaBinary value;
    private DownloadedResource(string key, schema.runtime.datatypes.SchemaBinary value) {
        this.hash = 0;
        this.key = key;
        this.value = value;
    }
    public static  genrap.htmlparser.resourcereader.DownloadedResource create(string key, schema.runtime.datatypes.SchemaBinary value) {
        schema.runtime.err.SchemaException.ensure(key != null);
        // Casting to object makes this a plain reference test, whatever comparison operators
        // SchemaBinary may define.
        schema.runtime.err.SchemaException.ensure((object)value != null);
        return new genrap.htmlparser.resourcereader.DownloadedResource(key, value);
    }
    public virtual string getKey() {
        return key;
    }
    public virtual schema.runtime.datatypes.SchemaBinary getValue() {
        return value;
    }
    public virtual genrap.htmlparser.resourcereader.DownloadedResource setKey(string key) {
        schema.runtime.err.SchemaException.ensure(key != null);
        return new genrap.htmlparser.resourcereader.DownloadedResource(key, value);
    }
    public virtual genrap.htmlparser.resourcereader.DownloadedResource setValue(schema.runtime.datatypes.SchemaBinary value) {
        schema.runtime.err.SchemaException.ensure((object)value != null);
        return new genrap.htmlparser.resourcereader.DownloadedResource(key, value);
    }
    public override bool Equals(object obj) {
        return obj is genrap.htmlparser.resourcereader.DownloadedResource && eq((genrap.htmlparser.resourcereader.DownloadedResource)obj);
    }
    /// <summary>
    /// Returns early on null and on the same reference; the value is compared only when the keys
    /// match.
    /// </summary>
    public virtual bool eq(genrap.htmlparser.resourcereader.DownloadedResource obj) {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        return eqKey(this, obj) && eqValue(this, obj);
    }
    private static bool eqKey(genrap.htmlparser.resourcereader.DownloadedResource o1, genrap.htmlparser.resourcereader.DownloadedResource o2) {
        string v1 = o1.getKey();
        string v2 = o2.getKey();
        // Compares the key strings by content through StringImpl.equals rather than by reference.
        return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2);
    }
    private static bool eqValue(genrap.htmlparser.resourcereader.DownloadedResource o1, genrap.htmlparser.resourcereader.DownloadedResource o2) {
        schema.runtime.datatypes.SchemaBinary v1 = o1.getValue();
        schema.runtime.datatypes.SchemaBinary v2 = o2.getValue();
        // The object casts keep the null tests as reference checks; non-null values are compared
        // with SchemaBinary.Equals.
        return (object)v1 == null ? (object)v2 == null : (object)v2 != null && v1.Equals((object
        )v2);
    }
    /// <summary>
    /// Prints as {key=..., value=...}, with the key appended as text and the value through its own
    /// ToString.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("key=");
        sb.append(getKey());
        sb.append(", ");
        sb.append("value=");
        sb.append((object)getValue());
        sb.append("}");
        return sb.ToString();
    }
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            // Uses StringImpl.hashCode for the key so that keys equal under StringImpl.equals hash
            // alike; each field's hash plus an offset is XORed in.
            result ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
            result ^= value.GetHashCode() + -1593319903;
            // A zero result is swapped for TYPE_HASH so the cache test above still works.
            hash = result == 0 ? TYPE_HASH : result;
        }
        return hash;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
