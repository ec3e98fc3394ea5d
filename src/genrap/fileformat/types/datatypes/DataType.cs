/*
 * Models a closed set of thirteen data kinds as an immutable value whose only state is an integer
 * variant code from 0 to 12. The kinds are six scalars (integer, boolean, decimal, string,
 * datetime, error), a list form of each, and an unknown case. Each kind has one shared static
 * instance, which the create methods return, and equality compares codes only. Constr and its
 * VariantBuilder turn a name into an instance: the caller picks a name once, calls done, then
 * reads the value with dispose. ToString and Traverser map a code back to the same names, so a
 * value written by name reads back as an equal value.
 */
using System;
using System.ComponentModel;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.fileformat.types.datatypes
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataType : ImmObject
    {
        /// <summary>
        /// Schema descriptor built from this class's runtime type and shared by every instance.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(DataType));

        [JavaFlags(41)]
        public class Constr
        {
            private int chosen;
            private DataType resultOrNull;
            [JavaFlags(2)]
            public Constr()
            {
                // -1 means no name has been selected yet; done rejects it through its default
                // case.
                chosen = -1;
                resultOrNull = null;
            }

            /// <summary>
            /// Each call makes a new VariantBuilder, but every builder made from one Constr writes
            /// into the same chosen and resultOrNull fields.
            /// </summary>
            public UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantBuilder(this));
            }

            /// <summary>
            /// Fails through the ensure until done has stored a result; later calls return the same
            /// instance, because the field is never cleared.
            /// </summary>
            public DataType dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [Inner]
            public class VariantBuilder : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// No variant carries a payload, so a typed, payload-bearing selection is refused
                /// with a SchemaException.
                /// </summary>
                public UntypedConstr typedVariantConstr(System.String variantName)
                {
                    throw SchemaException.err();
                }

                public void untypedVariantConstr(System.String variantName)
                {
                    // Only one name may be chosen per Constr; a second call fails here even when
                    // it repeats the first name.
                    SchemaException.ensure(owner.chosen == -1);
                    // The accepted names are the spellings ToString returns. For example,
                    // "stringList" sets chosen to 9, and any name outside the list reaches the
                    // final else and throws.
                    if (StringImpl.equals(variantName, "integer"))
                        owner.chosen = 0;
                    else if (StringImpl.equals(variantName, "boolean"))
                        owner.chosen = 1;
                    else if (StringImpl.equals(variantName, "decimal"))
                        owner.chosen = 2;
                    else if (StringImpl.equals(variantName, "string"))
                        owner.chosen = 3;
                    else if (StringImpl.equals(variantName, "datetime"))
                        owner.chosen = 4;
                    else if (StringImpl.equals(variantName, "error"))
                        owner.chosen = 5;
                    else if (StringImpl.equals(variantName, "integerList"))
                        owner.chosen = 6;
                    else if (StringImpl.equals(variantName, "booleanList"))
                        owner.chosen = 7;
                    else if (StringImpl.equals(variantName, "decimalList"))
                        owner.chosen = 8;
                    else if (StringImpl.equals(variantName, "stringList"))
                        owner.chosen = 9;
                    else if (StringImpl.equals(variantName, "datetimeList"))
                        owner.chosen = 10;
                    else if (StringImpl.equals(variantName, "errorList"))
                        owner.chosen = 11;
                    else if (StringImpl.equals(variantName, "unknownVariant"))
                        owner.chosen = 12;
                    else
                        throw SchemaException.err();
                }

                /// <summary>
                /// Turns the recorded code into its shared instance; the ensure fails when a result
                /// already exists, so done succeeds at most once per Constr.
                /// </summary>
                public void done()
                {
                    SchemaException.ensure(owner.resultOrNull == null);
                    // The case numbers follow the same code order as the CONST_ fields, so case 9
                    // calls createStringList, whose instance has variant 9.
                    switch (owner.chosen)
                    {
                        case 0:
                            {
                                owner.resultOrNull = DataType.createInteger();
                                break;
                            }

                        case 1:
                            {
                                owner.resultOrNull = DataType.createBoolean();
                                break;
                            }

                        case 2:
                            {
                                owner.resultOrNull = DataType.createDecimal();
                                break;
                            }

                        case 3:
                            {
                                owner.resultOrNull = DataType.createString();
                                break;
                            }

                        case 4:
                            {
                                owner.resultOrNull = DataType.createDatetime();
                                break;
                            }

                        case 5:
                            {
                                owner.resultOrNull = DataType.createError();
                                break;
                            }

                        case 6:
                            {
                                owner.resultOrNull = DataType.createIntegerList();
                                break;
                            }

                        case 7:
                            {
                                owner.resultOrNull = DataType.createBooleanList();
                                break;
                            }

                        case 8:
                            {
                                owner.resultOrNull = DataType.createDecimalList();
                                break;
                            }

                        case 9:
                            {
                                owner.resultOrNull = DataType.createStringList();
                                break;
                            }

                        case 10:
                            {
                                owner.resultOrNull = DataType.createDatetimeList();
                                break;
                            }

                        case 11:
                            {
                                owner.resultOrNull = DataType.createErrorList();
                                break;
                            }

                        case 12:
                            {
                                owner.resultOrNull = DataType.createUnknownVariant();
                                break;
                            }

                        // Reached when chosen is still -1, so calling done before
                        // untypedVariantConstr throws.
                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }
                
                /// <summary>
                /// The owner field is assigned first; the null branch only passes the argument on
                /// to ObjectImpl.getClass.
                /// </summary>
                public VariantBuilder(Constr a)
                {
                    owner = a;
                    if (a == null)
                        ObjectImpl.getClass(a);
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override System.String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// One shared instance per variant, numbered by the code that the is methods test; the
        /// create methods and VariantBuilder.done return these objects rather than allocating new
        /// ones.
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
        private static readonly DataType CONST_UNKNOWNVARIANT = new DataType(12);
        public const System.String TYPE_NAME = (System.String)("DataType");
        /// <summary>
        /// XORed into GetHashCode so the hash mixes a type-wide constant with the variant code.
        /// </summary>
        private const int TYPE_HASH = (int)1853714980;
        /// <summary>
        /// Variant code, 0 through 12 for the instances made here; it is the only state that eq
        /// compares and GetHashCode hashes.
        /// </summary>
        private readonly int variant;

        private DataType(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Each create method returns its shared constant, so repeated calls yield the same
        /// reference.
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

        public static DataType createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Returns normally for every code from 0 through 12 and throws through Err.errM for any
        /// other code, so a call checks that the code is a known one.
        /// </summary>
        public void match()
        {
            if (isInteger())
            {
            }
            else if (isBoolean())
            {
            }
            else if (isDecimal())
            {
            }
            else if (isString())
            {
            }
            else if (isDatetime())
            {
            }
            else if (isError())
            {
            }
            else if (isIntegerList())
            {
            }
            else if (isBooleanList())
            {
            }
            else if (isDecimalList())
            {
            }
            else if (isStringList())
            {
            }
            else if (isDatetimeList())
            {
            }
            else if (isErrorList())
            {
            }
            else if (isUnknownVariant())
            {
            }
            else
                throw Err.errM(this);
        }

        /// <summary>
        /// Each is method compares the stored code with one fixed value, so exactly one of them
        /// holds for any code from 0 through 12.
        /// </summary>
        public bool isInteger()
        {
            return variant == 0;
        }

        public bool isBoolean()
        {
            return variant == 1;
        }

        public bool isDecimal()
        {
            return variant == 2;
        }

        public bool isString()
        {
            return variant == 3;
        }

        public bool isDatetime()
        {
            return variant == 4;
        }

        public bool isError()
        {
            return variant == 5;
        }

        public bool isIntegerList()
        {
            return variant == 6;
        }

        public bool isBooleanList()
        {
            return variant == 7;
        }

        public bool isDecimalList()
        {
            return variant == 8;
        }

        public bool isStringList()
        {
            return variant == 9;
        }

        public bool isDatetimeList()
        {
            return variant == 10;
        }

        public bool isErrorList()
        {
            return variant == 11;
        }

        public bool isUnknownVariant()
        {
            return variant == 12;
        }
        
        /// <summary>
        /// Maps each code to the name untypedVariantConstr accepts, so passing the result back
        /// through a Constr gives an equal value. For example, createDecimal().ToString() is
        /// "decimal", which selects code 2 again.
        /// </summary>
        public override System.String ToString()
        {
            if (isInteger())
                return "integer";
            else if (isBoolean())
                return "boolean";
            else if (isDecimal())
                return "decimal";
            else if (isString())
                return "string";
            else if (isDatetime())
                return "datetime";
            else if (isError())
                return "error";
            else if (isIntegerList())
                return "integerList";
            else if (isBooleanList())
                return "booleanList";
            else if (isDecimalList())
                return "decimalList";
            else if (isStringList())
                return "stringList";
            else if (isDatetimeList())
                return "datetimeList";
            else if (isErrorList())
                return "errorList";
            else if (isUnknownVariant())
                return "unknownVariant";
            else
                throw SchemaException.err();
        }

        /// <summary>
        /// Compares codes only: null gives false, and two distinct objects with the same code, such
        /// as a clone and its source, are equal.
        /// </summary>
        public bool eq(DataType obj)
        {
            if (obj == null)
                return false;
            return variant == obj.variant;
        }

        /// <summary>
        /// An argument that is not a DataType, including null, fails the is test and gives false
        /// without calling eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is DataType && eq((DataType)obj);
        }

        /// <summary>
        /// Hashes the variant code alone, which keeps it consistent with eq. Variant 0 gives
        /// 0*(0-79)+1601 = 1601 and variant 1 gives 1*(1-79)+1601 = 1523, and each is then XORed
        /// with TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }

        /// <summary>
        /// Wraps a Traverser over this value so generic schema code can read the variant by name.
        /// </summary>
        public SchemaTraverser traverser()
        {
            return new SchemaTraverser(new Traverser(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [Inner]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        public class Traverser : VariantTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private DataType value;

            /// <summary>
            /// Always returns null, which matches the fact that no variant holds a nested value.
            /// </summary>
            public SchemaTraverser tryGetValue()
            {
                return null;
            }

            /// <summary>
            /// Uses the same names as DataType.ToString and untypedVariantConstr, so traversal
            /// output can be fed straight back into construction.
            /// </summary>
            public System.String getVariantName()
            {
                if (value.isInteger())
                    return "integer";
                else if (value.isBoolean())
                    return "boolean";
                else if (value.isDecimal())
                    return "decimal";
                else if (value.isString())
                    return "string";
                else if (value.isDatetime())
                    return "datetime";
                else if (value.isError())
                    return "error";
                else if (value.isIntegerList())
                    return "integerList";
                else if (value.isBooleanList())
                    return "booleanList";
                else if (value.isDecimalList())
                    return "decimalList";
                else if (value.isStringList())
                    return "stringList";
                else if (value.isDatetimeList())
                    return "datetimeList";
                else if (value.isErrorList())
                    return "errorList";
                else if (value.isUnknownVariant())
                    return "unknownVariant";
                else
                    throw SchemaException.err();
            }

            /// <summary>
            /// The value field is assigned first; the null branch only passes the argument on to
            /// ObjectImpl.getClass.
            /// </summary>
            public Traverser(DataType a)
            {
                value = a;
                if (a == null)
                    ObjectImpl.getClass(a);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
