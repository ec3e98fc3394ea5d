/*
 * Holds the four settings of one search request, a text input, a direction and two flags, as an
 * immutable value. Instances come from create, which rejects a null text or direction. Each set
 * method returns a new copy with one field replaced and leaves the receiver as it was. Equality
 * compares all four fields. The hash code is computed on first use and then cached in a field.
 */
using schema.runtime.err;
using schema.runtime.datatypes;


namespace genrap.ui.appLogic.mgrs.types {
    /// <summary>
    /// The fields are readonly and no method writes them after construction, so an instance can be
    /// shared. Changes go through the set methods, which build new instances.
    /// </summary>
    public class SearchInputs: schema.runtime.datatypes.ImmObject {

        private readonly genrap.ui.appLogic.dialog.types.StringInput text;
        private readonly SearchDirection direction;
        private readonly bool caseSensitive;
        private readonly bool searchInData;
                    
        // ------------- constructor & factories ----------------
        SearchInputs(genrap.ui.appLogic.dialog.types.StringInput text, SearchDirection direction, bool caseSensitive, bool searchInData) {
            this.text = text;
            this.direction = direction;
            this.caseSensitive = caseSensitive;
            this.searchInData = searchInData;
        }
        /// <summary>
        /// This is the public way to build an instance. The constructor does no checks, so the null
        /// guards here and in the set methods are what keep text and direction non-null.
        /// </summary>
        public static SearchInputs create(genrap.ui.appLogic.dialog.types.StringInput text, SearchDirection direction, bool caseSensitive, bool searchInData) {
            SchemaException.ensure(!(text == null));
            SchemaException.ensure(!(direction == null));
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new SearchInputs(text, direction, caseSensitive, searchInData);
        }
        // ------------- field support methods ----------------
        public virtual genrap.ui.appLogic.dialog.types.StringInput getText() {
            return this.text;
        }
        public virtual SearchDirection getDirection() {
            return this.direction;
        }
        public virtual bool getCaseSensitive() {
            return this.caseSensitive;
        }
        public virtual bool getSearchInData() {
            return this.searchInData;
        }
        /// <summary>
        /// Returns a new instance and leaves the receiver unchanged, so callers must keep the
        /// result. For example, after s.setText(t), s.getText() still returns the old text.
        /// </summary>
        public virtual SearchInputs setText(genrap.ui.appLogic.dialog.types.StringInput text) {
            SchemaException.ensure(!(text == null));
            return new SearchInputs(text, this.direction, this.caseSensitive, this.searchInData);
        }
        public virtual SearchInputs setDirection(SearchDirection direction) {
            SchemaException.ensure(!(direction == null));
            return new SearchInputs(this.text, direction, this.caseSensitive, this.searchInData);
        }
        public virtual SearchInputs setCaseSensitive(bool caseSensitive) {
            SchemaException.ensure(true);
            return new SearchInputs(this.text, this.direction, caseSensitive, this.searchInData);
        }
        public virtual SearchInputs setSearchInData(bool searchInData) {
            SchemaException.ensure(true);
            return new SearchInputs(this.text, this.direction, this.caseSensitive, searchInData);
        }
        // ------------- equality methods ----------------
        public override bool Equals(object obj) {
            return ((obj is SearchInputs) && this.eq(((SearchInputs) obj)));
        }
        public virtual bool eq(SearchInputs obj) {
            if (obj == null) {
                return false;
            } else if (((object) this == (object) obj)) {
                return true;
            }
            // Fields are compared in declaration order, and && stops at the first mismatch. Text
            // and direction use their own eq, while the two flags use plain ==.
            return ((eqText(this, obj) && eqDirection(this, obj)) && eqCaseSensitive(this, obj) && eqSearchInData(this, obj));
        }
        private static bool eqText(SearchInputs o1, SearchInputs o2) {
            // Null on both sides counts as equal and null on one side as unequal. These branches
            // avoid a call on null even though create never lets text be null.
            return ((o1.getText() == null) ? (o2.getText() == null) : (((o2.getText() != null) && o1.getText().eq(o2.getText()))));
        }
        private static bool eqDirection(SearchInputs o1, SearchInputs o2) {
            return ((o1.getDirection() == null) ? (o2.getDirection() == null) : (((o2.getDirection() != null) && o1.getDirection().eq(o2.getDirection()))));
        }
        private static bool eqCaseSensitive(SearchInputs o1, SearchInputs o2) {
            return (o1.getCaseSensitive() == o2.getCaseSensitive());
        }
        private static bool eqSearchInData(SearchInputs o1, SearchInputs o2) {
            return (o1.getSearchInData() == o2.getSearchInData());
        }
        // ------------- toString() ----------------
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("text=");
            sb.append((object) getText());
            sb.append(", ");
            sb.append("direction=");
            sb.append((object) getDirection());
            sb.append(", ");
            sb.append("caseSensitive=");
            sb.append(getCaseSensitive());
            sb.append(", ");
            sb.append("searchInData=");
            sb.append(getSearchInData());
            sb.append("}");
            return sb.ToString();
        }
        // ------------- hash code generator ----------------
        private int hash;

        /// <summary>
        /// A zero in the hash field means the hash has not been computed yet. The result starts
        /// from TYPE_HASH and mixes in each field. A result of zero is replaced by TYPE_HASH, so
        /// the cache never stays at zero and the work runs once per instance.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Text and direction are read without null checks, which relies on the non-null
                // rule that create and the set methods keep.
                h ^= this.text.GetHashCode() + -605642115;
                h ^= this.direction.GetHashCode() + -198869969;
                // The two constants for each flag are bitwise complements (~-1295787511 ==
                // 1295787510), so flipping caseSensitive flips every bit of its contribution.
                h ^= !this.caseSensitive ? -1295787511 : 1295787510;
                h ^= !this.searchInData ? -1394071432 : 1394071431;
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        private const int TYPE_HASH = -7247407;

        // ------------- (shallow) object cloning ----------------
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
