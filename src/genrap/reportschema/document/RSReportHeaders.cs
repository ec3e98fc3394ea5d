/*
 * Holds page spacing and header content as an immutable record: two Length values for the space
 * above and below, an optional first-page HeaderFooter, an optional last-page HeaderFooter and a
 * required normal one. create and the setters make sure only first and last may be null. setFirst
 * and setLast accept null to clear a header. Equality compares all five fields with null-aware
 * checks, and the hash is built once and cached.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    using Length = genrap.reportschema.@base.Length;

    /**
     * \content
     * <code>
     * record RSReportHeaders {
     *   topSpace: Length, # vertical space above header in each report page
     *   bottomSpace: Length, # vertical space below header in each report page (above detail)
     *   first:? HeaderFooter, # header on first page, if any
     *   last:? HeaderFooter, # header on last page, if any
     *   normal: HeaderFooter, # header on normal page
     * }
     * </code>
     * \endcontent
     */
    public class RSReportHeaders : ImmObject
    {
        /// <summary>
        /// Hash seed, and the fallback cached when the combined hash is 0.
        /// </summary>
        private const int TYPE_HASH = 759613169;
        private int hash = 0;

        private readonly Length topSpace;
        private readonly Length bottomSpace;
        /// <summary>
        /// May be null; first and last are the only fields exempt from the null checks.
        /// </summary>
        private readonly HeaderFooter first;
        private readonly HeaderFooter last;
        private readonly HeaderFooter normal;

        private RSReportHeaders(Length topSpace, Length bottomSpace, HeaderFooter first, HeaderFooter last,
            HeaderFooter normal)
        {
            this.topSpace = topSpace;
            this.bottomSpace = bottomSpace;
            this.first = first;
            this.last = last;
            this.normal = normal;
        }

        /// <summary>
        /// Throws via SchemaException.ensure when topSpace, bottomSpace or normal is null;
        /// firstOrNull and lastOrNull pass through without a check.
        /// </summary>
        public static RSReportHeaders create(Length topSpace, Length bottomSpace, HeaderFooter firstOrNull,
            HeaderFooter lastOrNull, HeaderFooter normal)
        {
            SchemaException.ensure(topSpace != null);
            SchemaException.ensure(bottomSpace != null);
            SchemaException.ensure(normal != null);
            return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, lastOrNull, normal);
        }

        public virtual Length getTopSpace()
        {
            return topSpace;
        }

        public virtual Length getBottomSpace()
        {
            return bottomSpace;
        }

        /// <summary>
        /// Returns null when no first-page header was set, so callers must check before using it.
        /// </summary>
        public virtual HeaderFooter tryGetFirst()
        {
            return first;
        }

        public virtual HeaderFooter tryGetLast()
        {
            return last;
        }

        public virtual HeaderFooter getNormal()
        {
            return normal;
        }

        public virtual RSReportHeaders setTopSpace(Length topSpace)
        {
            SchemaException.ensure(topSpace != null);
            return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
        }

        public virtual RSReportHeaders setBottomSpace(Length bottomSpace)
        {
            SchemaException.ensure(bottomSpace != null);
            return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
        }

        /// <summary>
        /// Passing null removes the first-page header; no check is made.
        /// </summary>
        public virtual RSReportHeaders setFirst(HeaderFooter firstOrNull)
        {
            return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, last, normal);
        }

        public virtual RSReportHeaders setLast(HeaderFooter lastOrNull)
        {
            return new RSReportHeaders(topSpace, bottomSpace, first, lastOrNull, normal);
        }

        public virtual RSReportHeaders setNormal(HeaderFooter normal)
        {
            SchemaException.ensure(normal != null);
            return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
        }

        public override bool Equals(object obj)
        {
            return obj is RSReportHeaders && eq((RSReportHeaders) obj);
        }

        /// <summary>
        /// Checks identity first, then compares topSpace, bottomSpace, first, last and normal in
        /// that order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(RSReportHeaders obj)
        {
            if (obj == null) return false;
            if (this == (object) obj) return true;
            return eqTopSpace(this, obj) && eqBottomSpace(this, obj) && eqFirst(this, obj) && eqLast(this, obj) &&
                   eqNormal(this, obj);
        }

        private static bool eqTopSpace(RSReportHeaders o1, RSReportHeaders o2)
        {
            Length a = o1.getTopSpace();
            Length b = o2.getTopSpace();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqBottomSpace(RSReportHeaders o1, RSReportHeaders o2)
        {
            Length a = o1.getBottomSpace();
            Length b = o2.getBottomSpace();
            return a == null ? b == null : b != null && a.eq(b);
        }

        /// <summary>
        /// Two absent headers count as equal, and one absent with one present count as different.
        /// Only here and in eqLast can the null branches actually be taken.
        /// </summary>
        private static bool eqFirst(RSReportHeaders o1, RSReportHeaders o2)
        {
            HeaderFooter a = o1.tryGetFirst();
            HeaderFooter b = o2.tryGetFirst();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqLast(RSReportHeaders o1, RSReportHeaders o2)
        {
            HeaderFooter a = o1.tryGetLast();
            HeaderFooter b = o2.tryGetLast();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqNormal(RSReportHeaders o1, RSReportHeaders o2)
        {
            HeaderFooter a = o1.getNormal();
            HeaderFooter b = o2.getNormal();
            return a == null ? b == null : b != null && a.eq(b);
        }

        /// <summary>
        /// Prints all five fields; an absent first or last header shows as null.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("topSpace=");
            sb.Append((object) getTopSpace() ?? "null");
            sb.Append(", ");
            sb.Append("bottomSpace=");
            sb.Append((object) getBottomSpace() ?? "null");
            sb.Append(", ");
            sb.Append("first=");
            sb.Append((object) tryGetFirst() ?? "null");
            sb.Append(", ");
            sb.Append("last=");
            sb.Append((object) tryGetLast() ?? "null");
            sb.Append(", ");
            sb.Append("normal=");
            sb.Append((object) getNormal() ?? "null");
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs each field's hash plus its own constant into the seed. For an absent first or last
        /// header only the constant is XORed in, so absence still changes the hash in a fixed way.
        /// A total of 0 is replaced by the seed, keeping 0 free as the cache marker.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= topSpace.GetHashCode() + 1818362369;
                h ^= bottomSpace.GetHashCode() + -1123806645;
                h ^= first != null ? first.GetHashCode() + -1607852192 : -1607852192;
                h ^= last != null ? last.GetHashCode() + -605884442 : -605884442;
                h ^= normal.GetHashCode() + 1930757687;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
