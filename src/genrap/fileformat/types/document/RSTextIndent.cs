/*
 * Holds an immutable tagged value with four variants kept as an int tag: none (0), firstLine (1)
 * and hanging (2), where firstLine and hanging carry a Length, and unknownVariant (3). Values come
 * from the static create methods, whose payload-free variants return shared singletons, or from
 * the nested Constr. A schema-driven reader fills Constr by choosing one variant by name, then
 * calls done and dispose. VariantTraverserImpl goes the other way: it reports the same variant
 * names and, for the two Length variants, hands out the Length's own traverser. Equality and the
 * cached hash code both combine the tag with the payload.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime;
namespace genrap.fileformat.types.document
{
    /// <summary>
    /// Both fields are readonly and set only by the two private constructors, so a value never
    /// changes after creation.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTextIndent : ImmObject
    {
        #region SCHEMA
        public static readonly Schema SCHEMA = new Schema(typeof(RSTextIndent));
        #endregion

        #region ==================== постоянные инварианты ====================
        public const String TYPE_NAME = "RSTextIndent";
        /// <summary>
        /// Mixed into the hash when there is no payload, and stored instead of a computed hash of
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -1865116326;
        #endregion

        #region ==================== кэширование хэш-кода ====================
        /// <summary>
        /// Lazily computed hash code. Zero means not yet computed, which is why GetHashCode never
        /// caches zero.
        /// </summary>
        private int hash = 0;
        #endregion

        #region ==================== данные ====================
        /// <summary>
        /// Variant tag from 0 to 3, in the order none, firstLine, hanging, unknownVariant. Every is
        /// method and every switch in this file keys on these numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload: a Length for firstLine and hanging, null for none and unknownVariant.
        /// </summary>
        private readonly Object value;
        #endregion

        #region ==================== общий конструктор ====================
        /// <summary>
        /// Used only for the payload-free singletons, so value stays null.
        /// </summary>
        private RSTextIndent(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Rejects a null payload, so a firstLine or hanging instance always has a value for
        /// asFirstLine, asHanging and eq to read.
        /// </summary>
        private RSTextIndent(int variant, Object value)
        {
            SchemaException.ensure(value != null);

            this.variant = variant;
            this.value = value;
        }
        #endregion

        #region ==================== инварианты ====================
        /// <summary>
        /// createNone and createUnknownVariant return these shared instances. Every none value is
        /// therefore the same object, and eq's reference check succeeds at once.
        /// </summary>
        private static readonly RSTextIndent CONST_NONE = new RSTextIndent(0);
        private static readonly RSTextIndent CONST_UNKNOWNVARIANT = new RSTextIndent(3);
        #endregion

        #region ==================== порождающие функции ====================
        public static RSTextIndent createNone()
        {
            return CONST_NONE;
        }

        /// <summary>
        /// Each call allocates a new instance. A null value fails the check in the two-argument
        /// constructor.
        /// </summary>
        public static RSTextIndent createFirstLine(genrap.fileformat.types.@base.Length value)
        {
            return new RSTextIndent(1, value);
        }

        public static RSTextIndent createHanging(genrap.fileformat.types.@base.Length value)
        {
            return new RSTextIndent(2, value);
        }

        public static RSTextIndent createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }
        #endregion

        #region ==================== проверки типа и деконструкторы ====================
        public virtual bool isNone()
        {
            return variant == 0;
        }
        public virtual bool isFirstLine()
        {
            return variant == 1;
        }

        /// <summary>
        /// Throws through SchemaException.ensure unless the tag is 1. The cast relies on
        /// createFirstLine having accepted only a Length.
        /// </summary>
        public virtual genrap.fileformat.types.@base.Length asFirstLine()
        {
            SchemaException.ensure(isFirstLine());
            return (genrap.fileformat.types.@base.Length)value;
        }
        public virtual bool isHanging()
        {
            return variant == 2;
        }

        public virtual genrap.fileformat.types.@base.Length asHanging()
        {
            SchemaException.ensure(isHanging());
            return (genrap.fileformat.types.@base.Length)value;
        }
        public virtual bool isUnknownVariant()
        {
            return variant == 3;
        }

        /// <summary>
        /// Throws for any tag outside 0 to 3. It checks the tag only and never looks at the
        /// payload.
        /// </summary>
        public virtual void match()
        {
            if (!isNone() && !isFirstLine() && !isHanging() && !isUnknownVariant())
                throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Works like match, but for the two Length variants it also calls the matching as method.
        /// That call re-checks the tag and casts the payload to Length; the returned value is
        /// discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNone())
                return;
            else if (isFirstLine())
                asFirstLine();
            else if (isHanging())
                asHanging();
            else if (!isUnknownVariant())
                throw ocean.common.Err.errM(this);
        }
        #endregion

        #region ==================== конструктор ====================
        /// <summary>
        /// Entry point for building an instance step by step through the schema runtime; see
        /// Constr.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Single-use builder. A caller gets an UntypedConstr through asUntyped, selects exactly
        /// one variant by name, calls done to build the result, then reads it with dispose. Calls
        /// made out of that order fail a SchemaException check.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            #region ==================== конструктор ====================
            [JavaFlags(2)]
            public Constr()
            {
                this.firstLineConstr = null;
                this.hangingConstr = null;
                // A value of -1 means no variant has been picked yet. The select methods require
                // -1, and done throws if it is still -1.
                this.chosen = -1;
                this.resultOrNull = null;
            }
            #endregion

            #region ==================== методы VariantConstr ====================
            /// <summary>
            /// Adapter driven by UntypedConstr. It keeps no state of its own and writes everything
            /// into the enclosing Constr, so adapters from repeated asUntyped calls share one
            /// selection.
            /// </summary>
            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantConstrImpl : VariantConstr
            {
                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr outerThis;

                /// <summary>
                /// Selects a variant that carries a Length and returns an untyped view of a fresh
                /// Length constructor for the caller to fill. The nested constructor is kept so
                /// that done can collect its result. Any other name throws, including none and
                /// unknownVariant.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    SchemaException.ensure(outerThis.chosen == -1);
                    if (StringImpl.equals(variantName, "firstLine"))
                    {
                        outerThis.chosen = 1;
                        outerThis.firstLineConstr = genrap.fileformat.types.@base.Length.constructor();
                        return outerThis.firstLineConstr.asUntyped();
                    }
                    else if (StringImpl.equals(variantName, "hanging"))
                    {
                        outerThis.chosen = 2;
                        outerThis.hangingConstr = genrap.fileformat.types.@base.Length.constructor();
                        return outerThis.hangingConstr.asUntyped();
                    }
                    else
                        throw SchemaException.err();
                }

                /// <summary>
                /// Selects a payload-free variant. firstLine and hanging throw here because they
                /// need the nested constructor that typedVariantConstr creates.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(outerThis.chosen == -1);
                    if (StringImpl.equals(variantName, "none"))
                        outerThis.chosen = 0;
                    else if (StringImpl.equals(variantName, "unknownVariant"))
                        outerThis.chosen = 3;
                    else
                        throw SchemaException.err();
                }

                /// <summary>
                /// Builds the result from the chosen tag. Example: after
                /// typedVariantConstr("hanging"), chosen is 2, so the Length comes from
                /// hangingConstr.dispose() and is wrapped by createHanging.
                /// </summary>
                public virtual void done()
                {
                    // Ensures done runs only once per Constr.
                    SchemaException.ensure(outerThis.resultOrNull == null);
                    switch (outerThis.chosen)
                    {
                        case 0:
                            outerThis.resultOrNull = RSTextIndent.createNone();
                            break;
                        case 1:
                            outerThis.resultOrNull = RSTextIndent.createFirstLine(outerThis.firstLineConstr.dispose());
                            break;
                        case 2:
                            outerThis.resultOrNull = RSTextIndent.createHanging(outerThis.hangingConstr.dispose());
                            break;
                        case 3:
                            outerThis.resultOrNull = RSTextIndent.createUnknownVariant();
                            break;
                        // Reached when no variant was selected, that is, chosen is still -1.
                        default:
                            throw SchemaException.err();
                    }
                }

                public VariantConstrImpl(Constr a)
                {
                    this.outerThis = a;
                    if (a == null)
                        ObjectImpl.getClass(a);
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
            }
            #endregion

            #region ==================== методы по работе с результатом ====================
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantConstrImpl(this));
            }

            /// <summary>
            /// Returns the built value and fails if done has not run. Repeated calls return the
            /// same instance.
            /// </summary>
            public virtual RSTextIndent dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return resultOrNull;
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            #endregion

            #region ==================== переменные ====================
            /// <summary>
            /// Only the constructor for the selected variant is ever set; the other stays null.
            /// </summary>
            private genrap.fileformat.types.@base.Length.Constr firstLineConstr;
            private genrap.fileformat.types.@base.Length.Constr hangingConstr;
            private int chosen;
            private RSTextIndent resultOrNull;
            #endregion
        }
        #endregion

        #region ==================== стандартные методы ====================
        /// <summary>
        /// A Length variant prints its Length inside parentheses after the variant name, using the
        /// Length's ToString.
        /// </summary>
        public override string ToString()
        {
            if (isNone())
                return "none";
            else if (isFirstLine())
                return "firstLine(" + asFirstLine() + ")";
            else if (isHanging())
                return "hanging(" + asHanging() + ")";
            else if (isUnknownVariant())
                return "unknownVariant";
            else
                throw SchemaException.err();
        }

        public virtual bool eq(RSTextIndent obj)
        {
            // Two values are equal when their tags match and their payloads are both null or equal
            // by Equals. The tag must match, so a firstLine and a hanging holding equal Lengths
            // are not equal.
            return obj != null && (this == obj || this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)));
        }

        public override bool Equals(Object obj)
        {
            return obj is RSTextIndent && eq((RSTextIndent)obj);
        }

        /// <summary>
        /// Example: none has tag 0 and no payload, so h1 = 0*(0-79)+1601 = 1601, which is then
        /// XORed with TYPE_HASH. A hanging value starts from 2*(2-79)+1601 = 1447 and XORs in its
        /// Length's hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h1;
                h1 = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                    h1 ^= (this.value is String ? StringImpl.hashCode((String)this.value) : ObjectImpl.hashCode(this.value));
                else
                    h1 ^= TYPE_HASH;
                // A zero result is replaced by TYPE_HASH, which is nonzero, so the cache never
                // holds the zero that means not computed. Without this, such values would be
                // rehashed on every call.
                hash = h1 != 0 ? h1 : TYPE_HASH;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        #endregion

        #region ==================== traverser ====================
        /// <summary>
        /// Each call wraps a new VariantTraverserImpl around this instance.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        #endregion

        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class VariantTraverserImpl : VariantTraverser
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            private RSTextIndent outerThis;
            /// <summary>
            /// Returns the payload's traverser for firstLine and hanging, and null for the
            /// payload-free variants. Callers must treat null as meaning there is no nested value.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (outerThis.isNone())
                    return null;
                else if (outerThis.isFirstLine())
                    return outerThis.asFirstLine().traverser();
                else if (outerThis.isHanging())
                    return outerThis.asHanging().traverser();
                else if (outerThis.isUnknownVariant())
                    return null;
                else
                    throw SchemaException.err();
            }

            /// <summary>
            /// Returns the same names Constr accepts, so a traversed value can be rebuilt by
            /// passing its name back to the constructor.
            /// </summary>
            public virtual String getVariantName()
            {
                if (outerThis.isNone())
                    return "none";
                else if (outerThis.isFirstLine())
                    return "firstLine";
                else if (outerThis.isHanging())
                    return "hanging";
                else if (outerThis.isUnknownVariant())
                    return "unknownVariant";
                else
                    throw SchemaException.err();
            }

            public VariantTraverserImpl(RSTextIndent a)
            {
                this.outerThis = a;
                if (a == null)
                    ObjectImpl.getClass(a);
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }
}
