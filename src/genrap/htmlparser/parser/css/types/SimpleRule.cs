/*
 * Models a tagged union whose only variant, numbered 0, wraps a SimpleStyleRule. The constructor
 * is private and createSimpleStyleRule is its only caller, so every instance has variant 0 and a
 * non-null value. mkSimpleStyleRule first builds the inner rule from selectors and a declaration.
 * match, matchUnpack and ToString branch on the variant and throw for any other. Equality compares
 * variant and value, and the hash is computed once and cached.
 */
using schema.runtime;
using ocean.common;

namespace genrap.htmlparser.parser.css.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SimpleRule : schema.runtime.datatypes.ImmObject {
    private static readonly int TYPE_HASH = 561836014;
    /// <summary>
    /// Cached hash, where 0 means not computed yet; it is not readonly because GetHashCode fills it
    /// in later.
    /// </summary>
    private int hash;
    private readonly int variant;
    private readonly object value;
    private SimpleRule(int variant, object value) {
        this.hash = 0;
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public static genrap.htmlparser.parser.css.types.SimpleRule createSimpleStyleRule(genrap.htmlparser.parser.css.types.SimpleStyleRule value) {
        return new genrap.htmlparser.parser.css.types.SimpleRule(0, value);
    }
    public static genrap.htmlparser.parser.css.types.SimpleRule mkSimpleStyleRule(genrap.htmlparser.parser.css.intf.types.Selectors selectors, genrap.convertschema.StyleDeclaration declaration) {
        return createSimpleStyleRule(genrap.htmlparser.parser.css.types.SimpleStyleRule.create(selectors, declaration));
    }
    public virtual bool isSimpleStyleRule() {
        return variant == 0;
    }
    public virtual genrap.htmlparser.parser.css.types.SimpleStyleRule asSimpleStyleRule() {
        // Fails unless the variant is 0, which holds for every instance made through
        // createSimpleStyleRule.
        schema.runtime.err.SchemaException.ensure(isSimpleStyleRule());
        return (genrap.htmlparser.parser.css.types.SimpleStyleRule
        )value;
    }
    /// <summary>
    /// Does nothing for variant 0 and throws the error built by Err.errM for any other variant.
    /// </summary>
    public virtual void match() {
        if (isSimpleStyleRule()) {
        }
        else
            throw ocean.common.Err.errM((object)this);
    }
    /// <summary>
    /// Runs asSimpleStyleRule for its ensure check and discards the returned rule.
    /// </summary>
    public virtual void matchUnpack() {
        if (isSimpleStyleRule())
            asSimpleStyleRule();
        else
            throw ocean.common.Err.errM((object)this);
    }
    /// <summary>
    /// Wraps the inner rule's text as simpleStyleRule(...).
    /// </summary>
    public override string ToString() {
        if (isSimpleStyleRule())
            return new java.lang.StringBuffer().append("simpleStyleRule(").append((object)asSimpleStyleRule()).append(")").ToString();
        else
            throw schema.runtime.err.SchemaException.err();
    }
    public virtual bool eq(genrap.htmlparser.parser.css.types.SimpleRule obj) {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        // Compares variants first, then the wrapped values with Equals.
        return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }
    public override bool Equals(object obj) {
        return obj is genrap.htmlparser.parser.css.types.SimpleRule && eq((genrap.htmlparser.parser.css.types.SimpleRule)obj);
    }
    public override int GetHashCode() {
        if (hash == 0) {
            // For variant 0 this gives 0 * (0 - 79) + 1601 = 1601, which is then XORed with the
            // wrapped value's hash.
            int h = variant * (variant - 79) + 1601;
            if (value != null)
                h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            else
                h ^= TYPE_HASH;
            // A computed 0 would look uncomputed and be rebuilt on every call, so it is swapped
            // for TYPE_HASH.
            hash = h == 0 ? TYPE_HASH : h;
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
