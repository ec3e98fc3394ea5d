/*
 * Pairs a Tag with a NodeRoute as an immutable record. create and the setters reject nulls, and
 * the constructor is private, so both fields are always set. A setter returns a new record with
 * one field replaced and the other kept. Equality checks the tag with Tag.eq and then the route
 * with NodeRoute.eq, which compares the routes' backing arrays. The hash is built once from both
 * fields' hashes and then cached.
 */
using schema.runtime;
using ocean.common;

namespace genrap.htmlparser.parser.css.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TagWithRoute : schema.runtime.datatypes.ImmObject {
    private static readonly int TYPE_HASH = -409059639;
    /// <summary>
    /// Cached hash, where 0 means not computed yet; it is filled in by GetHashCode.
    /// </summary>
    private int hash;
    private readonly genrap.convertschema.Tag tag;
    private readonly genrap.htmlparser.parser.css.types.NodeRoute route;
    private TagWithRoute(genrap.convertschema.Tag tag, genrap.htmlparser.parser.css.types.NodeRoute route) {
        this.hash = 0;
        this.tag = tag;
        this.route = route;
    }
    public static genrap.htmlparser.parser.css.types.TagWithRoute create(genrap.convertschema.Tag tag, genrap.htmlparser.parser.css.types.NodeRoute route) {
        schema.runtime.err.SchemaException.ensure(tag != null);
        schema.runtime.err.SchemaException.ensure(route != null);
        return new genrap.htmlparser.parser.css.types.TagWithRoute(tag, route);
    }
    public virtual genrap.convertschema.Tag getTag() {
        return tag;
    }
    public virtual genrap.htmlparser.parser.css.types.NodeRoute getRoute() {
        return route;
    }
    /// <summary>
    /// Validates before building the copy, so a null tag fails without creating a record.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.TagWithRoute setTag(genrap.convertschema.Tag tag) {
        schema.runtime.err.SchemaException.ensure(tag != null);
        return new genrap.htmlparser.parser.css.types.TagWithRoute(tag, route);
    }
    public virtual genrap.htmlparser.parser.css.types.TagWithRoute setRoute(genrap.htmlparser.parser.css.types.NodeRoute route) {
        schema.runtime.err.SchemaException.ensure(route != null);
        return new genrap.htmlparser.parser.css.types.TagWithRoute(tag, route);
    }
    public override bool Equals(object obj) {
        return obj is genrap.htmlparser.parser.css.types.TagWithRoute && eq((genrap.htmlparser.parser.css.types.TagWithRoute)obj);
    }
    /// <summary>
    /// Returns early on null and on the same reference; the route is compared only when the tags
    /// match.
    /// </summary>
    public virtual bool eq(genrap.htmlparser.parser.css.types.TagWithRoute obj) {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        return eqTag(this, obj) && eqRoute(this, obj);
    }
    private static bool eqTag(genrap.htmlparser.parser.css.types.TagWithRoute o1, genrap.htmlparser.parser.css.types.TagWithRoute o2) {
        genrap.convertschema.Tag v1 = o1.getTag();
        genrap.convertschema.Tag v2 = o2.getTag();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    /// <summary>
    /// Counts two nulls as equal, otherwise uses NodeRoute.eq, so routes with the same ints in the
    /// same order match.
    /// </summary>
    private static bool eqRoute(genrap.htmlparser.parser.css.types.TagWithRoute o1, genrap.htmlparser.parser.css.types.TagWithRoute o2) {
        genrap.htmlparser.parser.css.types.NodeRoute v1 = o1.getRoute();
        genrap.htmlparser.parser.css.types.NodeRoute v2 = o2.getRoute();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    /// <summary>
    /// Prints as {tag=..., route=[...]}, with the route in NodeRoute's bracketed list form.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("tag=");
        sb.append((object)getTag());
        sb.append(", ");
        sb.append("route=");
        sb.append((object)getRoute());
        sb.append("}");
        return sb.ToString();
    }
    /// <summary>
    /// XORs TYPE_HASH with each field's hash plus a fixed offset; both fields are dereferenced
    /// directly, which the checks in create and the setters allow.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            result ^= tag.GetHashCode() + 1227389002;
            result ^= route.GetHashCode() + -1596588295;
            // A zero result is replaced by TYPE_HASH so the zero test above can still tell that a
            // hash has been computed.
            hash = result == 0 ? TYPE_HASH : result;
        }
        return hash;
    }
    [com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        // Calls ObjectImpl.clone and ignores its result, then returns a shallow copy sharing tag
        // and route.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
