/*
 * Bundles the parts of one style rule, a Selectors list, a StyleDeclaration and a MediaList, into
 * an immutable record that create and the setters keep free of null. Each setter returns a new
 * rule and leaves the one it was called on unchanged. eq compares the three parts in order through
 * each part's own eq; Selectors.eq does this by comparing the underlying arrays. GetHashCode mixes
 * the three part hashes once and caches the result in the only mutable field.
 */
using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.htmlparser.parser.css.intf.types {
    /// <summary>
    /// Immutable rule tying a selector list to one declaration and the media list it applies under.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StyleRule : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed of the hash mix, and the value stored instead of a zero result.
        /// </summary>
        private const int TYPE_HASH = -485750739;
        
        /// <summary>
        /// Cache for GetHashCode, zero until it is first computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Unchecked, so only create and the setters call it, each having tested its arguments.
        /// </summary>
        private StyleRule(intf.types.Selectors selectors, genrap.convertschema.StyleDeclaration declaration, intf.types.MediaList mediaList) {
            this.hash = 0;
            this.selectors = selectors;
            this.declaration = declaration;
            this.mediaList = mediaList;
        }
        
        /// <summary>
        /// All three parts are required; an empty selector list or empty media list still passes
        /// the checks.
        /// </summary>
        public static intf.types.StyleRule create(intf.types.Selectors selectors, genrap.convertschema.StyleDeclaration declaration, intf.types.MediaList mediaList) {
            {
                bool TEST_0;
                if ((selectors != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                // The checks run in field order, so when several arguments are null the first
                // failure is for selectors.
                SchemaException.ensure(TEST_0);
            }
            {
                bool TEST_1;
                if ((declaration != null)) {
                    TEST_1 = true;
                }
                else {
                    TEST_1 = false;
                }
                // The declaration check runs only if selectors passed.
                SchemaException.ensure(TEST_1);
            }
            {
                bool TEST_2;
                if ((mediaList != null)) {
                    TEST_2 = true;
                }
                else {
                    TEST_2 = false;
                }
                SchemaException.ensure(TEST_2);
            }
            return new StyleRule(selectors, declaration, mediaList);
        }
        
        public virtual intf.types.Selectors getSelectors() {
            return selectors;
        }
        
        public virtual genrap.convertschema.StyleDeclaration getDeclaration() {
            return declaration;
        }
        
        public virtual intf.types.MediaList getMediaList() {
            return mediaList;
        }
        
        /// <summary>
        /// Each setter returns a new rule with the other two fields copied over.
        /// </summary>
        public virtual intf.types.StyleRule setSelectors(intf.types.Selectors selectors) {
            {
                bool TEST_0;
                if ((selectors != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // The new rule starts with a fresh hash cache, so its hash reflects the new
                // selectors.
                return new StyleRule(selectors, this.declaration, this.mediaList);
            }
        }
        
        public virtual intf.types.StyleRule setDeclaration(genrap.convertschema.StyleDeclaration declaration) {
            {
                bool TEST_0;
                if ((declaration != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // Selectors and media list are carried over by reference from this rule.
                return new StyleRule(this.selectors, declaration, this.mediaList);
            }
        }
        
        public virtual intf.types.StyleRule setMediaList(intf.types.MediaList mediaList) {
            {
                bool TEST_0;
                if ((mediaList != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                return new StyleRule(this.selectors, this.declaration, mediaList);
            }
        }
        
        public override bool Equals(object obj) {
            {
                bool RETURN_0;
                // Null or another type gives false without calling eq.
                if (((obj is StyleRule) 
                            && this.eq(((StyleRule)(obj))))) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        /// <summary>
        /// Compares selectors, then declaration, then media list, stopping at the first difference.
        /// </summary>
        public virtual bool eq(StyleRule obj) {
            {
                bool RETURN_0;
                {
                    // A null argument gives false rather than throwing.
                    if ((obj == null)) {
                        RETURN_0 = false;
                        return RETURN_0;
                    }
                    if ((this == obj)) {
                        RETURN_0 = true;
                        return RETURN_0;
                    }
                    bool TEST_0;
                    // eqSelectors compares the lists with Selectors.eq, which delegates to the
                    // underlying arrays' Equals.
                    if (!(genrap.htmlparser.parser.css.intf.types.StyleRule.eqSelectors(this, obj))) {
                        TEST_0 = false;
                    }
                    else {
                        // The declaration is compared only once the selectors match;
                        // StyleDeclaration.eq decides which declarations count as equal.
                        if (!(genrap.htmlparser.parser.css.intf.types.StyleRule.eqDeclaration(this, obj))) {
                            TEST_0 = false;
                        }
                        else {
                            // The media list is the last part checked, so it is compared only when
                            // the other two already match.
                            if ((genrap.htmlparser.parser.css.intf.types.StyleRule.eqMediaList(this, obj) == false)) {
                                TEST_0 = false;
                            }
                            else {
                                TEST_0 = true;
                            }
                        }
                    }
                    RETURN_0 = TEST_0;
                    return RETURN_0;
                }
            }
        }
        
        private static bool eqSelectors(StyleRule o1, StyleRule o2) {
            intf.types.Selectors v1 = o1.getSelectors();
            intf.types.Selectors v2 = o2.getSelectors();
            bool TEST_1;
            // As in the other two helpers, the null branches are not reached for rules built by
            // create or the setters.
            if ((v1 == null)) {
                if ((v2 != null)) {
                    TEST_1 = false;
                }
                else {
                    TEST_1 = true;
                }
            }
            else {
                // v1.eq(v2) is called only once v2 is known to be non-null, because Selectors.eq
                // reads obj.arr and would throw on null.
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
        
        private static bool eqDeclaration(StyleRule o1, StyleRule o2) {
            genrap.convertschema.StyleDeclaration v1 = o1.getDeclaration();
            genrap.convertschema.StyleDeclaration v2 = o2.getDeclaration();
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
        
        private static bool eqMediaList(StyleRule o1, StyleRule o2) {
            intf.types.MediaList v1 = o1.getMediaList();
            intf.types.MediaList v2 = o2.getMediaList();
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
        /// Debug text of all three fields in braces, using each field's own text form.
        /// </summary>
        public override string ToString() {
            // For a rule with an empty selector list the text starts with {selectors=[], since
            // Selectors prints an empty list as [].
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("selectors=");
            sb.append(this.getSelectors());
            sb.append(", ");
            sb.append("declaration=");
            sb.append(this.getDeclaration());
            sb.append(", ");
            sb.append("mediaList=");
            sb.append(this.getMediaList());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Cached mix of the three field hashes, each with its own offset; safe to compute because
        /// create forbids null fields.
        /// </summary>
        public override int GetHashCode() {
            {
                if ((this.hash == 0)) {
                    int h = StyleRule.TYPE_HASH;
                    // Each part is hashed only here, so after the first call later calls do not
                    // walk the selector list again.
                    h = (h ^ (this.selectors.GetHashCode() + -952238812));
                    h = (h ^ (this.declaration.GetHashCode() + 1762819626));
                    h = (h ^ (this.mediaList.GetHashCode() + -1391036590));
                    // Zero would read as uncached, so TYPE_HASH is stored in its place.
                    this.hash = (h == 0) ? StyleRule.TYPE_HASH : h;
                }
                return this.hash;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            {
                // The shallow copy shares all three parts and the cached hash.
                return base.MemberwiseClone();
            }
        }
        
        /// <summary>
        /// Non-null for all instances, since create and every setter check their argument.
        /// </summary>
        private readonly intf.types.Selectors selectors;
        
        private readonly genrap.convertschema.StyleDeclaration declaration;
        
        private readonly intf.types.MediaList mediaList;
    }
}
