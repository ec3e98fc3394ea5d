/*
 * Models an XML schema attribute as an immutable pair of a name string and an XMLType, both of
 * which create and the two copy-on-write setters require to be non-null. Equality compares the two
 * fields, and the hash is computed lazily and cached. The nested Constr and StructBuilder build an
 * attribute field by field in a fixed order, name first and xmlType second, through the runtime's
 * struct constructor protocol. Each field's value is stored when the next field starts or when
 * done is called. AttributeTraverser reads the same two fields back at indexes 0 and 1.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.xml
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDAttribute : schema.runtime.datatypes.ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(XSDAttribute));
        public const String TYPE_NAME = "XSDAttribute";
        private const int TYPE_HASH = 1190306803;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly String name;
        private readonly XMLType xmlType;

        /// <summary>
        /// Performs no checks itself; every caller in this class ensures both arguments are
        /// non-null first.
        /// </summary>
        private XSDAttribute(String name, XMLType xmlType)
        {
            hash = 0;
            this.name = name;
            this.xmlType = xmlType;
        }

        public static XSDAttribute create(String name, XMLType xmlType)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(xmlType != null);
            return new XSDAttribute(name, xmlType);
        }

        public virtual String getName()
        {
            return name;
        }

        public virtual XMLType getXmlType()
        {
            return xmlType;
        }

        /// <summary>
        /// Returns a copy with the new name and the same xmlType, leaving the receiver unchanged.
        /// </summary>
        public virtual XSDAttribute setName(String name)
        {
            SchemaException.ensure(name != null);
            return new XSDAttribute(name, xmlType);
        }

        public virtual XSDAttribute setXmlType(XMLType xmlType)
        {
            SchemaException.ensure(xmlType != null);
            return new XSDAttribute(name, xmlType);
        }

        public override bool Equals(Object obj)
        {
            return obj is XSDAttribute && eq((XSDAttribute)obj);
        }

        public virtual bool eq(XSDAttribute obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Reference equality returns at once; otherwise names are compared as strings and
            // types through XMLType.eq.
            return this == obj || eqName(this, obj) && eqXmlType(this, obj);
        }

        private static bool eqName(XSDAttribute o1, XSDAttribute o2)
        {
            String name1 = o1.getName();
            String name2 = o2.getName();

            // Null on both sides counts as equal and null on one side as different, before any
            // string comparison.
            return name1 == null ? name2 == null : name2 != null && StringImpl.equals(name1, name2);
        }

        private static bool eqXmlType(XSDAttribute o1, XSDAttribute o2)
        {
            XMLType type1 = o1.getXmlType();
            XMLType type2 = o2.getXmlType();

            return type1 == null ? type2 == null : type2 != null && type1.eq(type2);
        }

        public override String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(getName());
            buf.append(", ");
            buf.append("xmlType=");
            // The name is appended as text and the xmlType through its ToString, giving the form
            // {name=..., xmlType=...}.
            buf.append((Object)getXmlType());
            buf.append("}");

            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Starts from the type constant and XORs in each field's hash, each offset by its
                // own constant.
                int val = TYPE_HASH;
                val ^= StringImpl.hashCode(name) + -605825061;
                val ^= xmlType.GetHashCode() + -54472543;
                // A zero result is swapped for TYPE_HASH, since storing 0 would make the cache
                // check recompute every time.
                hash = (val != 0) ? val : TYPE_HASH;
            }
            
            return hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new AttributeTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
       
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual
            Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        // Constr
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the next field to start: 0 before name, 1 before xmlType, and 2 once both
            /// have begun.
            /// </summary>
            private int next;

            private bool isDone;

            /// <summary>
            /// Constructor of the field in progress; it is set when its field starts and cleared
            /// once its value is taken, and the next field works the same way.
            /// </summary>
            private SimpleConstr nameConstrOrNull;

            private XMLType.Constr xmlTypeConstrOrNull;

            /// <summary>
            /// Field values collected so far; dispose passes them to create, which rejects nulls.
            /// </summary>
            private String nameVal;

            private XMLType xmlTypeVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                nameConstrOrNull = null;
                xmlTypeConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new StructBuilder(this));
            }

            /// <summary>
            /// Allowed only after done, and create checks both values for null again.
            /// </summary>
            public virtual XSDAttribute dispose()
            {
                SchemaException.ensure(isDone);
                return XSDAttribute.create(nameVal, xmlTypeVal);
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual
                Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            // XSDAttribute.Constr.StructBuilder
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class StructBuilder : StructConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Finishes the field started last, at index next - 1: -1 means none has started, 0
                /// stores the name string and 1 stores the xmlType. Any other index is an error.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        case -1:
                            break;

                        case 0:
                            SchemaException.ensure(owner.nameConstrOrNull != null);
                            // The name arrives as a simple value and is read with asString.
                            owner.nameVal = owner.nameConstrOrNull.dispose().asString();
                            owner.nameConstrOrNull = null;
                            break;
                        
                        case 1:
                            SchemaException.ensure(owner.xmlTypeConstrOrNull != null);
                            owner.xmlTypeVal = owner.xmlTypeConstrOrNull.dispose();
                            owner.xmlTypeConstrOrNull = null;
                            break;
                        
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Trace: the first call finishes nothing, moves next to 1 and returns the name
                /// constructor. The second stores the name, moves next to 2 and returns the xmlType
                /// constructor. A third would store the xmlType, move next to 3 and fail below.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    StructBuilder val = this;
                    val.disposePrevious();
                    int next = owner.next;
                
                    owner.next = (next) + 1;
                
                    int nextVal = next;
                    switch (nextVal)
                    {
                        
                        case 0:
                            owner.nameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.nameConstrOrNull);
                        
                        case 1:
                            owner.xmlTypeConstrOrNull = XMLType.constructor();
                            return owner.xmlTypeConstrOrNull.asUntyped();

                    }

                    throw SchemaException.err();
                }

                /// <summary>
                /// Both fields are required: after finishing the pending field and advancing next,
                /// the call ends in SchemaException.err.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    StructBuilder val = this;
                    val.disposePrevious();
                    int next = owner.next;
                    owner.next = (next) + 1;
                   
                    throw SchemaException.err();
                }

                /// <summary>
                /// No field has a default, which matches AttributeTraverser.isDefault returning
                /// false for every index.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    SchemaException.ensure(owner.isDone ^ true);
                    // Both fields must have been started, and the xmlType field is then finished
                    // below.
                    SchemaException.ensure(owner.next == 2);
                
                    disposePrevious();
                    owner.isDone = true;
                }

                public StructBuilder(Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual
                    Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        // XSDAttribute.AttributeTraverser
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class AttributeTraverser : StructTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private XSDAttribute attribute;

            /// <summary>
            /// Index 0 wraps the name as a string SimpleVal and index 1 hands over the XMLType's
            /// own traverser, in the same order StructBuilder uses.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                int indexVal = fieldIndex;
                switch (indexVal)
                {
                    case 0:
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(attribute.getName()));
                    
                    case 1:
                        return attribute.getXmlType().traverser();
                }

                throw SchemaException.err();
            }

            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public AttributeTraverser(XSDAttribute attribute)
            {
                this.attribute = attribute;
                if (attribute == null)
                {
                    ObjectImpl.getClass(attribute);
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual
                Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
