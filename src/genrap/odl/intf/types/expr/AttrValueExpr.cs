/*
 * Holds an immutable value made of an EnvRef, an AttrRef and a LinkPath, none of which may be
 * null. create and the setters are the only callers of the private constructor, and each runs its
 * null check first, then builds a fresh object, leaving the receiver's parts as they were.
 * Equality compares the three parts pairwise through each part's own eq. The hash is computed on
 * first request and cached in the hash field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
namespace genrap.odl.intf.types.expr
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrValueExpr : ImmObject
    {
        /// <summary>
        /// Starting value for the hash mix, and also the value stored when the mix comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -1780435979;
        /// <summary>
        /// Cached hash, where zero means not yet computed; GetHashCode fills it on its first call.
        /// </summary>
        private int hash;
        private readonly EnvRef envRef;
        private readonly AttrRef attrRef;
        private readonly LinkPath linkPath;
        private AttrValueExpr(EnvRef envRef, AttrRef attrRef, LinkPath linkPath)
        {
            this.hash = 0;
            this.envRef = envRef;
            this.attrRef = attrRef;
            this.linkPath = linkPath;
        }
        /// <summary>
        /// Each argument must pass SchemaException.ensure before the private constructor runs.
        /// </summary>
        public static AttrValueExpr create(EnvRef envRef, AttrRef attrRef, LinkPath linkPath)
        {
            {
                SchemaException.ensure(envRef != null);
            }
            ;
            {
                SchemaException.ensure(attrRef != null);
            }
            ;
            {
                SchemaException.ensure(linkPath != null);
            }
            ;
            return new AttrValueExpr(envRef, attrRef, linkPath);
        }
        public virtual EnvRef getEnvRef()
        {
            return envRef;
        }
        public virtual AttrRef getAttrRef()
        {
            return attrRef;
        }
        public virtual LinkPath getLinkPath()
        {
            return linkPath;
        }
        /// <summary>
        /// Returns a new instance with envRef replaced and the other two parts kept. setAttrRef and
        /// setLinkPath follow the same pattern for their own part.
        /// </summary>
        public virtual AttrValueExpr setEnvRef(EnvRef envRef)
        {
            {
                SchemaException.ensure(envRef != null);
            }
            ;
            return new AttrValueExpr(envRef, attrRef, linkPath);
        }
        public virtual AttrValueExpr setAttrRef(AttrRef attrRef)
        {
            {
                SchemaException.ensure(attrRef != null);
            }
            ;
            return new AttrValueExpr(envRef, attrRef, linkPath);
        }
        public virtual AttrValueExpr setLinkPath(LinkPath linkPath)
        {
            {
                SchemaException.ensure(linkPath != null);
            }
            ;
            return new AttrValueExpr(envRef, attrRef, linkPath);
        }
        public override bool Equals(Object obj)
        {
            return obj is AttrValueExpr && this.eq((AttrValueExpr)obj);
        }
        /// <summary>
        /// Reference identity returns true at once. Otherwise all three parts must match, checked
        /// in the order envRef, attrRef, linkPath and stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(AttrValueExpr obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqEnvRef(this, obj) && eqAttrRef(this, obj) && eqLinkPath(this, obj);
        }
        /// <summary>
        /// Two nulls count as equal, and one null against a non-null counts as different; non-null
        /// pairs use EnvRef.eq.
        /// </summary>
        private static bool eqEnvRef(AttrValueExpr o1, AttrValueExpr o2)
        {
            EnvRef v1 = o1.getEnvRef();
            EnvRef v2 = o2.getEnvRef();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqAttrRef(AttrValueExpr o1, AttrValueExpr o2)
        {
            AttrRef v1 = o1.getAttrRef();
            AttrRef v2 = o2.getAttrRef();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqLinkPath(AttrValueExpr o1, AttrValueExpr o2)
        {
            LinkPath v1 = o1.getLinkPath();
            LinkPath v2 = o2.getLinkPath();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        /// <summary>
        /// Produces text such as {envRef=X, attrRef=Y, linkPath=Z}, using each part's own string
        /// form.
        /// </summary>
        public override String ToString()
        {
            StringBuffer v = new StringBuffer();
            v.append("{");
            v.append("envRef=");
            v.append(this.getEnvRef());
            v.append(", ");
            v.append("attrRef=");
            v.append(this.getAttrRef());
            v.append(", ");
            v.append("linkPath=");
            v.append(this.getLinkPath());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // Each part's hash is shifted by its own constant before the XOR, so equal hashes in
            // different slots do not cancel out. The fields are dereferenced directly, which
            // relies on the non-null rule enforced at construction.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= this.envRef.GetHashCode() + 1672265142;
                v ^= this.attrRef.GetHashCode() + 1216427410;
                v ^= this.linkPath.GetHashCode() + -305319793;
                // A mix of zero would read as not computed, so TYPE_HASH is stored instead.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // The copy keeps the same part references and any hash already cached.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
