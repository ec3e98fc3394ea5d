using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
using System;
using System.Text;

namespace genrap.fileformatold.types.document
{
    /// <summary>
    /// Type EnumFormat describes schema of field "Format" of element "Enum" in Ocean file format
    /// </summary>
    public class EnumFormat : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(EnumFormat));
        /**
         * Name of this schema type
         */
        public const string TYPE_NAME = "EnumFormat";
        /// <summary>
        /// Hash seed for this type; it also replaces a computed hash of zero, because zero in the
        /// cache field means "not yet computed".
        /// </summary>
        private const int TYPE_HASH = 183029880;
        /// <summary>
        /// Lazily cached hash; zero marks "not computed". Caching is valid only because both fields
        /// are readonly and set once in the constructor.
        /// </summary>
        private int hash = 0;

        private readonly EnumValues values;
        private readonly EnumDefault defaultValue;

        private EnumFormat(EnumValues values, EnumDefault defaultValue)
        {
            this.values = values;
            this.defaultValue = defaultValue;
        }

        /// <summary>
        /// Creates EnumFormat instance
        /// </summary>
        /// <param name="values">non-null;
        /// defines available values of field "Enum" described by this format</param>
        /// <param name="defaultValue">non-null;
        /// defines what is default value of field "Enum" described by this format
        /// </param>
        public static EnumFormat create(EnumValues values, EnumDefault defaultValue)
        {
            // Both fields are mandatory; null is rejected here and again in each setter, which
            // equality and hashing rely on.
            SchemaException.ensure(values != null);
            SchemaException.ensure(defaultValue != null);
            return new EnumFormat(values, defaultValue);
        }

        /// <summary>
        /// Gets value of property "values".
        /// defines available values of field "Enum" described by this format
        /// </summary>
        public virtual EnumValues getValues()
        {
            return values;
        }

        /// <summary>
        /// Gets value of property "defaultValue".
        /// defines what is default value of field "Enum" described by this format
        /// </summary>
        public virtual EnumDefault getDefaultValue()
        {
            return defaultValue;
        }

        /// <summary>
        /// Creates new EnumFormat instance with value set to "values" property
        /// </summary>
        public virtual EnumFormat setValues(EnumValues values)
        {
            SchemaException.ensure(values != null);
            // Instances are immutable: a setter returns a new object and leaves this one
            // unchanged.
            return new EnumFormat(values, defaultValue);
        }

        /// <summary>
        /// Creates new EnumFormat instance with value set to "defaultValue" property
        /// </summary>
        public virtual EnumFormat setDefaultValue(EnumDefault defaultValue)
        {
            SchemaException.ensure(defaultValue != null);
            return new EnumFormat(values, defaultValue);
        }

        public override bool Equals(Object obj) {
            return obj is EnumFormat && eq((EnumFormat)obj);
        }

        public virtual bool eq(EnumFormat obj)
        {
            if (obj == null)
                return false;
            else
            {
                if (this == obj)
                    return true;

                // Fields compare by value through eq, not by reference.
                return eqValues(this, obj) && eqDefaultValue(this, obj);
            }
        }

        private static bool eqValues(EnumFormat o1, EnumFormat o2)
        {
            EnumValues v1 = o1.getValues();
            EnumValues v2 = o2.getValues();
            // create() and the setters reject null, so both sides are non-null for built
            // instances; the null branches only keep the comparison total.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }
        private static bool eqDefaultValue(EnumFormat o1, EnumFormat o2)
        {
            EnumDefault v1 = o1.getDefaultValue();
            EnumDefault v2 = o2.getDefaultValue();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /*override string ToString*/
        public override String ToString() {
                StringBuilder sb = new StringBuilder();
                sb.Append("{");
                sb.Append("values=");
                sb.Append(getValues());
                sb.Append(", ");
                sb.Append("defaultValue=");
                sb.Append(getDefaultValue());
                sb.Append("}");
                return sb.ToString();
        }/*override string ToString*/

        /*override int GetHashCode*/
        public override int GetHashCode() {
                if (hash == 0) {
                hash = TYPE_HASH;
                // Each field's hash is offset by its own constant before mixing, so swapping
                // equal-hashing values between fields changes the result.
                hash ^= values.GetHashCode() + 2146690674;
                hash ^= defaultValue.GetHashCode() + 907843840;
                // A mix that lands on zero would be recomputed on every call, so it is mapped to
                // TYPE_HASH and stays cached.
                hash = hash == 0 ? TYPE_HASH : hash;
                }
                return hash;
            }/*override int GetHashCode*/

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }
        private class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            EnumFormat that;
            public SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return that.getValues().traverser();
                    
                    case 1:
                        return that.getDefaultValue().traverser();
                    
                    // Only indexes 0 and 1 exist; any other index is a schema error.
                    default: throw SchemaException.err();
                }
            }
            public bool isDefault(int fieldIndex)
            {
                // Neither field has a default, so every field is reported as explicitly present.
                return false;
            }
            public FieldTraverser (EnumFormat that)  {
                this.that = that;
            }
        }

        /// <summary>
        /// Creates object for constructing EnumFormat objects
        /// </summary>
        static public Constr constructor()
        {
            return new Constr();
        }
            
        /// <summary>
        /// An object of this class constructs objects of type EnumFormat
        /// </summary>
        public class Constr
        {
            private int next = 0;
            private bool isDone = false;
            private EnumValues.Constr valuesConstrOrNull = null;
            private EnumDefault.Constr defaultValueConstrOrNull = null;
            private EnumValues valuesVal = null;
            private EnumDefault defaultValueVal = null;
            public Constr()
            {
            }

            /// <summary>
            /// Returns untyped constructor for this object
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }
            private class FieldConstr : schema.runtime.accessors.constructors.StructConstr
            {
                EnumFormat.Constr that;
                private void disposePrevious()
                {
                    // next already points past the field handed out last, so next - 1 is the field
                    // whose sub-constructor must be collected; -1 means none has been started.
                    switch (that.next - 1)
                    {
                        case -1:
                        break;

                        case 0:
                        SchemaException.ensure(that.valuesConstrOrNull != null);
                        // The finished sub-value is kept and its constructor dropped, so the
                        // ensure above fails if the same field is collected twice.
                        that.valuesVal = that.valuesConstrOrNull.dispose();
                        that.valuesConstrOrNull = null;
                        break;

                        case 1:
                        SchemaException.ensure(that.defaultValueConstrOrNull != null);
                        that.defaultValueVal = that.defaultValueConstrOrNull.dispose();
                        that.defaultValueConstrOrNull = null;
                        break;

                        default: throw SchemaException.err();
                    }
                }
                public UntypedConstr nextFieldConstr()
                {
                    // The previous field must be collected before next advances, otherwise its
                    // value would be lost when the next sub-constructor is created.
                    disposePrevious();
                    // Fields are served strictly in declaration order: 0 is values, 1 is
                    // defaultValue; asking for a third field throws.
                    switch (that.next++)
                    {
                        case 0:
                        that.valuesConstrOrNull = EnumValues.constructor();
                        return that.valuesConstrOrNull.asUntyped();
                        case 1:
                        that.defaultValueConstrOrNull = EnumDefault.constructor();
                        return that.defaultValueConstrOrNull.asUntyped();
                        default: throw SchemaException.err();
                    }
                }
                public void skipNextOptField()
                {
                    disposePrevious();
                    // EnumFormat has no optional fields, so every index reaches the default branch
                    // and throws, after still collecting the previous field.
                    switch (that.next++)
                    {
                        
                        default: throw SchemaException.err();
                    }
                }
                public void skipNextDefField() {
                    
                    // No field of EnumFormat has a schema default, so skipping one is always an
                    // error.
                    throw SchemaException.err();

                }
                public void done()
                {
                    SchemaException.ensure(!that.isDone);
                    // Both fields must have been requested before completion; with next == 2,
                    // disposePrevious below collects defaultValue.
                    SchemaException.ensure(that.next == 2);
                    disposePrevious();
                    // Marks completion so a second done() fails the ensure above and dispose() may
                    // proceed.
                    that.isDone = true;
                }
                public FieldConstr (EnumFormat.Constr that)  {
                    this.that = that;
                }}/*Constructor class*/

            /// <summary>
            /// Constructs an object of type "EnumFormat"
            /// </summary>
            /// <returns>An object built of "fields" and "defaults".
            /// See developer guide for schema runtime
            /// for definition of default values</returns>
            /// <exception cref="SchemaException">If not all fields of this object has been provided</exception>
            public virtual EnumFormat dispose()
            {
                SchemaException.ensure(isDone);
                // create() re-checks both values for null, so a field whose sub-constructor
                // returned null is rejected here.
                return EnumFormat.create(valuesVal, defaultValueVal);
            }
        }
    }


    /// <summary>
    /// Type EnumDefault describes schema of field "Default" of element "Enum" in Ocean file format
    /// </summary>
    public class EnumDefault : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(EnumDefault));
        /**
         * Name of this schema type
         */
        public const string TYPE_NAME = "EnumDefault";
        private const int TYPE_HASH = -693760544;
        private const int NONE = 0;
        private const int VALUE = 1;
        private int hash = 0;

        /// <summary>
        /// Shared single instance for "None"; createNone always returns it, so two None values are
        /// also reference-equal.
        /// </summary>
        private static readonly EnumDefault CONST_NONE = new EnumDefault(NONE);

        private readonly int variant;
        private readonly Object value;

        /// <summary>
        /// Used only for the value-less "None" variant; value stays null.
        /// </summary>
        private EnumDefault(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        private EnumDefault(int variant, Object value)
        {
            // The "Value" variant must carry a non-null payload, so createValue(null) throws
            // SchemaException.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Creates EnumDefault variant "None".
        /// </summary>
        public static EnumDefault createNone()
        {
            return CONST_NONE;
        }

        /// <summary>
        /// Creates EnumDefault variant "Value".
        /// </summary>
        /// <param name="value">non-null; default value of the field Enum</param>
        public static EnumDefault createValue(String value)
        {
            return new EnumDefault(VALUE, value);
        }


        /// <summary>
        /// Determines if value of this object is "None"
        /// </summary>
        public virtual bool isNone()
        {
            return variant == NONE;
        }

        /// <summary>
        /// Determines if value of this object is "Value"
        /// </summary>
        public virtual bool isValue()
        {
            return variant == VALUE;
        }

        /// <summary>
        /// Returns field "value" of this object which is non-null.
        /// Checks if this object is "value".
        /// </summary>
        /// <exception cref="SchemaException">When this object is not "value"</exception>
        public virtual String asValue()
        {
            SchemaException.ensure(isValue());
            // The ensure above guarantees a Value variant, whose payload is always a non-null
            // String set by createValue.
            return (String)value;
        }

        /*method match*/
        public virtual void match() {
                if (isNone()) {
                } else if (isValue()) {
                } else {
                    // Unreachable for instances built through this class, since variant is only
                    // ever NONE or VALUE.
                    throw Err.errM(this);
                }
            }/*method match*/

        /*method match*/
        public virtual void matchUnpack() {
                if (isNone()) {
                } else if (isValue()) {
                    String v1 = asValue();
                } else {
                    throw Err.errM(this);
                }
            }/*method match*/

        /*override string ToString*/
        public override String ToString() {
    if(isNone()) {
        return "none";
    } else if(isValue()) {
        return (new StringBuilder()).Append("value(").Append(asValue()).Append(")").ToString();
    } else {
        throw SchemaException.err();
    }
}/*override string ToString*/

        public virtual bool eq(EnumDefault obj)
        {
            if (obj == null)
                return false;
            else
            {
                if (this == obj)
                    return true;

                // Equal only when the variant tag and the payload both match; a None never equals
                // a Value.
                return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
            }
        }

        public override bool Equals(Object obj) {
            return obj is EnumDefault && eq((EnumDefault)obj);
        }

        /*override int GetHashCode*/
        public override int GetHashCode() {
                if (hash == 0) {
                // Seeds the hash from the variant tag. Example: NONE (0) gives 0 * (0 - 79) + 1601
                // = 1601; VALUE (1) gives 1 * (1 - 79) + 1601 = 1523.
                hash = variant * (variant-79) + 1601;
                if (value != null) {
                    hash ^= value is String ? ((String)value).GetHashCode() : value.GetHashCode();
                } else {
                    // None carries no payload, so the type hash is mixed in instead.
                    hash ^= TYPE_HASH;
                }
                // Zero would mean "not computed" in the cache field, so it is replaced with
                // TYPE_HASH.
                hash = hash == 0 ? TYPE_HASH : hash;
                }
                return hash;
            }/*override int GetHashCode*/

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        private class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
        {
            EnumDefault that;
            public SchemaTraverser tryGetValue()
            {
                if (that.isNone())
                {
                    // None has no payload, so the traverser reports no value.
                    return null;
                }
                else if (that.isValue())
                {
                    return new SchemaTraverser(SimpleVal.createString(that.asValue()));
                }
                else
                {
                    throw SchemaException.err();
                }
            }
            public String getVariantName()
            {
                if (that.isNone())
                {
                    return "none";
                }
                else if (that.isValue())
                {
                    return "value";
                }
                else
                {
                    throw SchemaException.err();
                }
            }
            public VariantTraverserImpl (EnumDefault that)  {
                this.that = that;
            }
        }

        /// <summary>
        /// Creates object for constructing EnumDefault objects
        /// </summary>
        static public Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// An object of this class constructs objects of type EnumDefault
        /// </summary>
        public class Constr
        {
            private SimpleConstr valueConstr = null;
            private int chosen = -1;
            private EnumDefault resultOrNull = null;
            public Constr()
            {
            }

            /// <summary>
            /// Returns untyped constructor for this object.
            /// It will accept constructed variant
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantConstrImpl(this));
            }
            private class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
            {
                EnumDefault.Constr that;
                public UntypedConstr typedVariantConstr(String variantName)
                {
                    // A variant can be chosen only once per constructor; a second choice fails.
                    SchemaException.ensure(that.chosen == -1);
                    // Only "value" carries a payload, so only it can take a typed constructor;
                    // "none" here throws.
                    switch (variantName)
                    {
                        case "value":
                        {
                            that.chosen = VALUE;
                            that.valueConstr = SimpleConstr.create();
                            return new UntypedConstr(that.valueConstr);
                        }
                        default: throw SchemaException.err();
                    }
                }
                public void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(that.chosen == -1);
                    // Only "none" is payload-free; "value" through this path throws because its
                    // string would never be supplied.
                    switch (variantName)
                    {
                        case "none":
                        that.chosen = NONE;
                        break;

                        default: throw SchemaException.err();
                    }
                }
                public void done()
                {
                    // done() may run only once; a second call fails because a result is already
                    // stored.
                    SchemaException.ensure(that.resultOrNull == null);
                    switch (that.chosen)
                    {
                        case NONE:
                        that.resultOrNull = createNone();
                        break;
                        case VALUE:
                        // The payload string is taken from the sub-constructor only at completion;
                        // createValue rejects it if null.
                        that.resultOrNull = createValue(that.valueConstr.dispose().asString());
                        break;
                        default:
                        // Reached when done() is called before any variant was chosen (chosen is
                        // still -1).
                        throw SchemaException.err();
                    }
                }
                public VariantConstrImpl (EnumDefault.Constr that)  {
                    this.that = that;
                }}/*Constructor class*/

            /// <summary>
            /// Constructs an object of type "EnumDefault"
            /// </summary>
            /// <returns>An object built on successive calls to typed or untyped constructor
            /// methods.</returns>
            /// <exception cref="SchemaException">If no variant has been chosen</exception>
            public virtual EnumDefault dispose()
            {
                // Fails unless done() has completed, which requires that a variant was chosen.
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }
        }
    }
}
