/*
 * Holds an immutable pair of an integer level and a non-null Refs; ItemType stores it as the
 * payload of its attribute and ref variants. create and the setters check refs and return new
 * instances. Equality compares level numerically and refs with Refs.eq, and the hash is cached
 * after its first use.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    using System;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using StringBuffer = java.lang.StringBuffer;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StackContext : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -476973529;
        /// <summary>
        /// Zero marks the hash as not yet computed.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// No range check applies, so any int level is accepted.
        /// </summary>
        private readonly int level;
        private readonly Refs refs;

        private StackContext(int level, Refs refs)
        {
            this.hash = 0;
            this.level = level;
            this.refs = refs;
        }

        public static StackContext create(int level, Refs refs)
        {
            SchemaException.ensure((true));
            // A null refs fails here and in setRefs, which lets GetHashCode call refs.GetHashCode
            // without a null check.
            SchemaException.ensure(refs != null);
            return new StackContext(level, refs);
        }

        public virtual int getLevel()
        {
            return this.level;
        }

        public virtual Refs getRefs()
        {
            return this.refs;
        }

        /// <summary>
        /// Returns a copy with the new level and the same Refs instance.
        /// </summary>
        public virtual StackContext setLevel(int level)
        {
            SchemaException.ensure((true));
            return new StackContext(level, this.refs);
        }

        public virtual StackContext setRefs(Refs refs)
        {
            SchemaException.ensure(refs != null);
            return new StackContext(this.level, refs);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is StackContext && this.eq((StackContext)obj);
        }

        public virtual bool eq(StackContext obj)
        {
            return obj != null && (this == obj || (eqLevel(this, obj) && eqRefs(this, obj)));
        }

        private static bool eqLevel(StackContext o1, StackContext o2)
        {
            int v1 = o1.getLevel();
            int v2 = o2.getLevel();
            return (v1 == v2);
        }

        private static bool eqRefs(StackContext o1, StackContext o2)
        {
            Refs v1 = o1.getRefs();
            Refs v2 = o2.getRefs();
            // Tolerates null, though refs is never null for instances from create or setRefs.
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("level=");
            buf.append(this.getLevel());
            buf.append(", ");
            buf.append("refs=");
            // Nests the Refs text, for example {level=1, refs={links=[], current=0}}.
            buf.append(this.getRefs());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int res = TYPE_HASH;
                res ^= (this.level + -1602426828);
                // Uses Refs.GetHashCode, which is itself cached, so equal refs give equal terms
                // here.
                res ^= (this.refs.GetHashCode() + -605702256);
                // Zero is replaced with TYPE_HASH to keep the cache marker distinct.
                this.hash = res == 0 ? TYPE_HASH : res;
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
