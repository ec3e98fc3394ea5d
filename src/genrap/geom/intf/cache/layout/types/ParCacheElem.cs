/*
 * Immutable cache entry that binds an RSPar and a ParCacheEnv to a SingleParRgn value. All three
 * parts must be non-null, both in create and in each set method, and a set method returns a new
 * entry rather than altering the receiver. eq compares the three parts in order, and GetHashCode
 * combines the same three and caches the result, so entries match on their whole content, not on
 * identity.
 */
using genrap.reportschema.document;
using schema.runtime.datatypes;


namespace genrap.geom.intf.cache.layout.types
{
    public class ParCacheElem : ImmObject
    {
        /// <summary>
        /// Cached hash value; 0 marks it as not yet computed.
        /// </summary>
        private int hash = 0;

        private readonly RSPar elem;

        private readonly ParCacheEnv env;

        private readonly SingleParRgn value;

        private ParCacheElem(RSPar elem, ParCacheEnv env, SingleParRgn value)
        {
            this.elem = elem;
            this.env = env;
            this.value = value;
        }

        /// <summary>
        /// Each argument goes through SchemaException.ensure, so a null in any of the three fails
        /// before construction.
        /// </summary>
        public static ParCacheElem create(RSPar elem, ParCacheEnv env, SingleParRgn value)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);

            schema.runtime.err.SchemaException.ensure(env != null);

            schema.runtime.err.SchemaException.ensure(value != null);

            return new ParCacheElem(elem, env, value);
        }

        public virtual RSPar getElem()
        {
            return elem;
        }

        public virtual ParCacheEnv getEnv()
        {
            return env;
        }

        public virtual SingleParRgn getValue()
        {
            return value;
        }

        public virtual ParCacheElem setElem(RSPar elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ParCacheElem(elem, env, value);
        }

        public virtual ParCacheElem setEnv(ParCacheEnv env)
        {
            schema.runtime.err.SchemaException.ensure(env != null);
            return new ParCacheElem(elem, env, value);
        }

        /// <summary>
        /// Replaces only value; the new entry holds references to the same elem and env objects as
        /// the receiver.
        /// </summary>
        public virtual ParCacheElem setValue(SingleParRgn value)
        {
            schema.runtime.err.SchemaException.ensure(value != null);
            return new ParCacheElem(elem, env, value);
        }

        public override bool Equals(System.Object obj)
        {
            return (((obj is ParCacheElem) && (eq((ParCacheElem)obj))));
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise elem, env and value are
        /// compared with their own eq in that order, and the first mismatch ends the check.
        /// </summary>
        public virtual bool eq(ParCacheElem obj)
        {
            if (obj == null)
                return false;

            if ((System.Object)this == (System.Object)obj)
                return true;

            return
                ((eqElem(this, obj)) &&
                 (eqEnv(this, obj)) &&
                 (eqValue(this, obj)))
            ;
        }

        private static bool eqElem(ParCacheElem o1, ParCacheElem o2)
        {
            RSPar a1 = o1.getElem();
            RSPar a2 = o2.getElem();

            return (((a1 == null) ? (a2 == null) : ((a2 == null) ? false : a1.eq(a2))));
        }

        private static bool eqEnv(ParCacheElem o1, ParCacheElem o2)
        {
            ParCacheEnv a1 = o1.getEnv();
            ParCacheEnv a2 = o2.getEnv();

            return (((a1 == null) ? (a2 == null) : ((a2 == null) ? false : a1.eq(a2))));
        }

        /// <summary>
        /// Null-tolerant like the other helpers, although create and the set methods keep value
        /// non-null.
        /// </summary>
        private static bool eqValue(ParCacheElem o1, ParCacheElem o2)
        {
            SingleParRgn a1 = o1.getValue();
            SingleParRgn a2 = o2.getValue();

            return (((a1 == null) ? (a2 == null) : ((a2 == null) ? false : a1.eq(a2))));
        }

        /// <summary>
        /// Produces text such as {elem=..., env=..., value=...}, each part printed through its own
        /// ToString.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("elem=");
            sb.Append(getElem());
            sb.Append(", ");
            sb.Append("env=");
            sb.Append(getEnv());
            sb.Append(", ");
            sb.Append("value=");
            sb.Append(getValue());
            sb.Append("}");
            return sb.ToString();
        }

        private const int TYPE_HASH = -246675792;

        /// <summary>
        /// On the first call XORs each part's hash plus its offset into TYPE_HASH and stores it;
        /// zero is swapped for TYPE_HASH so the stored value never looks uncomputed. The parts are
        /// used without null checks, relying on the non-null rule enforced by create and the
        /// setters.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= elem.GetHashCode() + -606082849;
                h ^= env.GetHashCode() + 1227375005;
                h ^= value.GetHashCode() + -1593319903;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
