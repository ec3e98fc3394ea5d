/*
 * Represents a CSS selector as an immutable tagged union: a fixed variant number, chosen by the
 * factory method that built it, decides which payload sits in the single value field. The is
 * methods read that number, and the as methods check it through ensure before casting the payload
 * back out. The create methods wrap a payload that is already built, while the mk methods first
 * build the payload record from its parts and then wrap it. Repeated mk calls therefore form a
 * tree whose inner nodes are ConditionalSelector, DescendantSelector, ChildSelector and
 * SiblingSelector records. Equality compares variant and payload, and the hash is computed on
 * first use and kept in the only field that changes after construction.
 */
using System;
using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.htmlparser.parser.css.intf.types {
    /// <summary>
    /// Tagged union over six selector kinds; the variant number picks the kind and which type the
    /// value field holds: 0 any node, 1 element name, 2 conditional, 3 descendant, 4 child, 5
    /// sibling.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Selector : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed mixed into the hash when there is no payload, and used in place of a computed hash
        /// of zero.
        /// </summary>
        private const int TYPE_HASH = 1256216575;
        
        /// <summary>
        /// Lazily cached hash; zero means not yet computed, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Only the any-node variant is built without a payload, so value stays null for variant 0
        /// alone.
        /// </summary>
        private Selector(int variant) {
            // Zero marks the hash as not yet computed, and GetHashCode fills it on the first call.
            this.hash = 0;
            this.variant = variant;
            // With no payload, GetHashCode takes its null branch and mixes TYPE_HASH into the
            // variant seed instead of a payload hash.
            this.value = null;
        }
        
        /// <summary>
        /// Every variant except any-node must carry a non-null payload; ensure rejects null.
        /// </summary>
        private Selector(int variant, object value) {
            // Every new instance starts with an empty hash cache, whatever its variant.
            this.hash = 0;
            {
                bool TEST_0;
                if ((value != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                // Failing here stops construction before variant and value are assigned, so no
                // selector with a missing payload can reach the as methods or the hash.
                SchemaException.ensure(TEST_0);
            }
            // The variant number is not range-checked here; each public factory passes its own
            // fixed number from 1 to 5, and only the shared constant uses 0.
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Returns one shared instance, so every any-node selector is the same object and compares
        /// equal by reference.
        /// </summary>
        public static Selector createAnyNodeSelector() {
            // Because eq returns early on reference equality, comparing two any-node selectors
            // gives true at once without reaching the payload comparison.
            return CONST_ANYNODESELECTOR;
        }
        
        /// <summary>
        /// The element name is stored as is; an empty name passes the null check.
        /// </summary>
        public static Selector createElementSelector(string value) {
            // A null name fails in the two-argument constructor's ensure, so variant 1 always
            // carries a string.
            return new Selector(1, value);
        }
        
        /// <summary>
        /// Variant 2 stores the given ConditionalSelector object itself; a null argument fails in
        /// the constructor's check.
        /// </summary>
        public static Selector createConditionalSelector(intf.types.ConditionalSelector value) {
            return new Selector(2, value);
        }
        
        /// <summary>
        /// Variant 3; asDescendantSelector later returns this same object, not a copy.
        /// </summary>
        public static Selector createDescendantSelector(intf.types.DescendantSelector value) {
            return new Selector(3, value);
        }
        
        /// <summary>
        /// Variant 4, read back by isChildSelector and asChildSelector.
        /// </summary>
        public static Selector createChildSelector(intf.types.ChildSelector value) {
            return new Selector(4, value);
        }
        
        /// <summary>
        /// Variant 5; a SiblingSelector made through its create or setters already holds two
        /// non-null selectors.
        /// </summary>
        public static Selector createSiblingSelector(intf.types.SiblingSelector value) {
            return new Selector(5, value);
        }
        
        /// <summary>
        /// The mk methods build the inner value and wrap it in one step, applying the inner type's
        /// null checks as well.
        /// </summary>
        public static Selector mkConditionalSelector(intf.types.Condition condition, intf.types.Selector actualSelector) {
            // The inner record is created before wrapping, so any failure inside
            // ConditionalSelector.create stops the call before a Selector is built.
            return createConditionalSelector(intf.types.ConditionalSelector.create(condition, actualSelector));
        }
        
        public static Selector mkDescendantSelector(intf.types.Selector ancestorSelector, intf.types.Selector actualSelector) {
            // Either argument may itself be a compound selector, so repeated calls build a tree of
            // any depth.
            return createDescendantSelector(intf.types.DescendantSelector.create(ancestorSelector, actualSelector));
        }
        
        public static Selector mkChildSelector(intf.types.Selector parentSelector, intf.types.Selector actualSelector) {
            // Same pattern as mkDescendantSelector, with ChildSelector.create building the inner
            // pair before it is wrapped as variant 4.
            return createChildSelector(intf.types.ChildSelector.create(parentSelector, actualSelector));
        }
        
        public static Selector mkSiblingSelector(intf.types.Selector adjacentSelector, intf.types.Selector actualSelector) {
            // SiblingSelector.create rejects a null adjacentSelector or actualSelector through
            // ensure, so both must be present before the result is wrapped as variant 5.
            return createSiblingSelector(intf.types.SiblingSelector.create(adjacentSelector, actualSelector));
        }
        
        /// <summary>
        /// Each is method reads only the readonly variant number, so it cannot fail and its answer
        /// never changes over the object's life.
        /// </summary>
        public virtual bool isAnyNodeSelector() {
            {
                bool RETURN_0;
                if ((this.variant == 0)) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        /// <summary>
        /// True only for selectors built by createElementSelector, the only path that passes
        /// variant 1.
        /// </summary>
        public virtual bool isElementSelector() {
            {
                bool RETURN_0;
                if ((this.variant == 1)) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        /// <summary>
        /// Each as method first demands the matching variant and fails through ensure otherwise, so
        /// callers test with the matching is method first.
        /// </summary>
        public virtual string asElementSelector() {
            {
                bool TEST_0;
                if (this.isElementSelector()) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // For variant 1 the payload is the string given to createElementSelector, so the
                // name returned is that same string.
                return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
            }
        }
        
        /// <summary>
        /// Variant 2 comes only from createConditionalSelector and mkConditionalSelector.
        /// </summary>
        public virtual bool isConditionalSelector() {
            {
                bool RETURN_0;
                if ((this.variant == 2)) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        public virtual intf.types.ConditionalSelector asConditionalSelector() {
            {
                bool TEST_0;
                if (this.isConditionalSelector()) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // The cast holds for every instance built by the factories, since variant 2 is
                // paired only with a ConditionalSelector payload.
                return ((intf.types.ConditionalSelector)(this.value));
            }
        }
        
        public virtual bool isDescendantSelector() {
            {
                bool RETURN_0;
                if ((this.variant == 3)) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        public virtual intf.types.DescendantSelector asDescendantSelector() {
            {
                bool TEST_0;
                if (this.isDescendantSelector()) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // Returns the stored DescendantSelector reference, so repeated calls give the same
                // object.
                return ((intf.types.DescendantSelector)(this.value));
            }
        }
        
        public virtual bool isChildSelector() {
            {
                bool RETURN_0;
                if ((this.variant == 4)) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        public virtual intf.types.ChildSelector asChildSelector() {
            {
                bool TEST_0;
                if (this.isChildSelector()) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // As with the other as methods, the returned ChildSelector is the stored payload
                // itself.
                return ((intf.types.ChildSelector)(this.value));
            }
        }
        
        public virtual bool isSiblingSelector() {
            {
                bool RETURN_0;
                if ((this.variant == 5)) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        public virtual intf.types.SiblingSelector asSiblingSelector() {
            {
                bool TEST_0;
                if (this.isSiblingSelector()) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // Callers read the two parts of the result through getAdjacentSelector and
                // getActualSelector.
                return ((intf.types.SiblingSelector)(this.value));
            }
        }
        
        /// <summary>
        /// Checks that the variant is one of the six known kinds; anything else raises the error
        /// from Err.errM.
        /// </summary>
        public virtual void match() {
            {
                // The any-node kind needs no further check; every other kind falls into the chain
                // below.
                if (this.isAnyNodeSelector()) {
                }
                else {
                    {
                        // TEST_0 builds an or over the five payload kinds; each later test runs
                        // only while no earlier one has matched.
                        bool TEST_0;
                        if (this.isElementSelector()) {
                            TEST_0 = true;
                        }
                        else {
                            TEST_0 = false;
                        }
                        if (!TEST_0) {
                            if (this.isConditionalSelector()) {
                                TEST_0 = true;
                            }
                            else {
                                TEST_0 = false;
                            }
                        }
                        else {
                        }
                        if (!TEST_0) {
                            if (this.isDescendantSelector()) {
                                TEST_0 = true;
                            }
                            else {
                                TEST_0 = false;
                            }
                        }
                        else {
                        }
                        if (!TEST_0) {
                            if (this.isChildSelector()) {
                                TEST_0 = true;
                            }
                            else {
                                TEST_0 = false;
                            }
                        }
                        else {
                        }
                        if (!TEST_0) {
                            if (this.isSiblingSelector()) {
                                TEST_0 = true;
                            }
                            else {
                                TEST_0 = false;
                            }
                        }
                        else {
                        }
                        if (!TEST_0) {
                            // Reached only when variant lies outside 0 to 5, which none of the
                            // factories produce, so match acts as a check on the stored kind.
                            throw ocean.common.Err.errM(this);
                        }
                        else {
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Walks the same kinds as match but also reads the payload, so a variant whose value has
        /// the wrong type fails at the cast.
        /// </summary>
        public virtual void matchUnpack() {
            {
                // Each branch calls the matching as method only for its ensure and cast; the
                // returned payload is discarded.
                if (this.isAnyNodeSelector()) {
                }
                else {
                    {
                        if (this.isElementSelector()) {
                            this.asElementSelector();
                        }
                        else {
                            {
                                if (this.isConditionalSelector()) {
                                    this.asConditionalSelector();
                                }
                                else {
                                    {
                                        if (this.isDescendantSelector()) {
                                            this.asDescendantSelector();
                                        }
                                        else {
                                            {
                                                if (this.isChildSelector()) {
                                                    this.asChildSelector();
                                                }
                                                else {
                                                    {
                                                        if (this.isSiblingSelector()) {
                                                            this.asSiblingSelector();
                                                        }
                                                        else {
                                                            {
                                                                // As in match, a variant outside the six kinds
                                                                // throws what Err.errM builds from this selector.
                                                                throw ocean.common.Err.errM(this);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Text form is the kind name with the payload in parentheses; the any-node kind prints
        /// without parentheses.
        /// </summary>
        public override string ToString() {
            {
                if (this.isAnyNodeSelector()) {
                    // The shared any-node selector prints as anyNodeSelector, with no payload
                    // text.
                    return "anyNodeSelector";
                }
                else {
                    {
                        if (this.isElementSelector()) {
                            // An element selector built from div prints as elementSelector(div);
                            // the name is appended as is, without quotes.
                            return new java.lang.StringBuffer().append("elementSelector(")
                                    .append(this.asElementSelector())
                                    .append(")")
                                    .ToString();
                        }
                        else {
                            {
                                if (this.isConditionalSelector()) {
                                    // Nested payloads print through their own ToString, so a tree
                                    // of selectors prints as nested text.
                                    return new java.lang.StringBuffer().append("conditionalSelector(")
                                            .append(this.asConditionalSelector())
                                            .append(")")
                                            .ToString();
                                }
                                else {
                                    {
                                        if (this.isDescendantSelector()) {
                                            return new java.lang.StringBuffer().append("descendantSelector(")
                                                    .append(this.asDescendantSelector())
                                                    .append(")")
                                                    .ToString();
                                        }
                                        else {
                                            {
                                                if (this.isChildSelector()) {
                                                    // A child selector prints its ChildSelector
                                                    // payload's text inside childSelector( and ).
                                                    return new java.lang.StringBuffer().append("childSelector(")
                                                            .append(this.asChildSelector())
                                                            .append(")")
                                                            .ToString();
                                                }
                                                else {
                                                    {
                                                        if (this.isSiblingSelector()) {
                                                            return new java.lang.StringBuffer().append("siblingSelector(")
                                                                    .append(this.asSiblingSelector())
                                                                    .append(")")
                                                                    .ToString();
                                                        }
                                                        else {
                                                            {
                                                                // Reached only for a variant outside the six kinds;
                                                                // unlike match, this path throws SchemaException.err
                                                                // rather than Err.errM.
                                                                throw SchemaException.err();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Equal when the variants match and the payloads are both null or equal by Equals.
        /// </summary>
        public virtual bool eq(Selector obj) {
            {
                bool RETURN_0;
                {
                    // A null argument gives false rather than an exception.
                    if ((obj == null)) {
                        RETURN_0 = false;
                        return RETURN_0;
                    }
                    // The identity test also covers the shared any-node instance, whose payload is
                    // null.
                    if ((this == obj)) {
                        RETURN_0 = true;
                        return RETURN_0;
                    }
                    // Different variants are never equal, even when their payloads would compare
                    // equal.
                    if ((this.variant == obj.variant)) {
                        bool TEST_0;
                        // One-sided null can only arise with variant 0, whose value is null; both
                        // null counts as equal.
                        if ((this.value == null)) {
                            if ((obj.value != null)) {
                                TEST_0 = false;
                            }
                            else {
                                TEST_0 = true;
                            }
                        }
                        else {
                            // A SiblingSelector payload compares through SiblingSelector.eq, which
                            // compares both of its inner selectors with this eq, so the comparison
                            // recurses down the tree; string payloads compare by content.
                            if (((obj.value == null) 
                                        || (this.value.Equals(obj.value) == false))) {
                                TEST_0 = false;
                            }
                            else {
                                TEST_0 = true;
                            }
                        }
                        if (TEST_0) {
                            RETURN_0 = true;
                            return RETURN_0;
                        }
                    }
                    // Reached when the variants differ or the payloads do not match.
                    RETURN_0 = false;
                    return RETURN_0;
                }
            }
        }
        
        public override bool Equals(object obj) {
            {
                bool RETURN_0;
                // The is test is false for null and for any other type, so eq is never called with
                // null from here.
                if (((obj is Selector) 
                            && this.eq(((Selector)(obj))))) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        public override int GetHashCode() {
            {
                // The result depends only on readonly fields, so once computed it can be kept for
                // the life of the object.
                if ((this.hash == 0)) {
                    // Variant-only seed; for variant 2 it gives 2 * (2 - 79) + 1601 = 1447, so
                    // kinds with equal payload hashes still tend to differ.
                    int h = ((this.variant * (this.variant - 79)) + 1601);
                    // Only variant 0 has a null payload, so this branch covers each of the other
                    // five kinds.
                    if ((this.value != null)) {
                        int n = h;
                        object o = this.value;
                        // Strings use the Java string hash so the value stays the same as on the
                        // Java side; other payloads use their own hash.
                        h = (n 
                                    ^ ((o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(o))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o)));
                    }
                    else {
                        // For the any-node kind the seed is 0 * (0 - 79) + 1601 = 1601, so its
                        // hash is 1601 xor TYPE_HASH.
                        h = (h ^ Selector.TYPE_HASH);
                    }
                    // A result of zero would look uncached and be recomputed each call, so it is
                    // replaced with TYPE_HASH.
                    this.hash = (h == 0) ? Selector.TYPE_HASH : h;
                }
                return this.hash;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            {
                // base.MemberwiseClone gives a shallow copy that shares the payload and carries
                // over the cached hash, which stays correct because variant and value are copied
                // with it.
                return base.MemberwiseClone();
            }
        }
        
        /// <summary>
        /// Built once during type initialisation with variant 0 and no payload;
        /// createAnyNodeSelector hands out this instance.
        /// </summary>
        private static readonly Selector CONST_ANYNODESELECTOR = new Selector(0);
        
        /// <summary>
        /// Set once in the constructor; the is and as methods, eq and GetHashCode all branch on it.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Holds a string for variant 1 and the matching record for variants 2 to 5; it is null
        /// only for variant 0.
        /// </summary>
        private readonly object value;
    }
}
