using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.xml
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDTypeVariant : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XSDTypeVariant));
        public const string TYPE_NAME = "XSDTypeVariant";
        /// <summary>
        /// Same value the hash uses for a null payload and falls back to for a zero result.
        /// </summary>
        private const int TYPE_HASH = -1597611134;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Case tag: 0 simple, 1 sequence, 2 choice, 3 all, 4 unknown variant; the is* methods and
        /// every switch below rely on these numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for tags 0 to 3; null only for the unknown variant.
        /// </summary>
        private readonly Object value;
        /// <summary>
        /// Shared instance returned by every createUnknownVariant call, since that case carries no
        /// data.
        /// </summary>
        private static readonly XSDTypeVariant CONST_UNKNOWNVARIANT = new XSDTypeVariant(4);

        /// <summary>
        /// Used only for the payload-less unknown variant.
        /// </summary>
        private XSDTypeVariant(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Rejects a null payload, so every create* factory needs a non-null argument.
        /// </summary>
        private XSDTypeVariant(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static XSDTypeVariant createSimple(XMLType value)
        {
            return new XSDTypeVariant(0, (Object)value);
        }

        public static XSDTypeVariant createSequence(XSDElems value)
        {
            return new XSDTypeVariant(1, (Object)value);
        }

        /// <summary>
        /// Choice and all carry the same payload type and only the tag tells them apart. Because eq
        /// compares the tag, choice(g) and all(g) are not equal.
        /// </summary>
        public static XSDTypeVariant createChoice(XSDComplexGroup value)
        {
            return new XSDTypeVariant(2, (Object)value);
        }

        public static XSDTypeVariant createAll(XSDComplexGroup value)
        {
            return new XSDTypeVariant(3, (Object)value);
        }

        public static XSDTypeVariant createUnknownVariant()
        {
            return XSDTypeVariant.CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Builds the XSDComplexGroup from a quantity and an element map and wraps it as a choice;
        /// mkAll does the same with the all tag.
        /// </summary>
        public static XSDTypeVariant mkChoice(ElemQty qty, XSDElemMap elems)
        {
            return XSDTypeVariant.createChoice(XSDComplexGroup.create(qty, elems));
        }

        public static XSDTypeVariant mkAll(ElemQty qty, XSDElemMap elems)
        {
            return XSDTypeVariant.createAll(XSDComplexGroup.create(qty, elems));
        }

        public virtual bool isSimple()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Checks the tag before casting, so calling this on another case fails the ensure check
        /// rather than reaching a bad cast; the other as* methods work the same way.
        /// </summary>
        public virtual XMLType asSimple()
        {
            SchemaException.ensure(this.isSimple());
            return (XMLType)this.value;
        }

        public virtual bool isSequence()
        {
            return (this.variant == 1 ? 1 : 0) != 0;
        }

        public virtual XSDElems asSequence()
        {
            SchemaException.ensure(this.isSequence());
            return (XSDElems)this.value;
        }

        public virtual bool isChoice()
        {
            return (this.variant == 2 ? 1 : 0) != 0;
        }

        public virtual XSDComplexGroup asChoice()
        {
            SchemaException.ensure(this.isChoice());
            return (XSDComplexGroup)this.value;
        }

        public virtual bool isAll()
        {
            return (this.variant == 3 ? 1 : 0) != 0;
        }

        public virtual XSDComplexGroup asAll()
        {
            SchemaException.ensure(this.isAll());
            return (XSDComplexGroup)this.value;
        }

        public virtual bool isUnknownVariant()
        {
            return (this.variant == 4 ? 1 : 0) != 0;
        }

        /// <summary>
        /// Returns without effect for any of the five known tags and throws Err.errM only for a tag
        /// outside 0 to 4.
        /// </summary>
        public virtual void match()
        {
            if (this.isSimple())
            {
                return;
            }
            if (!this.isSequence() && !this.isChoice() && !this.isAll() && !this.isUnknownVariant())
            {
                throw Err.errM((Object)this);
            }
        }

        /// <summary>
        /// Runs the accessor that fits the tag, which repeats its tag check, and discards the
        /// payload. The unknown variant has no accessor, and any other tag throws.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isSimple())
            {
                this.asSimple();
            }
            else if (this.isSequence())
            {
                this.asSequence();
            }
            else if (this.isChoice())
            {
                this.asChoice();
            }
            else if (this.isAll())
            {
                this.asAll();
            }
            else if (!this.isUnknownVariant())
            {
                throw Err.errM((Object)this);
            }
        }

        /// <summary>
        /// Prints the case name with its payload in parentheses, such as choice(...) for a choice
        /// group, or just unknownVariant.
        /// </summary>
        public override string ToString()
        {
            if (this.isSimple())
            {
                return new StringBuffer().append("simple(").append((object)this.asSimple()).append(")").ToString();
            }
            if (this.isSequence())
            {
                return new StringBuffer().append("sequence(").append((object)this.asSequence()).append(")").ToString();
            }
            if (this.isChoice())
            {
                return new StringBuffer().append("choice(").append((object)this.asChoice()).append(")").ToString();
            }
            if (this.isAll())
            {
                return new StringBuffer().append("all(").append((object)this.asAll()).append(")").ToString();
            }
            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Equal when the tags match and the payloads are either both null or equal by Equals. The
        /// reference check short-circuits the same object, including the shared unknown-variant
        /// instance.
        /// </summary>
        public virtual bool eq(XSDTypeVariant obj)
        {
            if (obj == null)
            {
                return false;
            }
            return this == obj || this.variant == obj.variant && (this.value != null ? (obj.value == null ? 0 : (this.value.Equals(obj.value) ? 1 : 0)) : (obj.value == null ? 1 : 0)) != 0;
        }

        public override bool Equals(object obj)
        {
            return obj is XSDTypeVariant && this.eq((XSDTypeVariant)obj);
        }

        /// <summary>
        /// Starts from variant * (variant - 79) + 1601, so each tag gets its own seed: 1601 for
        /// simple, 1 * -78 + 1601 = 1523 for sequence, 2 * -77 + 1601 = 1447 for choice, 3 * -76 +
        /// 1601 = 1373 for all and 4 * -75 + 1601 = 1301 for unknown. The payload's hash is XOR-ed
        /// in, or TYPE_HASH when there is no payload, and a zero result becomes TYPE_HASH so the
        /// cache check stays meaningful.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    object v = this.value;
                    // Strings are hashed through StringImpl.hashCode and other payloads through
                    // ObjectImpl.hashCode.
                    result ^= (v is string ? StringImpl.hashCode((string)v) : ObjectImpl.hashCode(v));
                }
                else
                {
                    result ^= -1597611134;
                }
                this.hash = (result != 0 ? result : -1597611134);
            }
            return this.hash;
        }

        /// <summary>
        /// Exposes the active case by name, and its payload, to schema-driven code.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser((VariantTraverser)new XSDTypeVariant.ValueTraverser(this));
        }

        [JavaFlags(0x19)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(0x404005)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Only the sub-constructor for the chosen case is ever created; the others stay null.
            /// </summary>
            private XMLType.Constr simpleConstr;
            private XSDElems.Constr sequenceConstr;
            private XSDComplexGroup.Constr choiceConstr;
            private XSDComplexGroup.Constr allConstr;
            /// <summary>
            /// Tag picked by ChoiceConstr, or -1 while no case is chosen; once it is set, a second
            /// choice is refused.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Set once by ChoiceConstr.done; dispose returns it and fails while it is still null.
            /// </summary>
            private XSDTypeVariant resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                this.simpleConstr = null;
                this.sequenceConstr = null;
                this.choiceConstr = null;
                this.allConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr((VariantConstr)new XSDTypeVariant.Constr.ChoiceConstr(this));
            }

            public virtual XSDTypeVariant dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(0x404005)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x404001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute]
            [JavaFlags(0x20)]
            public class ChoiceConstr : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(0x8002)]
                private XSDTypeVariant.Constr owner;

                /// <summary>
                /// Picks one of the four payload-carrying cases by name, records its tag and
                /// returns a fresh sub-constructor for the payload, which the caller fills before
                /// done. Only one pick is allowed per builder, and an unrecognised name fails.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure((this.owner.chosen == -1 ? 1 : 0) != 0);
                    if (StringImpl.equals(variantName, (Object)"simple"))
                    {
                        this.owner.chosen = 0;
                        this.owner.simpleConstr = XMLType.constructor();
                        return this.owner.simpleConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, (Object)"sequence"))
                    {
                        this.owner.chosen = 1;
                        this.owner.sequenceConstr = XSDElems.constructor();
                        return this.owner.sequenceConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, (Object)"choice"))
                    {
                        this.owner.chosen = 2;
                        this.owner.choiceConstr = XSDComplexGroup.constructor();
                        return this.owner.choiceConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, (Object)"all"))
                    {
                        this.owner.chosen = 3;
                        this.owner.allConstr = XSDComplexGroup.constructor();
                        return this.owner.allConstr.asUntyped();
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// The unknown variant has no payload, so it is picked here without a
                /// sub-constructor; this is the only name this method accepts.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure((this.owner.chosen == -1 ? 1 : 0) != 0);
                    if (StringImpl.equals(variantName, (Object)"unknownVariant"))
                    {
                        this.owner.chosen = 4;
                        return;
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Finishes the chosen case. After typedVariantConstr("sequence"), chosen is 1, so
                /// the sequence sub-constructor is disposed and wrapped by createSequence. With no
                /// case chosen (still -1) the default branch fails, and a second done fails the
                /// null check on the result.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                        case 0:
                            this.owner.resultOrNull = XSDTypeVariant.createSimple(this.owner.simpleConstr.dispose());
                            break;
                        case 1:
                            this.owner.resultOrNull = XSDTypeVariant.createSequence(this.owner.sequenceConstr.dispose());
                            break;
                        case 2:
                            this.owner.resultOrNull = XSDTypeVariant.createChoice(this.owner.choiceConstr.dispose());
                            break;
                        case 3:
                            this.owner.resultOrNull = XSDTypeVariant.createAll(this.owner.allConstr.dispose());
                            break;
                        case 4:
                            this.owner.resultOrNull = XSDTypeVariant.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public ChoiceConstr(XSDTypeVariant.Constr a)
                {
                    this.owner = a;
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(0x404005)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(0x404001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaFlags(0x20)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [InnerAttribute]
        public class ValueTraverser : VariantTraverser
        {
            [JavaFlags(0x8002)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private XSDTypeVariant owner;

            /// <summary>
            /// Returns the payload's own traverser, or null for the unknown variant, which has
            /// nothing to walk.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (this.owner.isSimple())
                {
                    return this.owner.asSimple().traverser();
                }
                if (this.owner.isSequence())
                {
                    return this.owner.asSequence().traverser();
                }
                if (this.owner.isChoice())
                {
                    return this.owner.asChoice().traverser();
                }
                if (this.owner.isAll())
                {
                    return this.owner.asAll().traverser();
                }
                if (this.owner.isUnknownVariant())
                {
                    return (SchemaTraverser)null;
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// These names match the ones ChoiceConstr accepts, so the name read here is the one
            /// the constructor must be given to rebuild the same case.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this.owner.isSimple())
                {
                    return "simple";
                }
                if (this.owner.isSequence())
                {
                    return "sequence";
                }
                if (this.owner.isChoice())
                {
                    return "choice";
                }
                if (this.owner.isAll())
                {
                    return "all";
                }
                if (this.owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }

            public ValueTraverser(XSDTypeVariant a)
            {
                this.owner = a;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(0x404005)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x404001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
