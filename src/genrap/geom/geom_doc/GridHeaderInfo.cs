/*
 * Carries four booleans, named header, page header, footer and page footer, as one immutable
 * value. create builds it from the four flags with no combination ruled out, and each set method
 * returns a copy with one flag changed. Equality compares the flags in declaration order; the hash
 * starts from TYPE_HASH, XORs in one constant per flag, and is cached after the first call.
 */
namespace genrap.geom.geom_doc
{
    using schema.runtime.datatypes;
    using schema.runtime.err;
#pragma warning disable 108  // Disable warning about hiding 'inherited' members.
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GridHeaderInfo : ImmObject
    {
        /// <summary>
        /// The flags are independent: all sixteen combinations are accepted, including header and
        /// footer both set.
        /// </summary>
        private readonly bool isHeader;
        private readonly bool isPageHeader;
        private readonly bool isFooter;
        private readonly bool isPageFooter;
        private const int TYPE_HASH = 414843105;
        private int hash = 0;
        private GridHeaderInfo(bool isHeader, bool isPageHeader, bool isFooter, bool isPageFooter)
        {
            this.isHeader = isHeader;
            this.isPageHeader = isPageHeader;
            this.isFooter = isFooter;
            this.isPageFooter = isPageFooter;
        }
        public static GridHeaderInfo create(bool isHeader, bool isPageHeader, bool isFooter, bool isPageFooter)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new GridHeaderInfo(isHeader, isPageHeader, isFooter, isPageFooter);
        }
        public virtual bool getIsHeader()
        {
            return isHeader;
        }
        public virtual bool getIsPageHeader()
        {
            return isPageHeader;
        }
        public virtual bool getIsFooter()
        {
            return isFooter;
        }
        public virtual bool getIsPageFooter()
        {
            return isPageFooter;
        }
        /// <summary>
        /// Copy with one change: create(false, false, false, false).setIsHeader(true) gives a new
        /// value in which only isHeader is true, and the original still holds false.
        /// </summary>
        public virtual GridHeaderInfo setIsHeader(bool isHeader)
        {
            SchemaException.ensure(true);
            return new GridHeaderInfo(isHeader, isPageHeader, isFooter, isPageFooter);
        }
        public virtual GridHeaderInfo setIsPageHeader(bool isPageHeader)
        {
            SchemaException.ensure(true);
            return new GridHeaderInfo(isHeader, isPageHeader, isFooter, isPageFooter);
        }
        public virtual GridHeaderInfo setIsFooter(bool isFooter)
        {
            SchemaException.ensure(true);
            return new GridHeaderInfo(isHeader, isPageHeader, isFooter, isPageFooter);
        }
        public virtual GridHeaderInfo setIsPageFooter(bool isPageFooter)
        {
            SchemaException.ensure(true);
            return new GridHeaderInfo(isHeader, isPageHeader, isFooter, isPageFooter);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is GridHeaderInfo && eq((GridHeaderInfo) obj);
        }
        public virtual bool eq(GridHeaderInfo obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Compared in declaration order with &&, so the first flag that differs ends the
            // check.
            return eqIsHeader(this, obj) && eqIsPageHeader(this, obj) && eqIsFooter(this, obj) && eqIsPageFooter(this, obj);
        }
        private static bool eqIsHeader(GridHeaderInfo o1, GridHeaderInfo o2)
        {
            System.Boolean v1 = o1.getIsHeader();
            System.Boolean v2 = o2.getIsHeader();
            return (bool) v1 == (bool) v2;
        }
        private static bool eqIsPageHeader(GridHeaderInfo o1, GridHeaderInfo o2)
        {
            System.Boolean v1 = o1.getIsPageHeader();
            System.Boolean v2 = o2.getIsPageHeader();
            return (bool) v1 == (bool) v2;
        }
        private static bool eqIsFooter(GridHeaderInfo o1, GridHeaderInfo o2)
        {
            System.Boolean v1 = o1.getIsFooter();
            System.Boolean v2 = o2.getIsFooter();
            return (bool) v1 == (bool) v2;
        }
        private static bool eqIsPageFooter(GridHeaderInfo o1, GridHeaderInfo o2)
        {
            System.Boolean v1 = o1.getIsPageFooter();
            System.Boolean v2 = o2.getIsPageFooter();
            return (bool) v1 == (bool) v2;
        }
        public override System.String ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("isHeader=");
            sb.append(getIsHeader());
            sb.append(", ");
            sb.append("isPageHeader=");
            sb.append(getIsPageHeader());
            sb.append(", ");
            sb.append("isFooter=");
            sb.append(getIsFooter());
            sb.append(", ");
            sb.append("isPageFooter=");
            sb.append(getIsPageFooter());
            sb.append("}");
            return sb.ToString();
        }
        public override System.Int32 GetHashCode()
        {
            if (hash == 0)
            {
                int res = TYPE_HASH;
                // For each flag, the true constant and the false constant are bitwise complements
                // of each other (for example ~2046621272 = -2046621273). Flipping a single flag
                // therefore turns the running result into its bitwise complement.
                res ^= isHeader ? -2046621273 : 2046621272;
                res ^= isPageHeader ? 401134614 : -401134615;
                res ^= isFooter ? -2094211915 : 2094211914;
                res ^= isPageFooter ? 353543972 : -353543973;
                // Zero is reserved to mean not yet computed, so a zero result is stored as
                // TYPE_HASH instead.
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // A shallow copy takes the four flags and the cached hash, so the clone is equal to
            // this instance under eq.
            return base.MemberwiseClone();
        }
    }
#pragma warning restore 108
}
