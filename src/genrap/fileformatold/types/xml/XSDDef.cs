/*
 * Immutable two-way choice holding either a defined element (XSDDefElem) or a reference given as a
 * string, tagged by an integer variant: 0 for defined, 1 for ref. The factory methods fix the
 * variant, and the is/as pairs test and unwrap it, with each as accessor rejecting the other
 * variant through SchemaException.ensure. Constr builds a value by having the caller pick a
 * variant by name, fill its sub-constructor and then call done. ValueTraverser reads a value back
 * by reporting the variant name and a traverser for its payload.
 */
using java.lang;
using String = System.String;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
namespace genrap.fileformatold.types.xml
{
    
    public class XSDDef : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(XSDDef));
        public const String TYPE_NAME = "XSDDef";
        private const int TYPE_HASH = -1696855396;
        private int hash;
        /// <summary>
        /// Selects how value is read: 0 means value is an XSDDefElem, 1 means it is a String.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        private XSDDef(int variant, object value)
        {
            hash = 0;
            // Both variants need a payload, so a null defined element or a null reference string
            // is rejected here.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static XSDDef createDefined(XSDDefElem value)
        {
            return (new XSDDef(0, (object)(value)));
        }
        public static XSDDef createRef(String value)
        {
            return (new XSDDef(1, (object)(value)));
        }
        /// <summary>
        /// Builds the XSDDefElem from its parts and wraps it as the defined variant.
        /// </summary>
        public static XSDDef mkDefined(String name, String nameSpace, XSDType type, bool multiused)
        {
            return (createDefined(XSDDefElem.create(name, nameSpace, type, multiused)));
        }
        public virtual bool isDefined()
        {
            return (variant == 0);
        }
        public virtual XSDDefElem asDefined()
        {
            SchemaException.ensure(isDefined());
            return ((XSDDefElem)(value));
        }
        public virtual bool isRef()
        {
            return (variant == 1);
        }
        public virtual String asRef()
        {
            SchemaException.ensure(isRef());
            return ((String)(value));
        }
        public virtual void match()
        {
            if (isDefined())
            {
            }
            else if (isRef())
            {
            }
            else
                throw Err.errM(this);
        }
        public virtual void matchUnpack()
        {
            if (isDefined())
            {
                this.asDefined();
            }
            else if (isRef())
            {
                this.asRef();
            }
            else
                throw Err.errM(this);
        }
        public override String ToString()
        {
            if (isDefined())
                return new StringBuffer().append("defined(").append((object)asDefined()).append(")").ToString();
            else if (isRef())
                return new StringBuffer().append("ref(").append(asRef()).append(")").ToString();
            else
                throw SchemaException.err();
        }
        public virtual bool eq(XSDDef obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            // Two values are equal only when they carry the same variant and payloads that are
            // Equals-equal, so a defined element and a ref never compare equal.
            return (variant == obj.variant) && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
        }
        public override bool Equals(object obj)
        {
            return (obj is XSDDef && eq((XSDDef)obj));
        }
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The seed depends only on the variant: 0*(0-79)+1601 gives 1601 for defined, and
                // 1*(1-79)+1601 gives 1523 for ref, before the payload hash is XORed in.
                int hash_ = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    // String payloads are hashed with StringImpl.hashCode, and other payloads with
                    // their own GetHashCode.
                    int p = hash_ ^ (value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : value.GetHashCode());
                    hash_ = p;
                }
                else
                    hash_ ^= XSDDef.TYPE_HASH;
                // Zero is the cache's not-yet-computed marker, so a zero result is stored as
                // TYPE_HASH instead.
                hash = ((hash_ != 0) ? hash_ : TYPE_HASH);
            }
            return hash;
        }
        public static Constr constructor()
        {
            return new Constr();
        }

        public class Constr
        {
            private XSDDefElem.Constr definedConstr;
            private SimpleConstr refConstr;
            /// <summary>
            /// Variant picked through typedVariantConstr, or -1 until a choice is made; it uses the
            /// same 0 and 1 numbering as XSDDef.variant.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Set once by done, and dispose fails while it is still null.
            /// </summary>
            private XSDDef resultOrNull;
            public Constr()
            {
                definedConstr = null;
                refConstr = null;
                chosen = -1;
                resultOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                UntypedConstr _ret;
                _ret = new UntypedConstr((VariantConstr)new Constr.VariantConstrAdapter(this));
                return _ret;
            }
            public virtual XSDDef dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }

            public class VariantConstrAdapter : VariantConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    UntypedConstr _ret;
                    // A variant can be picked only once per constructor, and the name must be
                    // exactly defined or ref; any other name throws.
                    SchemaException.ensure(owner.chosen == -1);
                    if (variantName.Equals("defined"))
                    {
                        owner.chosen = 0;
                        owner.definedConstr = XSDDefElem.constructor();
                        _ret = owner.definedConstr.asUntyped();
                    }
                    else if (variantName.Equals("ref"))
                    {
                        owner.chosen = 1;
                        owner.refConstr = (SimpleConstr.create());
                        // The ref payload is built by a plain SimpleConstr, whose result done
                        // later reads back with asString.
                        _ret = new UntypedConstr(owner.refConstr);
                    }
                    else
                        throw SchemaException.err();
                    return _ret;
                }
                public virtual void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    throw SchemaException.err();
                }
                public virtual void done()
                {
                    // done may run only once and only after a variant was picked. It disposes the
                    // chosen sub-constructor and wraps the result with the matching factory, so
                    // for ref the string built through refConstr becomes createRef of that string.
                    SchemaException.ensure(owner.resultOrNull == null);
                    switch (owner.chosen)
                    {
                        case 0:
                            owner.resultOrNull = XSDDef.createDefined(owner.definedConstr.dispose());
                            break;
                        case 1:
                            owner.resultOrNull = XSDDef.createRef(owner.refConstr.dispose().asString());
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                public VariantConstrAdapter(Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                        throw new NullPointerException();
                }
            }
            
        }
        public virtual SchemaTraverser traverser()
        {
            // Exposes this value to schema traversal code as a variant.
            return new SchemaTraverser((VariantTraverser)new ValueTraverser(this));
        }
        
        public class ValueTraverser : VariantTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private XSDDef def;
            public virtual SchemaTraverser tryGetValue()
            {
                // Defined payloads supply their own traverser, while a ref string is wrapped as a
                // simple string value so it can be traversed the same way.
                if (def.isDefined())
                    return def.asDefined().traverser();
                else if (def.isRef())
                    return new SchemaTraverser(SimpleVal.createString(def.asRef()));
                else
                    throw SchemaException.err();
            }
            /// <summary>
            /// Returns the same names that typedVariantConstr accepts, so a value read out here can
            /// be rebuilt through Constr.
            /// </summary>
            public virtual String getVariantName()
            {
                if (def.isDefined())
                    return "defined";
                else if (def.isRef())
                    return "ref";
                else
                    throw SchemaException.err();
            }
            public ValueTraverser(XSDDef def)
            {
                this.def = def;
                if (def == null)
                    throw new NullPointerException();
            }
        }
    }
}
