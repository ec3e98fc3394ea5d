/*
 * Couples a content link destination with a report container pointer, as an immutable value that
 * ElemsLink and GridLink both hold. create and each setter check both parts non-null, and each
 * setter returns a new instance. Equality compares the two parts through their eq methods. The
 * hash is built once on demand and then cached.
 */
namespace genrap.geom.converter.evdom.helpers.links.types
{
    public class LinkData : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1258351332;

        /// <summary>
        /// Cached hash; zero stands for not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.document.RSContentLinkDest data;
        private readonly genrap.reportschema.selAndPtrs.RSReportContPtr contextPtr;

        private LinkData(genrap.reportschema.document.RSContentLinkDest data
            , genrap.reportschema.selAndPtrs.RSReportContPtr contextPtr)
        {
            this.hash = 0;
            this.data = data;
            this.contextPtr = contextPtr;
        }



        /// <summary>
        /// Both arguments must be non-null. The private constructor is reached only from here and
        /// from the two setters, which repeat the checks.
        /// </summary>
        public static LinkData create(genrap.reportschema.document.RSContentLinkDest data
            , genrap.reportschema.selAndPtrs.RSReportContPtr contextPtr)
        {
            schema.runtime.err.SchemaException.ensure(data != null);
            schema.runtime.err.SchemaException.ensure(contextPtr != null);
            return new LinkData(data
                , contextPtr);
        }


        public virtual genrap.reportschema.document.RSContentLinkDest getData()
        {
            return this.data;
        }

        public virtual genrap.reportschema.selAndPtrs.RSReportContPtr getContextPtr()
        {
            return contextPtr;
        }


        /// <summary>
        /// Keeps contextPtr; the new instance starts with an empty hash cache.
        /// </summary>
        public virtual LinkData setData(genrap.reportschema.document.RSContentLinkDest data)
        {
            schema.runtime.err.SchemaException.ensure(data != null);
            return new LinkData(data
                , this.contextPtr);
        }

        public virtual LinkData setContextPtr(genrap.reportschema.selAndPtrs.RSReportContPtr contextPtr)
        {
            schema.runtime.err.SchemaException.ensure(contextPtr != null);
            return new LinkData(this.data
                , contextPtr);
        }


        public override bool Equals(object obj)
        {
            return obj is LinkData && eq((LinkData)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise data is compared first,
        /// and contextPtr only if data matched.
        /// </summary>
        public virtual bool eq(LinkData obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;

            return eqData(this, obj)
                && eqContextPtr(this, obj);
        }

        private static bool eqData(LinkData o1
            , LinkData o2)
        {
            genrap.reportschema.document.RSContentLinkDest x = o1.getData();
            genrap.reportschema.document.RSContentLinkDest y = o2.getData();

            // With both fields checked non-null on creation, this normally reaches
            // RSContentLinkDest.eq; two nulls would count as equal.
            return x == null
                ? y == null
                : y != null && x.eq(y);
        }
        private static bool eqContextPtr(LinkData o1
            , LinkData o2)
        {
            genrap.reportschema.selAndPtrs.RSReportContPtr x = o1.getContextPtr();
            genrap.reportschema.selAndPtrs.RSReportContPtr y = o2.getContextPtr();

            return x == null
                ? y == null
                : y != null && x.eq(y);
        }


        /// <summary>
        /// Produces {data=D, contextPtr=P} from each part's own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("data=");
            buf.append((object)getData());
            buf.append(", ");
            buf.append("contextPtr=");
            buf.append((object)getContextPtr());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // No null guards are used because both fields passed non-null checks. Each part's
                // hash is offset by its own constant before the XOR.
                result ^= this.data.GetHashCode() + -606122758;
                result ^= contextPtr.GetHashCode() + -1820683249;

                // Zero is replaced by TYPE_HASH, so a computed hash is never mistaken for the
                // empty cache.
                this.hash = (result != 0 ? result : TYPE_HASH);
            }
            return hash;
        }
    }
}
