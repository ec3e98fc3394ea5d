/*
 * Immutable wrapper around one CurrentPageNo, which create and setCurrentPage require to be
 * non-null through SchemaException.ensure. Equality defers to CurrentPageNo.eq, and the hash is
 * derived from the wrapped value's hash and cached on first use.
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
    public class LayoutDirtyState : ImmObject
    {
        private const int TYPE_HASH = -313167159;

        private int hash;
        private readonly CurrentPageNo currentPage;

        private LayoutDirtyState(CurrentPageNo currentPage)
        {
            hash = 0;
            this.currentPage = currentPage;
        }

        public static LayoutDirtyState create(CurrentPageNo currentPage)
        {
            SchemaException.ensure(currentPage != null);
            return new LayoutDirtyState(currentPage);
        }

        public virtual CurrentPageNo getCurrentPage() { return currentPage; }

        /// <summary>
        /// Since the page is the only field, this builds the same object create would build from
        /// the new value.
        /// </summary>
        public virtual LayoutDirtyState setCurrentPage(CurrentPageNo currentPage)
        {
            SchemaException.ensure(currentPage != null);
            return new LayoutDirtyState(currentPage);
        }

        public override bool Equals(object obj)
        {
            return obj is LayoutDirtyState && eq((LayoutDirtyState)obj);
        }

        public virtual bool eq(LayoutDirtyState obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // Two states are equal exactly when their page values are equal under
            // CurrentPageNo.eq.
            return eqCurrentPage(this, obj);
        }

        private static bool eqCurrentPage(LayoutDirtyState o1, LayoutDirtyState o2)
        {
            CurrentPageNo v1 = o1.getCurrentPage();
            CurrentPageNo v2 = o2.getCurrentPage();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Yields {currentPage=...}, with the page value's own text appended by StringBuffer.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("currentPage=");
            sb.append(getCurrentPage());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Cached after the first call; it XORs the page value's hash plus 97466456 into TYPE_HASH,
        /// and calling currentPage.GetHashCode depends on the non-null check in create and
        /// setCurrentPage.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0) {
                int res = TYPE_HASH;
                res ^= currentPage.GetHashCode() + 97466456;
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// The shallow copy refers to the same CurrentPageNo and keeps the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
