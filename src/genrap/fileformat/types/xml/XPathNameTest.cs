/*
 * Represents an XPath name test as a tagged value with four variants: all, a qualified name
 * carrying an XPathQName, an NCName carrying a string, and unknownVariant. The two payload-free
 * variants are shared singletons, and the payload is stored as an untyped object that the as
 * methods cast back after checking the tag. Equality compares tag and payload, and the hash is
 * computed once and then cached. Constr builds a value by choosing one variant through
 * NameTestVariantConstr, filling that variant's payload constructor if it has one, and then
 * calling done before dispose. NameTestTraverser goes the other way, exposing the variant name and
 * a traverser over the payload.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using _System = java.lang;
using _SchemaException = schema.runtime.err.SchemaException;

namespace genrap.fileformat.types.xml
{
    public class XPathNameTest : ImmObject
    {
        public const String TYPE_NAME = "XPathNameTest";

        /// <summary>
        /// GetHashCode uses this as the mix-in for payload-free variants and as the replacement
        /// when the computed hash would be zero.
        /// </summary>
        private const int TYPE_HASH = 769218938;

        public static readonly Schema SCHEMA = new Schema(typeof(XPathNameTest));

        /// <summary>
        /// Lazily computed hash cache, where zero means not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// Payload-free variants are shared instances, so createAll and createUnknownVariant return
        /// the same object on every call.
        /// </summary>
        private static readonly XPathNameTest CONST_ALL = new XPathNameTest(0);

        private static readonly XPathNameTest CONST_UNKNOWNVARIANT = new XPathNameTest(3);

        /// <summary>
        /// Variant tag: 0 is all, 1 is qName, 2 is ncName and 3 is unknownVariant. The is and as
        /// methods, ToString, eq, Constr and NameTestTraverser all key on these numbers.
        /// </summary>
        private readonly int variant;

        private readonly Object value;

        private XPathNameTest(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload variants require a non-null value, so in the factories shown value is null only
        /// for the two singleton variants built by the one-argument constructor.
        /// </summary>
        private XPathNameTest(int variant, Object value)
        {
            this.hash = 0;
            _SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        public static XPathNameTest createAll()
        {
            return CONST_ALL;
        }

        public static XPathNameTest createQName(XPathQName value)
        {
            return new XPathNameTest(1, value);
        }

        /// <summary>
        /// The string is stored as given; the constructor rejects only null.
        /// </summary>
        public static XPathNameTest createNcName(String value)
        {
            return new XPathNameTest(2, value);
        }

        public static XPathNameTest createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Builds the XPathQName from a namespace, which may be null, and a local name, then wraps
        /// it as the qName variant.
        /// </summary>
        public static XPathNameTest mkQName(String namespaceOrNull, String name)
        {
            return createQName(XPathQName.create(namespaceOrNull, name));
        }

        public virtual bool isAll()
        {
            return (this.variant == 0);
        }

        public virtual bool isQName()
        {
            return (this.variant == 1);
        }

        /// <summary>
        /// The tag check guards the cast, so calling this on another variant fails the ensure
        /// instead of causing an invalid cast; asNcName works the same way for strings.
        /// </summary>
        public virtual XPathQName asQName()
        {
            _SchemaException.ensure(this.isQName());
            return (XPathQName)this.value;
        }

        public virtual bool isNcName()
        {
            return (this.variant == 2);
        }

        public virtual String asNcName()
        {
            _SchemaException.ensure(this.isNcName());
            return (String)this.value;
        }

        public virtual bool isUnknownVariant()
        {
            return (this.variant == 3);
        }

        public virtual void match()
        {
            if (this.isAll())
            {
            }
            else if (this.isQName())
            {
            }
            else if (this.isNcName())
            {
            }
            else if (this.isUnknownVariant())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (this.isAll())
            {
            }
            else if (this.isQName())
            {
                this.asQName();
            }
            else if (this.isNcName())
            {
                this.asNcName();
            }
            else if (this.isUnknownVariant())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Payload variants print their payload inside the variant name; for example, an ncName
        /// holding item prints as ncName(item).
        /// </summary>
        public override String ToString()
        {
            if (this.isAll())
            {
                return "all";
            }
            else if (this.isQName())
            {
                return new _System::StringBuffer().append("qName(").append(this.asQName()).append(")").ToString();
            }
            else if (this.isNcName())
            {
                return new _System::StringBuffer().append("ncName(").append(this.asNcName()).append(")").ToString();
            }
            else if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            else
            {
                throw _SchemaException.err();
            }
        }

        /// <summary>
        /// Two values are equal when they share a variant and their payloads are both null or equal
        /// under Equals. The reference check settles the singleton case at once.
        /// </summary>
        public virtual bool eq(XPathNameTest obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (this.variant == obj.variant)
            {
                if (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)))
                {
                    return true;
                }
            }

            return false;
        }

        public override bool Equals(Object obj)
        {
            return (obj is XPathNameTest) && this.eq((XPathNameTest)obj);
        }

        /// <summary>
        /// Worked numbers: the variant term v*(v-79)+1601 gives 1601, 1523, 1447 and 1373 for
        /// variants 0 to 3. Payload-free variants XOR that term with TYPE_HASH, and payload
        /// variants XOR it with the payload's hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num0 = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // String payloads are hashed through StringImpl.hashCode rather than their own
                    // GetHashCode, while XPathQName payloads use their own GetHashCode.
                    num0 = num0 ^ (this.value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)this.value) : this.value.GetHashCode());
                }
                else
                {
                    num0 = num0 ^ TYPE_HASH;
                }

                // A zero result is replaced by TYPE_HASH so that the cached value never equals the
                // not-computed marker and is not recomputed on every call.
                this.hash = num0 == 0 ? TYPE_HASH : num0;
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new NameTestTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        public class Constr
        {
            private XPathQName.Constr qNameConstr;

            private SimpleConstr ncNameConstr;

            /// <summary>
            /// Holds the selected tag, or -1 while none has been picked. The typed and untyped
            /// selection methods both require -1, so only one variant can be chosen per
            /// constructor.
            /// </summary>
            private int chosen;

            /// <summary>
            /// NameTestVariantConstr.done sets this once, and dispose requires it to be non-null.
            /// </summary>
            private XPathNameTest resultOrNull;

            public Constr()
            {
                this.qNameConstr = null;
                this.ncNameConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new NameTestVariantConstr(this));
            }

            public virtual XPathNameTest dispose()
            {
                _SchemaException.ensure(!(this.resultOrNull == null));
                return this.resultOrNull;
            }

            public class NameTestVariantConstr : VariantConstr
            {
                private Constr owner;

                /// <summary>
                /// Entry point for variants that carry a payload. It records the tag and creates
                /// the nested constructor, which the caller must fill before done, because done
                /// disposes it.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    _SchemaException.ensure(this.owner.chosen == -1);
                    if (String.Equals(variantName, "qName"))
                    {
                        this.owner.chosen = 1;
                        this.owner.qNameConstr = XPathQName.constructor();
                        return this.owner.qNameConstr.asUntyped();
                    }
                    else if (String.Equals(variantName, "ncName"))
                    {
                        this.owner.chosen = 2;
                        this.owner.ncNameConstr = SimpleConstr.create();
                        return new UntypedConstr(this.owner.ncNameConstr);
                    }
                    else
                    {
                        throw _SchemaException.err();
                    }
                }

                /// <summary>
                /// Entry point for payload-free variants. It only records the tag, because done
                /// returns a shared singleton for these.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName)
                {
                    _SchemaException.ensure(this.owner.chosen == -1);
                    if (String.Equals(variantName, "all"))
                    {
                        this.owner.chosen = 0;
                    }
                    else if (String.Equals(variantName, "unknownVariant"))
                    {
                        this.owner.chosen = 3;
                    }
                    else
                    {
                        throw _SchemaException.err();
                    }
                }

                /// <summary>
                /// Builds the result from the chosen tag and rejects a second call through the
                /// ensure. If no variant was selected, chosen is still -1 and the default branch
                /// throws.
                /// </summary>
                public virtual void done()
                {
                    _SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                        case 0: 
                        {
                            this.owner.resultOrNull = XPathNameTest.createAll();
                            break;
                        }

                        case 3: 
                        {
                            this.owner.resultOrNull = XPathNameTest.createUnknownVariant();
                            break;
                        }

                        case 1: 
                        {
                            this.owner.resultOrNull = XPathNameTest.createQName(this.owner.qNameConstr.dispose());
                            break;
                        }

                        case 2: 
                        {
                            // The ncName payload comes back from the generic SimpleConstr as a
                            // simple value and is converted with asString before it is wrapped.
                            this.owner.resultOrNull = XPathNameTest.createNcName(this.owner.ncNameConstr.dispose().asString());
                            break;
                        }

                        default: 
                        {
                            throw _SchemaException.err();
                        }
                    }
                }

                public NameTestVariantConstr(Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        public class NameTestTraverser : VariantTraverser
        {
            private XPathNameTest nameTest;

            /// <summary>
            /// Payload-free variants have nothing to traverse and return null; an ncName string is
            /// wrapped in a SimpleVal string so it can be traversed.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (this.nameTest.isAll())
                {
                    return null;
                }
                else if (this.nameTest.isQName())
                {
                    return this.nameTest.asQName().traverser();
                }
                else if (this.nameTest.isNcName())
                {
                    return new SchemaTraverser(SimpleVal.createString(this.nameTest.asNcName()));
                }
                else if (this.nameTest.isUnknownVariant())
                {
                    return null;
                }
                else
                {
                    throw _SchemaException.err();
                }
            }

            /// <summary>
            /// These names match the ones accepted by typedVariantConstr and untypedVariantConstr.
            /// </summary>
            public virtual String getVariantName()
            {
                if (this.nameTest.isAll())
                {
                    return "all";
                }
                else if (this.nameTest.isQName())
                {
                    return "qName";
                }
                else if (this.nameTest.isNcName())
                {
                    return "ncName";
                }
                else if (this.nameTest.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                else
                {
                    throw _SchemaException.err();
                }
            }

            public NameTestTraverser(XPathNameTest nameTest)
            {
                this.nameTest = nameTest;
            }
        }
    }
}
