/*
 * Pairs two flags, firstPage and lastPage, in an immutable value. setFirstPage and setLastPage
 * return a new value with one flag replaced, and equality and hashing look at both flags.
 */
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
    public class PageNumberFirstLastInputs : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1256326921;

        private int hash;

        #region Constructors

        private readonly bool firstPage;
        private readonly bool lastPage;
        private PageNumberFirstLastInputs(bool firstPage, bool lastPage) {
            this.hash = 0;
            this.firstPage = firstPage;
            this.lastPage = lastPage;
        }

        #endregion


        #region Creator methods

        /// <summary>
        /// No checks are needed because both arguments are bools; all four combinations are
        /// accepted.
        /// </summary>
        public static PageNumberFirstLastInputs create(bool firstPage, bool lastPage) {
            return new PageNumberFirstLastInputs(firstPage, lastPage);
        }

        #endregion

        #region Accessor methods

        public virtual bool getFirstPage() {
            return this.firstPage;
        }

        public virtual bool getLastPage() {
            return this.lastPage;
        }

        #endregion

        #region Updating methods

        public virtual PageNumberFirstLastInputs setFirstPage(bool firstPage) {
            return new PageNumberFirstLastInputs(firstPage, this.lastPage);
        }

        public virtual PageNumberFirstLastInputs setLastPage(bool lastPage) {
            return new PageNumberFirstLastInputs(this.firstPage, lastPage);
        }

        #endregion

        #region Equality
        public override bool Equals(object obj) {
            return obj is PageNumberFirstLastInputs && this.eq((PageNumberFirstLastInputs) obj);
        }

        /// <summary>
        /// Equal when both flags match. The same reference returns true without comparing anything.
        /// </summary>
        public virtual bool eq(PageNumberFirstLastInputs obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }

            return true
                && eqFirstPage(this, obj)
                && eqLastPage(this, obj)
                ;
        }

        private static bool eqFirstPage(PageNumberFirstLastInputs o1, PageNumberFirstLastInputs o2) {
            bool a1 = o1.getFirstPage();
            bool a2 = o2.getFirstPage();
            return a1 == a2;
        }

        private static bool eqLastPage(PageNumberFirstLastInputs o1, PageNumberFirstLastInputs o2) {
            bool a1 = o1.getLastPage();
            bool a2 = o2.getLastPage();
            return a1 == a2;
        }

        #endregion

        #region ToString method

        /// <summary>
        /// A value built with create(true, false) prints as {firstPage=true, lastPage=false}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("firstPage=");
            sb.append(this.getFirstPage());
            sb.append(", ");
            sb.append("lastPage=");
            sb.append(this.getLastPage());
            sb.append("}");
            return sb.ToString();
        }
        #endregion

        #region hashCode
        /// <summary>
        /// XORs TYPE_HASH with one constant per flag. Each false constant is the bitwise complement
        /// of its true constant (for example, -896615952 is ~896615951), so flipping one flag
        /// changes every bit it contributes. The result is cached after the first call, with
        /// TYPE_HASH stored if it comes out as zero.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = TYPE_HASH;
                result ^= this.firstPage ? 896615951 : -896615952;
                result ^= this.lastPage ? 1336042389 : -1336042390;
                this.hash = result == 0 ? TYPE_HASH : result;
            }

            return this.hash;
        }
        #endregion

        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns the base shallow copy with both flags and
        /// the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
