using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;
using java.lang;

namespace genrap.fileformatold.types.document
{
    /** <p>Signature: RSSelParPtr</p> */
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public partial class RSSelParPtr : ImmObject
    {
        /** See {@link RSSelParPtr#mkSchema()} */
        public static readonly Schema SCHEMA;

        /// <summary>
        /// The one shared parEnd value. createParEnd returns it, so all parEnd values are the same
        /// reference and eq matches them by identity.
        /// </summary>
        private static readonly RSSelParPtr CONST_PAREND;

        /// <summary>
        /// Tag: 0 parEnd, 1 textElem, 2 otherElem. Constr.chosen uses the same numbering.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload: an RSSelTextPtr for textElem, a boxed Integer for otherElem, and null for
        /// parEnd.
        /// </summary>
        private readonly object value;

        /** A choice among the following variants:
         *  <dl>
         *    <dt>{@link RSSelParPtr#createParEnd}}
         *    <dd>the end of a paragraph
         *    <dt>{@link RSSelParPtr#createTextElem}}
         *    <dd>a text element in a paragraph
         *    <dt>{@link RSSelParPtr#createOtherElem}}
         *    <dd>some other element in a paragraph
         *  </dl> */
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Only the sub-constructor for the chosen payload variant gets set; parEnd needs none.
            /// </summary>
            private RSSelTextPtr.Constr textElemConstr;
            private SimpleConstr otherElemConstr;
            /// <summary>
            /// Stays -1 until a variant is chosen. Both variant methods check it, so the choice can
            /// be made only once.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Set once by done(). Null means no value has been built yet, and dispose() fails in
            /// that state.
            /// </summary>
            private RSSelParPtr resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                textElemConstr = null;
                otherElemConstr = null;
                chosen = -1;
                resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantConstrImpl(this));
            }

            /// <summary>
            /// Returns the value built by done() and fails if there is none yet. It does not reset
            /// the builder, so repeated calls return the same instance.
            /// </summary>
            public virtual RSSelParPtr dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public new virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute]
            public class VariantConstrImpl : VariantConstr
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;

                /// <summary>
                /// Accepts only textElem and otherElem, the variants that carry a payload. The tags
                /// 1 and 2 are set explicitly to match the numbering of variant, not the order of
                /// the checks.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    if (StringImpl.equals(variantName, "textElem"))
                    {
                        owner.chosen = 1;
                        owner.textElemConstr = RSSelTextPtr.constructor();
                        return owner.textElemConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "otherElem"))
                    {
                        owner.chosen = 2;
                        // otherElem carries a plain int, so a SimpleConstr collects it and done()
                        // reads it with asInt().
                        owner.otherElemConstr = SimpleConstr.create();
                        return new UntypedConstr(owner.otherElemConstr);
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// parEnd is the only variant without payload, so it alone is accepted here, and it
                /// gets tag 0.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    if (!StringImpl.equals(variantName, "parEnd"))
                    {
                        throw SchemaException.err();
                    }
                    owner.chosen = 0;
                }

                /// <summary>
                /// Builds the value from the recorded tag after the sub-constructor for the payload
                /// has been filled. A second call fails the ensure, and a call with no variant
                /// chosen reaches default and throws.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(owner.resultOrNull == null);
                    switch (owner.chosen)
                    {
                        case 0:
                            owner.resultOrNull = RSSelParPtr.createParEnd();
                            break;
                        case 1:
                            owner.resultOrNull = RSSelParPtr.createTextElem(owner.textElemConstr.dispose());
                            break;
                        case 2:
                            owner.resultOrNull = RSSelParPtr.createOtherElem(owner.otherElemConstr.dispose().asInt());
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public VariantConstrImpl(Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public new virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        /** Creates a 'parEnd' variant */
        public static RSSelParPtr createParEnd()
        {
            // Returns the singleton rather than a new instance.
            return RSSelParPtr.CONST_PAREND;
        }

        /** Creates a 'textElem' variant */
        public static RSSelParPtr createTextElem(RSSelTextPtr value)
        {
            return new RSSelParPtr(1, value);
        }

        /** Creates a 'otherElem' variant */
        public static RSSelParPtr createOtherElem(int value)
        {
            // Boxed so it can sit in value; asOtherElem unboxes it again.
            return new RSSelParPtr(2, new Integer(value));
        }

        /** Creates a textElem */
        public static RSSelParPtr mkTextElem(int parElemPos, int charPos)
        {
            // Shortcut that passes parElemPos and charPos straight to RSSelTextPtr.create and
            // wraps the result as a textElem.
            return createTextElem(RSSelTextPtr.create(parElemPos, charPos));
        }

        /** Checks if this is a 'parEnd' variant */
        public virtual bool isParEnd()
        {
            return variant == 0;
        }

        /** Checks if this is a 'textElem' variant */
        public virtual bool isTextElem()
        {
            return variant == 1;
        }

        /** Returns the value of this, assuming it's a 'textElem' variant */
        public virtual RSSelTextPtr asTextElem()
        {
            // Fails through SchemaException.ensure on any other variant before the cast is
            // reached.
            SchemaException.ensure(isTextElem());
            return (RSSelTextPtr)value;
        }

        /** Checks if this is a 'otherElem' variant */
        public virtual bool isOtherElem()
        {
            return variant == 2;
        }

        /** Returns the value of this, assuming it's a 'otherElem' variant */
        public virtual int asOtherElem()
        {
            SchemaException.ensure(isOtherElem());
            return ((Integer)value).intValue();
        }

        /** Matches a value of type {@link RSSelParPtr}. */
        public virtual void match()
        {
            // Fails only for a tag outside 0 to 2, which the private constructors here are never
            // called with.
            if (!isParEnd() && !isTextElem() && !isOtherElem())
            {
                throw Err.errM(this);
            }
        }

        /** Matches a value of type {@link RSSelParPtr}. */
        public virtual void matchUnpack()
        {
            // parEnd has no payload, so it returns at once; the other two variants are checked
            // through their as* accessors.
            if (isParEnd())
            {
                return;
            }
            if (isTextElem())
            {
                asTextElem();
                return;
            }
            if (!isOtherElem())
            {
                throw Err.errM(this);
            }
            asOtherElem();
        }

        public override string ToString()
        {
            if (isParEnd())
            {
                return "parEnd";
            }
            if (isTextElem())
            {
                // Payload variants print as name(payload); parEnd prints its bare name.
                return new StringBuffer().append("textElem(").append(asTextElem()).append(")").ToString();
            }
            if (isOtherElem())
            {
                return new StringBuffer().append("otherElem(").append(asOtherElem()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(RSSelParPtr obj)
        {
            // Equal when the tags match and the payloads are equal. For example,
            // createOtherElem(7) equals another createOtherElem(7) because the boxed Integers
            // compare by value.
            return obj != null && ((this == obj) || (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))));
        }
        public override bool Equals(object obj)
        {
            return obj is RSSelParPtr && eq((RSSelParPtr)obj);
        }

        /// <summary>
        /// Mixed into the hash of parEnd, and used in place of any computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = -767015354;
        public const string TYPE_NAME = "RSSelParPtr";

        /// <summary>
        /// Lazily computed hash; 0 means not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// Used only to build the parEnd singleton in the static constructor.
        /// </summary>
        private RSSelParPtr(int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private RSSelParPtr(int variant, object value)
        {
            hash = 0;
            // Payload variants may not hold null, because null is kept for parEnd.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Seed by tag: parEnd (0) gives 1601, which is then XORed with TYPE_HASH. textElem
                // (1) gives 1*(1-79)+1601 = 1523, and otherElem (2) gives 2*(2-79)+1601 = 1447.
                // Each of the last two is then XORed with the payload hash.
                int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    int valKey = result;
                    object valValue = value;
                    result = valKey ^ ((!(valValue is string)) ? ObjectImpl.hashCode(valValue) : StringImpl.hashCode((string)valValue));
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                // Zero is never cached, so a later call does not mistake it for "not computed".
                hash = (result == 0) ? TYPE_HASH : result;
            }
            return hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class VariantTraverserImpl : VariantTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSSelParPtr owner;

            /// <summary>
            /// Returns null for parEnd, which has no payload. textElem gets its RSSelTextPtr's
            /// traverser, and otherElem gets its int wrapped as a SimpleVal.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (owner.isParEnd())
                {
                    return null;
                }
                if (owner.isTextElem())
                {
                    return owner.asTextElem().traverser();
                }
                if (owner.isOtherElem())
                {
                    return new SchemaTraverser(SimpleVal.createInt(owner.asOtherElem()));
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Gives the same names that Constr's variant methods accept.
            /// </summary>
            public virtual string getVariantName()
            {
                if (owner.isParEnd())
                {
                    return "parEnd";
                }
                if (owner.isTextElem())
                {
                    return "textElem";
                }
                if (owner.isOtherElem())
                {
                    return "otherElem";
                }
                throw SchemaException.err();
            }

            public VariantTraverserImpl(RSSelParPtr owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public new virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builds the schema and the parEnd singleton before any factory can return it.
        /// </summary>
        static RSSelParPtr()
        {
            SCHEMA = new Schema(typeof(RSSelParPtr));
            CONST_PAREND = new RSSelParPtr(0);
        }
    }
}
