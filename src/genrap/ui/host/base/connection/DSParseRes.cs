/*
 * Holds an int position paired with a non-null DataSource as a value object. Fields are set only
 * by the private constructor, the set methods return fresh copies, and equality and hashing cover
 * both fields. The hash is computed on first use and then kept in a field.
 */
using schema.runtime.datatypes;

namespace genrap.ui.host.@base.connection
{
    public class DSParseRes : ImmObject
    {
        private int pos;
        private genrap.odl.intf.types.server.DataSource ds;
        private int hash;
        private DSParseRes(int pos, genrap.odl.intf.types.server.DataSource ds) : base()
        {
            this.hash = 0;
            this.pos = pos;
            this.ds = ds;
        }

        public static DSParseRes create(int pos, genrap.odl.intf.types.server.DataSource ds)
        {
            // The ensure(true) call puts no limit on pos, so any int, negatives included, is
            // accepted. Only a null ds is rejected.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((!ReferenceEquals(ds, null)));
            return new DSParseRes(pos, ds);
        }

        public virtual int getPos()
        {
            return this.pos;
        }

        public virtual genrap.odl.intf.types.server.DataSource getDs()
        {
            return this.ds;
        }

        /// <summary>
        /// Builds a new instance with the given pos and the current ds and leaves this one
        /// unchanged. The new instance computes its own hash.
        /// </summary>
        public virtual DSParseRes setPos(int pos)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DSParseRes(pos, ds);
        }

        public virtual DSParseRes setDs(genrap.odl.intf.types.server.DataSource ds)
        {
            // Keeps the non-null rule from create, so no instance holds a null ds. GetHashCode
            // relies on this when it calls ds.GetHashCode().
            schema.runtime.err.SchemaException.ensure((!ReferenceEquals(ds, null)));
            return new DSParseRes(pos, ds);
        }

        public override bool Equals(object obj)
        {
            return obj is DSParseRes && eq((DSParseRes)obj);
        }

        /// <summary>
        /// Compares pos by value and ds through DataSource.eq, so instances built from equal but
        /// distinct DataSource objects are equal.
        /// </summary>
        public virtual bool eq(DSParseRes obj)
        {
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            return eqPos(this, obj) && eqDs(this, obj);
        }

        private static bool eqPos(DSParseRes o1, DSParseRes o2)
        {
            int p1 = o1.getPos();
            int p2 = o2.getPos();
            return p1 == p2;
        }

        private static bool eqDs(DSParseRes o1, DSParseRes o2)
        {
            genrap.odl.intf.types.server.DataSource p1 = o1.getDs();
            genrap.odl.intf.types.server.DataSource p2 = o2.getDs();
            return ReferenceEquals(p1, null) ? ReferenceEquals(p2, null) : (!ReferenceEquals(p2, null) && p1.eq(p2));
        }

        public override string ToString()
        {
            java.lang.StringBuffer ret = new java.lang.StringBuffer();
            ret.append("{");
            ret.append("pos=");
            ret.append(getPos());
            ret.append(", ");
            ret.append("ds=");
            ret.append((object)getDs());
            ret.append("}");
            return ret.ToString();
        }

        private const int TYPE_HASH = 1079554716;
        /// <summary>
        /// Each field, shifted by its own constant, is XORed into TYPE_HASH. A hash of 0 means not
        /// yet computed, so a result of exactly 0 is replaced by TYPE_HASH to stop later calls from
        /// recomputing it.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= pos + 1227385604;
                h ^= ds.GetHashCode() + -1345880609;
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


    }
}
