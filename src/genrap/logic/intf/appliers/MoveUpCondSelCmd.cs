/*
 * Holds an immutable pair of int values, ix and ixx, as an ImmObject value. The private
 * constructor is reached through create and the two setters, and each setter returns a new object.
 * eq compares both ints, ToString prints them, and GetHashCode caches a hash built from the same
 * per-field offsets as MoveDownCondSelCmd but a different TYPE_HASH.
 */
using System;
using System.Linq;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class MoveUpCondSelCmd : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Seed of the hash mix and the fallback for a mix of 0. Because it differs from the seed
        /// in MoveDownCondSelCmd while the field offsets match, equal ix and ixx pairs in the two
        /// types get different hashes.
        /// </summary>
        private const int TYPE_HASH = -806209586;

        /// <summary>
        /// Cached hash, where 0 means not yet computed. Only GetHashCode writes it after
        /// construction.
        /// </summary>
        private int hash;

        private readonly int ix;
        private readonly int ixx;

        /*
		 * Constructor. Do not use directly. Use create() instead.  
		 */
        private MoveUpCondSelCmd(int ix, int ixx)
        {
            hash = 0;
            this.ix = ix;
            this.ixx = ixx;
        }
        /*
		 * Create new instance of <code>MoveUpCondSelCmd</code>.
		 * @param <code>int<code> ix
		 * @param <code>int<code> ixx
         */
        public static MoveUpCondSelCmd create(int ix, int ixx)
        {
            // Both checks pass a constant true, so every int pair is accepted.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new MoveUpCondSelCmd(ix, ixx);
        }

        /*
         * @return <code>int</code>
         */
        public virtual int getIx()
        {
            return ix;
        }

        /*
         * @return <code>int</code>
         */
        public virtual int getIxx()
        {
            return ixx;
        }

        /*
         * @param <code>int</code>  
         * @return {@link MoveUpCondSelCmd}
         */
        public virtual MoveUpCondSelCmd setIx(int ix)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new MoveUpCondSelCmd(ix, ixx);
        }

        /*
         * @param <code>int</code>  
         * @return {@link MoveUpCondSelCmd}
         */
        public virtual MoveUpCondSelCmd setIxx(int ixx)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Keeps the current ix and takes the given ixx, returning a new object whose hash is
            // computed afresh on first use.
            return new MoveUpCondSelCmd(ix, ixx);
        }

        public override Boolean Equals(Object obj)
        {
            // The is test rejects null and other types, so a MoveDownCondSelCmd with the same ints
            // never equals this command.
            return (obj is MoveUpCondSelCmd) && this.eq((MoveUpCondSelCmd)obj);
        }

        public virtual Boolean eq(MoveUpCondSelCmd obj)
        {
            if (obj == null) return false;
            if ((object)this == obj) return true;
            // ix is compared first, and ixx only when the ix values match. For example, (3, 1)
            // equals (3, 1) but not (3, 2).
            return (eqIx(this, obj) && eqIxx(this, obj));
        }

        /*
         * @param o1 <code>MoveUpCondSelCmd</code>  
         * @param o2 <code>MoveUpCondSelCmd</code>  
         * @return <code>boolean</code>
         */
        private static Boolean eqIx(MoveUpCondSelCmd o1, MoveUpCondSelCmd o2)
        {
            int vv1 = o1.getIx();
            int vv2 = o2.getIx();
            return vv1 == vv2;
        }

        /*
         * @param o1 <code>MoveUpCondSelCmd</code>  
         * @param o2 <code>MoveUpCondSelCmd</code>  
         * @return <code>boolean</code>
         */
        private static Boolean eqIxx(MoveUpCondSelCmd o1, MoveUpCondSelCmd o2)
        {
            int vv1 = o1.getIxx();
            int vv2 = o2.getIxx();
            return vv1 == vv2;
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("ix=");
            sb.Append(getIx());
            sb.Append(", ");
            sb.Append("ixx=");
            sb.Append(getIxx());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                //compound
                int h = TYPE_HASH;
                h ^= ix + -1345880449;
                h ^= ixx + 1227379161;
                // A mix of exactly 0 is replaced by TYPE_HASH, so the cached value is never 0 once
                // computed.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this, then returns base.MemberwiseClone's shallow copy,
            // which carries the same ints and cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
