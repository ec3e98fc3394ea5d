/*
 * Pairs a Property with an integer selector specificity in an immutable record. create and the
 * setters reject a null property and return new instances for any change. Equality requires the
 * properties to match through Property.eq and the specificities to be the same integer. The hash
 * mixes both into a value cached after its first computation.
 */
using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.htmlparser.parser.css.types {
    /// <summary>
    /// Immutable pairing of a property with the specificity of the selector it came from.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExtendedProperty : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for the hash mix, also stored when the mix comes out zero.
        /// </summary>
        private const int TYPE_HASH = -379344306;
        
        private int hash;
        
        /// <summary>
        /// Stores its arguments without checks; create and the setters test the property first.
        /// </summary>
        private ExtendedProperty(genrap.convertschema.Property property, int selectorSpecificity) {
            this.hash = 0;
            this.property = property;
            this.selectorSpecificity = selectorSpecificity;
        }
        
        /// <summary>
        /// Only the property is checked; the specificity check always passes, so any int, negative
        /// included, is accepted.
        /// </summary>
        public static ExtendedProperty create(genrap.convertschema.Property property, int selectorSpecificity) {
            {
                bool TEST_0;
                if ((property != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                // A null property fails here, so getProperty never returns null for instances from
                // create.
                SchemaException.ensure(TEST_0);
            }
            {
                bool TEST_1;
                {
                    TEST_1 = true;
                }
                SchemaException.ensure(TEST_1);
            }
            return new ExtendedProperty(property, selectorSpecificity);
        }
        
        public virtual genrap.convertschema.Property getProperty() {
            return property;
        }
        
        public virtual int getSelectorSpecificity() {
            return selectorSpecificity;
        }
        
        public virtual types.ExtendedProperty setProperty(genrap.convertschema.Property property) {
            {
                bool TEST_0;
                if ((property != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // Keeps the specificity and replaces only the property; the copy's hash cache
                // starts at zero.
                return new ExtendedProperty(property, this.selectorSpecificity);
            }
        }
        
        /// <summary>
        /// Returns a copy; the check before it never fails.
        /// </summary>
        public virtual types.ExtendedProperty setSelectorSpecificity(int selectorSpecificity) {
            {
                bool TEST_0;
                {
                    TEST_0 = true;
                }
                SchemaException.ensure(TEST_0);
                // The value is stored as given, zero and negative numbers included.
                return new ExtendedProperty(this.property, selectorSpecificity);
            }
        }
        
        public override bool Equals(object obj) {
            {
                bool RETURN_0;
                if (((obj is ExtendedProperty) 
                            && this.eq(((ExtendedProperty)(obj))))) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        /// <summary>
        /// Equal only when both the property and the specificity match.
        /// </summary>
        public virtual bool eq(ExtendedProperty obj) {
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
                    if (!(genrap.htmlparser.parser.css.types.ExtendedProperty.eqProperty(this, obj))) {
                        TEST_0 = false;
                    }
                    else {
                        // The same property at specificity 10 and at 11 gives false here, so such
                        // records are distinct keys in hashed collections.
                        if ((genrap.htmlparser.parser.css.types.ExtendedProperty.eqSelectorSpecificity(this, obj) == false)) {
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
        
        private static bool eqProperty(ExtendedProperty o1, ExtendedProperty o2) {
            genrap.convertschema.Property v1 = o1.getProperty();
            genrap.convertschema.Property v2 = o2.getProperty();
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
                // v1.eq(v2) is reached only when both properties are non-null, and Property.eq
                // decides what equal properties are.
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
        
        private static bool eqSelectorSpecificity(ExtendedProperty o1, ExtendedProperty o2) {
            int v1 = o1.getSelectorSpecificity();
            int v2 = o2.getSelectorSpecificity();
            return (v1 == v2);
        }
        
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("property=");
            sb.append(this.getProperty());
            sb.append(", ");
            sb.append("selectorSpecificity=");
            // The specificity is appended as a decimal number, so a specificity of 12 prints as
            // selectorSpecificity=12 after the property's own text.
            sb.append(this.getSelectorSpecificity());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Cached hash mixing the property hash and the raw specificity, each with its own offset;
        /// integer overflow wraps.
        /// </summary>
        public override int GetHashCode() {
            {
                if ((this.hash == 0)) {
                    int h = ExtendedProperty.TYPE_HASH;
                    h = (h ^ (this.property.GetHashCode() + 1802441509));
                    // The specificity enters the mix directly rather than through a hash; for
                    // specificity 0 the term is just the offset -387906163.
                    h = (h ^ (this.selectorSpecificity + -387906163));
                    // Zero is swapped for TYPE_HASH so the cache is not recomputed on every call.
                    this.hash = (h == 0) ? ExtendedProperty.TYPE_HASH : h;
                }
                return this.hash;
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            {
                // The shallow copy shares the property and carries over the cached hash.
                return base.MemberwiseClone();
            }
        }
        
        private readonly genrap.convertschema.Property property;
        
        /// <summary>
        /// Not range-checked anywhere in this class.
        /// </summary>
        private readonly int selectorSpecificity;
    }
}
