/*
 * Immutable triple holding a SelectedRemapperArray, EntityTails and ValueTails, all required to be
 * non-null by create and by each setter. Each setter returns a new ArtResult with one component
 * swapped and the other two shared, so callers rebuild rather than mutate. Equality checks the
 * three components in order through their own eq methods and stops at the first mismatch. The hash
 * mixes the component hashes, each offset by its own constant, and caches the result.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using com.ms.vjsharp.lang;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using java.util;
using java.text;

namespace genrap.manip.impl.types
{
    public class ArtResult : ImmObject
    {
        /// <summary>
        /// This constructor does no null checks, so it is reached only from create and the setters,
        /// which perform them first.
        /// </summary>
        private ArtResult(SelectedRemapperArray remappers, EntityTails entTails, ValueTails vTails)
        {
            this.hash = 0;
            this.remappers = remappers;
            this.entTails = entTails;
            this.vTails = vTails;
        }

        public static ArtResult create(SelectedRemapperArray remappers, EntityTails entTails, ValueTails vTails)
        {
            SchemaException.ensure(remappers != null);
            SchemaException.ensure(entTails != null);
            SchemaException.ensure(vTails != null);
            return new ArtResult(remappers, entTails, vTails);
        }

        public virtual SelectedRemapperArray getRemappers()
        {
            return remappers;
        }

        public virtual EntityTails getEntTails()
        {
            return entTails;
        }

        public virtual ValueTails getVTails()
        {
            return vTails;
        }

        public virtual ArtResult setRemappers(SelectedRemapperArray remappers)
        {
            SchemaException.ensure(remappers != null);
            return new ArtResult(remappers, entTails, vTails);
        }

        public virtual ArtResult setEntTails(EntityTails entTails)
        {
            SchemaException.ensure(entTails != null);
            return new ArtResult(remappers, entTails, vTails);
        }

        public virtual ArtResult setVTails(ValueTails vTails)
        {
            SchemaException.ensure(vTails != null);
            return new ArtResult(remappers, entTails, vTails);
        }

        public override bool Equals(Object obj)
        {
            return (obj is ArtResult) && eq((ArtResult)obj);
        }

        /// <summary>
        /// Components are compared in the order remappers, entTails, vTails, and the &amp;&amp;
        /// chain stops at the first unequal one.
        /// </summary>
        public virtual bool eq(ArtResult obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return
                eqRemappers(this, obj)
                && eqEntTails(this, obj)
                && eqVTails(this, obj);
        }

        private static bool eqRemappers(ArtResult o1, ArtResult o2)
        {
            SelectedRemapperArray a1 = o1.getRemappers();
            SelectedRemapperArray a2 = o2.getRemappers();
            // The null branch treats two null components as equal, although create and the setters
            // keep all three non-null.
            if (a1 == null) return a2 == null;
            return a2 != null && a1.eq(a2);
        }

        private static bool eqEntTails(ArtResult o1, ArtResult o2)
        {
            EntityTails a1 = o1.getEntTails();
            EntityTails a2 = o2.getEntTails();
            if (a1 == null) return a2 == null;
            return a2 != null && a1.eq(a2);
        }

        private static bool eqVTails(ArtResult o1, ArtResult o2)
        {
            ValueTails a1 = o1.getVTails();
            ValueTails a2 = o2.getVTails();
            if (a1 == null) return a2 == null;
            return a2 != null && a1.eq(a2);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();

            sb.append("{");
            sb.append("remappers=");
            sb.append(getRemappers());
            sb.append(", ");
            sb.append("entTails=");
            sb.append(getEntTails());
            sb.append(", ");
            sb.append("vTails=");
            sb.append(getVTails());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // The cache is empty while hash is 0. Because the components are readonly, one
            // computation is enough.
            if (hash == 0)
            {
                int h = TYPE_HASH;

                // Adding a distinct constant to each component's hash before the XOR keeps two
                // components with equal hashes from cancelling each other out, as a plain H ^ H
                // would give 0.
                h = h ^ (remappers.GetHashCode() + 1640079727);
                h = h ^ (entTails.GetHashCode() + 673508680);
                h = h ^ (vTails.GetHashCode() + 2134345885);

                // A zero result is stored as TYPE_HASH so that 0 keeps meaning not yet computed.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        private const int TYPE_HASH = 1907079232;

        /// <summary>
        /// Lazily filled GetHashCode cache, where 0 means empty.
        /// </summary>
        private int hash;

        private readonly SelectedRemapperArray remappers;

        private readonly EntityTails entTails;

        private readonly ValueTails vTails;
    }
}
