/*
 * Models an immutable type with exactly twelve variants, indexed 0 to 11, none of which carries a
 * value. Each variant exists as one shared instance returned by its create method. The is-methods,
 * ToString, equality and hashing all read only that integer index. The nested Constr rebuilds a
 * value for the schema runtime from a variant name, and DataTypeTraverser reports an instance's
 * variant name. Both of these use the same twelve names as ToString, so a name read through the
 * traverser and passed back to the constructor yields the same shared instance. Changing a name or
 * an index means changing every one of these lists together.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.types;
using ocean.common;
using java.util;


namespace genrap.fileformatold.types.datatypes
{
    /// <summary>
    /// represents data types for a type DataType
    /// </summary>
    public class DataType : ImmObject
    {
        public static readonly Schema SCHEMA = XmlSchemaLoader.loadFromClass(typeof(DataType));

        /// <summary>
        /// name of schema type represented by this class
        /// </summary>
        public const String TYPE_NAME = "DataType";

        /// <summary>
        /// XORed into every hash produced by GetHashCode.
        /// </summary>
        private const int TYPE_HASH = 1853714980;

        /// <summary>
        /// These are the only instances the code creates, one per index, built when the type is
        /// initialized. As a result, values from the create methods can also be compared by
        /// reference.
        /// </summary>
        private static readonly DataType CONST_INTEGER = new DataType(0);
        private static readonly DataType CONST_BOOLEAN = new DataType(1);
        private static readonly DataType CONST_DECIMAL = new DataType(2);
        private static readonly DataType CONST_STRING = new DataType(3);
        private static readonly DataType CONST_DATETIME = new DataType(4);
        private static readonly DataType CONST_ERROR = new DataType(5);
        private static readonly DataType CONST_INTEGERLIST = new DataType(6);
        private static readonly DataType CONST_BOOLEANLIST = new DataType(7);
        private static readonly DataType CONST_DECIMALLIST = new DataType(8);
        private static readonly DataType CONST_STRINGLIST = new DataType(9);
        private static readonly DataType CONST_DATETIMELIST = new DataType(10);
        private static readonly DataType CONST_ERRORLIST = new DataType(11);
        /// <summary>
        /// Variant index, whose numbering must agree with the CONST_ fields, the is-methods and the
        /// chosen codes in DataTypeConstr.
        /// </summary>
        private readonly int variant;

        private DataType(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared instance instead of allocating, so repeated calls give the same
        /// object.
        /// </summary>
        public static DataType createInteger()
        {
            return CONST_INTEGER;
        }

        public static DataType createBoolean()
        {
            return CONST_BOOLEAN;
        }

        public static DataType createDecimal()
        {
            return CONST_DECIMAL;
        }

        public static DataType createString()
        {
            return CONST_STRING;
        }

        public static DataType createDatetime()
        {
            return CONST_DATETIME;
        }

        public static DataType createError()
        {
            return CONST_ERROR;
        }

        public static DataType createIntegerList()
        {
            return CONST_INTEGERLIST;
        }

        public static DataType createBooleanList()
        {
            return CONST_BOOLEANLIST;
        }

        public static DataType createDecimalList()
        {
            return CONST_DECIMALLIST;
        }

        public static DataType createStringList()
        {
            return CONST_STRINGLIST;
        }

        public static DataType createDatetimeList()
        {
            return CONST_DATETIMELIST;
        }

        public static DataType createErrorList()
        {
            return CONST_ERRORLIST;
        }

        /// <summary>
        /// Only checks that the index is one of the twelve known variants and does nothing else.
        /// The final branch throws Err.errM, which none of the shared instances can reach.
        /// </summary>
        public virtual void match()
        {
            if (isInteger()) {}
            else if (isBoolean()) {}
            else if (isDecimal()) {}
            else if (isString()) {}
            else if (isDatetime()) {}
            else if (isError()) {}
            else if (isIntegerList()) {}
            else if (isBooleanList()) {}
            else if (isDecimalList()) {}
            else if (isStringList()) {}
            else if (isDatetimeList()) {}
            else if (isErrorList()) {}
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Returns true if this instance is of variant integer
        /// </summary>
        public virtual Boolean isInteger()
        {
            // Each is-method tests a single index against this numbering.
            return this.variant == 0;
        }

        /// <summary>
        /// Returns true if this instance is of variant boolean
        /// </summary>
        public virtual Boolean isBoolean()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Returns true if this instance is of variant decimal
        /// </summary>
        public virtual Boolean isDecimal()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// Returns true if this instance is of variant string
        /// </summary>
        public virtual Boolean isString()
        {
            return this.variant == 3;
        }

        /// <summary>
        /// Returns true if this instance is of variant datetime
        /// </summary>
        public virtual Boolean isDatetime()
        {
            return this.variant == 4;
        }

        /// <summary>
        /// Returns true if this instance is of variant error
        /// </summary>
        public virtual Boolean isError()
        {
            return this.variant == 5;
        }

        /// <summary>
        /// Returns true if this instance is of variant integerList
        /// </summary>
        public virtual Boolean isIntegerList()
        {
            return this.variant == 6;
        }

        /// <summary>
        /// Returns true if this instance is of variant booleanList
        /// </summary>
        public virtual Boolean isBooleanList()
        {
            return this.variant == 7;
        }

        /// <summary>
        /// Returns true if this instance is of variant decimalList
        /// </summary>
        public virtual Boolean isDecimalList()
        {
            return this.variant == 8;
        }

        /// <summary>
        /// Returns true if this instance is of variant stringList
        /// </summary>
        public virtual Boolean isStringList()
        {
            return this.variant == 9;
        }

        /// <summary>
        /// Returns true if this instance is of variant datetimeList
        /// </summary>
        public virtual Boolean isDatetimeList()
        {
            return this.variant == 10;
        }

        /// <summary>
        /// Returns true if this instance is of variant errorList
        /// </summary>
        public virtual Boolean isErrorList()
        {
            return this.variant == 11;
        }

        public override String ToString()
        {
            // Returns the variant name, the same string that getVariantName gives and
            // untypedVariantConstr accepts; for example, index 6 yields integerList.
            if (isInteger())
            {
                return "integer";
            }
            if (isBoolean())
            {
                return "boolean";
            }
            if (isDecimal())
            {
                return "decimal";
            }
            if (isString())
            {
                return "string";
            }
            if (isDatetime())
            {
                return "datetime";
            }
            if (isError())
            {
                return "error";
            }
            if (isIntegerList())
            {
                return "integerList";
            }
            if (isBooleanList())
            {
                return "booleanList";
            }
            if (isDecimalList())
            {
                return "decimalList";
            }
            if (isStringList())
            {
                return "stringList";
            }
            if (isDatetimeList())
            {
                return "datetimeList";
            }
            if (isErrorList())
            {
                return "errorList";
            }
            // Reached only by an index outside 0 to 11.
            throw SchemaException.err();
        }

        public virtual Boolean eq(DataType obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Equality depends on the index alone, so it holds between any two instances with the
            // same variant, shared or not.
            return this.variant == obj.variant;
        }

        /// <summary>
        /// Any argument that is not a DataType, null included, is unequal.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            return (obj is DataType) && eq((DataType) obj);
        }

        public override int GetHashCode()
        {
            // Evaluates as ((variant * (variant - 79)) + 1601) ^ TYPE_HASH, because + binds
            // tighter than ^. For example, variant 0 gives 1601 ^ TYPE_HASH, and variant 2 gives 2
            // * -77 + 1601 = 1447, then 1447 ^ TYPE_HASH. Over 0 to 11 the term before the XOR
            // strictly decreases, so the twelve hashes are distinct.
            return this.variant*(this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new DataTypeTraverser(this));
        }

        /// <summary>
        /// Constructor-constructor for type DataType
        /// </summary>
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Constructor-constructor for type DataType
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the chosen variant; -1 means no name has been received yet.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Set by done; once it is non-null, dispose can hand it out.
            /// </summary>
            private DataType resultOrNull;

            public Constr()
            {
                this.chosen = - 1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new DataTypeConstr(this));
            }

            public virtual DataType dispose()
            {
                // Works only after done has stored the result, and may be called repeatedly,
                // returning the same shared instance each time.
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            public class DataTypeConstr : VariantConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private DataType.Constr owner;

                /// <summary>
                /// Always throws, because no variant carries a value and only the untyped path
                /// applies.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Accepts one variant name per constructor: a second call fails the check on
                /// chosen, and an unknown name throws. Matching uses string equality, so for
                /// example integerList sets chosen to 6 but IntegerList is rejected.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == - 1);
                    if (variantName.Equals("integer")) this.owner.chosen = 0;
                    else if (variantName.Equals("boolean")) this.owner.chosen = 1;
                    else if (variantName.Equals("decimal")) this.owner.chosen = 2;
                    else if (variantName.Equals("string")) this.owner.chosen = 3;
                    else if (variantName.Equals("datetime")) this.owner.chosen = 4;
                    else if (variantName.Equals("error")) this.owner.chosen = 5;
                    else if (variantName.Equals("integerList")) this.owner.chosen = 6;
                    else if (variantName.Equals("booleanList")) this.owner.chosen = 7;
                    else if (variantName.Equals("decimalList")) this.owner.chosen = 8;
                    else if (variantName.Equals("stringList")) this.owner.chosen = 9;
                    else if (variantName.Equals("datetimeList")) this.owner.chosen = 10;
                    else if (variantName.Equals("errorList")) this.owner.chosen = 11;
                    else throw SchemaException.err();
                }

                public virtual void done()
                {
                    // done may run only once, because a second call finds resultOrNull already
                    // set.
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    // Maps the index back to its shared instance; if no name was given, chosen is
                    // still -1 and the default branch throws.
                    switch (this.owner.chosen)
                    {
                        case 0:
                            this.owner.resultOrNull = DataType.createInteger();
                            break;
                        case 1:
                            this.owner.resultOrNull = DataType.createBoolean();
                            break;
                        case 2:
                            this.owner.resultOrNull = DataType.createDecimal();
                            break;
                        case 3:
                            this.owner.resultOrNull = DataType.createString();
                            break;
                        case 4:
                            this.owner.resultOrNull = DataType.createDatetime();
                            break;
                        case 5:
                            this.owner.resultOrNull = DataType.createError();
                            break;
                        case 6:
                            this.owner.resultOrNull = DataType.createIntegerList();
                            break;
                        case 7:
                            this.owner.resultOrNull = DataType.createBooleanList();
                            break;
                        case 8:
                            this.owner.resultOrNull = DataType.createDecimalList();
                            break;
                        case 9:
                            this.owner.resultOrNull = DataType.createStringList();
                            break;
                        case 10:
                            this.owner.resultOrNull = DataType.createDatetimeList();
                            break;
                        case 11:
                            this.owner.resultOrNull = DataType.createErrorList();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public DataTypeConstr(DataType.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        /// <summary>
        /// Read-side counterpart of DataTypeConstr for generic schema code, bound to the instance
        /// it describes.
        /// </summary>
        public class DataTypeTraverser : VariantTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataType owner;

            /// <summary>
            /// Returns null because no variant has an inner value to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }

            /// <summary>
            /// Gives the name that untypedVariantConstr maps back to the same index, so traversing
            /// and then reconstructing returns the same instance.
            /// </summary>
            public virtual String getVariantName()
            {
                if (this.owner.isInteger()) return "integer";
                else if (this.owner.isBoolean()) return "boolean";
                else if (this.owner.isDecimal()) return "decimal";
                else if (this.owner.isString()) return "string";
                else if (this.owner.isDatetime()) return "datetime";
                else if (this.owner.isError()) return "error";
                else if (this.owner.isIntegerList()) return "integerList";
                else if (this.owner.isBooleanList()) return "booleanList";
                else if (this.owner.isDecimalList()) return "decimalList";
                else if (this.owner.isStringList()) return "stringList";
                else if (this.owner.isDatetimeList()) return "datetimeList";
                else if (this.owner.isErrorList()) return "errorList";
                else throw SchemaException.err();
            }

            public DataTypeTraverser(DataType owner)
            {
                this.owner = owner;
            }
        }
    }
}
