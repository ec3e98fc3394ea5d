/*
 * Stores an attribute condition as an immutable pair of two strings, a name and a value, each
 * required to be non-null by create and by the setters that return changed copies. Equality
 * compares both strings by content, name first, and the hash mixes the Java string hash of each
 * into a value that is cached after the first call.
 */
using System;
using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.htmlparser.parser.css.intf.types {
    /// <summary>
    /// Immutable attribute condition of a name and a value, both non-null strings.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SpaceAttrCondition : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seeds the hash mix and is stored instead of a zero result.
        /// </summary>
        private const int TYPE_HASH = -361650460;
        
        /// <summary>
        /// Zero until GetHashCode first fills it.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Unchecked; every caller in this class tests for null before calling it.
        /// </summary>
        private SpaceAttrCondition(string name, string value) {
            this.hash = 0;
            this.name = name;
            this.value = value;
        }
        
        /// <summary>
        /// Both strings are required; empty strings pass the checks.
        /// </summary>
        public static SpaceAttrCondition create(string name, string value) {
            {
                bool TEST_0;
                if ((name != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                // A null name fails here, before the value is checked.
                SchemaException.ensure(TEST_0);
            }
            {
                bool TEST_1;
                if ((value != null)) {
                    TEST_1 = true;
                }
                else {
                    TEST_1 = false;
                }
                SchemaException.ensure(TEST_1);
            }
            // The strings are stored as given, with no trimming or case folding, so eq later
            // compares exactly what was passed in.
            return new SpaceAttrCondition(name, value);
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        public virtual string getValue() {
            return this.value;
        }
        
        /// <summary>
        /// Returns a copy with the new name; the value is kept.
        /// </summary>
        public virtual intf.types.SpaceAttrCondition setName(string name) {
            {
                bool TEST_0;
                if ((name != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // Keeps this.value, so the copy differs from this condition only in its name.
                return new SpaceAttrCondition(name, this.value);
            }
        }
        
        public virtual intf.types.SpaceAttrCondition setValue(string value) {
            {
                bool TEST_0;
                if ((value != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // The copy gets its own empty hash cache, so its hash is computed afresh from the
                // new value.
                return new SpaceAttrCondition(this.name, value);
            }
        }
        
        public override bool Equals(object obj) {
            {
                bool RETURN_0;
                // The is test gives false for null and for other types.
                if (((obj is SpaceAttrCondition) 
                            && this.eq(((SpaceAttrCondition)(obj))))) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        /// <summary>
        /// Compares the name first and the value only if the names match; string comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        public virtual bool eq(SpaceAttrCondition obj) {
            {
                bool RETURN_0;
                {
                    // A null argument gives false instead of an exception.
                    if ((obj == null)) {
                        RETURN_0 = false;
                        return RETURN_0;
                    }
                    if ((this == obj)) {
                        RETURN_0 = true;
                        return RETURN_0;
                    }
                    bool TEST_0;
                    if (!(genrap.htmlparser.parser.css.intf.types.SpaceAttrCondition.eqName(this, obj))) {
                        TEST_0 = false;
                    }
                    else {
                        if ((genrap.htmlparser.parser.css.intf.types.SpaceAttrCondition.eqValue(this, obj) == false)) {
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
        
        private static bool eqName(SpaceAttrCondition o1, SpaceAttrCondition o2) {
            string v1 = o1.getName();
            string v2 = o2.getName();
            bool TEST_1;
            // The null branches are not taken for instances built through create or the setters,
            // which both reject null.
            if ((v1 == null)) {
                if ((v2 != null)) {
                    TEST_1 = false;
                }
                else {
                    TEST_1 = true;
                }
            }
            else {
                // Empty strings are ordinary values here: two empty names are equal, while an
                // empty and a non-empty name are not.
                if (((v2 == null) 
                            || (v1.Equals(v2) == false))) {
                    TEST_1 = false;
                }
                else {
                    TEST_1 = true;
                }
            }
            return TEST_1;
        }
        
        private static bool eqValue(SpaceAttrCondition o1, SpaceAttrCondition o2) {
            string v1 = o1.getValue();
            string v2 = o2.getValue();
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
                // The value check runs only when eq has already found the names equal.
                if (((v2 == null) 
                            || (v1.Equals(v2) == false))) {
                    TEST_1 = false;
                }
                else {
                    TEST_1 = true;
                }
            }
            return TEST_1;
        }
        
        /// <summary>
        /// A condition with name title and value x prints as {name=title, value=x}, the strings
        /// appended without quotes.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("value=");
            sb.append(this.getValue());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Uses the Java string hash for both strings, each with its own offset, so swapping name
        /// and value changes the hash.
        /// </summary>
        public override int GetHashCode() {
            {
                if ((this.hash == 0)) {
                    int h = SpaceAttrCondition.TYPE_HASH;
                    // Only the contents of the strings enter the hash, so conditions that eq calls
                    // equal always get the same hash.
                    h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061));
                    h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + -1593319903));
                    // Zero is replaced so a cached zero is never confused with the
                    // not-yet-computed state.
                    this.hash = (h == 0) ? SpaceAttrCondition.TYPE_HASH : h;
                }
                return this.hash;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            {
                // The shallow copy shares both strings and the cached hash.
                return base.MemberwiseClone();
            }
        }
        
        /// <summary>
        /// Non-null for every instance made by create or the setters.
        /// </summary>
        private readonly string name;
        
        private readonly string value;
    }
}
