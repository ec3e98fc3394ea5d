/*
 * Immutable pairing of an EnvRef with a LinkPath, both required non-null by create and by each
 * setter. To change a part, call setEnvRef or setLinkPath and keep the new object returned.
 * Equality compares both parts through their own eq methods, and GetHashCode combines their hashes
 * once and caches the result in hash.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.expr {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LinkExpr : ImmObject {
    private const int TYPE_HASH = 1258403119;

    private int hash;

    private readonly EnvRef envRef;

    private readonly LinkPath linkPath;

    private LinkExpr(EnvRef envRef, LinkPath linkPath) {
        hash = 0;
        this.envRef = envRef;
        this.linkPath = linkPath;
    }

    /// <summary>
    /// The only public way to build one; a null argument fails SchemaException.ensure before the
    /// constructor runs.
    /// </summary>
    public static LinkExpr create(EnvRef envRef, LinkPath linkPath) {
        SchemaException.ensure(envRef != null);
        SchemaException.ensure(linkPath != null);
        return new LinkExpr(envRef, linkPath);
    }

    public virtual EnvRef getEnvRef() {
        return envRef;
    }

    public virtual LinkPath getLinkPath() {
        return linkPath;
    }

    public virtual LinkExpr setEnvRef(EnvRef envRef) {
        SchemaException.ensure(envRef != null);
        return new LinkExpr(envRef, linkPath);
    }

    public virtual LinkExpr setLinkPath(LinkPath linkPath) {
        SchemaException.ensure(linkPath != null);
        return new LinkExpr(envRef, linkPath);
    }

    public override bool Equals(object obj) {
        return (obj is LinkExpr) && eq((LinkExpr) obj);
    }

    /// <summary>
    /// Returns early on null and on the same reference. envRef is compared first, and linkPath is
    /// examined only if envRef matches.
    /// </summary>
    public virtual bool eq(LinkExpr obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        return eqEnvRef(this, obj) && eqLinkPath(this, obj);
    }

    /// <summary>
    /// Null on both sides counts as equal and null on one side as unequal; otherwise EnvRef.eq
    /// decides.
    /// </summary>
    private static bool eqEnvRef(LinkExpr o1, LinkExpr o2) {
        EnvRef v1 = o1.getEnvRef();
        EnvRef v2 = o2.getEnvRef();
        if (v1 == null) {
            if (v2 != null) {
                return false;
            }
            return true;
        } else if (v2 == null || !v1.eq(v2)) {
            return false;
        }
        return true;
    }

    private static bool eqLinkPath(LinkExpr o1, LinkExpr o2) {
        LinkPath v1 = o1.getLinkPath();
        LinkPath v2 = o2.getLinkPath();
        if (v1 == null) {
            if (v2 != null) {
                return false;
            }
            return true;
        } else if (v2 == null || !v1.eq(v2)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Produces "{envRef=..., linkPath=...}" from each part's ToString, so the path part appears as
    /// a bracketed list.
    /// </summary>
    public override string ToString() {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("envRef=");
        sb.append(getEnvRef());
        sb.append(", ");
        sb.append("linkPath=");
        sb.append(getLinkPath());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each part's hash plus its own offset, computed once. A zero result is
    /// replaced by TYPE_HASH so that a stored 0 always means the hash is not computed yet.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int hashTmp = TYPE_HASH;
            hashTmp ^= envRef.GetHashCode() + 1672265142;
            hashTmp ^= linkPath.GetHashCode() + -305319793;
            hash = (hashTmp != 0) ? hashTmp : TYPE_HASH;
        }
        return hash;
    }

    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
} //class LinkExpr
} //namespace genrap.odl.intf.types.expr
