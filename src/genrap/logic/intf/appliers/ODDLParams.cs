/*
 * Pairs an EntityParamChangesDict with a ValueParamChangesDict in one immutable ImmObject value.
 * Both dictionaries are required: create and each setter check them for null, and a setter returns
 * a new instance that carries the other dictionary over by reference. eq compares the two through
 * the dictionaries' own eq. GetHashCode combines their GetHashCode results once and caches the
 * value, so the dictionary types must keep those two methods consistent for hashing to agree with
 * equality.
 */
using System;
using System.Linq;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class ODDLParams : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Starting value for the hash mix, and the substitute stored when the mix comes out 0.
        /// </summary>
        private const int TYPE_HASH = -1626288893;

        /// <summary>
        /// Holds 0 until the first GetHashCode call, then the computed value. A copy made by a
        /// setter starts again at 0.
        /// </summary>
        private int hash;

        private readonly genrap.logic.intf.types.EntityParamChangesDict qparams;
        private readonly genrap.logic.intf.types.ValueParamChangesDict vparams;

        /*
		 * Constructor. Do not use directly. Use create() instead.  
		 */
        private ODDLParams(genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams)
        {
            hash = 0;
            this.qparams = qparams;
            this.vparams = vparams;
        }
        /*
		 * Create new instance of <code>ODDLParams</code>.
		 * @param {@link genrap.logic.intf.types.EntityParamChangesDict} qparams
		 * @param {@link genrap.logic.intf.types.ValueParamChangesDict} vparams
         */
        public static ODDLParams create(genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams)
        {
            // qparams is checked before vparams, and neither may be null. An empty dictionary
            // passes, since only null is tested.
            schema.runtime.err.SchemaException.ensure(qparams != null);
            schema.runtime.err.SchemaException.ensure(vparams != null);
            return new ODDLParams(qparams, vparams);
        }

        /*
         * @return {@link genrap.logic.intf.types.EntityParamChangesDict}
         */
        public virtual genrap.logic.intf.types.EntityParamChangesDict getQparams()
        {
            return qparams;
        }

        /*
         * @return {@link genrap.logic.intf.types.ValueParamChangesDict}
         */
        public virtual genrap.logic.intf.types.ValueParamChangesDict getVparams()
        {
            return vparams;
        }

        /*
         * @param {@link genrap.logic.intf.types.EntityParamChangesDict}  
         * @return {@link ODDLParams}
         */
        public virtual ODDLParams setQparams(genrap.logic.intf.types.EntityParamChangesDict qparams)
        {
            schema.runtime.err.SchemaException.ensure(qparams != null);
            return new ODDLParams(qparams, vparams);
        }

        /*
         * @param {@link genrap.logic.intf.types.ValueParamChangesDict}  
         * @return {@link ODDLParams}
         */
        public virtual ODDLParams setVparams(genrap.logic.intf.types.ValueParamChangesDict vparams)
        {
            schema.runtime.err.SchemaException.ensure(vparams != null);
            // Keeps the current qparams reference and swaps in vparams. The original object is
            // unchanged.
            return new ODDLParams(qparams, vparams);
        }

        public override Boolean Equals(Object obj)
        {
            return (obj is ODDLParams) && this.eq((ODDLParams)obj);
        }

        public virtual Boolean eq(ODDLParams obj)
        {
            if (obj == null) return false;
            if ((object)this == obj) return true;
            // qparams is compared first, and vparams is read only if qparams matched.
            return (eqQparams(this, obj) && eqVparams(this, obj));
        }

        /*
         * @param o1 {@link ODDLParams}  
         * @param o2 {@link ODDLParams}  
         * @return <code>boolean</code>
         */
        private static Boolean eqQparams(ODDLParams o1, ODDLParams o2)
        {
            genrap.logic.intf.types.EntityParamChangesDict f1 = o1.getQparams();
            genrap.logic.intf.types.EntityParamChangesDict f2 = o2.getQparams();
            // Two nulls count as equal, and null against non-null counts as unequal. Otherwise the
            // result is EntityParamChangesDict.eq.
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /*
         * @param o1 {@link ODDLParams}  
         * @param o2 {@link ODDLParams}  
         * @return <code>boolean</code>
         */
        private static Boolean eqVparams(ODDLParams o1, ODDLParams o2)
        {
            genrap.logic.intf.types.ValueParamChangesDict f1 = o1.getVparams();
            genrap.logic.intf.types.ValueParamChangesDict f2 = o2.getVparams();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("qparams=");
            sb.Append(getQparams());
            sb.Append(", ");
            sb.Append("vparams=");
            // Output looks like {qparams=..., vparams=...}, with each part supplied by the
            // dictionary's ToString.
            sb.Append(getVparams());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                //compound
                int h = TYPE_HASH;
                // Calls GetHashCode on both dictionaries without null tests, which depends on the
                // checks in create and the setters. Each result is offset by its own constant
                // before the XOR.
                h ^= qparams.GetHashCode() + -1895431705;
                h ^= vparams.GetHashCode() + -1752880596;
                // A mix of exactly 0 becomes TYPE_HASH, so a computed hash is never mistaken for
                // the empty cache.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this, then returns base.MemberwiseClone's shallow copy,
            // which shares both dictionary references.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
