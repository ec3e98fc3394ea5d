/*
 * Holds seven values as an immutable record: a user id string, an ERSchema, a PageNumberPlace, a
 * PageNumberAlign, a FirstLastInsertPgNr, a NewElemStyle and an int page count. Getters expose
 * them, and nothing changes them after construction. The constructor is private, so new instances
 * come from create or from a setX method; each checks its reference argument with
 * SchemaException.ensure and builds a fresh object with that one value replaced. Equals and eq
 * compare all seven values in declared order, ToString lists them in the same order, and
 * GetHashCode mixes them into a value cached in the one mutable field.
 */
using genrap.odl.intf.types.erschema;
using genrap.manip.intf.types;
using schema.runtime.err;
using java.lang;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InsertPageNumberCmd : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode and also its fallback: a mixed result of 0 is replaced by this
        /// value, so a computed hash is never 0.
        /// </summary>
        private const int TYPE_HASH = 1230886153;

        /// <summary>
        /// Lazily cached hash where 0 means not yet computed. It is the only field written after
        /// construction, and since the computation is deterministic, computing it again yields the
        /// same value.
        /// </summary>
        private int hash;
        private readonly string userId;
        private readonly ERSchema schema;
        private readonly PageNumberPlace headerOrFooter;
        private readonly PageNumberAlign pageAlign;
        private readonly FirstLastInsertPgNr firstLastPgNr;
        private readonly NewElemStyle style;
        /// <summary>
        /// No range check is applied: create and setPageCount pass any int through, including zero
        /// or negative values.
        /// </summary>
        private readonly int pageCount;

        private InsertPageNumberCmd(string userId, ERSchema schema, PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr, NewElemStyle style, int pageCount)
        {
            // Starts at 0 so the first GetHashCode call computes it; objects made by the setters
            // therefore never carry over the old object's cached hash.
            hash = 0;
            this.userId = userId;
            this.schema = schema;
            this.headerOrFooter = headerOrFooter;
            this.pageAlign = pageAlign;
            this.firstLastPgNr = firstLastPgNr;
            this.style = style;
            this.pageCount = pageCount;
        }

        /// <summary>
        /// Builds a command from scratch: each of the six reference arguments must pass a non-null
        /// check with SchemaException.ensure before the private constructor runs, while pageCount
        /// is taken as given.
        /// </summary>
        public static InsertPageNumberCmd create(string userId, ERSchema schema, PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr, NewElemStyle style, int pageCount)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(schema != null);
            SchemaException.ensure(headerOrFooter != null);
            SchemaException.ensure(pageAlign != null);
            SchemaException.ensure(firstLastPgNr != null);
            SchemaException.ensure(style != null);
            SchemaException.ensure(true);
            return new InsertPageNumberCmd(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount);
        }

        public virtual string getUserId() { return userId; }
        public virtual ERSchema getSchema() { return schema; }
        public virtual PageNumberPlace getHeaderOrFooter() { return headerOrFooter; }
        public virtual PageNumberAlign getPageAlign() { return pageAlign; }
        public virtual FirstLastInsertPgNr getFirstLastPgNr() { return firstLastPgNr; }
        public virtual NewElemStyle getStyle() { return style; }
        public virtual int getPageCount() { return pageCount; }

        /// <summary>
        /// Each setX below copies the six other values into a new instance and leaves this one
        /// untouched, so callers must keep the returned object; the argument gets the same check it
        /// gets in create.
        /// </summary>
        public virtual InsertPageNumberCmd setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            return new InsertPageNumberCmd(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount);
        }

        public virtual InsertPageNumberCmd setSchema(ERSchema schema)
        {
            SchemaException.ensure(schema != null);
            return new InsertPageNumberCmd(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount);
        }

        public virtual InsertPageNumberCmd setHeaderOrFooter(PageNumberPlace headerOrFooter)
        {
            SchemaException.ensure(headerOrFooter != null);
            return new InsertPageNumberCmd(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount);
        }

        public virtual InsertPageNumberCmd setPageAlign(PageNumberAlign pageAlign)
        {
            SchemaException.ensure(pageAlign != null);
            return new InsertPageNumberCmd(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount);
        }

        public virtual InsertPageNumberCmd setFirstLastPgNr(FirstLastInsertPgNr firstLastPgNr)
        {
            SchemaException.ensure(firstLastPgNr != null);
            return new InsertPageNumberCmd(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount);
        }

        public virtual InsertPageNumberCmd setStyle(NewElemStyle style)
        {
            SchemaException.ensure(style != null);
            return new InsertPageNumberCmd(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount);
        }

        public virtual InsertPageNumberCmd setPageCount(int pageCount)
        {
            SchemaException.ensure(true);
            return new InsertPageNumberCmd(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount);
        }

        /// <summary>
        /// A null or an object of another type fails the is test and yields false; anything else is
        /// compared through eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is InsertPageNumberCmd && eq((InsertPageNumberCmd)obj);
        }

        /// <summary>
        /// Identical references are equal at once; otherwise the per-field helpers are chained with
        /// &amp;&amp;, so comparison stops at the first differing value, checking the user id first
        /// and the page count last.
        /// </summary>
        public virtual bool eq(InsertPageNumberCmd obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqUserId(this, obj) && eqSchema(this, obj) && eqHeaderOrFooter(this, obj) && eqPageAlign(this, obj) && eqFirstLastPgNr(this, obj) && eqStyle(this, obj) && eqPageCount(this, obj);
        }

        /// <summary>
        /// Null-aware pattern shared by the reference-field helpers: two nulls count as equal,
        /// exactly one null as unequal, and two non-null strings are compared with
        /// StringImpl.equals rather than by reference.
        /// </summary>
        private static bool eqUserId(InsertPageNumberCmd o1, InsertPageNumberCmd o2)
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !StringImpl.equals(v1, v2)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same null pattern, but non-null values are compared with ERSchema.eq, so whole-command
        /// equality follows that type's own equality; the next four helpers do likewise for their
        /// field types.
        /// </summary>
        private static bool eqSchema(InsertPageNumberCmd o1, InsertPageNumberCmd o2)
        {
            ERSchema v1 = o1.getSchema();
            ERSchema v2 = o2.getSchema();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        private static bool eqHeaderOrFooter(InsertPageNumberCmd o1, InsertPageNumberCmd o2)
        {
            PageNumberPlace v1 = o1.getHeaderOrFooter();
            PageNumberPlace v2 = o2.getHeaderOrFooter();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        private static bool eqPageAlign(InsertPageNumberCmd o1, InsertPageNumberCmd o2)
        {
            PageNumberAlign v1 = o1.getPageAlign();
            PageNumberAlign v2 = o2.getPageAlign();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        private static bool eqFirstLastPgNr(InsertPageNumberCmd o1, InsertPageNumberCmd o2)
        {
            FirstLastInsertPgNr v1 = o1.getFirstLastPgNr();
            FirstLastInsertPgNr v2 = o2.getFirstLastPgNr();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        private static bool eqStyle(InsertPageNumberCmd o1, InsertPageNumberCmd o2)
        {
            NewElemStyle v1 = o1.getStyle();
            NewElemStyle v2 = o2.getStyle();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        private static bool eqPageCount(InsertPageNumberCmd o1, InsertPageNumberCmd o2)
        {
            int v1 = o1.getPageCount();
            int v2 = o2.getPageCount();
            return v1 == v2;
        }

        /// <summary>
        /// Produces brace-wrapped name=value pairs in field order, separated by ", ", for example
        /// {userId=u1, schema=..., pageCount=3}, with each object value added by
        /// StringBuffer.append.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("userId=");
            sb.append(getUserId());
            sb.append(", ");
            sb.append("schema=");
            sb.append(getSchema());
            sb.append(", ");
            sb.append("headerOrFooter=");
            sb.append(getHeaderOrFooter());
            sb.append(", ");
            sb.append("pageAlign=");
            sb.append(getPageAlign());
            sb.append(", ");
            sb.append("firstLastPgNr=");
            sb.append(getFirstLastPgNr());
            sb.append(", ");
            sb.append("style=");
            sb.append(getStyle());
            sb.append(", ");
            sb.append("pageCount=");
            sb.append(getPageCount());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed on the first call and then cached. Starting from TYPE_HASH, each field's hash
        /// plus its own constant is XORed in, and the additions wrap on overflow under C#'s default
        /// unchecked arithmetic. The field GetHashCode calls depend on create and the setters
        /// having rejected null references.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0) {
                int res = TYPE_HASH;
                res ^= StringImpl.hashCode(userId) + 2134472598;
                res ^= schema.GetHashCode() + 2062515953;
                res ^= headerOrFooter.GetHashCode() + 230874203;
                res ^= pageAlign.GetHashCode() + 1619655270;
                res ^= firstLastPgNr.GetHashCode() + 1713399121;
                res ^= style.GetHashCode() + -1595512223;
                res ^= pageCount + 1621603440;
                // A mixed value of exactly 0 is stored as TYPE_HASH instead, so hash never stays 0
                // and the work is not redone on every call.
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Public virtual method that hides the protected base MemberwiseClone; the object it
        /// returns is the shallow copy from base.MemberwiseClone, sharing every field reference and
        /// the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // Its return value is discarded; the caller gets the copy made on the next line.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
