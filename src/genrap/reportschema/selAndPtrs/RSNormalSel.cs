/*
 * Holds a selection as three non-null parts: a report-container pointer for the context, plus two
 * RSSelPtr pointers marking begin and end. create and the set* methods check for null and return a
 * fresh object, leaving the original unchanged. eq compares the three parts in turn through their
 * own eq methods. GetHashCode mixes their hashes and caches the result.
 */
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using static ocean.common.Err;
using genrap.reportschema.document;

namespace genrap.reportschema.selAndPtrs
{
    public class RSNormalSel : ImmObject
    {
        const int TYPE_HASH = 1788680370;
        /// <summary>
        /// Cached hash, 0 until GetHashCode first runs; a copy made by a set* method starts again
        /// at 0.
        /// </summary>
        int hash;
        readonly RSReportContPtr context;
        readonly RSSelPtr begin;
        readonly RSSelPtr end;
        /// <summary>
        /// Private and unchecked; create and the set* methods do the null checks before calling it.
        /// </summary>
        RSNormalSel(RSReportContPtr context, RSSelPtr begin, RSSelPtr end)
        {
            hash = 0;
            this.context = context;
            this.begin = begin;
            this.end = end;
        }

        public static RSNormalSel create(RSReportContPtr context, RSSelPtr begin, RSSelPtr end)
        {
            SchemaException.ensure(context != null);
            SchemaException.ensure(begin != null);
            SchemaException.ensure(end != null);
            return new RSNormalSel(context, begin, end);
        }

        public virtual RSReportContPtr getContext()
        {
            return this.context;
        }

        public virtual RSSelPtr getBegin()
        {
            return this.begin;
        }

        public virtual RSSelPtr getEnd()
        {
            return this.end;
        }

        /// <summary>
        /// Returns a copy with the context replaced, while begin and end are shared with this
        /// object.
        /// </summary>
        public virtual RSNormalSel setContext(RSReportContPtr context)
        {
            SchemaException.ensure(context != null);
            return new RSNormalSel(context, this.begin, this.end);
        }

        public virtual RSNormalSel setBegin(RSSelPtr begin)
        {
            SchemaException.ensure(begin != null);
            return new RSNormalSel(this.context, begin, this.end);
        }

        public virtual RSNormalSel setEnd(RSSelPtr end)
        {
            SchemaException.ensure(end != null);
            return new RSNormalSel(this.context, this.begin, end);
        }

        public override bool Equals(object obj)
        {
            return obj is RSNormalSel && this.eq((RSNormalSel)obj);
        }

        public virtual bool eq(RSNormalSel obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            // Short-circuits in field order, so end is compared only when context and begin
            // already match.
            return eqContext(this, obj) && eqBegin(this, obj) && eqEnd(this, obj);
        }

        private static bool eqContext(RSNormalSel o1, RSNormalSel o2)
        {
            RSReportContPtr _o1 = o1.getContext();
            RSReportContPtr _o2 = o2.getContext();
            // A null on the left matches only null; otherwise the pointer's own eq decides.
            return _o1 == null ? _o2 == null : _o1.eq(_o2);
        }

        private static bool eqBegin(RSNormalSel o1, RSNormalSel o2)
        {
            RSSelPtr _o1 = o1.getBegin();
            RSSelPtr _o2 = o2.getBegin();
            return _o1 == null ? _o2 == null : _o1.eq(_o2);
        }

        private static bool eqEnd(RSNormalSel o1, RSNormalSel o2)
        {
            RSSelPtr _o1 = o1.getEnd();
            RSSelPtr _o2 = o2.getEnd();
            return _o1 == null ? _o2 == null : _o1.eq(_o2);
        }

        /// <summary>
        /// Produces {context=..., begin=..., end=...}, with each part rendered by its own ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("context=");
            sb.append((object)this.getContext());
            sb.append(", ");
            sb.append("begin=");
            sb.append((object)this.getBegin());
            sb.append(", ");
            sb.append("end=");
            sb.append((object)this.getEnd());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Calls GetHashCode on all three fields without null checks, relying on create and the
            // set* methods never storing null. Each field hash gets its own added constant before
            // the XOR, so swapping begin and end usually changes the result.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.context.GetHashCode() + -1452140961;
                h ^= this.begin.GetHashCode() + -1611676327;
                h ^= this.end.GetHashCode() + 1227374987;
                // A zero result is replaced so that the cache field's 0 keeps meaning "not
                // computed".
                this.hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
