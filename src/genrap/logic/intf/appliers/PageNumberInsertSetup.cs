/*
 * Bundles a PageNumberAlign (adjust), a PageNumberFirstLastInputs (place), a PageNumberPlace (hof)
 * and a boolean result into one immutable value. create and the setters for the three object
 * fields reject null, while result accepts either value. Each set method returns a copy with one
 * field changed. Equality compares the fields with their own eq methods, and the hash is computed
 * once and cached.
 */
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
    public class PageNumberInsertSetup : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1230710092;

        private int hash;

        #region Constructors

        private readonly genrap.logic.intf.types.PageNumberAlign adjust;
        private readonly PageNumberFirstLastInputs place;
        private readonly genrap.logic.intf.types.PageNumberPlace hof;
        /// <summary>
        /// Plain flag with no null check; setResult accepts any value.
        /// </summary>
        private readonly bool result;
        private PageNumberInsertSetup(genrap.logic.intf.types.PageNumberAlign adjust, PageNumberFirstLastInputs place, genrap.logic.intf.types.PageNumberPlace hof, bool result) {
            this.hash = 0;
            this.adjust = adjust;
            this.place = place;
            this.hof = hof;
            this.result = result;
        }

        #endregion


        #region Creator methods

        /// <summary>
        /// Checks adjust, place and hof in that order, and result needs no check. A null fails
        /// SchemaException.ensure before any instance exists.
        /// </summary>
        public static PageNumberInsertSetup create(genrap.logic.intf.types.PageNumberAlign adjust, PageNumberFirstLastInputs place, genrap.logic.intf.types.PageNumberPlace hof, bool result) {
            schema.runtime.err.SchemaException.ensure((adjust != null));
            schema.runtime.err.SchemaException.ensure((place != null));
            schema.runtime.err.SchemaException.ensure((hof != null));
            return new PageNumberInsertSetup(adjust, place, hof, result);
        }

        #endregion

        #region Accessor methods

        public virtual genrap.logic.intf.types.PageNumberAlign getAdjust() {
            return this.adjust;
        }

        public virtual PageNumberFirstLastInputs getPlace() {
            return this.place;
        }

        public virtual genrap.logic.intf.types.PageNumberPlace getHof() {
            return this.hof;
        }

        public virtual bool getResult() {
            return this.result;
        }

        #endregion

        #region Updating methods

        public virtual PageNumberInsertSetup setAdjust(genrap.logic.intf.types.PageNumberAlign adjust) {
            schema.runtime.err.SchemaException.ensure((adjust != null));
            return new PageNumberInsertSetup(adjust, this.place, this.hof, this.result);
        }

        /// <summary>
        /// Only the new place is checked; the other three fields come from this instance, which
        /// already passed the checks.
        /// </summary>
        public virtual PageNumberInsertSetup setPlace(PageNumberFirstLastInputs place) {
            schema.runtime.err.SchemaException.ensure((place != null));
            return new PageNumberInsertSetup(this.adjust, place, this.hof, this.result);
        }

        public virtual PageNumberInsertSetup setHof(genrap.logic.intf.types.PageNumberPlace hof) {
            schema.runtime.err.SchemaException.ensure((hof != null));
            return new PageNumberInsertSetup(this.adjust, this.place, hof, this.result);
        }

        public virtual PageNumberInsertSetup setResult(bool result) {
            return new PageNumberInsertSetup(this.adjust, this.place, this.hof, result);
        }

        #endregion

        #region Equality
        public override bool Equals(object obj) {
            return obj is PageNumberInsertSetup && this.eq((PageNumberInsertSetup) obj);
        }

        /// <summary>
        /// Compares adjust, place, hof and then result, stopping at the first mismatch. place is
        /// compared with PageNumberFirstLastInputs.eq, so two setups whose flag pairs were built
        /// separately but hold the same flags are equal.
        /// </summary>
        public virtual bool eq(PageNumberInsertSetup obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }

            return true
                && eqAdjust(this, obj)
                && eqPlace(this, obj)
                && eqHof(this, obj)
                && eqResult(this, obj)
                ;
        }

        private static bool eqAdjust(PageNumberInsertSetup o1, PageNumberInsertSetup o2) {
            genrap.logic.intf.types.PageNumberAlign a1 = o1.getAdjust();
            genrap.logic.intf.types.PageNumberAlign a2 = o2.getAdjust();
            return a1 == null && a2 == null || a1 != null && a2 != null && a1.eq(a2);
        }

        private static bool eqPlace(PageNumberInsertSetup o1, PageNumberInsertSetup o2) {
            PageNumberFirstLastInputs a1 = o1.getPlace();
            PageNumberFirstLastInputs a2 = o2.getPlace();
            return a1 == null && a2 == null || a1 != null && a2 != null && a1.eq(a2);
        }

        private static bool eqHof(PageNumberInsertSetup o1, PageNumberInsertSetup o2) {
            genrap.logic.intf.types.PageNumberPlace a1 = o1.getHof();
            genrap.logic.intf.types.PageNumberPlace a2 = o2.getHof();
            return a1 == null && a2 == null || a1 != null && a2 != null && a1.eq(a2);
        }

        private static bool eqResult(PageNumberInsertSetup o1, PageNumberInsertSetup o2) {
            bool a1 = o1.getResult();
            bool a2 = o2.getResult();
            return a1 == a2;
        }

        #endregion

        #region ToString method

        /// <summary>
        /// The text nests place's own form inside the outer braces, for example
        /// place={firstPage=true, lastPage=false}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("adjust=");
            sb.append(this.getAdjust());
            sb.append(", ");
            sb.append("place=");
            sb.append(this.getPlace());
            sb.append(", ");
            sb.append("hof=");
            sb.append(this.getHof());
            sb.append(", ");
            sb.append("result=");
            sb.append(this.getResult());
            sb.append("}");
            return sb.ToString();
        }
        #endregion

        #region hashCode
        /// <summary>
        /// Mixes TYPE_HASH with each object field's hash plus a per-field offset, and with one of
        /// two complementary constants for result, so every field contributes. It relies on the
        /// non-null rule to call GetHashCode on adjust, place and hof; place caches its own hash.
        /// The result is stored after the first call, with TYPE_HASH replacing a zero result.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = TYPE_HASH;
                result ^= this.adjust.GetHashCode() + 1548189919;
                result ^= this.place.GetHashCode() + -1598544457;
                result ^= this.hof.GetHashCode() + 1227377903;
                result ^= this.result ? 2036076909 : -2036076910;
                this.hash = result == 0 ? TYPE_HASH : result;
            }

            return this.hash;
        }
        #endregion

        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns the base shallow copy, which shares adjust,
        /// place and hof and keeps the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
