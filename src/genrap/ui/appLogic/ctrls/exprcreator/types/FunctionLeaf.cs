/*
 * Holds a group title string and a FunctionSpecs value as an immutable pair. Instances come from
 * create, which rejects a null for either part through SchemaException.ensure, or from setType and
 * setFuncs, which return a fresh instance and leave the receiver unchanged. Equality compares the
 * title as a string and the functions through FunctionSpecs.eq. The hash code mixes both parts and
 * is cached after its first computation.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable leaf of the function tree: a group title and the functions listed under it.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionLeaf : ImmObject
    {
        private const int TYPE_HASH = -47108234;
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly String type;
        private readonly FunctionSpecs funcs;
        /// <summary>
        /// Private: outside code goes through create or the setters, so the null checks always run
        /// first.
        /// </summary>
        private FunctionLeaf(String type, FunctionSpecs funcs)
        {
            this.hash = 0;
            this.type = type;
            this.funcs = funcs;
        }
        public static FunctionLeaf create(String type, FunctionSpecs funcs)
        {
            {
                SchemaException.ensure(type != null);
            }
            ;
            {
                SchemaException.ensure(funcs != null);
            }
            ;
            return new FunctionLeaf(type, funcs);
        }
        public virtual String getType()
        {
            return type;
        }
        public virtual FunctionSpecs getFuncs()
        {
            return funcs;
        }
        /// <summary>
        /// Builds a copy with the new title and the same funcs reference; the receiver is not
        /// modified.
        /// </summary>
        public virtual FunctionLeaf setType(String type)
        {
            {
                SchemaException.ensure(type != null);
            }
            ;
            return new FunctionLeaf(type, funcs);
        }
        public virtual FunctionLeaf setFuncs(FunctionSpecs funcs)
        {
            {
                SchemaException.ensure(funcs != null);
            }
            ;
            return new FunctionLeaf(type, funcs);
        }
        public override bool Equals(Object obj)
        {
            return obj is FunctionLeaf && this.eq((FunctionLeaf)obj);
        }
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise both the title and the
        /// function list must match.
        /// </summary>
        public virtual bool eq(FunctionLeaf obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqType(this, obj) && eqFuncs(this, obj);
        }
        private static bool eqType(FunctionLeaf o1, FunctionLeaf o2)
        {
            String v1 = o1.getType();
            String v2 = o2.getType();
            // Null-tolerant comparison: two null titles are equal, while a null and a non-null
            // title are not.
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqFuncs(FunctionLeaf o1, FunctionLeaf o2)
        {
            FunctionSpecs v1 = o1.getFuncs();
            FunctionSpecs v2 = o2.getFuncs();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        /// <summary>
        /// Prints as {type=..., funcs=...}, with the funcs part taken from FunctionSpecs' own
        /// string form.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("type=");
            v.append(this.getType());
            v.append(", ");
            v.append("funcs=");
            v.append((Object)this.getFuncs());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.type) + -1722887502;
                v ^= this.funcs.GetHashCode() + -1882955337;
                // If TYPE_HASH XORed with both offset part hashes came out 0, TYPE_HASH is stored
                // instead, so the cache still reads as filled on the next call.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
