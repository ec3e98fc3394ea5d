/*
 * Describes one immutable change to a link: a required ContentSelPtr, plus an optional title and
 * an optional RptLinkDest destination. create and setPtr refuse a null pointer through
 * SchemaException.ensure, while title and destination may be null and are stored as given. Each
 * setter returns a new instance with one field replaced. Equality compares the pointer and
 * destination with their own eq and compares the title text through StringImpl.equals. The hash
 * combines all three fields and is cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.intf.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ManipLinkModifier : ImmObject {
        private const int TYPE_HASH = 2127354738;
        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Never null once constructed, because create and setPtr check it.
        /// </summary>
        private readonly ContentSelPtr ptr;
        private readonly string title;
        private readonly RptLinkDest dest;
        private ManipLinkModifier(ContentSelPtr ptr, string title, RptLinkDest dest) {
            this.hash = 0;
            this.ptr = ptr;
            this.title = title;
            this.dest = dest;
        }
        public static ManipLinkModifier create(ContentSelPtr ptr,
            string titleOrNull, RptLinkDest destOrNull) {
            // Only the pointer is checked, so a null title or destination is accepted unchanged.
            SchemaException.ensure(ptr != null);
            return new ManipLinkModifier(ptr, titleOrNull, destOrNull);
        }
        public virtual ContentSelPtr getPtr() {
            return this.ptr;
        }
        public virtual string tryGetTitle() {
            return this.title;
        }
        public virtual RptLinkDest tryGetDest() {
            return this.dest;
        }
        public virtual ManipLinkModifier setPtr(ContentSelPtr ptr) {
            SchemaException.ensure(ptr != null);
            return new ManipLinkModifier(ptr, this.title, this.dest);
        }
        /// <summary>
        /// Passing null clears the title in the new instance, and ptr and dest are copied across.
        /// </summary>
        public virtual ManipLinkModifier setTitle(string titleOrNull) {
            return new ManipLinkModifier(this.ptr, titleOrNull, this.dest);
        }
        public virtual ManipLinkModifier setDest(RptLinkDest destOrNull) {
            return new ManipLinkModifier(this.ptr, this.title, destOrNull);
        }
        public override bool Equals(object obj) {
            return obj is ManipLinkModifier &&
                   this.eq((ManipLinkModifier) obj);
        }
        public virtual bool eq(ManipLinkModifier obj) {
            return obj != null &&
                   (this == obj ||
                    eqPtr(this, obj) && eqTitle(this, obj) && eqDest(this, obj));
        }
        private static bool eqPtr(ManipLinkModifier o1, ManipLinkModifier o2) {
            ContentSelPtr ptr1 = o1.getPtr();
            ContentSelPtr ptr2 = o2.getPtr();
            return ptr1 == null
                ? ptr2 == null
                : ptr2 != null && ptr1.eq(ptr2);
        }
        private static bool eqTitle(ManipLinkModifier o1, ManipLinkModifier o2) {
            string title1 = o1.tryGetTitle();
            string title2 = o2.tryGetTitle();
            // Two null titles match and a null against text does not; otherwise StringImpl.equals
            // compares the string contents, not the references.
            return title1 == null
                ? title2 == null
                : title2 != null && StringImpl.equals(title1, (object) title2);
        }
        private static bool eqDest(ManipLinkModifier o1, ManipLinkModifier o2) {
            RptLinkDest dest1 = o1.tryGetDest();
            RptLinkDest dest2 = o2.tryGetDest();
            // Two nulls match and one null does not; otherwise RptLinkDest.eq decides.
            return dest1 == null
                ? dest2 == null
                : dest2 != null && dest1.eq(dest2);
        }
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("ptr=");
            sb.append((object) this.getPtr());
            sb.append(", ");
            sb.append("title=");
            // The title goes through the string overload of append, unlike the other fields, which
            // are appended as objects.
            sb.append(this.tryGetTitle());
            sb.append(", ");
            sb.append("dest=");
            sb.append((object) this.tryGetDest());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // ptr is hashed without a null test because it is always set.
                h = h ^ (1227385758 + this.ptr.GetHashCode());
                // The title hash comes from StringImpl.hashCode, which keeps it consistent with
                // the StringImpl.equals used in eqTitle; a null title contributes only the
                // constant.
                h = h ^ (this.title != null
                           ? -1594921208 + StringImpl.hashCode(this.title)
                           : -1594921208);
                // A missing destination contributes only its constant, so no call is made on null.
                h = h ^ (this.dest != null ? -606118926 + this.dest.GetHashCode() : -606118926);
                // A result of 0 is replaced by TYPE_HASH so the cache stays filled after the first
                // computation.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The returned object is the shallow copy from base.MemberwiseClone, which shares ptr,
            // title and dest and keeps the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
