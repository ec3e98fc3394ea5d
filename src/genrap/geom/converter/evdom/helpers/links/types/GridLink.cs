/*
 * Pairs a begin and an end grid selection pointer with a LinkData, as an immutable value. create
 * and each setter check their argument non-null and build a new instance. Every instance has
 * therefore passed a non-null check on all three fields, which lets GetHashCode call their hash
 * methods without null tests. Equality compares the fields pairwise through their eq methods. The
 * hash is computed once and stored in the only mutable field.
 */
namespace genrap.geom.converter.evdom.helpers.links.types
{
    public class GridLink : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 382468224;

        /// <summary>
        /// Hash cache; zero means not computed yet.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.document.RSGridSelPtr begin;
        private readonly genrap.reportschema.document.RSGridSelPtr end;
        private readonly LinkData data;

        private GridLink(genrap.reportschema.document.RSGridSelPtr begin
            , genrap.reportschema.document.RSGridSelPtr end
            , LinkData data)
        {
            this.hash = 0;
            this.begin = begin;
            this.end = end;
            this.data = data;
        }



        /// <summary>
        /// Only the presence of begin and end is checked; no relation between the two is enforced.
        /// </summary>
        public static GridLink create(genrap.reportschema.document.RSGridSelPtr begin
            , genrap.reportschema.document.RSGridSelPtr end
            , LinkData data)
        {
            schema.runtime.err.SchemaException.ensure(begin != null);
            schema.runtime.err.SchemaException.ensure(end != null);
            schema.runtime.err.SchemaException.ensure(data != null);
            return new GridLink(begin
                , end
                , data);
        }


        public virtual genrap.reportschema.document.RSGridSelPtr getBegin()
        {
            return begin;
        }

        public virtual genrap.reportschema.document.RSGridSelPtr getEnd()
        {
            return end;
        }

        public virtual LinkData getData()
        {
            return this.data;
        }


        /// <summary>
        /// Keeps end and data from the receiver; the new instance starts with an empty hash cache.
        /// </summary>
        public virtual GridLink setBegin(genrap.reportschema.document.RSGridSelPtr begin)
        {
            schema.runtime.err.SchemaException.ensure(begin != null);
            return new GridLink(begin
                , this.end
                , this.data);
        }

        public virtual GridLink setEnd(genrap.reportschema.document.RSGridSelPtr end)
        {
            schema.runtime.err.SchemaException.ensure(end != null);
            return new GridLink(this.begin
                , end
                , this.data);
        }

        public virtual GridLink setData(LinkData data)
        {
            schema.runtime.err.SchemaException.ensure(data != null);
            return new GridLink(this.begin
                , this.end
                , data);
        }


        public override bool Equals(object obj)
        {
            return obj is GridLink && eq((GridLink)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it compares begin, end
        /// and data in that order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(GridLink obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;

            return eqBegin(this, obj)
                && eqEnd(this, obj)
                && eqData(this, obj);
        }

        private static bool eqBegin(GridLink o1
            , GridLink o2)
        {
            genrap.reportschema.document.RSGridSelPtr x = o1.getBegin();
            genrap.reportschema.document.RSGridSelPtr y = o2.getBegin();

            // The null branches apply only to a null field, which create and the setters check
            // against; otherwise RSGridSelPtr.eq decides.
            return x == null
                ? y == null
                : y != null && x.eq(y);
        }
        private static bool eqEnd(GridLink o1
            , GridLink o2)
        {
            genrap.reportschema.document.RSGridSelPtr x = o1.getEnd();
            genrap.reportschema.document.RSGridSelPtr y = o2.getEnd();

            return x == null
                ? y == null
                : y != null && x.eq(y);
        }
        private static bool eqData(GridLink o1
            , GridLink o2)
        {
            LinkData x = o1.getData();
            LinkData y = o2.getData();

            return x == null
                ? y == null
                : y != null && x.eq(y);
        }


        /// <summary>
        /// Prints {begin=B, end=E, data=D} using each part's own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("begin=");
            buf.append((object)getBegin());
            buf.append(", ");
            buf.append("end=");
            buf.append((object)getEnd());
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
                // Each field hash is shifted by its own constant before the XOR, so swapping begin
                // and end generally changes the result.
                result ^= begin.GetHashCode() + -1611676327;
                result ^= end.GetHashCode() + 1227374987;
                result ^= this.data.GetHashCode() + -606122758;

                // A zero result is stored as TYPE_HASH, so the cache never holds its own empty
                // marker.
                this.hash = (result != 0 ? result : TYPE_HASH);
            }
            return hash;
        }
    }
}
