/*
 * Pairs a Selectors value with a StyleDeclaration as an immutable record. create and both setters
 * require non-null parts, and the constructor is private, so every instance holds two non-null
 * fields. Each setter returns a new record that keeps the other field. Equality compares the parts
 * with their own eq methods, ToString prints them as {selectors=..., declaration=...}, and
 * GetHashCode mixes their hashes once and caches the result.
 */
using schema.runtime;
using ocean.common;

namespace genrap.htmlparser.parser.css.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SimpleStyleRule : schema.runtime.datatypes.ImmObject {
    private static readonly int TYPE_HASH = -971090277;
    /// <summary>
    /// Cached hash, where 0 means not computed yet; the constructor resets it so a copy made by a
    /// setter recomputes its own.
    /// </summary>
    private int hash;
    private readonly genrap.htmlparser.parser.css.intf.types.Selectors selectors;
    private readonly genrap.convertschema.StyleDeclaration declaration;
    private SimpleStyleRule(genrap.htmlparser.parser.css.intf.types.Selectors selectors, genrap.convertschema.StyleDeclaration declaration) {
        this.hash = 0;
        this.selectors = selectors;
        this.declaration = declaration;
    }
    public static genrap.htmlparser.parser.css.types.SimpleStyleRule create(genrap.htmlparser.parser.css.intf.types.Selectors selectors, genrap.convertschema.StyleDeclaration declaration) {
        schema.runtime.err.SchemaException.ensure(selectors != null);
        schema.runtime.err.SchemaException.ensure(declaration != null);
        return new genrap.htmlparser.parser.css.types.SimpleStyleRule(selectors, declaration);
    }
    public virtual genrap.htmlparser.parser.css.intf.types.Selectors getSelectors() {
        return selectors;
    }
    public virtual genrap.convertschema.StyleDeclaration getDeclaration() {
        return declaration;
    }
    /// <summary>
    /// Returns a copy with the new selectors and the same declaration; the receiver is untouched.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.SimpleStyleRule setSelectors(genrap.htmlparser.parser.css.intf.types.Selectors selectors) {
        schema.runtime.err.SchemaException.ensure(selectors != null);
        return new genrap.htmlparser.parser.css.types.SimpleStyleRule(selectors, declaration);
    }
    public virtual genrap.htmlparser.parser.css.types.SimpleStyleRule setDeclaration(genrap.convertschema.StyleDeclaration declaration) {
        schema.runtime.err.SchemaException.ensure(declaration != null);
        return new genrap.htmlparser.parser.css.types.SimpleStyleRule(selectors, declaration);
    }
    public override bool Equals(object obj) {
        return obj is genrap.htmlparser.parser.css.types.SimpleStyleRule && eq((genrap.htmlparser.parser.css.types.SimpleStyleRule)obj);
    }
    /// <summary>
    /// Returns early on null and on the same reference, then compares selectors, checking the
    /// declaration only if the selectors match.
    /// </summary>
    public virtual bool eq(genrap.htmlparser.parser.css.types.SimpleStyleRule obj) {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        return eqSelectors(this, obj) && eqDeclaration(this, obj);
    }
    /// <summary>
    /// Counts two nulls as equal and null against non-null as unequal; otherwise defers to
    /// Selectors.eq.
    /// </summary>
    private static bool eqSelectors(genrap.htmlparser.parser.css.types.SimpleStyleRule o1, genrap.htmlparser.parser.css.types.SimpleStyleRule o2) {
        genrap.htmlparser.parser.css.intf.types.Selectors v1 = o1.getSelectors();
        genrap.htmlparser.parser.css.intf.types.Selectors v2 = o2.getSelectors();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    private static bool eqDeclaration(genrap.htmlparser.parser.css.types.SimpleStyleRule o1, genrap.htmlparser.parser.css.types.SimpleStyleRule o2) {
        genrap.convertschema.StyleDeclaration v1 = o1.getDeclaration();
        genrap.convertschema.StyleDeclaration v2 = o2.getDeclaration();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    /// <summary>
    /// Calls each part's own ToString.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("selectors=");
        sb.append((object)getSelectors());
        sb.append(", ");
        sb.append("declaration=");
        sb.append((object)getDeclaration());
        sb.append("}");
        return sb.ToString();
    }
    /// <summary>
    /// Starts at TYPE_HASH and XORs in each field's hash plus a fixed offset; the fields are
    /// dereferenced directly, which the non-null checks on every construction path allow.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            result ^= selectors.GetHashCode() + -952238812;
            result ^= declaration.GetHashCode() + 1762819626;
            // A zero result is swapped for TYPE_HASH so the cache test above still works and the
            // hash is not recomputed on every call.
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
