/*
 * Pairs two element indices, first and last, with a LinkData, as an immutable value. create and
 * the set methods each return a new instance, and only data is checked for null. That check lets
 * GetHashCode call data.GetHashCode without a guard. Equality compares both indices and the data,
 * and the hash is computed once and then cached.
 */
namespace genrap.geom.converter.evdom.helpers.links.types
{
    public class ElemsLink : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1757358270;

        /// <summary>
        /// Lazily filled hash cache; zero means not yet computed.
        /// </summary>
        private int hash;
        private readonly int firstElemIx;
        private readonly int lastElemIx;
        private readonly LinkData data;

        private ElemsLink(int firstElemIx
            , int lastElemIx
            , LinkData data)
        {
            this.hash = 0;
            this.firstElemIx = firstElemIx;
            this.lastElemIx = lastElemIx;
            this.data = data;
        }



        /// <summary>
        /// The two indices are stored as given, with no range or ordering check between them; only
        /// data must be non-null.
        /// </summary>
        public static ElemsLink create(int firstElemIx
            , int lastElemIx
            , LinkData data)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(data != null);
            return new ElemsLink(firstElemIx
                , lastElemIx
                , data);
        }


        public virtual int getFirstElemIx()
        {
            return firstElemIx;
        }

        public virtual int getLastElemIx()
        {
            return lastElemIx;
        }

        public virtual LinkData getData()
        {
            return this.data;
        }


        /// <summary>
        /// Keeps lastElemIx and data, so moving a whole range needs both setters, each producing
        /// its own new instance.
        /// </summary>
        public virtual ElemsLink setFirstElemIx(int firstElemIx)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ElemsLink(firstElemIx
                , this.lastElemIx
                , this.data);
        }

        public virtual ElemsLink setLastElemIx(int lastElemIx)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ElemsLink(this.firstElemIx
                , lastElemIx
                , this.data);
        }

        public virtual ElemsLink setData(LinkData data)
        {
            schema.runtime.err.SchemaException.ensure(data != null);
            return new ElemsLink(this.firstElemIx
                , this.lastElemIx
                , data);
        }


        public override bool Equals(object obj)
        {
            return obj is ElemsLink && eq((ElemsLink)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference before comparing fields. The ints
        /// are compared with ==, and data through LinkData.eq, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(ElemsLink obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;

            return eqFirstElemIx(this, obj)
                && eqLastElemIx(this, obj)
                && eqData(this, obj);
        }

        private static bool eqFirstElemIx(ElemsLink o1
            , ElemsLink o2)
        {
            int x = o1.getFirstElemIx();
            int y = o2.getFirstElemIx();

            return (x == y);
        }
        private static bool eqLastElemIx(ElemsLink o1
            , ElemsLink o2)
        {
            int x = o1.getLastElemIx();
            int y = o2.getLastElemIx();

            return (x == y);
        }
        private static bool eqData(ElemsLink o1
            , ElemsLink o2)
        {
            LinkData x = o1.getData();
            LinkData y = o2.getData();

            // Every instance built through create or setData has passed a non-null check on data,
            // so this normally reaches x.eq(y).
            return x == null
                ? y == null
                : y != null && x.eq(y);
        }


        /// <summary>
        /// Indices go through the int overload of append and data through the object overload,
        /// giving for example {firstElemIx=2, lastElemIx=5, data=...}.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("firstElemIx=");
            buf.append(getFirstElemIx());
            buf.append(", ");
            buf.append("lastElemIx=");
            buf.append(getLastElemIx());
            buf.append(", ");
            buf.append("data=");
            buf.append((object)getData());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // Each field is offset by its own constant before the XOR. With firstElemIx 3 and
                // lastElemIx 3, the two terms differ because their offsets differ, so they do not
                // cancel to zero.
                result ^= firstElemIx + -1945309026;
                result ^= lastElemIx + -563297116;
                result ^= this.data.GetHashCode() + -606122758;

                // Zero is replaced by TYPE_HASH, because zero marks the cache as empty.
                this.hash = (result != 0 ? result : TYPE_HASH);
            }
            return hash;
        }
    }
}
