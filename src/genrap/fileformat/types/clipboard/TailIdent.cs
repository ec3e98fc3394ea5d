using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.clipboard;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.clipboard
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TailIdent : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(TailIdent));
        public const string TYPE_NAME = "TailIdent";

        /// <summary>
        /// XORed into the hashes of payload-less variants, and used as the fallback when a computed
        /// hash is zero.
        /// </summary>
        private const int TYPE_HASH = 1907609440;

        /// <summary>
        /// Cache for GetHashCode; 0 means the hash has not been computed yet.
        /// </summary>
        private int hash = 0;

        private static readonly TailIdent CONST_NONE = new TailIdent(0);

        private static readonly TailIdent CONST_UNKNOWNVARIANT = new TailIdent(2);

        /// <summary>
        /// 0 = none, 1 = ident, 2 = unknownVariant; the private constructors are only ever called
        /// with these three numbers.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        private TailIdent(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload constructor, used only for the ident variant. Rejecting a null value means
        /// isIdent always implies that asIdent returns a non-null payload.
        /// </summary>
        private TailIdent(int variant, object value)
        {
            int notNull;
            if (value == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            this.variant = variant;
            this.value = value;
        }

        public static TailIdent createNone()
        {
            return CONST_NONE;
        }

        /// <summary>
        /// Allocates a new instance on each call, unlike none and unknownVariant. Two such
        /// instances still compare equal through eq when their payloads are equal.
        /// </summary>
        public static TailIdent createIdent(TailIdentWithItemIx value)
        {
            return new TailIdent(1, value);
        }

        public static TailIdent createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Shortcut that builds the payload with TailIdentWithItemIx.create, which rejects a null
        /// ident.
        /// </summary>
        public static TailIdent mkIdent(string ident, int itemIx)
        {
            return TailIdent.createIdent(TailIdentWithItemIx.create(ident, itemIx));
        }

        public virtual bool isNone()
        {
            int result;
            if (this.variant != 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        public virtual bool isIdent()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Fails with a schema error unless the variant is ident. The cast cannot fail, because
        /// only createIdent stores a value.
        /// </summary>
        public virtual TailIdentWithItemIx asIdent()
        {
            SchemaException.ensure(this.isIdent());
            return (TailIdentWithItemIx)this.value;
        }

        public virtual bool isUnknownVariant()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// Only checks that the variant is one of the three known ones and does nothing else; the
        /// Err.errM throw covers any other variant number.
        /// </summary>
        public virtual void match()
        {
            if (this.isNone())
            {
            }
            else
            {
                if (this.isIdent())
                {
                    return;
                }

                if (this.isUnknownVariant())
                {
                    return;
                }

                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Works like match, but for ident it also calls asIdent, which repeats the variant check
        /// and the cast; the payload itself is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isNone())
            {
            }
            else if (this.isIdent())
            {
                this.asIdent();
            }
            else
            {
                if (this.isUnknownVariant())
                {
                    return;
                }

                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Example: mkIdent("a", 3) prints as "ident({ident=a, itemIx=3})", with
        /// TailIdentWithItemIx.ToString supplying the inner part.
        /// </summary>
        public override string ToString()
        {
            if (this.isNone())
            {
                return "none";
            }

            if (this.isIdent())
            {
                return new StringBuffer().append("ident(").append((object)this.asIdent()).append(")").ToString();
            }

            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }

            throw SchemaException.err();
        }

        /// <summary>
        /// Two values are equal when their variants match and their payloads are either both null
        /// or equal by Equals. For ident this defers to TailIdentWithItemIx.Equals, which compares
        /// ident and itemIx. The reference check is a shortcut that also covers the shared none and
        /// unknownVariant singletons.
        /// </summary>
        public virtual bool eq(TailIdent obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            int result = 0;
            if (this.variant == obj.variant)
            {
                int sameValue;
                if (this.value == null)
                {
                    if (obj.value != null)
                    {
                        sameValue = 0;
                    }
                    else
                    {
                        sameValue = 1;
                    }
                }
                else if (obj.value == null || !this.value.Equals(obj.value))
                {
                    sameValue = 0;
                }
                else
                {
                    sameValue = 1;
                }

                if (sameValue != 0)
                {
                    result = 1;
                }
            }

            return result != 0;
        }

        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is TailIdent) || !this.eq((TailIdent)obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// Computed once and cached in hash. The seed is variant * (variant - 79) + 1601, which
        /// gives 1601 for none, 1523 for ident and 1447 for unknownVariant (2 * -77 + 1601).
        /// Payload-less variants then XOR in TYPE_HASH, while ident XORs in ObjectImpl.hashCode of
        /// its payload (StringImpl.hashCode would apply only to a string payload). A result of 0 is
        /// replaced by TYPE_HASH so that the hash == 0 cache test keeps its meaning.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int code = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int previous = code;
                    object content = this.value;
                    code = previous ^ (content is string ? StringImpl.hashCode((string)content) : ObjectImpl.hashCode(content));
                }
                else
                {
                    code ^= TailIdent.TYPE_HASH;
                }

                this.hash = code != 0 ? code : TailIdent.TYPE_HASH;
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new TailIdent.IdentVariantTraverser(this));
        }

        public static TailIdent.Constr constructor()
        {
            return new TailIdent.Constr();
        }

        public virtual new object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// chosen is -1 until a variant name is accepted, and identConstr is set only for ident.
        /// resultOrNull is filled by IdentVariantConstr.done and read by dispose.
        /// </summary>
        public class Constr
        {
            private TailIdentWithItemIx.Constr identConstr;

            private int chosen;

            private TailIdent resultOrNull;

            public Constr()
            {
                this.identConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new TailIdent.Constr.IdentVariantConstr(this));
            }

            /// <summary>
            /// Succeeds only after done has produced a result.
            /// </summary>
            public virtual TailIdent dispose()
            {
                int hasResult;
                if (this.resultOrNull == null)
                {
                    hasResult = 0;
                }
                else
                {
                    hasResult = 1;
                }

                SchemaException.ensure(hasResult != 0);
                return this.resultOrNull;
            }

            public virtual new object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), InnerAttribute()]
            public class IdentVariantConstr : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                private TailIdent.Constr owner;

                /// <summary>
                /// Only ident has a payload, so it is the only name accepted here. The method
                /// returns the untyped constructor of a fresh TailIdentWithItemIx.Constr, which the
                /// caller must complete before done. The chosen == -1 check lets a variant be
                /// picked only once per Constr.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (StringImpl.equals(variantName, (object)"ident"))
                    {
                        this.owner.chosen = 1;
                        this.owner.identConstr = TailIdentWithItemIx.constructor();
                        return this.owner.identConstr.asUntyped();
                    }

                    throw SchemaException.err();
                }

                /// <summary>
                /// Accepts only the payload-less names; "ident" is rejected here because it needs
                /// typedVariantConstr. Names must match exactly under StringImpl.equals.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (StringImpl.equals(variantName, (object)"none"))
                    {
                        this.owner.chosen = 0;
                    }
                    else if (StringImpl.equals(variantName, (object)"unknownVariant"))
                    {
                        this.owner.chosen = 2;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Rejects a second call, then builds the result from chosen. If no variant was
                /// picked, chosen is still -1 and the default branch throws. For ident,
                /// identConstr.dispose requires the nested FieldsConstr to have reached done, and
                /// fails otherwise.
                /// </summary>
                public virtual void done()
                {
                    int notYetDone;
                    if (this.owner.resultOrNull != null)
                    {
                        notYetDone = 0;
                    }
                    else
                    {
                        notYetDone = 1;
                    }

                    SchemaException.ensure(notYetDone != 0);
                    switch (this.owner.chosen)
                    {
                        case 0:
                            this.owner.resultOrNull = TailIdent.createNone();
                            break;
                        case 1:
                            this.owner.resultOrNull = TailIdent.createIdent(this.owner.identConstr.dispose());
                            break;
                        case 2:
                            this.owner.resultOrNull = TailIdent.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public IdentVariantConstr(TailIdent.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }

                public virtual new object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-only view over one TailIdent for schema-driven traversal.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), InnerAttribute()]
        public class IdentVariantTraverser : VariantTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private TailIdent target;

            /// <summary>
            /// Returns null for none and unknownVariant, which carry no value, and the payload's
            /// field traverser for ident.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (this.target.isNone())
                {
                    return null;
                }

                if (this.target.isIdent())
                {
                    return this.target.asIdent().traverser();
                }

                if (this.target.isUnknownVariant())
                {
                    return null;
                }

                throw SchemaException.err();
            }

            /// <summary>
            /// These names are the ones IdentVariantConstr accepts, so a traverser's output can
            /// drive a constructor to rebuild an equal value.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this.target.isNone())
                {
                    return "none";
                }

                if (this.target.isIdent())
                {
                    return "ident";
                }

                if (this.target.isUnknownVariant())
                {
                    return "unknownVariant";
                }

                throw SchemaException.err();
            }

            public IdentVariantTraverser(TailIdent target)
            {
                this.target = target;
                if (target == null)
                {
                    ObjectImpl.getClass(target);
                }
            }

            public virtual new object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
