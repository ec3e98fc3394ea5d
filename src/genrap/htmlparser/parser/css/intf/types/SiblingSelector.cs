/*
 * Holds the two selectors of a sibling selector as an immutable pair whose create method and
 * setters reject null, so both fields stay non-null for every instance they build. A Selector of
 * variant 5 carries one of these as its payload, and Selector.eq reaches eq here through Equals.
 * This eq in turn compares each part with Selector.eq, so equality recurses through the nested
 * selectors. The hash is derived from both parts on first request and cached in the only field
 * that is not readonly.
 */
using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.htmlparser.parser.css.intf.types {
    /// <summary>
    /// Immutable pair of selectors; adjacentSelector is matched against the element just before the
    /// one actualSelector matches.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SiblingSelector : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Starting value of the hash mix, also stored in place of a zero result.
        /// </summary>
        private const int TYPE_HASH = 1325028513;
        
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Performs no checks of its own; only create and the setters call it, and they test for
        /// null first.
        /// </summary>
        private SiblingSelector(intf.types.Selector adjacentSelector, intf.types.Selector actualSelector) {
            this.hash = 0;
            this.adjacentSelector = adjacentSelector;
            this.actualSelector = actualSelector;
        }
        
        /// <summary>
        /// Both parts are required; null in either fails through ensure.
        /// </summary>
        public static SiblingSelector create(intf.types.Selector adjacentSelector, intf.types.Selector actualSelector) {
            {
                bool TEST_0;
                if ((adjacentSelector != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                // This ensure runs first, so a call with both arguments null fails on the adjacent
                // part before actualSelector is looked at.
                SchemaException.ensure(TEST_0);
            }
            {
                bool TEST_1;
                if ((actualSelector != null)) {
                    TEST_1 = true;
                }
                else {
                    TEST_1 = false;
                }
                SchemaException.ensure(TEST_1);
            }
            return new SiblingSelector(adjacentSelector, actualSelector);
        }
        
        public virtual intf.types.Selector getAdjacentSelector() {
            // Returns the stored selector itself, which is non-null for instances from create or
            // the setters.
            return adjacentSelector;
        }
        
        public virtual intf.types.Selector getActualSelector() {
            return actualSelector;
        }
        
        /// <summary>
        /// Setters return a new instance carrying the other field over; this instance is never
        /// changed.
        /// </summary>
        public virtual intf.types.SiblingSelector setAdjacentSelector(intf.types.Selector adjacentSelector) {
            {
                bool TEST_0;
                if ((adjacentSelector != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // The new instance starts with an empty hash cache, so its hash is recomputed from
                // the new pair.
                return new SiblingSelector(adjacentSelector, this.actualSelector);
            }
        }
        
        public virtual intf.types.SiblingSelector setActualSelector(intf.types.Selector actualSelector) {
            {
                bool TEST_0;
                if ((actualSelector != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // Keeps this.adjacentSelector and replaces only the actual part.
                return new SiblingSelector(this.adjacentSelector, actualSelector);
            }
        }
        
        public override bool Equals(object obj) {
            {
                bool RETURN_0;
                // Null and objects of other types give false before eq is called.
                if (((obj is SiblingSelector) 
                            && this.eq(((SiblingSelector)(obj))))) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        /// <summary>
        /// Field-wise equality; the adjacent part is compared first and the actual part only if
        /// that matched.
        /// </summary>
        public virtual bool eq(SiblingSelector obj) {
            {
                bool RETURN_0;
                {
                    // A null argument compares unequal rather than throwing.
                    if ((obj == null)) {
                        RETURN_0 = false;
                        return RETURN_0;
                    }
                    if ((this == obj)) {
                        RETURN_0 = true;
                        return RETURN_0;
                    }
                    bool TEST_0;
                    if (!(genrap.htmlparser.parser.css.intf.types.SiblingSelector.eqAdjacentSelector(this, obj))) {
                        TEST_0 = false;
                    }
                    else {
                        if ((genrap.htmlparser.parser.css.intf.types.SiblingSelector.eqActualSelector(this, obj) == false)) {
                            TEST_0 = false;
                        }
                        else {
                            TEST_0 = true;
                        }
                    }
                    RETURN_0 = TEST_0;
                    return RETURN_0;
                }
            }
        }
        
        /// <summary>
        /// The null branches cannot be taken for instances built through create or the setters,
        /// which reject null.
        /// </summary>
        private static bool eqAdjacentSelector(SiblingSelector o1, SiblingSelector o2) {
            intf.types.Selector v1 = o1.getAdjacentSelector();
            intf.types.Selector v2 = o2.getAdjacentSelector();
            bool TEST_1;
            if ((v1 == null)) {
                if ((v2 != null)) {
                    TEST_1 = false;
                }
                else {
                    TEST_1 = true;
                }
            }
            else {
                // Parts compare with Selector.eq, which checks variant and payload, so two
                // separately built but identical trees are equal.
                if (((v2 == null) 
                            || (v1.eq(v2) == false))) {
                    TEST_1 = false;
                }
                else {
                    TEST_1 = true;
                }
            }
            return TEST_1;
        }
        
        private static bool eqActualSelector(SiblingSelector o1, SiblingSelector o2) {
            intf.types.Selector v1 = o1.getActualSelector();
            intf.types.Selector v2 = o2.getActualSelector();
            bool TEST_1;
            if ((v1 == null)) {
                if ((v2 != null)) {
                    TEST_1 = false;
                }
                else {
                    TEST_1 = true;
                }
            }
            else {
                if (((v2 == null) 
                            || (v1.eq(v2) == false))) {
                    TEST_1 = false;
                }
                else {
                    TEST_1 = true;
                }
            }
            return TEST_1;
        }
        
        /// <summary>
        /// A pair of element selectors a and b prints as {adjacentSelector=elementSelector(a),
        /// actualSelector=elementSelector(b)}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("adjacentSelector=");
            sb.append(this.getAdjacentSelector());
            sb.append(", ");
            sb.append("actualSelector=");
            sb.append(this.getActualSelector());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Hash is built once and cached; each field hash gets its own offset so swapping the two
        /// selectors changes the result.
        /// </summary>
        public override int GetHashCode() {
            {
                if ((this.hash == 0)) {
                    int h = SiblingSelector.TYPE_HASH;
                    // Both fields are used without a null test, relying on create and the setters
                    // having rejected null.
                    h = (h ^ (this.adjacentSelector.GetHashCode() + -1764547439));
                    h = (h ^ (this.actualSelector.GetHashCode() + 1583647965));
                    // A zero result is swapped for TYPE_HASH so the cache check at the start stays
                    // correct.
                    this.hash = (h == 0) ? SiblingSelector.TYPE_HASH : h;
                }
                return this.hash;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            {
                // The shallow copy shares both selectors and carries over the cached hash.
                return base.MemberwiseClone();
            }
        }
        
        /// <summary>
        /// Never reassigned after construction; eqAdjacentSelector, ToString and GetHashCode read
        /// it.
        /// </summary>
        private readonly intf.types.Selector adjacentSelector;
        
        private readonly intf.types.Selector actualSelector;
    }
}
